/*
 * Exercises the terminal features of the main form: opening and closing the serial port, the
 * handshake, setting the terminal number, downloading pictures, and generating and sending the
 * button table bin. The port answers like a terminal and writes what it receives into the records
 * folder, so tests compare those files with what the project should send. Downloads run on worker
 * threads. Tests therefore poll with ui.pump or ui.waitMessage until a message or a form flag
 * shows the run has ended, and read private form fields such as isDownLoadPicture through ui.get.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SerialTouch1
{
    public class TerminalTests
    {
        // Where the serial stand-in keeps what the terminal received (README).
        private static readonly string records = Path.Combine(Path.GetTempPath(), "SerialTouch1-terminal");

        /// <summary>
        /// Opens the port with its button, checks that the status label shows the open state, and
        /// returns the same Ui so calls can be chained.
        /// </summary>
        private static Ui openPort(Ui ui)
        {
            ui.click("portOpenButton");
            Assert.Equal("开启", ui.get<Label>("protStatusLabel").Text);
            return ui;
        }

        /// <summary>
        /// The reply arrives from the port asynchronously, so this waits for the message instead of
        /// checking right after the click.
        /// </summary>
        private static void handshake(Ui ui, string reply)
        {
            ui.click("shakhandsButton");
            ui.waitMessage(reply);
        }

        [Fact]
        public void openAndClosePort()
        {
            using (var ui = openPort(Ui.project(0)))
            {
                ui.click("portCloseButton");
                Assert.Equal("关闭", ui.get<Label>("protStatusLabel").Text);
                Assert.Empty(ui.messages);
            }
        }

        [Fact]
        public void handshakeShowsTerminalNumberAndVersion()
        {
            using (var ui = Ui.project(0))
            {
                // Before the port is open the handshake is refused with a message.
                ui.click("shakhandsButton");
                Assert.Equal("端口未打开!", ui.messages.First());
                openPort(ui);
                // The reply gives the terminal number as two digits, followed by the version.
                handshake(ui, "握手成功，终端01,版本1");
            }
        }

        [Fact]
        public void terminalSettingChangesTheNumber()
        {
            using (var ui = openPort(Ui.project(0)))
            {
                ui.answer<TerminalSettingForm>(f =>
                {
                    // 300 lies outside 0 to 255, so it is refused and the handler closes the
                    // dialog itself.
                    Ui.type(f, "numberTextBox", "300");
                    Ui.click(f, "okButton");
                    f.Close();
                });
                ui.click("settingBtn");
                Assert.Equal("终端号应为0到255的整数", ui.messages.Single());
                ui.answer<TerminalSettingForm>(f =>
                {
                    // 5 is accepted, and the following handshake reports terminal 05.
                    Ui.type(f, "numberTextBox", "5");
                    Ui.click(f, "okButton");
                });
                ui.click("settingBtn");
                handshake(ui, "握手成功，终端05,版本1");
            }
        }

        [Fact]
        public void downloadPicturesInPanelOrder()
        {
            // Records from earlier runs are removed, so only files sent in this test are counted.
            if (Directory.Exists(records))
                Directory.Delete(records, true);
            using (var ui = Ui.project(3))
            {
                ui.click("picDownloadButton");
                Assert.Equal("串口未打开！", ui.messages.Single());
                openPort(ui);
                var threads = new List<int>();
                // Records the thread each picture's completion event runs on.
                ui.form.downLoadCompleted += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                // Label 2 is moved first, so the download starts with picture 2, shown at once
                // after the click.
                ui.panel.Controls.SetChildIndex(ui.label("2"), 0);
                ui.click("picDownloadButton");
                Assert.Equal("图片编号：2", ui.get<Label>("labelpicNum").Text);
                int single = 0, all = 0;
                // The progress bars are read while the run goes on, keeping the highest value each
                // reached.
                ui.pump(() =>
                {
                    single = Math.Max(single, ui.get<ProgressBar>("progressBar1").Value);
                    all = Math.Max(all, ui.get<ProgressBar>("progressBar2").Value);
                    return ui.messages.Contains("所有图片下载完成");
                });
                // Waits until the form clears its download flag before the files are checked.
                ui.pump(() => !ui.get<bool>("isDownLoadPicture"));
                Assert.True(single > 0 && all > 0);
                foreach (string n in new[] { "0", "1", "2" })
                {
                    using (var b = new Bitmap(ui.projectPath + "/pic/" + n + ".jpg"))
                        Assert.Equal(PicFactory.makeRgb565(b), File.ReadAllBytes(records + "/pic" + n + ".bin"));
                }
                Assert.Equal(new[] { "pic0.bin", "pic1.bin", "pic2.bin" }, Directory.GetFiles(records).Select(Path.GetFileName).OrderBy(f => f));
                // The two messages are the earlier port-closed refusal and the completion message.
                Assert.Equal(2, ui.messages.Count);
                // Each picture's end is handled on the UI thread, which owns the controls.
                Assert.NotEmpty(threads);
                Assert.All(threads, t => Assert.Equal(Thread.CurrentThread.ManagedThreadId, t));

                // A number that does not fit the command's byte is skipped, and the run goes on.
                PicLabel p = ui.label("0");
                p.textBox1.Text = "300";
                // Pressing Enter in the label's text box commits the new number 300.
                Ui.call(p.textBox1, "OnKeyPress", new KeyPressEventArgs('\r'));
                // The records are cleared so the second run's files can be counted alone.
                Directory.Delete(records, true);
                ui.click("picDownloadButton");
                ui.waitMessage("编号不在规定范围内");
                ui.pump(() => !ui.get<bool>("isDownLoadPicture"));
                // Picture 0 is skipped, while pictures 1 and 2 are still sent.
                Assert.Equal(new[] { "pic1.bin", "pic2.bin" }, Directory.GetFiles(records).Select(Path.GetFileName).OrderBy(f => f));

                // A terminal that stops answering: after 20 seconds the run is given up.
                object port = ui.get<object>("serialPort1");
                // Clearing the event's backing field drops every handler, so the terminal's
                // replies go unhandled.
                port.GetType().GetField("DataReceived", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(port, null);
                ui.click("picDownloadButton");
                // lastPoint is set 21 seconds in the past so the 20-second timeout fires without
                // real waiting.
                typeof(Form1).GetField("lastPoint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui.form, DateTime.Now.AddSeconds(-21));
                ui.waitMessage("传输超时");
                Assert.False(ui.get<bool>("isDownLoadPicture"));
                // Both download threads must end after the timeout.
                ui.pump(() => !ui.get<Thread>("picThread").IsAlive && !ui.get<Thread>("allPicThread").IsAlive);
            }
        }

        /// <summary>
        /// Registers a handler that clicks the given button on binForm, then opens that form with
        /// the factory button.
        /// </summary>
        private static void generate(Ui ui, string button)
        {
            ui.answer<binForm>(f => Ui.click(f, button));
            ui.click("factoryTbtn");
        }

        [Fact]
        public void generateWritesBinInPanelOrder()
        {
            using (var ui = ButtonTests.project(2))
            {
                ui.click("addBtnTbtn");
                ButtonTests.press(ui, "0");
                // The button on picture 0 is linked to scene 1, and the button added on picture 1
                // gets the code 258.
                ButtonTests.link(ui, "selectButton1", "1");
                ui.select("1");
                ui.click("addBtnTbtn");
                ButtonTests.press(ui, "0");
                ui.get<TextBox>("codeTextBox").Text = "258";
                ui.click("codeButton");
                // Picture 1 is moved first, so its record leads the bin.
                ui.panel.Controls.SetChildIndex(ui.label("1"), 0);
                generate(ui, "binButton");
                byte[] bin = File.ReadAllBytes(ui.projectPath + "/demo.bin");
                // Two 16-byte records. Each starts with its scene number and four two-byte
                // geometry values. The link to scene 1 appears as 0, 1 at bytes 10 and 11 of scene
                // 0's record. Code 258 appears as 1, 2 in the last two bytes of scene 1's record.
                // Fields left unset are 0xffff.
                Assert.Equal(new byte[]
                {
                    0, 1, 0, 50, 0, 50, 0, 150, 0, 100, 0xff, 0xff, 0xff, 0xff, 1, 2,
                    0, 0, 0, 50, 0, 50, 0, 150, 0, 100, 0, 1, 0xff, 0xff, 0xff, 0xff,
                }, bin);

                // A code that is no number stops the export with a message naming it.
                ui.get<TextBox>("codeTextBox").Text = "12a";
                // "12a" is not a number, so the export stops with a message naming it and the
                // 16-bit range.
                ui.click("codeButton");
                generate(ui, "binButton");
                Assert.Equal("“12a”不是-32768到32767的整数", ui.messages.Last());
            }
        }

        [Fact]
        public void generateAndDownloadSendsTheBin()
        {
            using (var ui = openPort(ButtonTests.project(2)))
            {
                ui.click("addBtnTbtn");
                // Two buttons are added, so the table holds two records.
                ui.click("addBtnTbtn");
                ui.click("saveProjTbtn");
                generate(ui, "downloadButton");
                ui.waitMessage("bin文件下载完成");
                ui.pump(() => !ui.get<bool>("isDownLoadBin"));
                byte[] bin = File.ReadAllBytes(ui.projectPath + "/demo.bin");
                // Two 16-byte records give 32 bytes, and the terminal must receive exactly the
                // file's contents.
                Assert.Equal(32, bin.Length);
                Assert.Equal(bin, File.ReadAllBytes(records + "/table.bin"));
            }
        }
    }
}
