namespace PocketLab
{
    partial class frmMain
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
            this.btnOSCI = new System.Windows.Forms.Button();
            this.btnFFT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOSCI
            // 
            this.btnOSCI.Location = new System.Drawing.Point(12, 12);
            this.btnOSCI.Name = "btnOSCI";
            this.btnOSCI.Size = new System.Drawing.Size(100, 30);
            this.btnOSCI.TabIndex = 0;
            this.btnOSCI.Text = "示波器";
            this.btnOSCI.UseVisualStyleBackColor = true;
            this.btnOSCI.Click += new System.EventHandler(this.btnOSCI_Click);
            // 
            // btnFFT
            // 
            this.btnFFT.Location = new System.Drawing.Point(124, 12);
            this.btnFFT.Name = "btnFFT";
            this.btnFFT.Size = new System.Drawing.Size(100, 30);
            this.btnFFT.TabIndex = 1;
            this.btnFFT.Text = "频谱分析";
            this.btnFFT.UseVisualStyleBackColor = true;
            this.btnFFT.Click += new System.EventHandler(this.btnFFT_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(236, 54);
            this.Controls.Add(this.btnOSCI);
            this.Controls.Add(this.btnFFT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "PocketLab";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOSCI;
        private System.Windows.Forms.Button btnFFT;
    }
}
