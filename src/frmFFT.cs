/*
 * Shows a live amplitude spectrum of one oscilloscope channel, redrawn on a 300 ms timer while the
 * main form reports the scope as running. On each tick the code takes 400 samples from the
 * selected channel and scales them by that channel's gain entry. It multiplies them by the window
 * coefficients that calWinPara keeps in arrWinPara, then runs FFT and amplitude. It plots the
 * first 200 bins and shows the peak bin's amplitude and frequency. The window array must be filled
 * before the first tick, which happens when Load sets cboWindow's selection. Closing only hides
 * the form and stops the timer, so the same instance is reused.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PocketLab
{
    /// <summary>
    /// 频谱分析显示界面
    /// </summary>
    public partial class frmFFT : Form
    {
        /// <summary>
        /// Main form supplying channel buffers, gain and frequency tables, value formatting and the
        /// RunState flags this form reads and writes.
        /// </summary>
        private frmMain mParent;                   //主框体参数
        /// <summary>
        /// Also the transform length; FFT splits it into two 200-point halves, and the input loop
        /// reads value[0..798] of the channel buffer.
        /// </summary>
        public const int FFT_DATA_COUNT = 400;      //频谱分析数据个数
        /// <summary>
        /// Set on every conversion as 250 / freq / 4 (freq 5 gives 12.5). It is used both for the
        /// axis labels and for turning the peak bin into a frequency.
        /// </summary>
        private double freq_Div;                    //fft分析得到的频谱横坐标转换系数
        /// <summary>
        /// 窗体初始化的方法
        /// </summary>
        /// <param name="mFrm"></param>
        public frmFFT(frmMain mFrm)
        {
            InitializeComponent();
            this.mParent=mFrm;
        }
        /// <summary>
        /// One coefficient per input sample. It stays all zeros until calWinPara runs, and zeros
        /// would make every input sample zero.
        /// </summary>
        private double[] arrWinPara = new double[FFT_DATA_COUNT];//存放窗口函数系数

        #region 窗体方法
        /// <summary>
        /// 窗体加载完成后初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmFFT_Load(object sender, EventArgs e)
        {
            //设置直方图属性
            FFTChart.ChartAreas[0].AxisY.Maximum = 5000;//默认纵坐标幅值
            FFTChart.ChartAreas[0].AxisY.Minimum = 0;
            FFTChart.ChartAreas[0].AxisY.Interval = 500;
            //坐标轴属性
            FFTChart.ChartAreas[0].AxisX.Maximum = 200;
            FFTChart.ChartAreas[0].AxisX.Minimum = 0;
            FFTChart.ChartAreas[0].AxisX.Interval = 20;                        //分成10等分，0.1=1/10

            //设置真格工作区域属性
            FFTChart.ChartAreas[0].AxisX.LabelStyle.Angle = 0;        //设置坐标轴标签的文本角度为0度
            //直方图数据
            FFTChart.Series[0].Points.Clear();                              //清空之前的点数据
            // Seeds 201 zero points so the chart has bins to draw before the first tick replaces
            // them.
            for (int i = 0; i <= 200; i++)
            {
                FFTChart.Series[0].Points.AddY(0);                          //添加初始点
            }
            //自定义坐标值     
            for (int i = 0; i <= 200; i+=20)
            {
                // Creates eleven labels (i = 0, 20, …, 200); FFTConvert rewrites
                // CustomLabels[0..10] by index, so this count must stay eleven.
                CustomLabel customLabel = new CustomLabel();                //自定义坐标容器
                customLabel.ToPosition = i*2;                               //设置自定义坐标对应的数据值
                customLabel.Text = i.ToString();                            //设置自定义坐标标签
                FFTChart.ChartAreas[0].AxisX.CustomLabels.Add(customLabel); //在图标的背景图层中的显示格内的坐标标签容器中加入自定义坐标
            } 
            cboChan.SelectedIndex = 0;    //默认选择通道A
            // Changing the index from -1 to 0 raises SelectedIndexChanged, which fills arrWinPara
            // with the rectangular window before the timer's first tick.
            cboWindow.SelectedIndex = 0;  //默认选择矩形窗
            //默认显示A通道频谱图
            tmFFT.Interval = 300;   //tmFFT控件间隔300ms计算一次
            tmFFT.Enabled = true;   //开启tmFFT计时器
            // Flag 3 marks the spectrum view as active; it is cleared again on closing and when
            // the scope stops.
            mParent.RunState[3]=1;
            InitLanguage();
        }


        /// <summary>
        /// 窗体关闭的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmFFT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form object alive so it can be shown again; Load does not
            // rerun, and Activated restarts the timer instead.
            e.Cancel=true;
            this.mParent.RunState[3]=0;
            tmFFT.Enabled=false;
            this.Hide();
        }
        #endregion

        #region 方法

        /// <summary>
        /// 计算窗口系数相关的窗口函数
        /// </summary>
        /// <param name="iWindow">窗口函数类型</param>
        private void calWinPara(int iWindow)
        {
            // Each branch overwrites all 400 entries; an index outside 0–4 leaves the previous
            // coefficients in place.
            if (iWindow == 0)              //矩形窗口函数类型
            {
                for (int i = 0; i < FFT_DATA_COUNT; i++)
                {
                    arrWinPara[i] = 1;
                }
            }
            
            if (iWindow == 1)              //三角形窗函数类型
            {
                // Triangle rises from 0 at i=0 to 398/399 at i=199, then falls from 398/399 at
                // i=200 to 0 at i=399.
                for (int i = 0; i < 200; i++)
                    arrWinPara[i] = 2.0f * i / (FFT_DATA_COUNT - 1);
                for (int i = 200; i < FFT_DATA_COUNT; i++)
                    arrWinPara[i] = 2.0f * (FFT_DATA_COUNT - 1 - i) / (FFT_DATA_COUNT - 1);
            }
            
            if (iWindow == 2)              //汉明窗函数类型
            {
                for (int i = 0; i < FFT_DATA_COUNT; i++)
                {
                    // Hamming is 0.08 at both ends and near 1 in the middle; the Hanning and
                    // Blackman formulas below are 0 at i=0.
                    arrWinPara[i] = 0.54 - 0.46 * Math.Cos(2 * 3.14 * i / (FFT_DATA_COUNT - 1));
                }
            }
            
            if (iWindow == 3)              //汉宁窗函数类型
            {
                for (int i = 0; i < FFT_DATA_COUNT; i++)
                {
                    arrWinPara[i] = (1.0f / 2) * (1.0 - Math.Cos(2 * 3.14 * i / (FFT_DATA_COUNT - 1)));
                }
            }
            
            if (iWindow == 4)              //布莱克曼窗函数类型
            {
                for (int i = 0; i < FFT_DATA_COUNT; i++)
                {
                    arrWinPara[i] = 0.42 - 0.5 * Math.Cos(2 * 3.14 * i / (FFT_DATA_COUNT - 1)) + 0.08 * Math.Cos(4 * 3.14 * i / (FFT_DATA_COUNT - 1));
                }
            }
        }

        /// <summary>
        /// FFT 变换 信号转换
        /// </summary>
        /// <param name="chan">通道编号</param>
        /// <param name="iWindow">窗口函数类型</param>
        private void FFTConvert(int chan,int iWindow)  //信号转换
        {
            double[] input;                     // 输入时域信号的数组
            double[] output;                    // 输出幅值谱的数组
            double max_amp = 0;                 // 幅值的最大值

            double n = 0;                       //基波频率
            input = new double[FFT_DATA_COUNT];
            
            int i;

            // A raw sample of 127 maps to the gain entry's fRange. fGainRatio is a percentage, so
            // 100 leaves the value unchanged.
            double ratio = mParent.fOSCI.arrGain[mParent.m_Comm.m_Channel[chan].OSCI_iGain].fRange / 127.0;  //系数,还要乘以增益系数
            //增益还要乘以系数
            ratio = ratio * (mParent.fOSCI.arrGain[mParent.m_Comm.m_Channel[chan].OSCI_iGain].fGainRatio / 100.0);

            for (i = 0; i < FFT_DATA_COUNT; i++)
            {
                // Only even-indexed samples are used, so 400 inputs span 800 buffer entries.
                input[i] = mParent.m_Comm.m_Channel[chan].value[i * 2] * ratio * arrWinPara[i];  //data是显示的数据，增益还要乘以系数
            }
            // The result has 400 magnitudes, but only bins 0–199 are searched and plotted.
            output = amplitude(FFT(input, FFT_DATA_COUNT), FFT_DATA_COUNT);
            double freq = mParent.fOSCI.arrFreq[mParent.m_Comm.m_Channel[chan].OSCI_Freq].freq;//频率
            freq_Div = 250.0 / freq / 2 / 2;//频谱横坐标一格的表示多少

            // Bin 0 is included in the search. A strict greater-than keeps the first of equal
            // peaks, and all-zero input leaves n and max_amp at 0.
            for (i = 0; i < 200; i++)  //求幅值谱中的值的大小
            {
                if (output[i] > max_amp)  //找出基波
                {
                    max_amp = output[i];
                    n = i;                 //求出幅值最大值时对应的横坐标
                }
               
            }            
            double max = max_amp * 10;
            // Rounds the scaled peak up to the next 1000; a peak of 2345 gives a maximum of 3000
            // and an interval of 300.
            FFTChart.ChartAreas[0].AxisY.Maximum = Math.Ceiling(max / 1000.0) * 1000;//获取纵坐标的最大值
            FFTChart.ChartAreas[0].AxisY.Minimum = 0;
            FFTChart.ChartAreas[0].AxisY.Interval = FFTChart.ChartAreas[0].AxisY.Maximum / 10;
            // Label i reads freq_Div * i * 20 / 1000; with freq_Div 12.5, label 10 shows 2.5. When
            // freq is not positive the previous texts stay.
            for (i = 0; i <= 10; i++)
            {
                if (freq > 0)
                    FFTChart.ChartAreas[0].AxisX.CustomLabels[i].Text = (freq_Div * i * 20 / 1000.0).ToString();//获取横坐标的最大值
            }

            FFTChart.Series[0].Points.Clear();                              //清空之前的点数据
            for (i = 0; i < 200; i++)  //求幅值谱中的值的大小
            {
                // Each bin's X is i*100 divided by both ratios of the frequency entry, truncated
                // to int; Y uses the same ×10 scale as the peak.
                double freqtmp = i * 100 / mParent.fOSCI.arrFreq[mParent.m_Comm.m_Channel[chan].OSCI_Freq].fFreqDevRatio / mParent.fOSCI.arrFreq[mParent.m_Comm.m_Channel[chan].OSCI_Freq].fFreqUserRatio;
                FFTChart.Series[0].Points.AddXY((int)(freqtmp), output[i] * 10);
            }


            // Converts the peak bin index to a frequency; for example, bin 10 with freq_Div 12.5
            // gives 12500 divided by both ratios.
            n = n * freq_Div * 100 / mParent.fOSCI.arrFreq[mParent.m_Comm.m_Channel[chan].OSCI_Freq].fFreqDevRatio / 
                mParent.fOSCI.arrFreq[mParent.m_Comm.m_Channel[chan].OSCI_Freq].fFreqUserRatio;//求频率：横坐标/FFT_DATA_COUNT*扫描频率
            lbl_Amp.Text = mParent.fOSCI.sFormatValue(2, max_amp*10);
            lbl_FREQ.Text = mParent.fOSCI.sFormatValue(1, n);
        }

        /// <summary>
        /// FFT 变换 幅角转换
        /// </summary>
        /// <param name="n">FFT 变换的点数</param>
        /// <returns></returns>
        public static complex omega(int n)
        {
            complex temp;
            // Returns the unit root at angle -2π/n; n = 4 gives (0, -1).
            temp.a = Math.Cos(0 - 2 * Math.PI / n);
            temp.b = Math.Sin(0 - 2 * Math.PI / n);
            return temp;
        }


        /// <summary>
        /// FFT 变换 离散傅里叶变换
        /// </summary>
        /// <param name="signal">输入时域信号的数组</param>
        /// <param name="n">FFT 变换的点数</param>
        /// <returns></returns>
        public static complex[] dft(double[] signal, int n)
        {
            
            // A direct O(n²) transform. work[i] holds powcc(w, i), and bin i sums signal[j] times
            // powcc(work[i], j). Both parts are rounded to two decimals after every addition.
            int i, j;
            complex w = omega(n);
            complex[] work = new complex[n];
            for (i = 0; i < n; i++)
            {
                work[i] = complex.powcc(w, i);
            }
            complex[] output = new complex[n];
 
            for (i = 0; i < n; i++)
            {
                output[i].a = 0; output[i].b = 0;
                for (j = 0; j < n; j++)
                {
                    complex temp1 = complex.powcc(work[i], j);
                    complex temp = complex.commul(signal[j], temp1);
                    output[i] = complex.comsum(output[i], temp);
                    output[i].a = Math.Round(output[i].a, 2);
                    output[i].b = Math.Round(output[i].b, 2);
                }
            }
            return output;
        }


        /// <summary>
        /// FFT 变换
        /// </summary>
        /// <param name="input">数组内容为采集的输入信号的序列</param>
        /// <param name="n">FFT 变换的点数</param>
        /// <returns></returns>
        public static complex[] FFT(double[] input, int n)
        {
            // One radix-2 step: even and odd samples each go through dft at half length, so n must
            // be even and input must hold n values.
            int halfN = n / 2;
            complex[] output = new complex[n];
            
            double[] evenSignal = new double[halfN]; 
            for (int i = 0; i < halfN; i++)
                evenSignal[i] = input[2 * i];//对偶数进行快速傅里叶变换
            complex[] G = dft(evenSignal, halfN);
            
            //odd
            double[] oddSignal = new double[halfN];
            for (int i = 0; i < halfN; i++)
                oddSignal[i] = input[2 * i + 1];//对奇数进行快速傅里叶变换
            complex[] H = dft(oddSignal, halfN);
            complex ww = omega(n);
            complex[] P = new complex[n];
            for (int j = 0; j < n; j++)
            {
                P[j] = complex.powcc(ww, j);
            }
            for (int j = 0; j < halfN; j++)
            {
                // Butterfly: bin j gets G + P[j]·H and bin j + halfN gets G − P[j]·H, each rounded
                // to two decimals.
                complex temp = complex.commul(H[j], P[j]);
                output[j] = complex.comsum(G[j], temp);
                output[j].a = Math.Round(output[j].a, 2);
                output[j].b = Math.Round(output[j].b, 2);
                output[j + halfN] = complex.decrease(G[j], temp);
                output[j + halfN].a = Math.Round(output[j + halfN].a, 2);
                output[j + halfN].b = Math.Round(output[j + halfN].b, 2);
            }
            return output;
        }


        /// <summary>
        /// FFT 变换 计算复数的模
        /// </summary>
        /// <param name="x">复数</param>
        /// <param name="n">复数的个数</param>
        /// <returns></returns>
        public static double[] amplitude(complex[] x, int n)
        {
            double[] y = new double[n];
            double[] w = new double[n];
            for (int i = 0; i < n; i++)
            {
                // Magnitude of each bin, rounded to two decimals; (3, 4) gives 5.
                w[i] = Math.Sqrt(x[i].a * x[i].a + x[i].b * x[i].b);      //获取幅值
            }
            for (int i = 0; i < n; i++)
            {
                y[i] = Math.Round(w[i], 2); 
            }
            return y;
        }
        #endregion

        #region 事件方法

        private void tmFFT_Tick(object sender, EventArgs e)
        {
            // Once the scope stops, the timer turns itself off; it restarts only when the form is
            // activated again.
            if (mParent.RunState[0] == 0)   //示波器未启动则关闭频率分析
            {
                mParent.RunState[3] = 0;
                tmFFT.Enabled = false;
                return;
            }

            int chan = cboChan.SelectedIndex;
            // If bits 4–7 of Disp do not equal 0xb0, the tip is moved to the group box's
            // lower-right corner and no transform runs on this tick.
            if ((mParent.m_Comm.m_Channel[chan].Disp & 0x00f0) != 0x00b0)
            {
                lblTip.Top = groupBox1.Bottom-lblTip.Height-5;
                lblTip.Left = groupBox1.Right-lblTip.Width-5;
                lblTip.Visible = true;
                return;
            }
            lblTip.Visible = false;
            FFTConvert(cboChan.SelectedIndex,cboWindow.SelectedIndex); //进行快速傅里叶变换
        }

        /// <summary>
        /// 激活窗口时重启刷新计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmFFT_Activated(object sender, EventArgs e)
        {
            // Re-enabling here also resumes updates after the hidden form is shown again.
            tmFFT.Enabled = true;
        }

        /// <summary>
        /// 取消激活窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmFFT_Deactivate(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// 多语言选择生效
        /// </summary>
        private void InitLanguage()
        {
            // Replaces the designer's texts with language resources; the unit suffixes on the axis
            // titles stay fixed.
            label8.Text = resLanguage.str_JBFZ;
            label4.Text = resLanguage.str_JBPL;
            label3.Text = resLanguage.str_XZTD;
          
            this.Text = resLanguage.str_PPFX;
            FFTChart.ChartAreas[0].AxisX.Title = resLanguage.str_PL + "(kHz)"; //改变标题名字
            FFTChart.ChartAreas[0].AxisY.Title = resLanguage.str_FZ + "(mV)"; //改变标题名字
        }

        private void cboWindow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs once from Load's initial selection, which is what first fills the window
            // coefficients.
            calWinPara(cboWindow.SelectedIndex); //计算窗函数系数
        }

       
    }
}
