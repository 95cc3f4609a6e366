/*
 * Tests how pictures are stored and arranged: imported images are scaled to the project resolution
 * and numbered, and a picture is shown with its buttons, reordered by drag, renumbered and
 * deleted. The assertions compare the thumbnail panel's child order, sort.txt, the files under pic
 * and the saved project XML.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SerialTouch1
{
    public class PictureTests
    {
        private static string order(Ui ui)
        {
            // Names of the panel's thumbnails in display order, joined with commas.
            return string.Join(",", ui.panel.Controls.Cast<Control>().Select(c => c.Name));
        }

        private static string sortFile(Ui ui)
        {
            return File.ReadAllText(ui.projectPath + "/sort.txt").Replace("\r\n", ",").Replace("\n", ",");
        }

        [Fact]
        public void addPicturesScalesAndNumbersThem()
        {
            using (var ui = new Ui())
            {
                ui.newProject("demo", 320, 240);
                // A 100 x 80 image and a 640 x 480 image both end up as 320 x 240 files, the
                // project's resolution.
                ui.addPictures(new Size(100, 80), new Size(640, 480));
                foreach (string n in new[] { "0", "1" })
                {
                    using (var b = new Bitmap(ui.projectPath + "/pic/" + n + ".jpg"))
                        Assert.Equal(new Size(320, 240), b.Size);
                }
                Assert.Equal("0,1", order(ui));
                Assert.Equal("0,1,", sortFile(ui));
                ui.addPictures(new Size(100, 80));
                Assert.Equal("0,1,2", order(ui));
                Assert.Empty(ui.messages);

                // After a delete and a reopen the next picture passes over the number 2 in use.
                ui.select("1");
                ui.click("delPicTbtn");
                byte[] two = File.ReadAllBytes(ui.projectPath + "/pic/2.jpg");
                // The file answer is set before the open click that uses it.
                ui.answerFile("openFileDialog1", ui.projectPath + "/.stproject");
                ui.click("openProjTbtn");
                // Pictures 0 and 2 remain, so numbering by count would give 2. The new picture
                // gets 3 instead, and the unchanged bytes of 2.jpg show nothing was overwritten.
                ui.addPictures(new Size(100, 80));
                Assert.Equal("0,2,3", order(ui));
                Assert.Equal(two, File.ReadAllBytes(ui.projectPath + "/pic/2.jpg"));
            }
        }

        [Fact]
        public void selectShowsPictureAndItsButtons()
        {
            using (var ui = Ui.project(2))
            {
                ui.select("1");
                ui.click("addBtnTbtn");
                ui.select("0");
                // The button added on picture 1 must not appear on picture 0.
                Assert.Empty(ui.get<PictureBox>("mainPictureBox").Controls);
                ui.select("1");
                var main = ui.get<PictureBox>("mainPictureBox");
                Assert.Equal(new Size(320, 240), main.Image.Size);
                Assert.Single(main.Controls);
                Assert.Equal("1", ui.get<Label>("picNum").Text);
                Assert.Equal("320 * 240", ui.get<Label>("fenBianLvLable").Text);
            }
        }

        /// <summary>
        /// Presses a picture and releases it with the pointer at a point of the panel.
        /// </summary>
        private static void drag(Ui ui, string number, Point drop)
        {
            PictureBox from = ui.label(number).pictureBox1;
            Ui.mouse(from, "MouseDown", 5, 5);
            // The system cursor is placed on the drop point in screen coordinates, and the MouseUp
            // arguments carry that same point in the source thumbnail's own coordinates.
            Cursor.Position = ui.panel.PointToScreen(drop);
            Point e = from.PointToClient(Cursor.Position);
            Ui.mouse(from, "MouseUp", e.X, e.Y);
        }

        [Fact]
        public void dragReordersPanelAndSortFile()
        {
            using (var ui = Ui.project(3))
            {
                // The moved picture takes the index its target held. Dropping 0 on picture 2
                // (index 2) turns 0,1,2 into 1,2,0, and dropping 2 on picture 1 (index 0) then
                // gives 2,1,0.
                drag(ui, "0", ui.label("2").Location + new Size(5, 5));
                Assert.Equal("1,2,0", order(ui));
                Assert.Equal("1,2,0,", sortFile(ui));
                // Left onto the first picture, then onto no picture, which moves it to the end.
                drag(ui, "2", ui.label("1").Location + new Size(5, 5));
                Assert.Equal("2,1,0", order(ui));
                drag(ui, "2", new Point(ui.panel.Width - 20, ui.label("0").Top + 5));
                Assert.Equal("1,0,2", order(ui));
                Assert.Equal("1,0,2,", sortFile(ui));
            }
        }

        [Fact]
        public void renumberMovesFileSceneAndLinks()
        {
            using (var ui = Ui.project(2))
            {
                ui.select("1");
                ui.click("addBtnTbtn");
                ui.select("0");
                ui.click("addBtnTbtn");
                ui.click("saveProjTbtn");
                // picture 1's button links to 0
                string xml = ui.stproject.Replace("toscene=\"\"", "toscene=\"0\"");
                File.WriteAllText(ui.projectPath + "/.stproject", xml);

                PicLabel p = ui.label("0");
                p.textBox1.Text = "5";
                // Enter ('\r') in the thumbnail's text box applies the new number 5 to picture 0.
                Ui.call(p.textBox1, "OnKeyPress", new KeyPressEventArgs('\r'));

                Assert.False(File.Exists(ui.projectPath + "/pic/0.jpg"));
                Assert.True(File.Exists(ui.projectPath + "/pic/5.jpg"));
                XElement xe = XElement.Parse(ui.stproject);
                // The scene ids are sorted before the comparison, so the check does not depend on
                // their order in the file.
                Assert.Equal(new[] { "1", "5" }, xe.Elements("scene").Select(s => s.Attribute("id").Value).OrderBy(s => s));
                Assert.Equal("5", xe.Elements("scene").Single(s => s.Attribute("id").Value == "1").Element("button").Attribute("toscene").Value);
                // Picture 5 keeps the first place that picture 0 held, both in the panel and in
                // sort.txt.
                Assert.Equal("5,1", order(ui));
                Assert.Equal("5,1,", sortFile(ui));
                Assert.Equal("修改图片编号成功", ui.messages.Last());

                ui.click("delPicTbtn");
                Assert.False(File.Exists(ui.projectPath + "/pic/5.jpg"));
            }
        }

        [Fact]
        public void deleteRemovesPictureFileAndScene()
        {
            using (var ui = Ui.project(2))
            {
                ui.select("1");
                ui.click("addBtnTbtn");
                ui.click("saveProjTbtn");
                ui.click("delPicTbtn");
                Assert.False(File.Exists(ui.projectPath + "/pic/1.jpg"));
                Assert.Equal("0", order(ui));
                Assert.Equal("0,", sortFile(ui));
                // Picture 0 had no buttons, so once picture 1 is deleted no scene element is left
                // in the saved XML.
                Assert.Empty(XElement.Parse(ui.stproject).Elements("scene"));
                Assert.Null(ui.get<PictureBox>("mainPictureBox").Image);
            }
        }
    }
}
