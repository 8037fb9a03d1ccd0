namespace WinApp.FormUI.Report
{
    partial class FormMemberConsumptionReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewMaster = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewDetail = new System.Windows.Forms.DataGridView();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_money = new WinApp.Forms.IMPanel();
            this.lmoney = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lbl_num = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.myGroupBox3 = new WinApp.Forms.IMGroupBox();
            this.tbMemberKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrint = new WinApp.Forms.IMButton();
            this.textBox_M_Price = new WinApp.Forms.IMoneyTextBox();
            this.btnQuery = new WinApp.Forms.IMButton();
            this.cbSign = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox_M_Class = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.comboBox_M_OrderType = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.label31 = new System.Windows.Forms.Label();
            this.dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.label32 = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_M_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_M_Detail = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).BeginInit();
            this.lbl_money.SuspendLayout();
            this.myGroupBox3.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewMaster
            // 
            this.dataGridViewMaster.AllowUserToAddRows = false;
            this.dataGridViewMaster.AllowUserToDeleteRows = false;
            this.dataGridViewMaster.AllowUserToResizeRows = false;
            this.dataGridViewMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewMaster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewMaster.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMaster.ColumnHeadersHeight = 25;
            this.dataGridViewMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn37,
            this.dataGridViewTextBoxColumn38,
            this.dataGridViewTextBoxColumn39,
            this.dataGridViewTextBoxColumn40});
            this.dataGridViewMaster.Location = new System.Drawing.Point(0, 109);
            this.dataGridViewMaster.Name = "dataGridViewMaster";
            this.dataGridViewMaster.ReadOnly = true;
            this.dataGridViewMaster.RowHeadersVisible = false;
            this.dataGridViewMaster.RowTemplate.Height = 25;
            this.dataGridViewMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMaster.Size = new System.Drawing.Size(691, 150);
            this.dataGridViewMaster.TabIndex = 1;
            this.dataGridViewMaster.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMaster_CellClick);
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.HeaderText = "会员卡号";
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn38
            // 
            this.dataGridViewTextBoxColumn38.HeaderText = "会员姓名";
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn39
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.dataGridViewTextBoxColumn39.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn39.HeaderText = "消费商品总数量";
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            this.dataGridViewTextBoxColumn39.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn40
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "￥0.00";
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.dataGridViewTextBoxColumn40.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn40.HeaderText = "消费总金额";
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            this.dataGridViewTextBoxColumn40.ReadOnly = true;
            // 
            // dataGridViewDetail
            // 
            this.dataGridViewDetail.AllowUserToAddRows = false;
            this.dataGridViewDetail.AllowUserToDeleteRows = false;
            this.dataGridViewDetail.AllowUserToResizeRows = false;
            this.dataGridViewDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDetail.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDetail.ColumnHeadersHeight = 25;
            this.dataGridViewDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column19,
            this.Column20,
            this.Column21,
            this.Column22,
            this.Column23,
            this.Column24});
            this.dataGridViewDetail.Location = new System.Drawing.Point(0, 291);
            this.dataGridViewDetail.Name = "dataGridViewDetail";
            this.dataGridViewDetail.ReadOnly = true;
            this.dataGridViewDetail.RowHeadersVisible = false;
            this.dataGridViewDetail.RowTemplate.Height = 25;
            this.dataGridViewDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDetail.Size = new System.Drawing.Size(691, 335);
            this.dataGridViewDetail.TabIndex = 0;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "商品编号";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "商品名称";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            // 
            // Column21
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "￥0.00";
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Column21.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column21.HeaderText = "单价";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            // 
            // Column22
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "￥0.00";
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Column22.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column22.HeaderText = "实际售价";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            // 
            // Column23
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Column23.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column23.HeaderText = "消费数量";
            this.Column23.Name = "Column23";
            this.Column23.ReadOnly = true;
            // 
            // Column24
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "￥0.00";
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Column24.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column24.HeaderText = "消费总金额";
            this.Column24.Name = "Column24";
            this.Column24.ReadOnly = true;
            // 
            // lbl_money
            // 
            this.lbl_money.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_money.BackImage = null;
            this.lbl_money.Controls.Add(this.lmoney);
            this.lbl_money.Controls.Add(this.label52);
            this.lbl_money.Controls.Add(this.lbl_num);
            this.lbl_money.Controls.Add(this.label26);
            this.lbl_money.Location = new System.Drawing.Point(0, 260);
            this.lbl_money.Name = "lbl_money";
            this.lbl_money.Size = new System.Drawing.Size(690, 31);
            this.lbl_money.TabIndex = 5;
            // 
            // lmoney
            // 
            this.lmoney.AutoSize = true;
            this.lmoney.BackColor = System.Drawing.Color.Transparent;
            this.lmoney.Location = new System.Drawing.Point(234, 9);
            this.lmoney.Name = "lmoney";
            this.lmoney.Size = new System.Drawing.Size(29, 12);
            this.lmoney.TabIndex = 3;
            this.lmoney.Text = "0.00";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Location = new System.Drawing.Point(186, 9);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(47, 12);
            this.label52.TabIndex = 2;
            this.label52.Text = "总金额:";
            // 
            // lbl_num
            // 
            this.lbl_num.AutoSize = true;
            this.lbl_num.BackColor = System.Drawing.Color.Transparent;
            this.lbl_num.Location = new System.Drawing.Point(57, 9);
            this.lbl_num.Name = "lbl_num";
            this.lbl_num.Size = new System.Drawing.Size(11, 12);
            this.lbl_num.TabIndex = 1;
            this.lbl_num.Text = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(9, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(47, 12);
            this.label26.TabIndex = 0;
            this.label26.Text = "总数量:";
            // 
            // myGroupBox3
            // 
            this.myGroupBox3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.myGroupBox3.Controls.Add(this.tbMemberKey);
            this.myGroupBox3.Controls.Add(this.label1);
            this.myGroupBox3.Controls.Add(this.btnPrint);
            this.myGroupBox3.Controls.Add(this.textBox_M_Price);
            this.myGroupBox3.Controls.Add(this.btnQuery);
            this.myGroupBox3.Controls.Add(this.cbSign);
            this.myGroupBox3.Controls.Add(this.label27);
            this.myGroupBox3.Controls.Add(this.comboBox_M_Class);
            this.myGroupBox3.Controls.Add(this.label28);
            this.myGroupBox3.Controls.Add(this.comboBox_M_OrderType);
            this.myGroupBox3.Controls.Add(this.label29);
            this.myGroupBox3.Controls.Add(this.dateTimePickerEnd);
            this.myGroupBox3.Controls.Add(this.label31);
            this.myGroupBox3.Controls.Add(this.dateTimePickerBegin);
            this.myGroupBox3.Controls.Add(this.label32);
            this.myGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.myGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.myGroupBox3.Name = "myGroupBox3";
            this.myGroupBox3.Size = new System.Drawing.Size(691, 103);
            this.myGroupBox3.TabIndex = 17;
            this.myGroupBox3.TabStop = false;
            // 
            // tbMemberKey
            // 
            this.tbMemberKey.Location = new System.Drawing.Point(122, 44);
            this.tbMemberKey.Name = "tbMemberKey";
            this.tbMemberKey.Size = new System.Drawing.Size(140, 21);
            this.tbMemberKey.TabIndex = 45;
            this.tbMemberKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMemberKey_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 44;
            this.label1.Text = "卡号/姓名/手机:";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(580, 67);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Radius = 4;
            this.btnPrint.Size = new System.Drawing.Size(70, 24);
            this.btnPrint.TabIndex = 43;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "导出打印";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // textBox_M_Price
            // 
            this.textBox_M_Price.Location = new System.Drawing.Point(166, 71);
            this.textBox_M_Price.Name = "textBox_M_Price";
            this.textBox_M_Price.Size = new System.Drawing.Size(96, 21);
            this.textBox_M_Price.TabIndex = 7;
            this.textBox_M_Price.Text = "￥0.00";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(580, 40);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Radius = 4;
            this.btnQuery.Size = new System.Drawing.Size(70, 24);
            this.btnQuery.TabIndex = 30;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "数据查询";
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // cbSign
            // 
            this.cbSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSign.FormattingEnabled = true;
            this.cbSign.Items.AddRange(new object[] {
            ">=",
            "<=",
            "="});
            this.cbSign.Location = new System.Drawing.Point(122, 71);
            this.cbSign.Name = "cbSign";
            this.cbSign.Size = new System.Drawing.Size(40, 20);
            this.cbSign.TabIndex = 6;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(57, 75);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(59, 12);
            this.label27.TabIndex = 36;
            this.label27.Text = "商品单价:";
            // 
            // comboBox_M_Class
            // 
            this.comboBox_M_Class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_M_Class.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_M_Class.FormattingEnabled = true;
            this.comboBox_M_Class.Location = new System.Drawing.Point(378, 71);
            this.comboBox_M_Class.Name = "comboBox_M_Class";
            this.comboBox_M_Class.Size = new System.Drawing.Size(140, 20);
            this.comboBox_M_Class.TabIndex = 5;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(313, 75);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(59, 12);
            this.label28.TabIndex = 35;
            this.label28.Text = "商品分类:";
            // 
            // comboBox_M_OrderType
            // 
            this.comboBox_M_OrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_M_OrderType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_M_OrderType.FormattingEnabled = true;
            this.comboBox_M_OrderType.Items.AddRange(new object[] {
            "---不限消费类型---",
            "储值消费",
            "计次消费"});
            this.comboBox_M_OrderType.Location = new System.Drawing.Point(378, 44);
            this.comboBox_M_OrderType.Name = "comboBox_M_OrderType";
            this.comboBox_M_OrderType.Size = new System.Drawing.Size(140, 20);
            this.comboBox_M_OrderType.TabIndex = 8;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(313, 49);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(59, 12);
            this.label29.TabIndex = 34;
            this.label29.Text = "消费类型:";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "yyyy年M月d日";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(378, 16);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.ShowCheckBox = true;
            this.dateTimePickerEnd.Size = new System.Drawing.Size(140, 21);
            this.dateTimePickerEnd.TabIndex = 2;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(313, 22);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(17, 12);
            this.label31.TabIndex = 31;
            this.label31.Text = "至";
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
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(57, 22);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(59, 12);
            this.label32.TabIndex = 28;
            this.label32.Text = "消费日期:";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_M_Print,
            this.toolStripMenuItem_M_Detail});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(160, 48);
            // 
            // toolStripMenuItem_M_Print
            // 
            this.toolStripMenuItem_M_Print.Name = "toolStripMenuItem_M_Print";
            this.toolStripMenuItem_M_Print.Size = new System.Drawing.Size(159, 22);
            this.toolStripMenuItem_M_Print.Text = "打印所有会员";
            this.toolStripMenuItem_M_Print.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItem_M_Detail
            // 
            this.toolStripMenuItem_M_Detail.Name = "toolStripMenuItem_M_Detail";
            this.toolStripMenuItem_M_Detail.Size = new System.Drawing.Size(159, 22);
            this.toolStripMenuItem_M_Detail.Text = "打印该会员详细单据";
            this.toolStripMenuItem_M_Detail.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // FormMemberConsumptionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 626);
            this.Controls.Add(this.dataGridViewDetail);
            this.Controls.Add(this.dataGridViewMaster);
            this.Controls.Add(this.lbl_money);
            this.Controls.Add(this.myGroupBox3);
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "FormMemberConsumptionReport";
            this.Text = "会员消费情况统计";
            this.Load += new System.EventHandler(this.FormMemberConsumptionReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).EndInit();
            this.lbl_money.ResumeLayout(false);
            this.lbl_money.PerformLayout();
            this.myGroupBox3.ResumeLayout(false);
            this.myGroupBox3.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewMaster;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private System.Windows.Forms.DataGridView dataGridViewDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private WinApp.Forms.IMPanel lbl_money;
        private System.Windows.Forms.Label lmoney;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label lbl_num;
        private System.Windows.Forms.Label label26;
        private WinApp.Forms.IMGroupBox myGroupBox3;
        private WinApp.Forms.IMButton btnPrint;
        private WinApp.Forms.IMoneyTextBox textBox_M_Price;
        private WinApp.Forms.IMButton btnQuery;
        private System.Windows.Forms.ComboBox cbSign;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox comboBox_M_Class;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox comboBox_M_OrderType;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DateTimePicker dateTimePickerBegin;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbMemberKey;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_M_Print;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_M_Detail;
    }
}
