namespace PocketLab
{
    partial class frmOSCI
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
            this.tmOSCI = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cboGainA = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboGainB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboFreq = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // tmOSCI
            // 
            this.tmOSCI.Interval = 100;
            this.tmOSCI.Tick += new System.EventHandler(this.tmOSCI_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "通道A增益";
            // 
            // cboGainA
            // 
            this.cboGainA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGainA.FormattingEnabled = true;
            this.cboGainA.Location = new System.Drawing.Point(71, 13);
            this.cboGainA.Name = "cboGainA";
            this.cboGainA.Size = new System.Drawing.Size(70, 20);
            this.cboGainA.TabIndex = 1;
            this.cboGainA.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(153, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "通道B增益";
            // 
            // cboGainB
            // 
            this.cboGainB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGainB.FormattingEnabled = true;
            this.cboGainB.Location = new System.Drawing.Point(212, 13);
            this.cboGainB.Name = "cboGainB";
            this.cboGainB.Size = new System.Drawing.Size(70, 20);
            this.cboGainB.TabIndex = 3;
            this.cboGainB.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(294, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "扫描频率";
            // 
            // cboFreq
            // 
            this.cboFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFreq.FormattingEnabled = true;
            this.cboFreq.Location = new System.Drawing.Point(353, 13);
            this.cboFreq.Name = "cboFreq";
            this.cboFreq.Size = new System.Drawing.Size(70, 20);
            this.cboFreq.TabIndex = 5;
            this.cboFreq.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // 
            // frmOSCI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 46);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboGainA);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboGainB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboFreq);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOSCI";
            this.Text = "示波器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOSCI_FormClosing);
            this.Load += new System.EventHandler(this.frmOSCI_Load);
            this.VisibleChanged += new System.EventHandler(this.frmOSCI_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer tmOSCI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboGainA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboGainB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboFreq;
    }
}
