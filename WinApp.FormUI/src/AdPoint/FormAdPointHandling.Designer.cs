namespace WinApp.FormUI.AdPoint
{
    partial class FormAdPointHandling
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.myGroupBox4 = new WinApp.Forms.IMGroupBox();
            this.rbReset = new System.Windows.Forms.RadioButton();
            this.rbDecrease = new System.Windows.Forms.RadioButton();
            this.btnOK = new WinApp.Forms.IMButton();
            this.rbIncrease = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_Remark = new System.Windows.Forms.TextBox();
            this.tbPoint = new WinApp.Forms.IMNumberTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dgvHistory = new System.Windows.Forms.DataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intpanel2_3 = new WinApp.Forms.IMPanel();
            this.lblTotalOut = new System.Windows.Forms.Label();
            this.lblTotalIn = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.imGroupBox1 = new WinApp.Forms.IMGroupBox();
            this.memberSearch1 = new FormUI.Controls.MemberSearch();
            this.myGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.intpanel2_3.SuspendLayout();
            this.imGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myGroupBox4
            // 
            this.myGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myGroupBox4.BackColor = System.Drawing.Color.Transparent;
            this.myGroupBox4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.myGroupBox4.Controls.Add(this.rbReset);
            this.myGroupBox4.Controls.Add(this.rbDecrease);
            this.myGroupBox4.Controls.Add(this.btnOK);
            this.myGroupBox4.Controls.Add(this.rbIncrease);
            this.myGroupBox4.Controls.Add(this.label1);
            this.myGroupBox4.Controls.Add(this.label10);
            this.myGroupBox4.Controls.Add(this.textBox_Remark);
            this.myGroupBox4.Controls.Add(this.tbPoint);
            this.myGroupBox4.Controls.Add(this.label16);
            this.myGroupBox4.Location = new System.Drawing.Point(0, 104);
            this.myGroupBox4.Name = "myGroupBox4";
            this.myGroupBox4.Size = new System.Drawing.Size(560, 171);
            this.myGroupBox4.TabIndex = 35;
            this.myGroupBox4.TabStop = false;
            // 
            // rbReset
            // 
            this.rbReset.AutoSize = true;
            this.rbReset.Location = new System.Drawing.Point(273, 18);
            this.rbReset.Name = "rbReset";
            this.rbReset.Size = new System.Drawing.Size(70, 16);
            this.rbReset.TabIndex = 17;
            this.rbReset.TabStop = true;
            this.rbReset.Text = "积分清零";
            this.rbReset.UseVisualStyleBackColor = true;
            this.rbReset.CheckedChanged += new System.EventHandler(this.rbReset_CheckedChanged);
            // 
            // rbDecrease
            // 
            this.rbDecrease.AutoSize = true;
            this.rbDecrease.Location = new System.Drawing.Point(192, 18);
            this.rbDecrease.Name = "rbDecrease";
            this.rbDecrease.Size = new System.Drawing.Size(70, 16);
            this.rbDecrease.TabIndex = 16;
            this.rbDecrease.Text = "扣除积分";
            this.rbDecrease.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(109, 134);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "确定(F5)";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rbIncrease
            // 
            this.rbIncrease.AutoSize = true;
            this.rbIncrease.Checked = true;
            this.rbIncrease.Location = new System.Drawing.Point(109, 18);
            this.rbIncrease.Name = "rbIncrease";
            this.rbIncrease.Size = new System.Drawing.Size(70, 16);
            this.rbIncrease.TabIndex = 15;
            this.rbIncrease.TabStop = true;
            this.rbIncrease.Text = "增加积分";
            this.rbIncrease.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "操作类型:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(43, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "备注信息:";
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.Location = new System.Drawing.Point(109, 75);
            this.textBox_Remark.Multiline = true;
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Size = new System.Drawing.Size(384, 51);
            this.textBox_Remark.TabIndex = 12;
            // 
            // tbPoint
            // 
            this.tbPoint.Location = new System.Drawing.Point(109, 45);
            this.tbPoint.MaxLength = 8;
            this.tbPoint.Name = "tbPoint";
            this.tbPoint.Size = new System.Drawing.Size(78, 21);
            this.tbPoint.TabIndex = 11;
            this.tbPoint.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "变动积分数量:";
            // 
            // dgvHistory
            // 
            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.AllowUserToResizeRows = false;
            this.dgvHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHistory.BackgroundColor = System.Drawing.Color.White;
            this.dgvHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHistory.ColumnHeadersHeight = 25;
            this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column3,
            this.Column4});
            this.dgvHistory.Location = new System.Drawing.Point(0, 291);
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.RowHeadersVisible = false;
            this.dgvHistory.RowTemplate.Height = 25;
            this.dgvHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistory.Size = new System.Drawing.Size(560, 166);
            this.dgvHistory.TabIndex = 36;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "变动积分";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "操作类型";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "备注";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "操作员";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "日期";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // intpanel2_3
            // 
            this.intpanel2_3.BackImage = null;
            this.intpanel2_3.Controls.Add(this.lblTotalOut);
            this.intpanel2_3.Controls.Add(this.lblTotalIn);
            this.intpanel2_3.Controls.Add(this.label58);
            this.intpanel2_3.Controls.Add(this.label59);
            this.intpanel2_3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.intpanel2_3.Location = new System.Drawing.Point(0, 458);
            this.intpanel2_3.Name = "intpanel2_3";
            this.intpanel2_3.Size = new System.Drawing.Size(560, 31);
            this.intpanel2_3.TabIndex = 1035;
            // 
            // lblTotalOut
            // 
            this.lblTotalOut.AutoSize = true;
            this.lblTotalOut.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalOut.Location = new System.Drawing.Point(311, 9);
            this.lblTotalOut.Name = "lblTotalOut";
            this.lblTotalOut.Size = new System.Drawing.Size(0, 12);
            this.lblTotalOut.TabIndex = 3;
            // 
            // lblTotalIn
            // 
            this.lblTotalIn.AutoSize = true;
            this.lblTotalIn.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalIn.Location = new System.Drawing.Point(101, 9);
            this.lblTotalIn.Name = "lblTotalIn";
            this.lblTotalIn.Size = new System.Drawing.Size(0, 12);
            this.lblTotalIn.TabIndex = 2;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Location = new System.Drawing.Point(231, 9);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(83, 12);
            this.label58.TabIndex = 1;
            this.label58.Text = "扣除积分合计:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Location = new System.Drawing.Point(14, 9);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(83, 12);
            this.label59.TabIndex = 0;
            this.label59.Text = "增加积分合计:";
            // 
            // imGroupBox1
            // 
            this.imGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.imGroupBox1.Controls.Add(this.memberSearch1);
            this.imGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.imGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.imGroupBox1.Name = "imGroupBox1";
            this.imGroupBox1.Size = new System.Drawing.Size(560, 111);
            this.imGroupBox1.TabIndex = 1036;
            this.imGroupBox1.TabStop = false;
            // 
            // memberSearch1
            // 
            this.memberSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memberSearch1.EnableFIT = false;
            this.memberSearch1.IsScanning = false;
            this.memberSearch1.Location = new System.Drawing.Point(3, 17);
            this.memberSearch1.Margin = new System.Windows.Forms.Padding(0);
            this.memberSearch1.Name = "memberSearch1";
            this.memberSearch1.RowCount = 9999;
            this.memberSearch1.Size = new System.Drawing.Size(554, 91);
            this.memberSearch1.TabIndex = 0;
            // 
            // FormAdPointHandling
            // 
            this.ClientSize = new System.Drawing.Size(560, 489);
            this.Controls.Add(this.imGroupBox1);
            this.Controls.Add(this.intpanel2_3);
            this.Controls.Add(this.dgvHistory);
            this.Controls.Add(this.myGroupBox4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdPointHandling";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "会员加、减积分";
            this.Load += new System.EventHandler(this.FormAdPointHandling_Load);
            this.myGroupBox4.ResumeLayout(false);
            this.myGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.intpanel2_3.ResumeLayout(false);
            this.intpanel2_3.PerformLayout();
            this.imGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private WinApp.Forms.IMGroupBox myGroupBox4;
        private System.Windows.Forms.Label label16;
        private WinApp.Forms.IMButton btnOK;
        private WinApp.Forms.IMNumberTextBox tbPoint;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_Remark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbDecrease;
        private System.Windows.Forms.RadioButton rbIncrease;
        private System.Windows.Forms.DataGridView dgvHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private WinApp.Forms.IMPanel intpanel2_3;
        private System.Windows.Forms.Label lblTotalOut;
        private System.Windows.Forms.Label lblTotalIn;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.RadioButton rbReset;
        private WinApp.Forms.IMGroupBox imGroupBox1;
        private FormUI.Controls.MemberSearch memberSearch1;
    }
}
