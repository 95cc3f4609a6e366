using System;
using System.Windows.Forms;

namespace SerialTouch1
{
    public partial class ResolutionSetting : Form
    {
        /// <summary>
        /// Form1 reads an rw of 0 as nothing entered.
        /// </summary>
        public int rw = 0;

        public int rh = 0;

        public ResolutionSetting()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            int w, h;
            if (!int.TryParse(widthTextBox.Text, out w) || !int.TryParse(heightTextBox.Text, out h) || w <= 0 || h <= 0)
            {
                MessageBox.Show("宽和高应为正整数");
                return;
            }
            rw = w;
            rh = h;
            // Closing gives DialogResult.Cancel, which Form1 takes as the confirm path.
            Close();
        }
    }
}
