/*
 * Oscilloscope window. It fills its three lists from arrGain and arrFreq, copies the chosen
 * indexes into both channels of the parent's Comm, and reads the device on every timer tick while
 * it is shown. Closing only hides it, so the instance keeps its timer and choices for the next
 * Show.
 */
using System;
using System.Windows.Forms;

namespace PocketLab
{
    /// <summary>
    /// 示波器界面
    /// </summary>
    public partial class frmOSCI : Form
    {
        private frmMain mParent;                   //主框体参数

        /// <summary>
        /// 增益表：fRange 为满量程 127 对应的输入电压(V)，fGainRatio 为校正百分比，100 为不校正
        /// </summary>
        public GainDes[] arrGain = new GainDes[] {
            new GainDes { fRange = 0.5, sGain = "0.5V", fGainRatio = 100 },
            new GainDes { fRange = 1, sGain = "1V", fGainRatio = 100 },
            new GainDes { fRange = 2, sGain = "2V", fGainRatio = 100 },
            new GainDes { fRange = 5, sGain = "5V", fGainRatio = 100 },
            new GainDes { fRange = 10, sGain = "10V", fGainRatio = 100 } };

        /// <summary>
        /// 扫描频率表：扫描频率为 50kHz / freq；fFreqDevRatio × fFreqUserRatio = 100
        /// </summary>
        public FreqDes[] arrFreq = new FreqDes[] {
            new FreqDes { freq = 1, sFreq = "50kHz", fFreqDevRatio = 1, fFreqUserRatio = 100 },
            new FreqDes { freq = 2, sFreq = "25kHz", fFreqDevRatio = 1, fFreqUserRatio = 100 },
            new FreqDes { freq = 5, sFreq = "10kHz", fFreqDevRatio = 1, fFreqUserRatio = 100 },
            new FreqDes { freq = 10, sFreq = "5kHz", fFreqDevRatio = 1, fFreqUserRatio = 100 },
            new FreqDes { freq = 20, sFreq = "2.5kHz", fFreqDevRatio = 1, fFreqUserRatio = 100 },
            new FreqDes { freq = 50, sFreq = "1kHz", fFreqDevRatio = 1, fFreqUserRatio = 100 } };

        public frmOSCI(frmMain mFrm)
        {
            InitializeComponent();
            this.mParent = mFrm;
        }

        /// <summary>
        /// 格式化显示数值
        /// </summary>
        /// <param name="iType">1：频率，单位 Hz；2：幅值，单位 mV</param>
        /// <param name="fValue">数值</param>
        /// <returns></returns>
        public string sFormatValue(int iType, double fValue)
        {
            // Any iType other than 1 is formatted as mV. The limits use the absolute value, so
            // -1500 with type 2 gives -1.5V. '0.###' keeps up to three decimals and drops trailing
            // zeros, so 1250 with type 1 gives 1.25kHz.
            if (iType == 1)
            {
                if (Math.Abs(fValue) >= 1000000)
                    return (fValue / 1000000).ToString("0.###") + "MHz";
                if (Math.Abs(fValue) >= 1000)
                    return (fValue / 1000).ToString("0.###") + "kHz";
                return fValue.ToString("0.###") + "Hz";
            }
            if (Math.Abs(fValue) >= 1000)
                return (fValue / 1000).ToString("0.###") + "V";
            return fValue.ToString("0.###") + "mV";
        }

        #region 窗体方法
        /// <summary>
        /// 窗体加载时填充增益与扫描频率选项
        /// </summary>
        private void frmOSCI_Load(object sender, EventArgs e)
        {
            // List order follows table order, and only the selected index reaches the channels, so
            // reordering a table changes the value the library gets.
            foreach (GainDes gain in arrGain)
            {
                cboGainA.Items.Add(gain.sGain);
                cboGainB.Items.Add(gain.sGain);
            }
            foreach (FreqDes freq in arrFreq)
            {
                cboFreq.Items.Add(freq.sFreq);
            }
            // Each assignment raises SelectedIndexChanged, and the first one writes -1 for the two
            // lists not yet chosen. After the third, both channels hold gain index 1 (1V) and
            // frequency index 0 (50kHz).
            cboGainA.SelectedIndex = 1;
            cboGainB.SelectedIndex = 1;
            cboFreq.SelectedIndex = 0;
        }

        /// <summary>
        /// 显示窗体时启动示波器
        /// </summary>
        private void frmOSCI_VisibleChanged(object sender, EventArgs e)
        {
            // Only the change to visible is handled. Hiding by other means leaves the timer and
            // RunState[0] as they are, and only FormClosing stops them.
            if (this.Visible)
            {
                mParent.RunState[0] = 1;
                tmOSCI.Enabled = true;
            }
        }

        /// <summary>
        /// 关闭窗体时停止示波器并隐藏
        /// </summary>
        private void frmOSCI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A closed modeless form would be disposed; cancelling the close keeps it alive, so
            // frmMain can Show the same instance again.
            e.Cancel = true;
            this.mParent.RunState[0] = 0;
            tmOSCI.Enabled = false;
            this.Hide();
        }
        #endregion

        #region 事件方法
        private void tmOSCI_Tick(object sender, EventArgs e)
        {
            mParent.m_Comm.ReadData();      //采集两个通道的数据
        }

        /// <summary>
        /// Whichever list changed, both gains and the shared sweep index are rewritten from the
        /// current selections and cast to short.
        /// </summary>
        private void cbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            mParent.m_Comm.m_Channel[0].OSCI_iGain = (short)cboGainA.SelectedIndex;
            mParent.m_Comm.m_Channel[1].OSCI_iGain = (short)cboGainB.SelectedIndex;
            mParent.m_Comm.m_Channel[0].OSCI_Freq = (short)cboFreq.SelectedIndex;
            mParent.m_Comm.m_Channel[1].OSCI_Freq = (short)cboFreq.SelectedIndex;
        }
        #endregion
    }
}
