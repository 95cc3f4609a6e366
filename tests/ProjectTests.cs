/*
 * Drives the main form through the Ui helper to check how projects are created, opened, saved,
 * closed and rescaled on disk. Each test wraps a Ui in a using block. Modal dialogs are answered
 * by registering a handler with answer before the click that opens them. Each test then checks
 * both the controls and the files the form writes: the .stproject XML, the pic folder of numbered
 * JPEGs, and sort.txt, which lists picture names in panel order. ui.messages collects the message
 * boxes shown, so an empty list means no error was reported.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SerialTouch1
{
    public class ProjectTests
    {
        [Fact]
        public void startFillsPortList()
        {
            using (var ui = new Ui())
            {
                var ports = ui.get<ComboBox>("portComboBox");
                // The port combo box is filled at start-up; the expected list has exactly the one
                // entry COM1, and no message may have been shown.
                Assert.Equal(new object[] { "COM1" }, ports.Items.Cast<object>().ToArray());
                Assert.Empty(ui.messages);
            }
        }

        [Fact]
        public void newProjectMakesFolderAndProjectFile()
        {
            using (var ui = new Ui())
            {
                // newProject(name, width, height) creates a folder named after the project inside
                // ui.folder, so the project path is that folder plus the name.
                ui.newProject("demo", 320, 240);
                string path = Path.Combine(ui.folder, "demo");
                Assert.True(Directory.Exists(path + "/pic"));
                XElement xe = XElement.Load(path + "/.stproject");
                Assert.Equal("demo", xe.Element("name").Value);
                Assert.Equal("320", xe.Element("resolution").Attribute("width").Value);
                Assert.Equal("240", xe.Element("resolution").Attribute("height").Value);
                // Adding pictures becomes possible once a project exists.
                Assert.True(ui.get<ToolStripButton>("addPicTbtn").Enabled);
                Assert.Empty(ui.messages);
            }
        }

        [Fact]
        public void dialogsRefuseWhatIsMissingOrWrong()
        {
            using (var ui = new Ui())
            {
                // The handler fills only the path and leaves the name empty, so the OK click is
                // refused with a message.
                ui.answer<NewProjectWindow>(w =>
                {
                    Ui.type(w, "pathTextBox", ui.folder);
                    Ui.click(w, "okButton");
                    // Close ends the dialog after the refused OK; the accepted case further down
                    // clicks OK alone.
                    w.Close();
                });
                ui.click("newProjTbtn");
                Assert.Equal(new[] { "请输入工程名称和保存位置" }, ui.messages);
                // No project was created, so saving stays disabled.
                Assert.False(ui.get<ToolStripButton>("saveProjTbtn").Enabled);

                ui.newProject("demo", 320, 240);
                ui.answer<ResolutionSetting>(r =>
                {
                    // A width of -5 is not a positive integer, so this resolution is refused.
                    Ui.type(r, "widthTextBox", "-5");
                    Ui.type(r, "heightTextBox", "240");
                    Ui.click(r, "okButton");
                    r.Close();
                });
                ui.click("resolutionTbtn");
                Assert.Equal("宽和高应为正整数", ui.messages.Last());
                // The refused resolution leaves the main picture at its old width of 320.
                Assert.Equal(320, ui.get<PictureBox>("mainPictureBox").Width);
            }
        }

        [Fact]
        public void setResolutionRescalesPicturesAndButtons()
        {
            using (var ui = new Ui())
            {
                ui.newProject("demo", 320, 240);
                ui.addPictures(new Size(100, 80));
                ui.addPictures(new Size(100, 80));
                ui.select("0");
                ui.click("addBtnTbtn");
                // Saving first puts the button into the .stproject before the resolution changes,
                // so the rescale has to update the stored geometry.
                ui.click("saveProjTbtn");
                ui.answer<ResolutionSetting>(r =>
                {
                    Ui.type(r, "widthTextBox", "640");
                    Ui.type(r, "heightTextBox", "480");
                    Ui.click(r, "okButton");
                });
                // Going from 320 x 240 to 640 x 480 doubles both axes; every picture file is
                // rewritten at the new size, whatever its original size of 100 x 80.
                ui.click("resolutionTbtn");
                foreach (string n in new[] { "0", "1" })
                {
                    using (var b = new Bitmap(ui.projectPath + "/pic/" + n + ".jpg"))
                        Assert.Equal(new Size(640, 480), b.Size);
                }
                XElement xe = XElement.Parse(ui.stproject);
                Assert.Equal("640", xe.Element("resolution").Attribute("width").Value);
                XElement button = xe.Descendants("button").Single();
                // The button is stored with x, y, width and height attributes, read here in that
                // order after the rescale.
                Assert.Equal(new[] { "100", "100", "200", "100" }, new[] { "x", "y", "width", "height" }.Select(a => button.Attribute(a).Value));
                Assert.Equal(new Size(640, 480), ui.get<PictureBox>("mainPictureBox").Size);
                Assert.Equal("640 * 480", ui.get<Label>("fenBianLvLable").Text);
                // The panel still holds one label per picture, named by its number.
                Assert.Equal(new[] { "0", "1" }, ui.panel.Controls.Cast<Control>().Select(c => c.Name).OrderBy(n => n));
                ui.addPictures(new Size(100, 80));
                // The next picture takes number 2, continuing after the files already in pic.
                Assert.True(File.Exists(ui.projectPath + "/pic/2.jpg"));
            }
        }

        [Fact]
        public void newProjectDropsThePreviousOne()
        {
            // ButtonTests.project(1) gives a project with one picture, on which a button is then
            // added and saved.
            using (var ui = ButtonTests.project(1))
            {
                ui.click("addBtnTbtn");
                ui.click("saveProjTbtn");
                string old = ui.projectPath, oldXml = ui.stproject;
                ui.newProject("next", 320, 240);
                // Starting a new project does not write the old project's state into its file.
                Assert.Equal(oldXml, File.ReadAllText(old + "/.stproject"));
                XElement xe = XElement.Parse(ui.stproject);
                Assert.Equal("next", xe.Element("name").Value);
                Assert.Equal("320", xe.Element("resolution").Attribute("width").Value);
                // The new project starts empty: no scene, no picture files, no panel labels, and
                // the main picture has neither image nor button controls.
                Assert.Empty(xe.Elements("scene"));
                Assert.Empty(Directory.GetFiles(ui.projectPath + "/pic"));
                Assert.Empty(ui.panel.Controls);
                Assert.Null(ui.get<PictureBox>("mainPictureBox").Image);
                Assert.Empty(ui.get<PictureBox>("mainPictureBox").Controls);
                ui.addPictures(new Size(100, 80));
                // Picture numbering starts again at 0 in the new project.
                Assert.True(File.Exists(ui.projectPath + "/pic/0.jpg"));
            }
        }

        [Fact]
        public void openProjectDropsThePreviousOne()
        {
            // a holds a saved button on picture 0; b is a one-picture project from Ui.project(1)
            // with no buttons.
            string a, b;
            using (var ui = ButtonTests.project(1))
            {
                ui.click("addBtnTbtn");
                ui.click("saveProjTbtn");
                a = ui.projectPath;
            }
            using (var ui = Ui.project(1))
                b = ui.projectPath;
            string bXml = File.ReadAllText(b + "/.stproject");
            using (var ui = new Ui())
            {
                ui.answerFile("openFileDialog1", a + "/.stproject");
                ui.click("openProjTbtn");
                // Selecting picture 0 of a puts its button onto the main picture, so the second
                // open has something to clear.
                ui.select("0");
                ui.answerFile("openFileDialog1", b + "/.stproject");
                ui.click("openProjTbtn");
                var main = ui.get<PictureBox>("mainPictureBox");
                Assert.Null(main.Image);
                Assert.Empty(main.Controls);
                Assert.Equal("", ui.get<Label>("picNum").Text);
                // Picture 0 of b has no buttons, so none of a's controls may come back when it is
                // selected.
                ui.select("0");
                Assert.Empty(main.Controls);
                // Opening b does not rewrite its project file.
                Assert.Equal(bXml, File.ReadAllText(b + "/.stproject"));
            }
        }

        [Fact]
        public void openProjectShowsPicturesInSortOrder()
        {
            string path;
            using (var ui = new Ui())
            {
                ui.newProject("demo", 320, 240);
                ui.addPictures(new Size(100, 80), new Size(100, 80), new Size(100, 80));
                path = ui.projectPath;
            }
            // sort.txt is written by hand in the order 2, 0, 1, so the panel must follow the file
            // and not the numeric order of the names.
            File.WriteAllText(path + "/sort.txt", "2\n0\n1\n");
            using (var ui = new Ui())
            {
                ui.answerFile("openFileDialog1", path + "/.stproject");
                ui.click("openProjTbtn");
                // The window title is a fixed prefix followed by the project name.
                Assert.Equal("SerialTouch 工程——demo", ui.form.Text);
                Assert.Equal(new Size(320, 240), ui.get<PictureBox>("mainPictureBox").Size);
                Assert.Equal(new[] { "2", "0", "1" }, ui.panel.Controls.Cast<Control>().Select(c => c.Name));
                Assert.Empty(ui.messages);
            }
        }

        [Fact]
        public void saveProjectWritesButtonsAndOrder()
        {
            using (var ui = new Ui())
            {
                ui.newProject("demo", 320, 240);
                ui.addPictures(new Size(100, 80), new Size(100, 80));
                ui.select("1");
                ui.click("addBtnTbtn");
                // Deleting sort.txt shows that saving writes it again from the panel.
                File.Delete(ui.projectPath + "/sort.txt");
                ui.click("saveProjTbtn");
                Assert.Equal("成功保存到工程demo根目录下", ui.messages.Single());
                XElement scene = XElement.Parse(ui.stproject).Element("scene");
                // Only picture 1 has a button, so it is the one scene saved, with id 1.
                Assert.Equal("1", scene.Attribute("id").Value);
                Assert.Single(scene.Elements("button"));
                // Carriage returns are stripped so the check holds for either line ending.
                Assert.Equal("0\n1\n", File.ReadAllText(ui.projectPath + "/sort.txt").Replace("\r", ""));
            }
        }

        [Fact]
        public void closingSavesPanelOrder()
        {
            using (var ui = new Ui())
            {
                ui.newProject("demo", 320, 240);
                ui.addPictures(new Size(100, 80), new Size(100, 80));
                // Moving label 1 to index 0 puts it first in the panel; closing the form writes
                // that order, 1 then 0.
                ui.panel.Controls.SetChildIndex(ui.label("1"), 0);
                ui.form.Close();
                Assert.Equal("1\n0\n", File.ReadAllText(ui.projectPath + "/sort.txt").Replace("\r", ""));
            }
        }
    }
}
