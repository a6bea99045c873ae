namespace JSQ
{
    partial class JSQ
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
            this.txtSR = new System.Windows.Forms.TextBox();
            this.btnDY = new System.Windows.Forms.Button();
            this.txtJG = new System.Windows.Forms.TextBox();
            this.gbJZ = new System.Windows.Forms.GroupBox();
            this.rbEJZ = new System.Windows.Forms.RadioButton();
            this.rbBJZ = new System.Windows.Forms.RadioButton();
            this.rbSJZ = new System.Windows.Forms.RadioButton();
            this.rbSLJZ = new System.Windows.Forms.RadioButton();
            this.gbJD = new System.Windows.Forms.GroupBox();
            this.rbJD = new System.Windows.Forms.RadioButton();
            this.rbHD = new System.Windows.Forms.RadioButton();
            this.btnQF = new System.Windows.Forms.Button();
            this.gbJZ.SuspendLayout();
            this.gbJD.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSR
            // 
            this.txtSR.Location = new System.Drawing.Point(12, 12);
            this.txtSR.Name = "txtSR";
            this.txtSR.Size = new System.Drawing.Size(555, 21);
            this.txtSR.TabIndex = 0;
            // 
            // btnDY
            // 
            this.btnDY.Location = new System.Drawing.Point(580, 10);
            this.btnDY.Name = "btnDY";
            this.btnDY.Size = new System.Drawing.Size(75, 25);
            this.btnDY.TabIndex = 1;
            this.btnDY.Text = "=";
            this.btnDY.Click += new System.EventHandler(this.btnDY_Click);
            // 
            // txtJG
            // 
            this.txtJG.Location = new System.Drawing.Point(12, 45);
            this.txtJG.Name = "txtJG";
            this.txtJG.ReadOnly = true;
            this.txtJG.Size = new System.Drawing.Size(643, 21);
            this.txtJG.TabIndex = 2;
            // 
            // gbJZ
            // 
            this.gbJZ.Controls.Add(this.rbEJZ);
            this.gbJZ.Controls.Add(this.rbBJZ);
            this.gbJZ.Controls.Add(this.rbSJZ);
            this.gbJZ.Controls.Add(this.rbSLJZ);
            this.gbJZ.Location = new System.Drawing.Point(12, 80);
            this.gbJZ.Name = "gbJZ";
            this.gbJZ.Size = new System.Drawing.Size(330, 50);
            this.gbJZ.TabIndex = 3;
            this.gbJZ.TabStop = false;
            this.gbJZ.Text = "进制";
            // 
            // rbEJZ
            // 
            this.rbEJZ.Location = new System.Drawing.Point(10, 20);
            this.rbEJZ.Name = "rbEJZ";
            this.rbEJZ.Size = new System.Drawing.Size(75, 20);
            this.rbEJZ.TabIndex = 0;
            this.rbEJZ.Tag = "2";
            this.rbEJZ.Text = "二进制";
            this.rbEJZ.CheckedChanged += new System.EventHandler(this.rbJZ_CheckedChanged);
            // 
            // rbBJZ
            // 
            this.rbBJZ.Location = new System.Drawing.Point(90, 20);
            this.rbBJZ.Name = "rbBJZ";
            this.rbBJZ.Size = new System.Drawing.Size(75, 20);
            this.rbBJZ.TabIndex = 1;
            this.rbBJZ.Tag = "8";
            this.rbBJZ.Text = "八进制";
            this.rbBJZ.CheckedChanged += new System.EventHandler(this.rbJZ_CheckedChanged);
            // 
            // rbSJZ
            // 
            this.rbSJZ.Checked = true;
            this.rbSJZ.Location = new System.Drawing.Point(170, 20);
            this.rbSJZ.Name = "rbSJZ";
            this.rbSJZ.Size = new System.Drawing.Size(75, 20);
            this.rbSJZ.TabIndex = 2;
            this.rbSJZ.TabStop = true;
            this.rbSJZ.Tag = "10";
            this.rbSJZ.Text = "十进制";
            this.rbSJZ.CheckedChanged += new System.EventHandler(this.rbJZ_CheckedChanged);
            // 
            // rbSLJZ
            // 
            this.rbSLJZ.Location = new System.Drawing.Point(250, 20);
            this.rbSLJZ.Name = "rbSLJZ";
            this.rbSLJZ.Size = new System.Drawing.Size(75, 20);
            this.rbSLJZ.TabIndex = 3;
            this.rbSLJZ.Tag = "16";
            this.rbSLJZ.Text = "十六进制";
            this.rbSLJZ.CheckedChanged += new System.EventHandler(this.rbJZ_CheckedChanged);
            // 
            // gbJD
            // 
            this.gbJD.Controls.Add(this.rbJD);
            this.gbJD.Controls.Add(this.rbHD);
            this.gbJD.Location = new System.Drawing.Point(355, 80);
            this.gbJD.Name = "gbJD";
            this.gbJD.Size = new System.Drawing.Size(170, 50);
            this.gbJD.TabIndex = 4;
            this.gbJD.TabStop = false;
            this.gbJD.Text = "角度制";
            // 
            // rbJD
            // 
            this.rbJD.Checked = true;
            this.rbJD.Location = new System.Drawing.Point(10, 20);
            this.rbJD.Name = "rbJD";
            this.rbJD.Size = new System.Drawing.Size(75, 20);
            this.rbJD.TabIndex = 0;
            this.rbJD.TabStop = true;
            this.rbJD.Text = "角度";
            this.rbJD.CheckedChanged += new System.EventHandler(this.rbJD_CheckedChanged);
            // 
            // rbHD
            // 
            this.rbHD.Location = new System.Drawing.Point(90, 20);
            this.rbHD.Name = "rbHD";
            this.rbHD.Size = new System.Drawing.Size(75, 20);
            this.rbHD.TabIndex = 1;
            this.rbHD.Text = "弧度";
            // 
            // btnQF
            // 
            this.btnQF.Location = new System.Drawing.Point(580, 95);
            this.btnQF.Name = "btnQF";
            this.btnQF.Size = new System.Drawing.Size(75, 25);
            this.btnQF.TabIndex = 5;
            this.btnQF.Text = "取反";
            this.btnQF.Click += new System.EventHandler(this.btnQF_Click);
            // 
            // JSQ
            // 
            this.AcceptButton = this.btnDY;
            this.Controls.Add(this.txtSR);
            this.Controls.Add(this.btnDY);
            this.Controls.Add(this.txtJG);
            this.Controls.Add(this.gbJZ);
            this.Controls.Add(this.gbJD);
            this.Controls.Add(this.btnQF);
            this.Name = "JSQ";
            this.Text = "计算器";
            this.gbJZ.ResumeLayout(false);
            this.gbJD.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSR;
        private System.Windows.Forms.Button btnDY;
        private System.Windows.Forms.TextBox txtJG;
        private System.Windows.Forms.GroupBox gbJZ;
        private System.Windows.Forms.RadioButton rbEJZ;
        private System.Windows.Forms.RadioButton rbBJZ;
        private System.Windows.Forms.RadioButton rbSJZ;
        private System.Windows.Forms.RadioButton rbSLJZ;
        private System.Windows.Forms.GroupBox gbJD;
        private System.Windows.Forms.RadioButton rbJD;
        private System.Windows.Forms.RadioButton rbHD;
        private System.Windows.Forms.Button btnQF;
    }
}
