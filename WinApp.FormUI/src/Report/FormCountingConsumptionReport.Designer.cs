namespace WinApp.FormUI.Report
{
    partial class FormCountingConsumptionReport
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvMaster = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCountCollect = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myGroupBox6 = new WinApp.Forms.IMGroupBox();
            this.tbMemberKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrint = new WinApp.Forms.IMButton();
            this.textBox_C_Money = new WinApp.Forms.IMoneyTextBox();
            this.TextBox_C_OrderCode = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.btnQuery = new WinApp.Forms.IMButton();
            this.comboBox_C_Sign = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.comboBox_C_CardLevel = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.label37 = new System.Windows.Forms.Label();
            this.dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.label38 = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Detail = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCountCollect)).BeginInit();
            this.myGroupBox6.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvMaster
            // 
            this.dgvMaster.AllowUserToAddRows = false;
            this.dgvMaster.AllowUserToDeleteRows = false;
            this.dgvMaster.AllowUserToResizeRows = false;
            this.dgvMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMaster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMaster.BackgroundColor = System.Drawing.Color.White;
            this.dgvMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMaster.ColumnHeadersHeight = 25;
            this.dgvMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.Column13,
            this.dataGridViewTextBoxColumn10});
            this.dgvMaster.Location = new System.Drawing.Point(0, 104);
            this.dgvMaster.Name = "dgvMaster";
            this.dgvMaster.ReadOnly = true;
            this.dgvMaster.RowHeadersVisible = false;
            this.dgvMaster.RowTemplate.Height = 25;
            this.dgvMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaster.Size = new System.Drawing.Size(834, 233);
            this.dgvMaster.TabIndex = 0;
            this.dgvMaster.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaster_CellClick);
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "订单编号";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "会员卡号";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "会员姓名";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "销售数量";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "消费时间";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dgvCountCollect
            // 
            this.dgvCountCollect.AllowUserToAddRows = false;
            this.dgvCountCollect.AllowUserToDeleteRows = false;
            this.dgvCountCollect.AllowUserToResizeRows = false;
            this.dgvCountCollect.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCountCollect.BackgroundColor = System.Drawing.Color.White;
            this.dgvCountCollect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCountCollect.ColumnHeadersHeight = 25;
            this.dgvCountCollect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCountCollect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgvCountCollect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvCountCollect.Location = new System.Drawing.Point(0, 343);
            this.dgvCountCollect.Name = "dgvCountCollect";
            this.dgvCountCollect.ReadOnly = true;
            this.dgvCountCollect.RowHeadersVisible = false;
            this.dgvCountCollect.RowTemplate.Height = 25;
            this.dgvCountCollect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCountCollect.Size = new System.Drawing.Size(834, 263);
            this.dgvCountCollect.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "商品编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "商品名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "￥0.00";
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn3.HeaderText = "单价";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn4.HeaderText = "消费数量";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // myGroupBox6
            // 
            this.myGroupBox6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.myGroupBox6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.myGroupBox6.Controls.Add(this.tbMemberKey);
            this.myGroupBox6.Controls.Add(this.label1);
            this.myGroupBox6.Controls.Add(this.btnPrint);
            this.myGroupBox6.Controls.Add(this.textBox_C_Money);
            this.myGroupBox6.Controls.Add(this.TextBox_C_OrderCode);
            this.myGroupBox6.Controls.Add(this.label30);
            this.myGroupBox6.Controls.Add(this.btnQuery);
            this.myGroupBox6.Controls.Add(this.comboBox_C_Sign);
            this.myGroupBox6.Controls.Add(this.label33);
            this.myGroupBox6.Controls.Add(this.comboBox_C_CardLevel);
            this.myGroupBox6.Controls.Add(this.label34);
            this.myGroupBox6.Controls.Add(this.dateTimePickerEnd);
            this.myGroupBox6.Controls.Add(this.label37);
            this.myGroupBox6.Controls.Add(this.dateTimePickerBegin);
            this.myGroupBox6.Controls.Add(this.label38);
            this.myGroupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.myGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.myGroupBox6.Name = "myGroupBox6";
            this.myGroupBox6.Size = new System.Drawing.Size(834, 98);
            this.myGroupBox6.TabIndex = 14;
            this.myGroupBox6.TabStop = false;
            // 
            // tbMemberKey
            // 
            this.tbMemberKey.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbMemberKey.Location = new System.Drawing.Point(122, 43);
            this.tbMemberKey.Name = "tbMemberKey";
            this.tbMemberKey.Size = new System.Drawing.Size(140, 21);
            this.tbMemberKey.TabIndex = 25;
            this.tbMemberKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMemberKey_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "卡号/姓名/手机:";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(562, 67);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Radius = 4;
            this.btnPrint.Size = new System.Drawing.Size(73, 24);
            this.btnPrint.TabIndex = 23;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "导出打印";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // textBox_C_Money
            // 
            this.textBox_C_Money.Location = new System.Drawing.Point(169, 69);
            this.textBox_C_Money.Name = "textBox_C_Money";
            this.textBox_C_Money.Size = new System.Drawing.Size(93, 21);
            this.textBox_C_Money.TabIndex = 9;
            this.textBox_C_Money.Text = "￥0.00";
            // 
            // TextBox_C_OrderCode
            // 
            this.TextBox_C_OrderCode.Location = new System.Drawing.Point(359, 69);
            this.TextBox_C_OrderCode.MaxLength = 50;
            this.TextBox_C_OrderCode.Name = "TextBox_C_OrderCode";
            this.TextBox_C_OrderCode.Size = new System.Drawing.Size(140, 21);
            this.TextBox_C_OrderCode.TabIndex = 20;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(306, 73);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(47, 12);
            this.label30.TabIndex = 19;
            this.label30.Text = "订单号:";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(562, 41);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Radius = 4;
            this.btnQuery.Size = new System.Drawing.Size(73, 24);
            this.btnQuery.TabIndex = 10;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "数据查询";
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // comboBox_C_Sign
            // 
            this.comboBox_C_Sign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_C_Sign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_C_Sign.FormattingEnabled = true;
            this.comboBox_C_Sign.Items.AddRange(new object[] {
            ">=",
            "=",
            "<="});
            this.comboBox_C_Sign.Location = new System.Drawing.Point(122, 69);
            this.comboBox_C_Sign.Name = "comboBox_C_Sign";
            this.comboBox_C_Sign.Size = new System.Drawing.Size(40, 20);
            this.comboBox_C_Sign.TabIndex = 8;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(57, 73);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(59, 12);
            this.label33.TabIndex = 18;
            this.label33.Text = "消费金额:";
            // 
            // comboBox_C_CardLevel
            // 
            this.comboBox_C_CardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_C_CardLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_C_CardLevel.FormattingEnabled = true;
            this.comboBox_C_CardLevel.Location = new System.Drawing.Point(359, 43);
            this.comboBox_C_CardLevel.Name = "comboBox_C_CardLevel";
            this.comboBox_C_CardLevel.Size = new System.Drawing.Size(140, 20);
            this.comboBox_C_CardLevel.TabIndex = 6;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(294, 47);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(59, 12);
            this.label34.TabIndex = 15;
            this.label34.Text = "会员等级:";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "yyyy年M月d日";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(359, 16);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.ShowCheckBox = true;
            this.dateTimePickerEnd.Size = new System.Drawing.Size(140, 21);
            this.dateTimePickerEnd.TabIndex = 2;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(307, 20);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(17, 12);
            this.label37.TabIndex = 11;
            this.label37.Text = "至";
            // 
            // dateTimePickerBegin
            // 
            this.dateTimePickerBegin.CustomFormat = "yyyy年M月d日";
            this.dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBegin.Location = new System.Drawing.Point(122, 16);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.ShowCheckBox = true;
            this.dateTimePickerBegin.Size = new System.Drawing.Size(140, 21);
            this.dateTimePickerBegin.TabIndex = 0;
            this.dateTimePickerBegin.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(57, 20);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(59, 12);
            this.label38.TabIndex = 9;
            this.label38.Text = "消费日期:";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Print,
            this.toolStripMenuItem_Detail});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(136, 48);
            // 
            // toolStripMenuItem_Print
            // 
            this.toolStripMenuItem_Print.Name = "toolStripMenuItem_Print";
            this.toolStripMenuItem_Print.Size = new System.Drawing.Size(135, 22);
            this.toolStripMenuItem_Print.Text = "打印单据";
            this.toolStripMenuItem_Print.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Detail
            // 
            this.toolStripMenuItem_Detail.Name = "toolStripMenuItem_Detail";
            this.toolStripMenuItem_Detail.Size = new System.Drawing.Size(135, 22);
            this.toolStripMenuItem_Detail.Text = "打印该单据详细";
            this.toolStripMenuItem_Detail.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // FormCountingConsumptionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 606);
            this.Controls.Add(this.dgvCountCollect);
            this.Controls.Add(this.dgvMaster);
            this.Controls.Add(this.myGroupBox6);
            this.Name = "FormCountingConsumptionReport";
            this.Text = "计次消费统计";
            this.Load += new System.EventHandler(this.FormTimesConsumptionReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCountCollect)).EndInit();
            this.myGroupBox6.ResumeLayout(false);
            this.myGroupBox6.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMaster;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridView dgvCountCollect;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private WinApp.Forms.IMGroupBox myGroupBox6;
        private WinApp.Forms.IMButton btnPrint;
        private WinApp.Forms.IMoneyTextBox textBox_C_Money;
        private System.Windows.Forms.TextBox TextBox_C_OrderCode;
        private System.Windows.Forms.Label label30;
        private WinApp.Forms.IMButton btnQuery;
        private System.Windows.Forms.ComboBox comboBox_C_Sign;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox comboBox_C_CardLevel;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.DateTimePicker dateTimePickerBegin;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Print;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Detail;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbMemberKey;


    }
}
