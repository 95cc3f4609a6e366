using System;
using System.IO;
using System.Windows.Forms;

namespace SerialTouch1
{
    public partial class NewProjectWindow : Form
    {
        /// <summary>
        /// True only when a project folder was made; closed any other way it stays false.
        /// </summary>
        public bool isEnableTrue = false;

        public string projectName;

        public string projectPath;

        public NewProjectWindow()
        {
            InitializeComponent();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                pathTextBox.Text = folderBrowserDialog1.SelectedPath;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (nameTextBox.Text == "" || pathTextBox.Text == "")
            {
                MessageBox.Show("请输入工程名称和保存位置");
                return;
            }
            projectName = nameTextBox.Text;
            projectPath = Path.Combine(pathTextBox.Text, projectName);
            // Form1 saves pictures to <projectPath>/pic and never creates it.
            Directory.CreateDirectory(projectPath + "/pic");
            isEnableTrue = true;
            Close();
        }
    }
}
