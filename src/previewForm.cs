using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SerialTouch1
{
    /// <summary>
    /// Plays the project as the terminal would: a click inside a button goes to its toscene, a
    /// double click to its animation (双击可以到达动画效果).
    /// </summary>
    public partial class previewForm : Form
    {
        private string projectPath;

        private List<MoveButton> mbs;

        // The button under the first click; a double click uses it, since that click may
        // already have left its scene.
        private MoveButton pressed;

        public previewForm(string projectPath, string picName, int width, int height)
        {
            InitializeComponent();
            this.projectPath = projectPath;
            pictureBox1.Size = new Size(width, height);
            showScene(picName);
        }

        private void showScene(string picName)
        {
            Bitmap src = new Bitmap(projectPath + @"/pic/" + picName + ".jpg");
            if (pictureBox1.Image != null)
                pictureBox1.Image.Dispose();
            pictureBox1.Image = new Bitmap(src);
            src.Dispose();
            mbs = SceneStore.readButton(picName, projectPath + @"/.stproject");
            Text = "预览——" + picName;
        }

        private MoveButton getButtonAt(Point p)
        {
            foreach (MoveButton mb in mbs)
            {
                if (p.X >= mb.x && p.X < mb.x + mb.width && p.Y >= mb.y && p.Y < mb.y + mb.height)
                    return mb;
            }
            return null;
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            pressed = getButtonAt(e.Location);
            if (pressed != null && pressed.toscene != "")
                showScene(pressed.toscene);
        }

        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (pressed != null && pressed.animation != "")
                showScene(pressed.animation);
        }
    }
}
