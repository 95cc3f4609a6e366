using System;
using System.Drawing;
using System.Windows.Forms;

namespace SerialTouch1
{
    /// <summary>
    /// A touch button on the edit area: pressed, it becomes the selected one; dragged, it moves,
    /// or resizes when pressed near its bottom-right corner. Form1 follows through
    /// LocationChanged and SizeChanged.
    /// </summary>
    public class MyPictureBox : PictureBox
    {
        public bool selected;

        // How near the bottom-right corner a press resizes instead of moving.
        private const int grip = 8;

        private Point start;

        private bool resizing;

        public void MyMouseDown(object sender, MouseEventArgs e)
        {
            foreach (Control c in Parent.Controls)
            {
                if (c is MyPictureBox)
                    (c as MyPictureBox).selected = c == this;
            }
            start = e.Location;
            resizing = nearCorner(e.Location);
        }

        public void MyMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                Cursor = nearCorner(e.Location) ? Cursors.SizeNWSE : Cursors.SizeAll;
                return;
            }
            if (resizing)
                Size = new Size(Math.Max(e.X, grip), Math.Max(e.Y, grip));
            else
                Location = new Point(Left + e.X - start.X, Top + e.Y - start.Y);
        }

        public void MyMouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private bool nearCorner(Point p)
        {
            return p.X >= Width - grip && p.Y >= Height - grip;
        }
    }
}
