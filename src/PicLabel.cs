using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SerialTouch1
{
    /// <summary>
    /// One picture in the panel: the picture small, its number in an editable box under it.
    /// Form1 takes the clicks, drags and key presses.
    /// </summary>
    public partial class PicLabel : UserControl
    {
        private string projectPath;

        public PicLabel(Bitmap bitmap, string number, string projectPath)
        {
            InitializeComponent();
            pictureBox1.Image = bitmap;
            textBox1.Text = number;
            this.projectPath = projectPath;
            // Registered here so it runs before Form1's handler, which reads the new number from
            // the box's Name.
            textBox1.KeyPress += textBox1_KeyPress;
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter || textBox1.Text == "" || textBox1.Text == Name)
                return;
            try
            {
                File.Move(projectPath + "/pic/" + Name + ".jpg", projectPath + "/pic/" + textBox1.Text + ".jpg");
            }
            catch (Exception ex)
            {
                // The Name stays, so Form1 sees no change of number.
                MessageBox.Show(ex.Message);
                return;
            }
            Name = pictureBox1.Name = textBox1.Name = textBox1.Text;
        }
    }
}
