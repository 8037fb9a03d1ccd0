namespace WinApp.FormUI.Report
{
    partial class FormCommoditySalesReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewMaster = new System.Windows.Forms.DataGridView();
            this.dataGridViewDetail = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intpanel2_2 = new WinApp.Forms.IMPanel();
            this.lbl_lirun = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.lbl_xnum = new System.Windows.Forms.Label();
            this.lbl_jinprice = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.lbl_g = new System.Windows.Forms.Label();
            this.labelTotalMoney = new System.Windows.Forms.Label();
            this.myGroupBox1 = new WinApp.Forms.IMGroupBox();
            this.btnPrint = new WinApp.Forms.IMButton();
            this.textBox_G_Price = new WinApp.Forms.IMoneyTextBox();
            this.TextBox_G_Key = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnQuery = new WinApp.Forms.IMButton();
            this.cbSign = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_G_Class = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbConsumptionType = new System.Windows.Forms.ComboBox();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Detail = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).BeginInit();
            this.intpanel2_2.SuspendLayout();
            this.myGroupBox1.SuspendLayout();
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
            this.dataGridViewTextBoxColumn33,
            this.dataGridViewTextBoxColumn34,
            this.dataGridViewTextBoxColumn35,
            this.Column14,
            this.dataGridViewTextBoxColumn36,
            this.Column15,
            this.Column20});
            this.dataGridViewMaster.Location = new System.Drawing.Point(0, 112);
            this.dataGridViewMaster.MultiSelect = false;
            this.dataGridViewMaster.Name = "dataGridViewMaster";
            this.dataGridViewMaster.ReadOnly = true;
            this.dataGridViewMaster.RowHeadersVisible = false;
            this.dataGridViewMaster.RowTemplate.Height = 25;
            this.dataGridViewMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMaster.Size = new System.Drawing.Size(863, 265);
            this.dataGridViewMaster.TabIndex = 15;
            this.dataGridViewMaster.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMaster_CellClick);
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
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewTextBoxColumn29,
            this.dataGridViewTextBoxColumn30,
            this.dataGridViewTextBoxColumn31,
            this.Column16,
            this.Column17,
            this.Column18,
            this.dataGridViewTextBoxColumn32});
            this.dataGridViewDetail.Location = new System.Drawing.Point(0, 413);
            this.dataGridViewDetail.Name = "dataGridViewDetail";
            this.dataGridViewDetail.ReadOnly = true;
            this.dataGridViewDetail.RowHeadersVisible = false;
            this.dataGridViewDetail.RowTemplate.Height = 25;
            this.dataGridViewDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDetail.Size = new System.Drawing.Size(863, 282);
            this.dataGridViewDetail.TabIndex = 17;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.HeaderText = "订单编号";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.HeaderText = "会员卡号";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.HeaderText = "会员姓名";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn31
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.dataGridViewTextBoxColumn31.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn31.HeaderText = "数量";
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.ReadOnly = true;
            // 
            // Column16
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "￥0.00";
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Column16.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column16.HeaderText = "商品总金额";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            // 
            // Column17
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "￥0.00";
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Column17.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column17.HeaderText = "整单总金额";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "订单类型";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.HeaderText = "时间";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            // 
            // intpanel2_2
            // 
            this.intpanel2_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.intpanel2_2.BackImage = null;
            this.intpanel2_2.Controls.Add(this.lbl_lirun);
            this.intpanel2_2.Controls.Add(this.label62);
            this.intpanel2_2.Controls.Add(this.lbl_xnum);
            this.intpanel2_2.Controls.Add(this.lbl_jinprice);
            this.intpanel2_2.Controls.Add(this.label64);
            this.intpanel2_2.Controls.Add(this.label63);
            this.intpanel2_2.Controls.Add(this.label60);
            this.intpanel2_2.Controls.Add(this.lbl_g);
            this.intpanel2_2.Controls.Add(this.labelTotalMoney);
            this.intpanel2_2.Location = new System.Drawing.Point(0, 379);
            this.intpanel2_2.Name = "intpanel2_2";
            this.intpanel2_2.Size = new System.Drawing.Size(863, 29);
            this.intpanel2_2.TabIndex = 16;
            // 
            // lbl_lirun
            // 
            this.lbl_lirun.AutoSize = true;
            this.lbl_lirun.BackColor = System.Drawing.Color.Transparent;
            this.lbl_lirun.Location = new System.Drawing.Point(392, 9);
            this.lbl_lirun.Name = "lbl_lirun";
            this.lbl_lirun.Size = new System.Drawing.Size(11, 12);
            this.lbl_lirun.TabIndex = 10;
            this.lbl_lirun.Text = "0";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Location = new System.Drawing.Point(353, 9);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(35, 12);
            this.label62.TabIndex = 9;
            this.label62.Text = "利润:";
            // 
            // lbl_xnum
            // 
            this.lbl_xnum.AutoSize = true;
            this.lbl_xnum.BackColor = System.Drawing.Color.Transparent;
            this.lbl_xnum.Location = new System.Drawing.Point(57, 9);
            this.lbl_xnum.Name = "lbl_xnum";
            this.lbl_xnum.Size = new System.Drawing.Size(11, 12);
            this.lbl_xnum.TabIndex = 8;
            this.lbl_xnum.Text = "0";
            // 
            // lbl_jinprice
            // 
            this.lbl_jinprice.AutoSize = true;
            this.lbl_jinprice.BackColor = System.Drawing.Color.Transparent;
            this.lbl_jinprice.Location = new System.Drawing.Point(580, 9);
            this.lbl_jinprice.Name = "lbl_jinprice";
            this.lbl_jinprice.Size = new System.Drawing.Size(11, 12);
            this.lbl_jinprice.TabIndex = 7;
            this.lbl_jinprice.Text = "0";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Location = new System.Drawing.Point(9, 9);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(47, 12);
            this.label64.TabIndex = 6;
            this.label64.Text = "总数量:";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Location = new System.Drawing.Point(515, 9);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(59, 12);
            this.label63.TabIndex = 5;
            this.label63.Text = "进货总价:";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.Transparent;
            this.label60.Location = new System.Drawing.Point(13, 9);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(0, 12);
            this.label60.TabIndex = 2;
            // 
            // lbl_g
            // 
            this.lbl_g.AutoSize = true;
            this.lbl_g.BackColor = System.Drawing.Color.Transparent;
            this.lbl_g.Location = new System.Drawing.Point(240, 9);
            this.lbl_g.Name = "lbl_g";
            this.lbl_g.Size = new System.Drawing.Size(29, 12);
            this.lbl_g.TabIndex = 1;
            this.lbl_g.Text = "0.00";
            // 
            // labelTotalMoney
            // 
            this.labelTotalMoney.AutoSize = true;
            this.labelTotalMoney.BackColor = System.Drawing.Color.Transparent;
            this.labelTotalMoney.Location = new System.Drawing.Point(189, 9);
            this.labelTotalMoney.Name = "labelTotalMoney";
            this.labelTotalMoney.Size = new System.Drawing.Size(47, 12);
            this.labelTotalMoney.TabIndex = 0;
            this.labelTotalMoney.Text = "总金额:";
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.myGroupBox1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.myGroupBox1.Controls.Add(this.btnPrint);
            this.myGroupBox1.Controls.Add(this.textBox_G_Price);
            this.myGroupBox1.Controls.Add(this.TextBox_G_Key);
            this.myGroupBox1.Controls.Add(this.label17);
            this.myGroupBox1.Controls.Add(this.btnQuery);
            this.myGroupBox1.Controls.Add(this.cbSign);
            this.myGroupBox1.Controls.Add(this.label11);
            this.myGroupBox1.Controls.Add(this.comboBox_G_Class);
            this.myGroupBox1.Controls.Add(this.label12);
            this.myGroupBox1.Controls.Add(this.cbConsumptionType);
            this.myGroupBox1.Controls.Add(this.cbPayType);
            this.myGroupBox1.Controls.Add(this.label13);
            this.myGroupBox1.Controls.Add(this.label14);
            this.myGroupBox1.Controls.Add(this.dateTimePickerEnd);
            this.myGroupBox1.Controls.Add(this.label15);
            this.myGroupBox1.Controls.Add(this.dateTimePickerBegin);
            this.myGroupBox1.Controls.Add(this.label16);
            this.myGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(863, 106);
            this.myGroupBox1.TabIndex = 14;
            this.myGroupBox1.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(739, 70);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Radius = 4;
            this.btnPrint.Size = new System.Drawing.Size(70, 24);
            this.btnPrint.TabIndex = 41;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "导出打印";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // textBox_G_Price
            // 
            this.textBox_G_Price.Location = new System.Drawing.Point(380, 45);
            this.textBox_G_Price.Name = "textBox_G_Price";
            this.textBox_G_Price.Size = new System.Drawing.Size(93, 21);
            this.textBox_G_Price.TabIndex = 7;
            this.textBox_G_Price.Text = "￥0.00";
            // 
            // TextBox_G_Key
            // 
            this.TextBox_G_Key.Location = new System.Drawing.Point(104, 45);
            this.TextBox_G_Key.Name = "TextBox_G_Key";
            this.TextBox_G_Key.Size = new System.Drawing.Size(140, 21);
            this.TextBox_G_Key.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 49);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 12);
            this.label17.TabIndex = 37;
            this.label17.Text = "商品编号/名称:";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(739, 43);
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
            this.cbSign.Location = new System.Drawing.Point(333, 46);
            this.cbSign.Name = "cbSign";
            this.cbSign.Size = new System.Drawing.Size(40, 20);
            this.cbSign.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(271, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 36;
            this.label11.Text = "商品单价:";
            // 
            // comboBox_G_Class
            // 
            this.comboBox_G_Class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_G_Class.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_G_Class.FormattingEnabled = true;
            this.comboBox_G_Class.Location = new System.Drawing.Point(572, 45);
            this.comboBox_G_Class.Name = "comboBox_G_Class";
            this.comboBox_G_Class.Size = new System.Drawing.Size(140, 20);
            this.comboBox_G_Class.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(499, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 12);
            this.label12.TabIndex = 35;
            this.label12.Text = "按商品分类:";
            // 
            // cbConsumptionType
            // 
            this.cbConsumptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConsumptionType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbConsumptionType.FormattingEnabled = true;
            this.cbConsumptionType.Items.AddRange(new object[] {
            "---不限消费类型---",
            "普通消费",
            "计次消费"});
            this.cbConsumptionType.Location = new System.Drawing.Point(104, 72);
            this.cbConsumptionType.Name = "cbConsumptionType";
            this.cbConsumptionType.Size = new System.Drawing.Size(140, 20);
            this.cbConsumptionType.TabIndex = 8;
            this.cbConsumptionType.SelectedIndexChanged += new System.EventHandler(this.cbConsumptionType_SelectedIndexChanged);
            // 
            // cbPayType
            // 
            this.cbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPayType.FormattingEnabled = true;
            this.cbPayType.Location = new System.Drawing.Point(333, 72);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Size = new System.Drawing.Size(140, 20);
            this.cbPayType.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(39, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 12);
            this.label13.TabIndex = 34;
            this.label13.Text = "消费类型:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(271, 76);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 33;
            this.label14.Text = "支付类型:";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "yyyy年M月d日";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(333, 18);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.ShowCheckBox = true;
            this.dateTimePickerEnd.Size = new System.Drawing.Size(140, 21);
            this.dateTimePickerEnd.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(280, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 31;
            this.label15.Text = "至";
            // 
            // dateTimePickerBegin
            // 
            this.dateTimePickerBegin.CustomFormat = "yyyy年M月d日";
            this.dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerBegin.Location = new System.Drawing.Point(104, 18);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.ShowCheckBox = true;
            this.dateTimePickerBegin.Size = new System.Drawing.Size(140, 21);
            this.dateTimePickerBegin.TabIndex = 0;
            this.dateTimePickerBegin.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(39, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 28;
            this.label16.Text = "消费日期:";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Print,
            this.ToolStripMenuItem_Detail});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(148, 48);
            // 
            // ToolStripMenuItem_Print
            // 
            this.ToolStripMenuItem_Print.Name = "ToolStripMenuItem_Print";
            this.ToolStripMenuItem_Print.Size = new System.Drawing.Size(147, 22);
            this.ToolStripMenuItem_Print.Text = "打印商品销售信息";
            this.ToolStripMenuItem_Print.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_Detail
            // 
            this.ToolStripMenuItem_Detail.Name = "ToolStripMenuItem_Detail";
            this.ToolStripMenuItem_Detail.Size = new System.Drawing.Size(147, 22);
            this.ToolStripMenuItem_Detail.Text = "打印商品详细单据";
            this.ToolStripMenuItem_Detail.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.FillWeight = 20F;
            this.dataGridViewTextBoxColumn33.HeaderText = "商品编号";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.FillWeight = 30F;
            this.dataGridViewTextBoxColumn34.HeaderText = "商品名称";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn35
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "￥0.00";
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.dataGridViewTextBoxColumn35.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn35.FillWeight = 10F;
            this.dataGridViewTextBoxColumn35.HeaderText = "单价";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.ReadOnly = true;
            // 
            // Column14
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "￥0.00";
            this.Column14.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column14.FillWeight = 10F;
            this.Column14.HeaderText = "参考进价";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn36
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.dataGridViewTextBoxColumn36.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn36.FillWeight = 10F;
            this.dataGridViewTextBoxColumn36.HeaderText = "消费数量";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.ReadOnly = true;
            // 
            // Column15
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "￥0.00";
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Column15.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column15.FillWeight = 15F;
            this.Column15.HeaderText = "销售总金额";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            // 
            // Column20
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "￥0.00";
            this.Column20.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column20.FillWeight = 15F;
            this.Column20.HeaderText = "销售利润";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            // 
            // FormCommoditySalesReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 696);
            this.Controls.Add(this.dataGridViewDetail);
            this.Controls.Add(this.intpanel2_2);
            this.Controls.Add(this.dataGridViewMaster);
            this.Controls.Add(this.myGroupBox1);
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "FormCommoditySalesReport";
            this.Text = "商品销售情况统计";
            this.Load += new System.EventHandler(this.FormCommoditySalesReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).EndInit();
            this.intpanel2_2.ResumeLayout(false);
            this.intpanel2_2.PerformLayout();
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private WinApp.Forms.IMGroupBox myGroupBox1;
        private WinApp.Forms.IMButton btnPrint;
        private WinApp.Forms.IMoneyTextBox textBox_G_Price;
        private System.Windows.Forms.TextBox TextBox_G_Key;
        private System.Windows.Forms.Label label17;
        private WinApp.Forms.IMButton btnQuery;
        private System.Windows.Forms.ComboBox cbSign;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox_G_Class;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbConsumptionType;
        private System.Windows.Forms.ComboBox cbPayType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dateTimePickerBegin;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridView dataGridViewMaster;
        private WinApp.Forms.IMPanel intpanel2_2;
        private System.Windows.Forms.Label lbl_lirun;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label lbl_xnum;
        private System.Windows.Forms.Label lbl_jinprice;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label lbl_g;
        private System.Windows.Forms.Label labelTotalMoney;
        private System.Windows.Forms.DataGridView dataGridViewDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Print;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Detail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
    }
}
