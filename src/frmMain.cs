/*
 * Main window that holds the device link and the run flags shared by both tool windows. It builds
 * those windows once, with itself as their parent, and its buttons only show and focus them.
 */
using System;
using System.Windows.Forms;

namespace PocketLab
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class frmMain : Form
    {
        public int[] RunState = new int[4];     //各功能运行状态：0 示波器，3 频谱分析
        public Comm m_Comm = new Comm();         //设备通讯
        public frmOSCI fOSCI;                   //示波器界面
        private frmFFT fFFT;                    //频谱分析界面

        public frmMain()
        {
            InitializeComponent();
            // 窗体只创建一次，关闭时隐藏，再次打开时重新显示
            fOSCI = new frmOSCI(this);
            fFFT = new frmFFT(this);
        }

        private void btnOSCI_Click(object sender, EventArgs e)
        {
            fOSCI.Show();
            fOSCI.Activate();
        }

        private void btnFFT_Click(object sender, EventArgs e)
        {
            fFFT.Show();
            fFFT.Activate();
            // The oscilloscope raises RunState[0] itself when it is shown; the spectrum flag is
            // raised here instead.
            RunState[3] = 1;
        }
    }
}
