namespace PocketLab
{
    partial class frmFFT
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFFT));
            this.FFTChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tmFFT = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboWindow = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Amp = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_FREQ = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboChan = new System.Windows.Forms.ComboBox();
            this.lblTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.FFTChart)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FFTChart
            // 
            this.FFTChart.BackColor = System.Drawing.Color.DarkGray;
            chartArea1.AxisX.LineColor = System.Drawing.Color.LightGreen;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LimeGreen;
            chartArea1.AxisX.Title = "频率(kHz)";
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LimeGreen;
            chartArea1.AxisY.Title = "幅值(mV)";
            chartArea1.BackColor = System.Drawing.Color.DimGray;
            chartArea1.Name = "ChartArea1";
            this.FFTChart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.FFTChart.Legends.Add(legend1);
            this.FFTChart.Location = new System.Drawing.Point(-23, 48);
            this.FFTChart.Name = "FFTChart";
            series1.ChartArea = "ChartArea1";
            series1.Color = System.Drawing.Color.Aqua;
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "通道A";
            this.FFTChart.Series.Add(series1);
            this.FFTChart.Size = new System.Drawing.Size(784, 420);
            this.FFTChart.TabIndex = 0;
            this.FFTChart.Text = "chart1";
            // 
            // tmFFT
            // 
            this.tmFFT.Tick += new System.EventHandler(this.tmFFT_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboWindow);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lbl_Amp);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.lbl_FREQ);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboChan);
            this.groupBox1.Location = new System.Drawing.Point(12, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(699, 40);
            this.groupBox1.TabIndex = 79;
            this.groupBox1.TabStop = false;
            // 
            // cboWindow
            // 
            this.cboWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWindow.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboWindow.FormattingEnabled = true;
            this.cboWindow.Items.AddRange(new object[] {
            "Rectangular",
            "Triangle",
            "Hamming",
            "Hanning",
            "Blackman"});
            this.cboWindow.Location = new System.Drawing.Point(251, 13);
            this.cboWindow.Name = "cboWindow";
            this.cboWindow.Size = new System.Drawing.Size(90, 20);
            this.cboWindow.TabIndex = 87;
            this.cboWindow.SelectedIndexChanged += new System.EventHandler(this.cboWindow_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(192, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "窗口函数";
            // 
            // lbl_Amp
            // 
            this.lbl_Amp.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_Amp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Amp.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Amp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbl_Amp.Location = new System.Drawing.Point(601, 13);
            this.lbl_Amp.Name = "lbl_Amp";
            this.lbl_Amp.Size = new System.Drawing.Size(91, 20);
            this.lbl_Amp.TabIndex = 85;
            this.lbl_Amp.Text = "-";
            this.lbl_Amp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(542, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 12);
            this.label8.TabIndex = 84;
            this.label8.Text = "基波幅值";
            // 
            // lbl_FREQ
            // 
            this.lbl_FREQ.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_FREQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_FREQ.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_FREQ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbl_FREQ.Location = new System.Drawing.Point(431, 13);
            this.lbl_FREQ.Name = "lbl_FREQ";
            this.lbl_FREQ.Size = new System.Drawing.Size(87, 20);
            this.lbl_FREQ.TabIndex = 82;
            this.lbl_FREQ.Text = "-";
            this.lbl_FREQ.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(372, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 81;
            this.label4.Text = "基波频率";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(12, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 80;
            this.label3.Text = "选择通道";
            // 
            // cboChan
            // 
            this.cboChan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChan.FormattingEnabled = true;
            this.cboChan.Items.AddRange(new object[] {
            global::PocketLab.resLanguage.str_CHAN_A,
            global::PocketLab.resLanguage.str_CHAN_B});
            this.cboChan.Location = new System.Drawing.Point(75, 13);
            this.cboChan.Name = "cboChan";
            this.cboChan.Size = new System.Drawing.Size(90, 20);
            this.cboChan.TabIndex = 79;
            // 
            // lblTip
            // 
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.Yellow;
            this.lblTip.Location = new System.Drawing.Point(177, 45);
            this.lblTip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(512, 24);
            this.lblTip.TabIndex = 86;
            this.lblTip.Text = "请先运行示波器并选择合适的扫描频率与通道增益";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmFFT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(721, 473);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.FFTChart);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFFT";
            this.Text = "频谱分析";
            this.Activated += new System.EventHandler(this.frmFFT_Activated);
            this.Deactivate += new System.EventHandler(this.frmFFT_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFFT_FormClosing);
            this.Load += new System.EventHandler(this.frmFFT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FFTChart)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart FFTChart;
        private System.Windows.Forms.Timer tmFFT;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_Amp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbl_FREQ;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboChan;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.ComboBox cboWindow;
        private System.Windows.Forms.Label label1;
    }
}
