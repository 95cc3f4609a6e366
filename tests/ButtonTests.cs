/*
 * Tests touch-button editing end to end: adding, moving and resizing buttons, deleting them and
 * reusing their ids, linking them to pictures, setting codes and previewing. Each test builds a
 * project, acts on controls found by name, and then checks the saved project XML, the text boxes
 * and the messages shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SerialTouch1
{
    public class ButtonTests
    {
        /// <summary>
        /// A project at 320 x 240 with the given pictures, picture 0 shown.
        /// </summary>
        internal static Ui project(int pictures)
        {
            var ui = Ui.project(pictures);
            ui.select("0");
            return ui;
        }

        /// <summary>
        /// Finds the button by its id among the edit area's child controls. The string indexer
        /// returns null when no child has that name, which deleteButtonAndReuseItsId relies on.
        /// </summary>
        internal static MyPictureBox button(Ui ui, string id)
        {
            return (MyPictureBox)ui.get<PictureBox>("mainPictureBox").Controls[id];
        }

        /// <summary>
        /// Presses and clicks a button on the edit area, which selects it.
        /// </summary>
        internal static void press(Ui ui, string id)
        {
            MyPictureBox b = button(ui, id);
            // The press point (5,5) is near the top-left corner, away from the bottom-right spot
            // that starts a resize in addMoveAndResizeButtons.
            Ui.mouse(b, "MouseDown", 5, 5);
            Ui.call(b, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Picks a picture in the chooser that the given 指定 opens.
        /// </summary>
        internal static void link(Ui ui, string selectButton, string picture)
        {
            // The handler is registered before the click because the click opens the chooser. It
            // then clicks the chooser child named after the picture number.
            ui.answer<addPicForm>(f =>
            {
                var panel = (FlowLayoutPanel)Ui.get(f, "flowLayoutPanel1");
                Ui.call(panel.Controls[picture], "OnClick", EventArgs.Empty);
            });
            ui.click(selectButton);
        }

        internal static XElement savedButton(Ui ui, string scene, string id)
        {
            // Single throws when the scene or the button is missing or repeated, so each lookup
            // also asserts there is exactly one.
            return XElement.Parse(ui.stproject).Elements("scene").Single(s => s.Attribute("id").Value == scene)
                .Elements("button").Single(b => b.Attribute("id").Value == id);
        }

        private static string text(Ui ui, params string[] boxes)
        {
            // Joins the boxes' texts with commas, so boxes showing 70 and 60 compare as "70,60".
            return string.Join(",", boxes.Select(b => ui.get<TextBox>(b).Text));
        }

        [Fact]
        public void addMoveAndResizeButtons()
        {
            using (var ui = project(1))
            {
                ui.click("addBtnTbtn");
                ui.click("addBtnTbtn");
                // Ids are given out in order, so two adds give buttons named 0 and 1.
                Assert.Equal(new[] { "0", "1" }, ui.get<PictureBox>("mainPictureBox").Controls.Cast<Control>().Select(c => c.Name));

                MyPictureBox b = button(ui, "0");
                // Dragging from (5,5) to (25,15) shifts the button by (20,10). Landing at (70,60)
                // means it started at (50,50), which matches button 1's saved x of 50.
                Ui.mouse(b, "MouseDown", 5, 5);
                Ui.mouse(b, "MouseMove", 25, 15);
                Assert.Equal(new Point(70, 60), b.Location);
                Assert.Equal("70,60", text(ui, "textBox1", "textBox4"));

                // Pressing two pixels inside the bottom-right corner resizes instead of moving,
                // and the pointer position (140,70) becomes the new width and height.
                Ui.mouse(b, "MouseDown", b.Width - 2, b.Height - 2);
                Ui.mouse(b, "MouseMove", 140, 70);
                Assert.Equal(new Size(140, 70), b.Size);
                Assert.Equal("140,70", text(ui, "textBox3", "textBox2"));
                Assert.True(b.selected);
                Assert.False(button(ui, "1").selected);

                ui.click("saveProjTbtn");
                XElement saved = savedButton(ui, "0", "0");
                Assert.Equal("70,60,140,70", string.Join(",", new[] { "x", "y", "width", "height" }.Select(a => saved.Attribute(a).Value)));
                Assert.Equal("50", savedButton(ui, "0", "1").Attribute("x").Value);
            }
        }

        [Fact]
        public void deleteButtonAndReuseItsId()
        {
            using (var ui = project(2))
            {
                // With no button selected, delete shows a message, and Single proves it is the
                // first one.
                ui.click("delBtnTbtn");
                Assert.Equal("请选择要删除的按钮", ui.messages.Single());
                for (int i = 0; i < 3; i++)
                    ui.click("addBtnTbtn");
                press(ui, "1");
                ui.click("delBtnTbtn");
                Assert.Null(button(ui, "1"));
                Assert.Equal(new[] { "0", "2" }, XElement.Parse(ui.stproject).Descendants("button").Select(b => b.Attribute("id").Value));
                // The smallest free id is taken again.
                ui.click("addBtnTbtn");
                Assert.NotNull(button(ui, "1"));

                // A selection does not outlive its picture: picture 1's button 0 stays.
                ui.select("1");
                ui.click("addBtnTbtn");
                ui.select("0");
                // Button 0 is selected on picture 0 and then picture 1 is shown, so the delete on
                // picture 1 must not act on that earlier selection.
                press(ui, "0");
                ui.select("1");
                ui.click("delBtnTbtn");
                Assert.Equal("请选择要删除的按钮", ui.messages.Last());
                Assert.NotNull(savedButton(ui, "1", "0"));
            }
        }

        /// <summary>
        /// Each row pairs a select control with the saved attribute it sets, the box that shows the
        /// linked picture, and the control that clears the link.
        /// </summary>
        [Theory]
        [InlineData("selectButton1", "toscene", "pictureBox1", "deleteButton1")]
        [InlineData("selectButton2", "animation", "pictureBox2", "deleteButton2")]
        public void linkButtonToPicture(string select, string attribute, string shown, string delete)
        {
            using (var ui = project(2))
            {
                ui.click("addBtnTbtn");
                press(ui, "0");
                link(ui, select, "1");
                Assert.Equal("1", savedButton(ui, "0", "0").Attribute(attribute).Value);
                // Switching pictures and back before pressing again checks that the link preview
                // is shown from the stored button.
                ui.select("1");
                ui.select("0");
                press(ui, "0");
                Assert.NotNull(ui.get<PictureBox>(shown).Image);
                ui.click(delete);
                Assert.Null(ui.get<PictureBox>(shown).Image);
                Assert.Equal("", savedButton(ui, "0", "0").Attribute(attribute).Value);
                // 代码 指定 does not put the link back.
                ui.click("codeButton");
                Assert.Equal("", savedButton(ui, "0", "0").Attribute(attribute).Value);
            }
        }

        [Fact]
        public void codeKeepsTheButtonsLinks()
        {
            using (var ui = project(3))
            {
                ui.click("addBtnTbtn");
                press(ui, "0");
                link(ui, "selectButton1", "1");
                link(ui, "selectButton2", "2");
                // Adding another button clears Form1's link fields.
                ui.click("addBtnTbtn");
                press(ui, "0");
                // Applying code 12 must keep toscene 1 and animation 2, even though the second add
                // cleared Form1's link fields.
                ui.get<TextBox>("codeTextBox").Text = "12";
                ui.click("codeButton");
                XElement saved = savedButton(ui, "0", "0");
                Assert.Equal("12,1,2", string.Join(",", new[] { "code", "toscene", "animation" }.Select(a => saved.Attribute(a).Value)));
                // Clearing the code empties both the text box and the saved code, while the links
                // stay.
                ui.click("deleteButton3");
                Assert.Equal("", ui.get<TextBox>("codeTextBox").Text);
                saved = savedButton(ui, "0", "0");
                Assert.Equal(",1,2", string.Join(",", new[] { "code", "toscene", "animation" }.Select(a => saved.Attribute(a).Value)));
            }
        }

        [Fact]
        public void previewFollowsButtonLinks()
        {
            // Uses Ui.project rather than the local project helper, so no picture is selected and
            // the first preview attempt only shows a message.
            using (var ui = Ui.project(3))
            {
                ui.click("previewTbtn");
                Assert.Equal("请选择一张预览图片", ui.messages.Single());
                ui.select("0");
                ui.click("addBtnTbtn");
                press(ui, "0");
                link(ui, "selectButton1", "1");
                link(ui, "selectButton2", "2");
                var shown = new System.Collections.Generic.List<string>();
                ui.answer<previewForm>(p =>
                {
                    var pb = (PictureBox)Ui.get(p, "pictureBox1");
                    shown.Add(p.Text);
                    // The point (10,10) misses the button at (50,50), so the title stays on
                    // picture 0. A click at (60,60) hits the button and the title moves to picture
                    // 1.
                    Ui.mouse(pb, "MouseClick", 10, 10);
                    shown.Add(p.Text);
                    Ui.mouse(pb, "MouseClick", 60, 60);
                    shown.Add(p.Text);
                    // The expected titles then read picture 2, the button's animation target.
                    Ui.mouse(pb, "MouseDoubleClick", 60, 60, clicks: 2);
                    shown.Add(p.Text);
                    p.Close();
                });
                ui.click("previewTbtn");
                Assert.Equal(new[] { "预览——0", "预览——0", "预览——1", "预览——2" }, shown);
            }
        }
    }
}
