using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SerialTouch1
{
    /// <summary>
    /// Picks a picture for a button's link. Form1 reads the close as DialogResult.Cancel and a
    /// null picId as no choice.
    /// </summary>
    public partial class addPicForm : Form
    {
        public string picId;

        public addPicForm(List<string> paths)
        {
            InitializeComponent();
            foreach (string path in paths)
            {
                // A copy, so the jpg is not kept locked.
                Bitmap src = new Bitmap(path);
                PictureBox pb = new PictureBox();
                pb.Image = new Bitmap(src);
                src.Dispose();
                pb.Name = Path.GetFileNameWithoutExtension(path);
                pb.Size = new Size(100, 75);
                pb.SizeMode = PictureBoxSizeMode.Zoom;
                pb.Click += pictureBox_Click;
                flowLayoutPanel1.Controls.Add(pb);
            }
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
            picId = (sender as Control).Name;
            Close();
        }
    }
}
