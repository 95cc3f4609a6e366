using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SerialTouch1
{
    public class PictureTests
    {
        [Fact]
        public void addPicturesScalesAndNumbersThem()
        {
            using (var ui = new Ui())
            {
                ui.newProject("demo", 320, 240);
                ui.addPictures(new Size(100, 80), new Size(640, 480));
                foreach (string n in new[] { "0", "1" })
                {
                    using (var b = new Bitmap(ui.projectPath + "/pic/" + n + ".jpg"))
                        Assert.Equal(new Size(320, 240), b.Size);
                }
                Assert.Equal(new[] { "0", "1" }, ui.panel.Controls.Cast<Control>().Select(c => c.Name));
                Assert.Equal("0\n1\n", File.ReadAllText(ui.projectPath + "/sort.txt").Replace("\r", ""));
                Assert.Empty(ui.messages);
            }
        }
    }
}
