namespace WinApp.FormUI.Payment
{
    partial class FormCountingConsumption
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip_Order = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.imGroupBox1 = new WinApp.Forms.IMGroupBox();
            this.memberSearch1 = new WinApp.FormUI.Controls.MemberSearch();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.imTabControl1 = new WinApp.Forms.IMTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.btnPick = new WinApp.Forms.IMButton();
            this.dgvCounting = new System.Windows.Forms.DataGridView();
            this.Column_CountID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Choose = new System.Windows.Forms.DataGridViewLinkColumn();
            this.groupBox5 = new WinApp.Forms.IMGroupBox();
            this.imTabControl2 = new WinApp.Forms.IMTabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label_GOverCount = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label_Guid = new System.Windows.Forms.Label();
            this.label_GPrice = new System.Windows.Forms.Label();
            this.label_GName = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvPicked = new System.Windows.Forms.DataGridView();
            this.Column_Guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_List_CountID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_Remark = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxStaff1 = new System.Windows.Forms.ComboBox();
            this.cbxStaff2 = new System.Windows.Forms.ComboBox();
            this.cbxStaff3 = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_OTNumber = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox_Print = new System.Windows.Forms.CheckBox();
            this.button_Expense = new WinApp.Forms.IMButton();
            this.contextMenuStrip_Order.SuspendLayout();
            this.imGroupBox1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.imTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCounting)).BeginInit();
            this.imTabControl2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPicked)).BeginInit();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contextMenuStrip_Order
            // 
            this.contextMenuStrip_Order.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Edit,
            this.ToolStripMenuItem_Delete});
            this.contextMenuStrip_Order.Name = "contextMenuStrip_Order";
            this.contextMenuStrip_Order.Size = new System.Drawing.Size(125, 48);
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Edit.Text = "修改数量";
            this.ToolStripMenuItem_Edit.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Delete.Text = "删除商品";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // imGroupBox1
            // 
            this.imGroupBox1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.imGroupBox1.Controls.Add(this.memberSearch1);
            this.imGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.imGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.imGroupBox1.Name = "imGroupBox1";
            this.imGroupBox1.Size = new System.Drawing.Size(991, 117);
            this.imGroupBox1.TabIndex = 1013;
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
            this.memberSearch1.Size = new System.Drawing.Size(985, 97);
            this.memberSearch1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 132);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.imTabControl1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox5);
            this.splitContainer1.Panel1MinSize = 350;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.imTabControl2);
            this.splitContainer1.Size = new System.Drawing.Size(991, 550);
            this.splitContainer1.SplitterDistance = 400;
            this.splitContainer1.TabIndex = 1012;
            // 
            // imTabControl1
            // 
            this.imTabControl1.Controls.Add(this.tabPage1);
            this.imTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imTabControl1.ItemSize = new System.Drawing.Size(0, 20);
            this.imTabControl1.Location = new System.Drawing.Point(0, 0);
            this.imTabControl1.Name = "imTabControl1";
            this.imTabControl1.Padding = new System.Drawing.Point(9, 0);
            this.imTabControl1.PageBorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.imTabControl1.SelectedIndex = 0;
            this.imTabControl1.Size = new System.Drawing.Size(400, 550);
            this.imTabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.tbCode);
            this.tabPage1.Controls.Add(this.btnPick);
            this.tabPage1.Controls.Add(this.dgvCounting);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(392, 522);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "商品列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(293, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "步骤一: 输入商品编号查询将商品直接添加到消费窗口";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(293, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "步骤二: 直接选择商品列表的商品双击添加到消费窗口";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "商品编号:";
            // 
            // tbCode
            // 
            this.tbCode.CausesValidation = false;
            this.tbCode.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCode.ForeColor = System.Drawing.Color.Black;
            this.tbCode.Location = new System.Drawing.Point(73, 71);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(141, 21);
            this.tbCode.TabIndex = 9;
            this.tbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCode_KeyDown);
            // 
            // btnPick
            // 
            this.btnPick.Location = new System.Drawing.Point(233, 71);
            this.btnPick.Name = "btnPick";
            this.btnPick.Radius = 4;
            this.btnPick.Size = new System.Drawing.Size(68, 23);
            this.btnPick.TabIndex = 10;
            this.btnPick.TabStop = false;
            this.btnPick.Text = "选择商品";
            this.btnPick.UseVisualStyleBackColor = false;
            this.btnPick.Click += new System.EventHandler(this.btnPick_Click);
            // 
            // dgvCounting
            // 
            this.dgvCounting.AllowUserToAddRows = false;
            this.dgvCounting.AllowUserToDeleteRows = false;
            this.dgvCounting.AllowUserToResizeRows = false;
            this.dgvCounting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCounting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCounting.BackgroundColor = System.Drawing.Color.White;
            this.dgvCounting.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCounting.ColumnHeadersHeight = 25;
            this.dgvCounting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCounting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CountID,
            this.Column_GoodsID,
            this.Column_Name,
            this.Column_Quantity,
            this.Column_Choose});
            this.dgvCounting.Location = new System.Drawing.Point(-1, 108);
            this.dgvCounting.Name = "dgvCounting";
            this.dgvCounting.ReadOnly = true;
            this.dgvCounting.RowHeadersVisible = false;
            this.dgvCounting.RowHeadersWidth = 20;
            this.dgvCounting.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvCounting.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(180, 230, 240);
            this.dgvCounting.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCounting.RowTemplate.Height = 25;
            this.dgvCounting.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCounting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCounting.Size = new System.Drawing.Size(395, 415);
            this.dgvCounting.TabIndex = 5;
            this.dgvCounting.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Goods_CellContentClick);
            // 
            // Column_CountID
            // 
            this.Column_CountID.HeaderText = "CountID";
            this.Column_CountID.Name = "Column_CountID";
            this.Column_CountID.ReadOnly = true;
            this.Column_CountID.Visible = false;
            // 
            // Column_GoodsID
            // 
            this.Column_GoodsID.HeaderText = "GoodsID";
            this.Column_GoodsID.Name = "Column_GoodsID";
            this.Column_GoodsID.ReadOnly = true;
            this.Column_GoodsID.Visible = false;
            // 
            // Column_Name
            // 
            this.Column_Name.FillWeight = 60F;
            this.Column_Name.HeaderText = "商品或分类";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // Column_Quantity
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Quantity.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column_Quantity.FillWeight = 25F;
            this.Column_Quantity.HeaderText = "剩余次数";
            this.Column_Quantity.Name = "Column_Quantity";
            this.Column_Quantity.ReadOnly = true;
            // 
            // Column_Choose
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Maroon;
            this.Column_Choose.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_Choose.FillWeight = 15F;
            this.Column_Choose.HeaderText = "选择";
            this.Column_Choose.LinkColor = System.Drawing.Color.Black;
            this.Column_Choose.Name = "Column_Choose";
            this.Column_Choose.ReadOnly = true;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupBox5.Location = new System.Drawing.Point(3, 169);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(311, 201);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "消费项目";
            // 
            // imTabControl2
            // 
            this.imTabControl2.Controls.Add(this.tabPage2);
            this.imTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imTabControl2.ItemSize = new System.Drawing.Size(0, 20);
            this.imTabControl2.Location = new System.Drawing.Point(0, 0);
            this.imTabControl2.Name = "imTabControl2";
            this.imTabControl2.Padding = new System.Drawing.Point(9, 0);
            this.imTabControl2.PageBorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.imTabControl2.SelectedIndex = 0;
            this.imTabControl2.Size = new System.Drawing.Size(587, 550);
            this.imTabControl2.TabIndex = 1013;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.dateTimePicker1);
            this.tabPage2.Controls.Add(this.label_GOverCount);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label_Guid);
            this.tabPage2.Controls.Add(this.label_GPrice);
            this.tabPage2.Controls.Add(this.label_GName);
            this.tabPage2.Controls.Add(this.tbNumber);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.tableLayoutPanel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(579, 522);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "消费窗口";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1027;
            this.label1.Text = "消费时间:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(74, 17);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowCheckBox = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(151, 21);
            this.dateTimePicker1.TabIndex = 1026;
            // 
            // label_GOverCount
            // 
            this.label_GOverCount.AutoSize = true;
            this.label_GOverCount.Location = new System.Drawing.Point(514, 17);
            this.label_GOverCount.Name = "label_GOverCount";
            this.label_GOverCount.Size = new System.Drawing.Size(35, 12);
            this.label_GOverCount.TabIndex = 1024;
            this.label_GOverCount.Text = "label";
            this.label_GOverCount.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(452, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 12);
            this.label15.TabIndex = 1023;
            this.label15.Text = "剩余次数:";
            this.label15.Visible = false;
            // 
            // label_Guid
            // 
            this.label_Guid.AutoSize = true;
            this.label_Guid.Location = new System.Drawing.Point(148, 47);
            this.label_Guid.Name = "label_Guid";
            this.label_Guid.Size = new System.Drawing.Size(65, 12);
            this.label_Guid.TabIndex = 1022;
            this.label_Guid.Text = "label_Guid";
            this.label_Guid.Visible = false;
            // 
            // label_GPrice
            // 
            this.label_GPrice.AutoSize = true;
            this.label_GPrice.ForeColor = System.Drawing.Color.Red;
            this.label_GPrice.Location = new System.Drawing.Point(326, 47);
            this.label_GPrice.Name = "label_GPrice";
            this.label_GPrice.Size = new System.Drawing.Size(77, 12);
            this.label_GPrice.TabIndex = 1019;
            this.label_GPrice.Text = "label_GPrice";
            // 
            // label_GName
            // 
            this.label_GName.AutoSize = true;
            this.label_GName.Location = new System.Drawing.Point(74, 47);
            this.label_GName.Name = "label_GName";
            this.label_GName.Size = new System.Drawing.Size(71, 12);
            this.label_GName.TabIndex = 1018;
            this.label_GName.Text = "label_GName";
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(213, 43);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(60, 21);
            this.tbNumber.TabIndex = 1016;
            this.tbNumber.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(268, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 1014;
            this.label11.Text = "销售价格:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 1013;
            this.label10.Text = "商品名称:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgvPicked, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(-1, 74);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(584, 449);
            this.tableLayoutPanel1.TabIndex = 1012;
            // 
            // dgvPicked
            // 
            this.dgvPicked.AllowUserToAddRows = false;
            this.dgvPicked.AllowUserToDeleteRows = false;
            this.dgvPicked.AllowUserToResizeRows = false;
            this.dgvPicked.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPicked.BackgroundColor = System.Drawing.Color.White;
            this.dgvPicked.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPicked.ColumnHeadersHeight = 25;
            this.dgvPicked.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPicked.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Guid,
            this.Column_GoodsName,
            this.Column_Price,
            this.Column_Number,
            this.Column_List_CountID});
            this.dgvPicked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPicked.Location = new System.Drawing.Point(0, 0);
            this.dgvPicked.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPicked.MultiSelect = false;
            this.dgvPicked.Name = "dgvPicked";
            this.dgvPicked.RowHeadersVisible = false;
            this.dgvPicked.RowHeadersWidth = 20;
            this.dgvPicked.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvPicked.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(180, 230, 240);
            this.dgvPicked.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvPicked.RowTemplate.Height = 25;
            this.dgvPicked.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvPicked.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPicked.Size = new System.Drawing.Size(584, 275);
            this.dgvPicked.TabIndex = 26;
            this.dgvPicked.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_List_CellBeginEdit);
            this.dgvPicked.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPicked_CellClick);
            this.dgvPicked.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_List_CellEndEdit);
            this.dgvPicked.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_List_CellMouseClick);
            // 
            // Column_Guid
            // 
            this.Column_Guid.HeaderText = "Guid";
            this.Column_Guid.Name = "Column_Guid";
            this.Column_Guid.ReadOnly = true;
            this.Column_Guid.Visible = false;
            // 
            // Column_GoodsName
            // 
            this.Column_GoodsName.FillWeight = 55F;
            this.Column_GoodsName.HeaderText = "商品名称";
            this.Column_GoodsName.Name = "Column_GoodsName";
            this.Column_GoodsName.ReadOnly = true;
            // 
            // Column_Price
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "￥0.00";
            this.Column_Price.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_Price.FillWeight = 15F;
            this.Column_Price.HeaderText = "单价";
            this.Column_Price.Name = "Column_Price";
            this.Column_Price.ReadOnly = true;
            // 
            // Column_Number
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("SimSun", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Red;
            this.Column_Number.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_Number.FillWeight = 15F;
            this.Column_Number.HeaderText = "消费次数";
            this.Column_Number.MaxInputLength = 9;
            this.Column_Number.Name = "Column_Number";
            // 
            // Column_List_CountID
            // 
            this.Column_List_CountID.HeaderText = "CountID";
            this.Column_List_CountID.Name = "Column_List_CountID";
            this.Column_List_CountID.ReadOnly = true;
            this.Column_List_CountID.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.textBox_Remark);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 278);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(578, 60);
            this.panel1.TabIndex = 27;
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Remark.Location = new System.Drawing.Point(68, 3);
            this.textBox_Remark.Multiline = true;
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Remark.Size = new System.Drawing.Size(507, 54);
            this.textBox_Remark.TabIndex = 32;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 31;
            this.label4.Text = "备注信息:";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Controls.Add(this.cbxStaff1);
            this.flowLayoutPanel1.Controls.Add(this.cbxStaff2);
            this.flowLayoutPanel1.Controls.Add(this.cbxStaff3);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 344);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(578, 30);
            this.flowLayoutPanel1.TabIndex = 28;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 10);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "提成员工:";
            // 
            // cbxStaff1
            // 
            this.cbxStaff1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStaff1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxStaff1.FormattingEnabled = true;
            this.cbxStaff1.Location = new System.Drawing.Point(68, 5);
            this.cbxStaff1.Margin = new System.Windows.Forms.Padding(3, 5, 10, 5);
            this.cbxStaff1.Name = "cbxStaff1";
            this.cbxStaff1.Size = new System.Drawing.Size(100, 20);
            this.cbxStaff1.TabIndex = 1009;
            this.cbxStaff1.SelectedIndexChanged += new System.EventHandler(this.cbxStaff1_SelectedIndexChanged);
            // 
            // cbxStaff2
            // 
            this.cbxStaff2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStaff2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxStaff2.FormattingEnabled = true;
            this.cbxStaff2.Location = new System.Drawing.Point(181, 5);
            this.cbxStaff2.Margin = new System.Windows.Forms.Padding(3, 5, 10, 5);
            this.cbxStaff2.Name = "cbxStaff2";
            this.cbxStaff2.Size = new System.Drawing.Size(100, 20);
            this.cbxStaff2.TabIndex = 1011;
            this.cbxStaff2.SelectedIndexChanged += new System.EventHandler(this.cbxStaff2_SelectedIndexChanged);
            // 
            // cbxStaff3
            // 
            this.cbxStaff3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStaff3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxStaff3.FormattingEnabled = true;
            this.cbxStaff3.Location = new System.Drawing.Point(294, 5);
            this.cbxStaff3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbxStaff3.Name = "cbxStaff3";
            this.cbxStaff3.Size = new System.Drawing.Size(100, 20);
            this.cbxStaff3.TabIndex = 1013;
            this.cbxStaff3.SelectedIndexChanged += new System.EventHandler(this.cbxStaff3_SelectedIndexChanged);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.panel2);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 380);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(578, 29);
            this.flowLayoutPanel2.TabIndex = 29;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.label_OTNumber);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(153, 23);
            this.panel2.TabIndex = 0;
            // 
            // label_OTNumber
            // 
            this.label_OTNumber.AutoSize = true;
            this.label_OTNumber.Location = new System.Drawing.Point(61, 11);
            this.label_OTNumber.Name = "label_OTNumber";
            this.label_OTNumber.Size = new System.Drawing.Size(89, 12);
            this.label_OTNumber.TabIndex = 27;
            this.label_OTNumber.Text = "label_OTNumber";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(2, 11);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 18;
            this.label18.Text = "次数合计:";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.checkBox_Print);
            this.flowLayoutPanel3.Controls.Add(this.button_Expense);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 415);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(396, 31);
            this.flowLayoutPanel3.TabIndex = 30;
            // 
            // checkBox_Print
            // 
            this.checkBox_Print.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_Print.Location = new System.Drawing.Point(3, 5);
            this.checkBox_Print.Margin = new System.Windows.Forms.Padding(3, 5, 50, 3);
            this.checkBox_Print.Name = "checkBox_Print";
            this.checkBox_Print.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Print.TabIndex = 28;
            this.checkBox_Print.Text = "打印消费小票";
            this.checkBox_Print.UseVisualStyleBackColor = false;
            // 
            // button_Expense
            // 
            this.button_Expense.Location = new System.Drawing.Point(152, 3);
            this.button_Expense.Name = "button_Expense";
            this.button_Expense.Radius = 4;
            this.button_Expense.Size = new System.Drawing.Size(90, 23);
            this.button_Expense.TabIndex = 24;
            this.button_Expense.TabStop = false;
            this.button_Expense.Text = "马上结算(F5)";
            this.button_Expense.UseVisualStyleBackColor = false;
            this.button_Expense.Click += new System.EventHandler(this.button_Expense_Click);
            // 
            // FormCountingConsumption
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(991, 682);
            this.Controls.Add(this.imGroupBox1);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCountingConsumption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "计次消费";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCountingConsumption_FormClosing);
            this.Load += new System.EventHandler(this.FormCountingConsumption_Load);
            this.contextMenuStrip_Order.ResumeLayout(false);
            this.imGroupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.imTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCounting)).EndInit();
            this.imTabControl2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPicked)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Order;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private System.Windows.Forms.DataGridView dgvPicked;
        private WinApp.Forms.IMGroupBox groupBox5;
        private System.Windows.Forms.DataGridView dgvCounting;
        private System.Windows.Forms.Label label_OTNumber;
        private System.Windows.Forms.Label label18;
        private WinApp.Forms.IMButton button_Expense;
        private System.Windows.Forms.CheckBox checkBox_Print;
        private System.Windows.Forms.ComboBox cbxStaff1;
        private System.Windows.Forms.ComboBox cbxStaff3;
        private System.Windows.Forms.ComboBox cbxStaff2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Remark;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private WinApp.Forms.IMTabControl imTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private WinApp.Forms.IMTabControl imTabControl2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbCode;
        private WinApp.Forms.IMButton btnPick;
        private System.Windows.Forms.Label label_GOverCount;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label_Guid;
        private System.Windows.Forms.Label label_GPrice;
        private System.Windows.Forms.Label label_GName;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CountID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Quantity;
        private System.Windows.Forms.DataGridViewLinkColumn Column_Choose;
        private WinApp.Forms.IMGroupBox imGroupBox1;
        private WinApp.FormUI.Controls.MemberSearch memberSearch1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_List_CountID;
    }
}
