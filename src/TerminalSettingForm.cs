using System;
using System.Windows.Forms;

namespace SerialTouch1
{
    /// <summary>
    /// Sets the terminal number that the handshake reports.
    /// </summary>
    public partial class TerminalSettingForm : Form
    {
        public byte[] settingBytes;

        public TerminalSettingForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            int number;
            if (!int.TryParse(numberTextBox.Text, out number) || number < 0 || number > 255)
            {
                MessageBox.Show("终端号应为0到255的整数");
                return;
            }
            // The frame of the other commands, with the setting command f1: aa f1 n cc 33 c3 3c.
            settingBytes = new byte[] { 0xaa, 0xf1, (byte)number, 0xcc, 0x33, 0xc3, 0x3c };
            DialogResult = DialogResult.Yes;
        }
    }
}
