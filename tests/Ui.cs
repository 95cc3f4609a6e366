/*
 * Drives Form1 through its real UI inside one test process. A WinForms timer polls the open forms
 * every 20 ms: message boxes have their text recorded and are closed, and any other newly shown
 * form takes the next answer from a queue. That answer queue must therefore be filled in the order
 * the dialogs will appear, and before the click that opens them. Members are reached by
 * reflection, so tests can click private buttons and read Form1's fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SerialTouch1
{
    /// <summary>
    /// Runs Form1 from its start as a user would: clicks its controls, answers the dialogs it
    /// opens, and closes its message boxes, keeping their text.
    /// </summary>
    class Ui : IDisposable
    {
        public Form1 form;

        public string folder;

        /// <summary>
        /// Message box texts and failed or unexpected dialogs, in order; locked because waitMessage
        /// reads it while ticks add to it.
        /// </summary>
        public List<string> messages = new List<string>();

        /// <summary>
        /// One entry per expected dialog. An entry is dequeued when its dialog is first seen, not
        /// when it runs.
        /// </summary>
        private Queue<Action<Form>> answers = new Queue<Action<Form>>();

        /// <summary>
        /// Forms already handled, so a dialog is answered once per showing, not on every tick.
        /// </summary>
        private HashSet<Form> seen = new HashSet<Form>();

        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Ui()
        {
            folder = Path.Combine(Path.GetTempPath(), "st1-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            form = new Form1();
            form.Show();
            timer.Interval = 20;
            timer.Tick += tick;
            timer.Start();
            // Form1 may do work on showing, so the constructor returns only once the message loop
            // has made it visible.
            pump(() => form.Visible);
        }

        public void Dispose()
        {
            timer.Stop();
            form.Dispose();
        }

        /// <summary>
        /// Answers the next dialog, which must be a T, once it shows.
        /// </summary>
        public void answer<T>(Action<T> act) where T : Form
        {
            // The type check runs inside answerOrClose, so a wrong dialog becomes a message and is
            // closed instead of throwing out of the timer.
            answers.Enqueue(f =>
            {
                Assert.IsAssignableFrom<T>(f);
                act((T)f);
            });
        }

        private void tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f == form || seen.Contains(f) || !f.Visible || !f.IsHandleCreated)
                    continue;
                seen.Add(f);
                // A file dialog shows the same form each time.
                f.VisibleChanged += (s, a) => seen.Remove(f);
                if (f.GetType().Name == "MessageBoxForm")
                {
                    lock (messages)
                        messages.Add((string)get(f, "UIAMessage"));
                    // Posted with BeginInvoke so the close runs from the message loop after the
                    // tick returns.
                    f.BeginInvoke((Action)f.Close);
                }
                else
                {
                    // A dialog with nothing queued still gets a null action, which answerOrClose
                    // turns into an "unexpected" message.
                    Action<Form> act = answers.Count > 0 ? answers.Dequeue() : null;
                    f.BeginInvoke((Action)(() => answerOrClose(f, act)));
                }
            }
        }

        // A dialog nobody expected, or an answer that failed, is noted and closed, so no test
        // waits on it.
        private void answerOrClose(Form f, Action<Form> act)
        {
            try
            {
                if (act == null)
                    throw new InvalidOperationException("unexpected " + f.GetType().Name);
                act(f);
            }
            catch (Exception ex)
            {
                lock (messages)
                    messages.Add(ex.Message);
                f.Close();
            }
        }

        /// <summary>
        /// Pumps the UI until cond holds, for at most 60 seconds.
        /// </summary>
        public void pump(Func<bool> cond)
        {
            var sw = Stopwatch.StartNew();
            // A test dialog shows modally inside PerformClick, and its own modal loop runs the
            // timer; pump covers the waits outside such clicks.
            while (!cond())
            {
                // The timeout message carries the recorded messages, which usually name the dialog
                // that was left unanswered.
                Assert.True(sw.ElapsedMilliseconds < 60000, "timed out; messages: " + string.Join(" | ", messages));
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One more pass lets events raised by the step that made cond true be handled before
            // the test goes on.
            Application.DoEvents();
        }

        public void waitMessage(string text)
        {
            pump(() => { lock (messages) return messages.Any(m => m.Contains(text)); });
        }

        public static object get(object o, string name)
        {
            // DeclaredOnly with the walk up BaseType finds private members of base classes too. At
            // each level a field wins over a property of the same name.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
                FieldInfo fi = t.GetField(name, all);
                if (fi != null)
                    return fi.GetValue(o);
                PropertyInfo pi = t.GetProperty(name, all);
                if (pi != null)
                    return pi.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public T get<T>(string name)
        {
            return (T)get(form, name);
        }

        public static void call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // Instance methods only; a name overloaded within one class makes GetMethod throw
                // AmbiguousMatchException.
                MethodInfo mi = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (mi != null)
                {
                    mi.Invoke(o, args);
                    return;
                }
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        /// <summary>
        /// Clicks a button or toolbar button held in the owner's field.
        /// </summary>
        public static void click(object owner, string name)
        {
            object c = get(owner, name);
            if (c is ToolStripItem)
            {
                Assert.True((c as ToolStripItem).Enabled, name + " is disabled");
                (c as ToolStripItem).PerformClick();
            }
            else
            {
                // PerformClick on a disabled button does nothing, so the assert makes a disabled
                // button fail loudly instead of silently.
                Assert.True((c as Control).Enabled && (c as Control).Parent.Enabled, name + " is disabled");
                (c as Button).PerformClick();
            }
        }

        public void click(string name)
        {
            click(form, name);
        }

        public static void type(object owner, string name, string text)
        {
            (get(owner, name) as Control).Text = text;
        }

        public static void mouse(Control c, string evt, int x, int y, MouseButtons button = MouseButtons.Left, int clicks = 1)
        {
            // evt is the event name without "On": "MouseDown" calls OnMouseDown, with a wheel
            // delta of 0.
            call(c, "On" + evt, new MouseEventArgs(button, clicks, x, y, 0));
        }

        /// <summary>
        /// Answers a file dialog of Form1's as typed into its file name box.
        /// </summary>
        public void answerFile(string dialog, string fileNames)
        {
            // Accepts any form, since the file dialog's form has no public type; the dialog object
            // itself is read from Form1's field named by dialog.
            answer<Form>(f =>
            {
                object d = get(form, dialog);
                (get(d, "fileNameComboBox") as ComboBox).Text = fileNames;
                (get(d, "openSaveButton") as Button).PerformClick();
            });
        }

        public string projectPath
        {
            get { return get<string>("projectPath"); }
        }

        /// <summary>
        /// 新建工程 with its name and folder, then the resolution.
        /// </summary>
        public void newProject(string name, int width, int height)
        {
            // Both answers are queued before the click, because the click does not return until
            // both modal dialogs have closed.
            answer<NewProjectWindow>(w =>
            {
                type(w, "nameTextBox", name);
                type(w, "pathTextBox", folder);
                click(w, "okButton");
            });
            answer<ResolutionSetting>(r =>
            {
                type(r, "widthTextBox", width.ToString());
                type(r, "heightTextBox", height.ToString());
                click(r, "okButton");
            });
            click("newProjTbtn");
        }

        /// <summary>
        /// 添加图片 with one image file a size, each filled with its own colour.
        /// </summary>
        public void addPictures(params Size[] sizes)
        {
            var names = new List<string>();
            foreach (Size s in sizes)
            {
                // Each source file gets a fresh name in the test folder, so repeated calls never
                // overwrite one another.
                string file = Path.Combine(folder, "src" + Guid.NewGuid().ToString("N") + ".png");
                using (var b = new Bitmap(s.Width, s.Height))
                {
                    using (var g = Graphics.FromImage(b))
                        g.Clear(Color.FromArgb(40 * names.Count, 200, 255 - 60 * names.Count));
                    b.Save(file, ImageFormat.Png);
                }
                names.Add(file);
            }
            // The dialog takes several names quoted, one as it is.
            answerFile("openPicFileDialog", names.Count == 1 ? names[0] : "\"" + string.Join("\" \"", names) + "\"");
            click("addPicTbtn");
        }

        /// <summary>
        /// A new project at 320 x 240 with the given pictures.
        /// </summary>
        public static Ui project(int pictures)
        {
            var ui = new Ui();
            ui.newProject("demo", 320, 240);
            if (pictures > 0)
                ui.addPictures(Enumerable.Repeat(new Size(100, 80), pictures).ToArray());
            return ui;
        }

        public FlowLayoutPanel panel
        {
            get { return get<FlowLayoutPanel>("picPanel"); }
        }

        public PicLabel label(string number)
        {
            // Looked up by control Name, which PicLabel keeps equal to its number, also after a
            // rename.
            return (PicLabel)panel.Controls[number];
        }

        /// <summary>
        /// Selects a picture by clicking it in the panel.
        /// </summary>
        public void select(string number)
        {
            // Raises the click on the small picture itself, where Form1 listens, rather than on
            // the PicLabel.
            call(label(number).pictureBox1, "OnClick", EventArgs.Empty);
        }

        public string stproject
        {
            get { return File.ReadAllText(projectPath + "/.stproject"); }
        }
    }
}
