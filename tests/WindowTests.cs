/*
 * UI tests that drive the real windows through clicks, list choices and closes. They pump messages
 * so the timers fire, then check the channel buffers, run flags, spectrum labels and chart. The
 * file named by OSCI_SIGNAL supplies the samples, one line per sample, with channel A first and an
 * optional channel B. Tests run one at a time because they share the message loop, the open-forms
 * list and the environment variable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketLab.Tests
{
    /// <summary>
    /// 按用户的操作方式驱动主界面、示波器和频谱分析界面；设备库替身从测试写的信号文件采样
    /// </summary>
    public class WindowTests : IDisposable
    {
        private readonly string sSignal = Path.GetTempFileName();
        private readonly frmMain fMain = new frmMain();

        public WindowTests()
        {
            // xUnit creates a new instance for each test, so each test points the variable at its
            // own file before any window reads samples.
            Environment.SetEnvironmentVariable("OSCI_SIGNAL", sSignal);
            fMain.Show();
        }

        public void Dispose()
        {
            // ToList copies OpenForms first, because disposing a form removes it from that
            // collection; the hidden tool windows are disposed too.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            File.Delete(sSignal);
        }

        /// <summary>
        /// 写信号文件：通道 A 为振幅 fAmp、周期 iPeriod 行的正弦；iPeriodB 不为 0 时通道 B 同样
        /// </summary>
        private void WriteSignal(double fAmp, int iPeriod, int iPeriodB = 0)
        {
            // Writes 80 lines formatted with "R" so the values parse back unchanged. Periods 40,
            // 20 and 16 all divide 80, so cycling through the file stays continuous.
            File.WriteAllLines(sSignal, Enumerable.Range(0, 80).Select(i => (fAmp * Math.Sin(2 * Math.PI * i / iPeriod)).ToString("R")
                + (iPeriodB == 0 ? "" : " " + (fAmp * Math.Sin(2 * Math.PI * i / iPeriodB)).ToString("R"))));
        }

        private static T Find<T>(Control parent, string sName) where T : Control
        {
            return (T)parent.Controls.Find(sName, true)[0];
        }

        /// <summary>
        /// 处理窗体消息（计时器、事件），直到条件成立或超时
        /// </summary>
        private static bool Pump(Func<bool> fDone, int iTimeout = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // DoEvents lets the WinForms timers tick on this thread. The caller gets the check
            // made after the loop, so a condition met right at the timeout still counts.
            while (!fDone() && sw.ElapsedMilliseconds < iTimeout)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return fDone();
        }

        private frmFFT OpenBoth()
        {
            // Opens the oscilloscope first so capture runs, then the spectrum window; Single fails
            // if more than one frmFFT is open.
            Find<Button>(fMain, "btnOSCI").PerformClick();
            Find<Button>(fMain, "btnFFT").PerformClick();
            return Application.OpenForms.OfType<frmFFT>().Single();
        }

        [Fact]
        public void Start_MainOpensOscilloscopeAndSpectrum()
        {
            frmFFT fFFT = OpenBoth();
            Assert.True(fMain.Visible);
            Assert.True(fMain.fOSCI.Visible);
            Assert.True(fFFT.Visible);
            Assert.Equal(1, fMain.RunState[3]);
        }

        [Fact]
        public void Oscilloscope_CapturesTakesChoicesStopsAndRunsAgain()
        {
            File.WriteAllLines(sSignal, new[] { "10 -20", "30 40" });
            Find<Button>(fMain, "btnOSCI").PerformClick();
            Assert.Equal(1, fMain.RunState[0]);
            Channel[] arrChan = fMain.m_Comm.m_Channel;
            // With the two-line file, the odd index 1009 of channel B holds 40 only once the whole
            // 1010-sample buffer has been filled by cycling the lines.
            Assert.True(Pump(() => arrChan[1].value[1009] == 40));
            Assert.Equal(new double[] { 10, 30, 10 }, arrChan[0].value.Take(3));
            Assert.Equal(new double[] { -20, 40, -20 }, arrChan[1].value.Take(3));
            Assert.Equal(0xb0, arrChan[0].Disp & 0xf0);

            // Setting SelectedIndex from code raises the change event at once, so the fields can
            // be checked without pumping; gain A keeps its default index 1.
            Find<ComboBox>(fMain.fOSCI, "cboGainB").SelectedIndex = 3;
            Find<ComboBox>(fMain.fOSCI, "cboFreq").SelectedIndex = 2;
            Assert.Equal(3, arrChan[1].OSCI_iGain);
            Assert.Equal(1, arrChan[0].OSCI_iGain);
            Assert.Equal(2, arrChan[0].OSCI_Freq);
            Assert.Equal(2, arrChan[1].OSCI_Freq);

            fMain.fOSCI.Close();
            Assert.False(fMain.fOSCI.Visible);
            Assert.Equal(0, fMain.RunState[0]);
            File.WriteAllLines(sSignal, new[] { "50 60" });
            // Pumps for 500 ms and expects no change: with the timer stopped, the new file must
            // not be read.
            Assert.False(Pump(() => arrChan[0].value[0] == 50, 500));

            Find<Button>(fMain, "btnOSCI").PerformClick();
            Assert.True(fMain.fOSCI.Visible);
            Assert.Equal(1, fMain.RunState[0]);
            Assert.True(Pump(() => arrChan[0].value[0] == 50));
        }

        /// <summary>
        /// 周期 40 行、隔点取样后为 20 点，400 点中 20 个周期，基波在第 20 点：20 × 250 / freq / 4 Hz；
        /// 幅值 100 × fRange / 127 × 400 / 2 × 10 mV；扫描频率改变时频率与横坐标标签随之改变
        /// </summary>
        [Fact]
        public void Spectrum_ShowsFundamentalAndScalesAxes()
        {
            WriteSignal(100, 40);
            frmFFT fFFT = OpenBoth();
            Label lblFreq = Find<Label>(fFFT, "lbl_FREQ");
            Assert.True(Pump(() => lblFreq.Text != "-"));
            Assert.Equal("1.25kHz", lblFreq.Text);                      // 20 × 62.5 Hz
            // 100 / 127 × 400 / 2 × 10 = 1574.8 mV，离散傅里叶变换每步舍入到两位小数，允许 1% 误差
            Assert.InRange(double.Parse(Find<Label>(fFFT, "lbl_Amp").Text.TrimEnd('V')), 1.5748 * 0.99, 1.5748 * 1.01);
            Chart chart = Find<Chart>(fFFT, "FFTChart");
            Assert.Equal(200, chart.Series[0].Points.Count);
            Assert.Equal(2000, chart.ChartAreas[0].AxisY.Maximum);
            Assert.Equal(200, chart.ChartAreas[0].AxisY.Interval);
            Assert.Equal("1.25", chart.ChartAreas[0].AxisX.CustomLabels[1].Text);

            Find<ComboBox>(fMain.fOSCI, "cboFreq").SelectedIndex = 2;   // freq = 5，扫描频率 10kHz
            Assert.True(Pump(() => lblFreq.Text == "250Hz"));
            // The labels scale with 1/freq: label 1 falls from 1.25 to 0.25 kHz when freq goes
            // from 1 to 5, and label 10 is ten times label 1.
            Assert.Equal("0.25", chart.ChartAreas[0].AxisX.CustomLabels[1].Text);
            Assert.Equal("2.5", chart.ChartAreas[0].AxisX.CustomLabels[10].Text);
        }

        [Fact]
        public void WindowFunction_ChangesAmplitude()
        {
            WriteSignal(100, 40);
            frmFFT fFFT = OpenBoth();
            Label lblAmp = Find<Label>(fFFT, "lbl_Amp");
            // Waits first for the reading without a window (about 1.57V, ending in V), so the
            // later mV reading must come from the window change.
            Assert.True(Pump(() => lblAmp.Text.EndsWith("V") && !lblAmp.Text.EndsWith("mV")));
            Find<ComboBox>(fFFT, "cboWindow").SelectedIndex = 2;         // 汉明窗
            Assert.True(Pump(() => lblAmp.Text.EndsWith("mV")));
            // 汉明窗系数的平均值约为 0.54：1574.8 × 0.54 = 850.4 mV
            Assert.InRange(double.Parse(lblAmp.Text.Replace("mV", "")), 850.4 * 0.99, 850.4 * 1.01);
        }

        [Fact]
        public void ChannelChoice_TransformsBAndTipsWithoutSamples()
        {
            WriteSignal(100, 40, 16);
            frmFFT fFFT = OpenBoth();
            Label lblFreq = Find<Label>(fFFT, "lbl_FREQ"), lblTip = Find<Label>(fFFT, "lblTip");
            Find<ComboBox>(fFFT, "cboChan").SelectedIndex = 1;
            // Channel B has period 16, which becomes 8 points after taking every other sample, so
            // there are 50 periods in 400 points and the peak is at bin 50.
            Assert.True(Pump(() => lblFreq.Text == "3.125kHz"));        // 50 × 62.5 Hz
            Assert.False(lblTip.Visible);

            WriteSignal(100, 20);
            // The rewritten file has no channel B column, so the chosen channel gets no samples:
            // the tip must appear and the last result must stay.
            Assert.True(Pump(() => lblTip.Visible));
            Assert.Equal("3.125kHz", lblFreq.Text);
        }

        [Fact]
        public void Spectrum_FollowsOscilloscope()
        {
            WriteSignal(100, 40);
            frmFFT fFFT = OpenBoth();
            Label lblFreq = Find<Label>(fFFT, "lbl_FREQ");
            Assert.True(Pump(() => lblFreq.Text == "1.25kHz"));
            fMain.fOSCI.Close();
            // Closing the oscilloscope must also clear the spectrum flag.
            Assert.True(Pump(() => fMain.RunState[3] == 0));

            WriteSignal(100, 20);
            Find<Button>(fMain, "btnOSCI").PerformClick();
            // Showing the oscilloscope again must not restart the spectrum. Only activating the
            // spectrum window brings a new result: period 20 gives 10 points, bin 40 and 2.5kHz.
            Assert.False(Pump(() => lblFreq.Text != "1.25kHz", 1000));
            fFFT.Activate();
            Assert.True(Pump(() => lblFreq.Text == "2.5kHz"));
        }

        [Fact]
        public void Spectrum_CloseHidesAndShowsAgain()
        {
            WriteSignal(100, 40);
            frmFFT fFFT = OpenBoth();
            fFFT.Close();
            Assert.False(fFFT.Visible);
            // Closing the spectrum window only hides it and clears its flag, and the button shows
            // the same instance again.
            Assert.Equal(0, fMain.RunState[3]);

            Find<Button>(fMain, "btnFFT").PerformClick();
            Assert.True(fFFT.Visible);
            Assert.Equal(1, fMain.RunState[3]);
            Assert.True(Pump(() => Find<Label>(fFFT, "lbl_FREQ").Text == "1.25kHz"));
        }

        [Fact]
        public void Spectrum_TextsFromLanguage()
        {
            frmFFT fFFT = OpenBoth();
            Chart chart = Find<Chart>(fFFT, "FFTChart");
            // Texts are compared with resLanguage itself, so the test holds for whichever language
            // resources are loaded.
            Assert.Equal(resLanguage.str_PPFX, fFFT.Text);
            Assert.Equal(resLanguage.str_JBFZ, Find<Label>(fFFT, "label8").Text);
            Assert.Equal(resLanguage.str_JBPL, Find<Label>(fFFT, "label4").Text);
            Assert.Equal(resLanguage.str_XZTD, Find<Label>(fFFT, "label3").Text);
            Assert.Equal(resLanguage.str_PL + "(kHz)", chart.ChartAreas[0].AxisX.Title);
            Assert.Equal(resLanguage.str_FZ + "(mV)", chart.ChartAreas[0].AxisY.Title);
            Assert.Equal(new[] { resLanguage.str_CHAN_A, resLanguage.str_CHAN_B }, Find<ComboBox>(fFFT, "cboChan").Items.Cast<string>());
        }

        [Fact]
        public void FormatValue_UnitSteps()
        {
            // Unit boundaries: 999 stays in Hz, and 2000000 becomes 2MHz with its trailing zeros
            // dropped.
            Assert.Equal("999Hz", fMain.fOSCI.sFormatValue(1, 999));
            Assert.Equal("1.25kHz", fMain.fOSCI.sFormatValue(1, 1250));
            Assert.Equal("2MHz", fMain.fOSCI.sFormatValue(1, 2000000));
            Assert.Equal("999.5mV", fMain.fOSCI.sFormatValue(2, 999.5));
            Assert.Equal("1.5V", fMain.fOSCI.sFormatValue(2, 1500));
        }
    }
}
