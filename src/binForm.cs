using System.Windows.Forms;

namespace SerialTouch1
{
    /// <summary>
    /// 生成 gives DialogResult.OK, 生成并下载 DialogResult.Yes; Form1 takes it from there.
    /// </summary>
    public partial class binForm : Form
    {
        public binForm()
        {
            InitializeComponent();
        }
    }
}
