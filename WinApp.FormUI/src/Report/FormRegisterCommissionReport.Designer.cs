namespace WinApp.FormUI.Report
{
    partial class FormRegisterCommissionReport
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
            this.cbStaff = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.dgvCommission = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intpanel2_3 = new WinApp.Forms.IMPanel();
            this.lblTotalMoney = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.imGroupBox1 = new WinApp.Forms.IMGroupBox();
            this.btnExport = new WinApp.Forms.IMButton();
            this.button_Query = new WinApp.Forms.IMButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommission)).BeginInit();
            this.intpanel2_3.SuspendLayout();
            this.imGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbStaff
            // 
            this.cbStaff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStaff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbStaff.FormattingEnabled = true;
            this.cbStaff.Location = new System.Drawing.Point(489, 21);
            this.cbStaff.Name = "cbStaff";
            this.cbStaff.Size = new System.Drawing.Size(121, 20);
            this.cbStaff.TabIndex = 30;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(418, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(71, 12);
            this.label21.TabIndex = 29;
            this.label21.Text = "按员工查询:";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年M月d日";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(253, 21);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowCheckBox = true;
            this.dtpEnd.Size = new System.Drawing.Size(140, 21);
            this.dtpEnd.TabIndex = 28;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(226, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 12);
            this.label23.TabIndex = 27;
            this.label23.Text = "至";
            // 
            // dtpBegin
            // 
            this.dtpBegin.CustomFormat = "yyyy年M月d日";
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new System.Drawing.Point(72, 21);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.ShowCheckBox = true;
            this.dtpBegin.Size = new System.Drawing.Size(140, 21);
            this.dtpBegin.TabIndex = 26;
            this.dtpBegin.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(9, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 12);
            this.label24.TabIndex = 25;
            this.label24.Text = "办卡时间:";
            // 
            // dgvCommission
            // 
            this.dgvCommission.AllowUserToAddRows = false;
            this.dgvCommission.AllowUserToDeleteRows = false;
            this.dgvCommission.AllowUserToResizeRows = false;
            this.dgvCommission.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCommission.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCommission.BackgroundColor = System.Drawing.Color.White;
            this.dgvCommission.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCommission.ColumnHeadersHeight = 25;
            this.dgvCommission.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCommission.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.Column12,
            this.Column13});
            this.dgvCommission.Location = new System.Drawing.Point(0, 76);
            this.dgvCommission.Name = "dgvCommission";
            this.dgvCommission.ReadOnly = true;
            this.dgvCommission.RowHeadersVisible = false;
            this.dgvCommission.RowTemplate.Height = 25;
            this.dgvCommission.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCommission.Size = new System.Drawing.Size(919, 448);
            this.dgvCommission.TabIndex = 31;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "员工姓名";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "办卡时间";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "提成金额";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // intpanel2_3
            // 
            this.intpanel2_3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.intpanel2_3.BackImage = null;
            this.intpanel2_3.Controls.Add(this.lblTotalMoney);
            this.intpanel2_3.Controls.Add(this.label18);
            this.intpanel2_3.Location = new System.Drawing.Point(-1, 528);
            this.intpanel2_3.Name = "intpanel2_3";
            this.intpanel2_3.Size = new System.Drawing.Size(920, 28);
            this.intpanel2_3.TabIndex = 32;
            // 
            // lblTotalMoney
            // 
            this.lblTotalMoney.AutoSize = true;
            this.lblTotalMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalMoney.Location = new System.Drawing.Point(73, 8);
            this.lblTotalMoney.Name = "lblTotalMoney";
            this.lblTotalMoney.Size = new System.Drawing.Size(11, 12);
            this.lblTotalMoney.TabIndex = 1;
            this.lblTotalMoney.Text = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(15, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "提成金额:";
            // 
            // imGroupBox1
            // 
            this.imGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.imGroupBox1.Controls.Add(this.btnExport);
            this.imGroupBox1.Controls.Add(this.button_Query);
            this.imGroupBox1.Controls.Add(this.dtpBegin);
            this.imGroupBox1.Controls.Add(this.label24);
            this.imGroupBox1.Controls.Add(this.label23);
            this.imGroupBox1.Controls.Add(this.cbStaff);
            this.imGroupBox1.Controls.Add(this.dtpEnd);
            this.imGroupBox1.Controls.Add(this.label21);
            this.imGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.imGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.imGroupBox1.Name = "imGroupBox1";
            this.imGroupBox1.Size = new System.Drawing.Size(919, 63);
            this.imGroupBox1.TabIndex = 33;
            this.imGroupBox1.TabStop = false;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(749, 20);
            this.btnExport.Name = "btnExport";
            this.btnExport.Radius = 4;
            this.btnExport.Size = new System.Drawing.Size(73, 24);
            this.btnExport.TabIndex = 37;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "导出打印";
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // button_Query
            // 
            this.button_Query.Location = new System.Drawing.Point(659, 20);
            this.button_Query.Name = "button_Query";
            this.button_Query.Radius = 4;
            this.button_Query.Size = new System.Drawing.Size(73, 24);
            this.button_Query.TabIndex = 31;
            this.button_Query.TabStop = false;
            this.button_Query.Text = "数据查询";
            this.button_Query.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Query.UseVisualStyleBackColor = false;
            this.button_Query.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // FormRegisterCommissionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(919, 553);
            this.Controls.Add(this.imGroupBox1);
            this.Controls.Add(this.intpanel2_3);
            this.Controls.Add(this.dgvCommission);
            this.Name = "FormRegisterCommissionReport";
            this.Text = "员工办卡提成统计";
            this.Load += new System.EventHandler(this.FormRegisterCommissionReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommission)).EndInit();
            this.intpanel2_3.ResumeLayout(false);
            this.intpanel2_3.PerformLayout();
            this.imGroupBox1.ResumeLayout(false);
            this.imGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ComboBox cbStaff;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.DataGridView dgvCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private WinApp.Forms.IMPanel intpanel2_3;
        private System.Windows.Forms.Label lblTotalMoney;
        private System.Windows.Forms.Label label18;
        private WinApp.Forms.IMGroupBox imGroupBox1;
        private WinApp.Forms.IMButton button_Query;
        private WinApp.Forms.IMButton btnExport;
    }
}
