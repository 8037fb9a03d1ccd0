namespace WinApp.FormUI.Inventory
{
    partial class FormCommodityList
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.groupBox1 = new WinApp.Forms.IMGroupBox();
            this.query_SaleNumber = new System.Windows.Forms.TextBox();
            this.query_sign_SaleNumber = new System.Windows.Forms.ComboBox();
            this.btnExportExcel = new WinApp.Forms.IMButton();
            this.button_Select = new WinApp.Forms.IMButton();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Key = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.query_sign_Point = new System.Windows.Forms.ComboBox();
            this.query_Point = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.query_sign_Money = new System.Windows.Forms.ComboBox();
            this.query_Number = new System.Windows.Forms.TextBox();
            this.query_sign_Number = new System.Windows.Forms.ComboBox();
            this.query_Money = new WinApp.Forms.IMoneyTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControl1 = new WinApp.Forms.IMTabControl();
            this.tabPage_Class = new System.Windows.Forms.TabPage();
            this.treeView_Class = new System.Windows.Forms.TreeView();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_Header = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_ListShow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_DataInput = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_ItemDiscount = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Export = new System.Windows.Forms.ToolStripButton();
            this.alpanel1 = new WinApp.Forms.IMPanel();
            this.lblSalePrice = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblPurchasePrice = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblTotalSalesNum = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTotalNum = new System.Windows.Forms.Label();
            this.lbl_znum = new System.Windows.Forms.Label();
            this.backgroundWorkerExport = new System.ComponentModel.BackgroundWorker();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_Class.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.contextMenuStrip_Header.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.alpanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox1.Controls.Add(this.query_SaleNumber);
            this.groupBox1.Controls.Add(this.query_sign_SaleNumber);
            this.groupBox1.Controls.Add(this.btnExportExcel);
            this.groupBox1.Controls.Add(this.button_Select);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_Key);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.query_sign_Point);
            this.groupBox1.Controls.Add(this.query_Point);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.query_sign_Money);
            this.groupBox1.Controls.Add(this.query_Number);
            this.groupBox1.Controls.Add(this.query_sign_Number);
            this.groupBox1.Controls.Add(this.query_Money);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(0, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(882, 94);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            // 
            // query_SaleNumber
            // 
            this.query_SaleNumber.Location = new System.Drawing.Point(607, 16);
            this.query_SaleNumber.Name = "query_SaleNumber";
            this.query_SaleNumber.Size = new System.Drawing.Size(80, 21);
            this.query_SaleNumber.TabIndex = 39;
            this.query_SaleNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.query_Name_KeyPress);
            // 
            // query_sign_SaleNumber
            // 
            this.query_sign_SaleNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.query_sign_SaleNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.query_sign_SaleNumber.FormattingEnabled = true;
            this.query_sign_SaleNumber.Items.AddRange(new object[] {
            ">=",
            "=",
            "<="});
            this.query_sign_SaleNumber.Location = new System.Drawing.Point(561, 16);
            this.query_sign_SaleNumber.Name = "query_sign_SaleNumber";
            this.query_sign_SaleNumber.Size = new System.Drawing.Size(40, 20);
            this.query_sign_SaleNumber.TabIndex = 40;
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Location = new System.Drawing.Point(607, 55);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Radius = 4;
            this.btnExportExcel.Size = new System.Drawing.Size(80, 23);
            this.btnExportExcel.TabIndex = 2;
            this.btnExportExcel.TabStop = false;
            this.btnExportExcel.Text = "导出Excel";
            this.btnExportExcel.UseVisualStyleBackColor = true;
            this.btnExportExcel.Click += new System.EventHandler(this.alButton_excle_Click);
            // 
            // button_Select
            // 
            this.button_Select.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Select.Location = new System.Drawing.Point(516, 55);
            this.button_Select.Name = "button_Select";
            this.button_Select.Radius = 4;
            this.button_Select.Size = new System.Drawing.Size(80, 23);
            this.button_Select.TabIndex = 1;
            this.button_Select.TabStop = false;
            this.button_Select.Text = " 查询数据";
            this.button_Select.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Select.UseVisualStyleBackColor = false;
            this.button_Select.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(484, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 38;
            this.label3.Text = "按销售数量:";
            // 
            // textBox_Key
            // 
            this.textBox_Key.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.textBox_Key.Location = new System.Drawing.Point(107, 18);
            this.textBox_Key.Name = "textBox_Key";
            this.textBox_Key.Size = new System.Drawing.Size(130, 23);
            this.textBox_Key.TabIndex = 0;
            this.textBox_Key.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Key_KeyDown);
            this.textBox_Key.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Key_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "商品编号或名称:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "按所得积分:";
            // 
            // query_sign_Point
            // 
            this.query_sign_Point.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.query_sign_Point.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.query_sign_Point.FormattingEnabled = true;
            this.query_sign_Point.Items.AddRange(new object[] {
            ">=",
            "=",
            "<="});
            this.query_sign_Point.Location = new System.Drawing.Point(107, 55);
            this.query_sign_Point.Name = "query_sign_Point";
            this.query_sign_Point.Size = new System.Drawing.Size(40, 20);
            this.query_sign_Point.TabIndex = 21;
            // 
            // query_Point
            // 
            this.query_Point.Location = new System.Drawing.Point(157, 55);
            this.query_Point.Name = "query_Point";
            this.query_Point.Size = new System.Drawing.Size(80, 21);
            this.query_Point.TabIndex = 17;
            this.query_Point.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.query_Name_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(257, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 22;
            this.label6.Text = "按销售价格:";
            // 
            // query_sign_Money
            // 
            this.query_sign_Money.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.query_sign_Money.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.query_sign_Money.FormattingEnabled = true;
            this.query_sign_Money.Items.AddRange(new object[] {
            ">=",
            "=",
            "<="});
            this.query_sign_Money.Location = new System.Drawing.Point(334, 58);
            this.query_sign_Money.Name = "query_sign_Money";
            this.query_sign_Money.Size = new System.Drawing.Size(40, 20);
            this.query_sign_Money.TabIndex = 24;
            // 
            // query_Number
            // 
            this.query_Number.Location = new System.Drawing.Point(380, 15);
            this.query_Number.Name = "query_Number";
            this.query_Number.Size = new System.Drawing.Size(80, 21);
            this.query_Number.TabIndex = 26;
            this.query_Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.query_Name_KeyPress);
            // 
            // query_sign_Number
            // 
            this.query_sign_Number.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.query_sign_Number.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.query_sign_Number.FormattingEnabled = true;
            this.query_sign_Number.Items.AddRange(new object[] {
            ">=",
            "=",
            "<="});
            this.query_sign_Number.Location = new System.Drawing.Point(334, 17);
            this.query_sign_Number.Name = "query_sign_Number";
            this.query_sign_Number.Size = new System.Drawing.Size(40, 20);
            this.query_sign_Number.TabIndex = 27;
            // 
            // query_Money
            // 
            this.query_Money.Location = new System.Drawing.Point(380, 58);
            this.query_Money.Name = "query_Money";
            this.query_Money.Size = new System.Drawing.Size(80, 21);
            this.query_Money.TabIndex = 23;
            this.query_Money.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.query_Name_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(257, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "按库存数量:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Class);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 20);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(9, 0);
            this.tabControl1.PageBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(200, 460);
            this.tabControl1.TabIndex = 25;
            // 
            // tabPage_Class
            // 
            this.tabPage_Class.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_Class.Controls.Add(this.treeView_Class);
            this.tabPage_Class.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Class.Name = "tabPage_Class";
            this.tabPage_Class.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Class.Size = new System.Drawing.Size(192, 432);
            this.tabPage_Class.TabIndex = 0;
            this.tabPage_Class.Text = "按分类查看";
            // 
            // treeView_Class
            // 
            this.treeView_Class.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView_Class.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_Class.HideSelection = false;
            this.treeView_Class.Location = new System.Drawing.Point(3, 3);
            this.treeView_Class.Name = "treeView_Class";
            this.treeView_Class.Size = new System.Drawing.Size(186, 426);
            this.treeView_Class.TabIndex = 0;
            this.treeView_Class.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Class_AfterSelect);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = System.Drawing.Color.White;
            this.dgvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvList.ColumnHeadersHeight = 25;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.ID,
            this.GoodsCode,
            this.GName});
            this.dgvList.Location = new System.Drawing.Point(3, 3);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowHeadersWidth = 20;
            this.dgvList.RowTemplate.Height = 25;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(672, 425);
            this.dgvList.TabIndex = 23;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellEnter);
            this.dgvList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvList_CellMouseClick);
            // 
            // check
            // 
            this.check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.check.FillWeight = 21.17949F;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.Width = 25;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "自动编号";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // GoodsCode
            // 
            this.GoodsCode.DataPropertyName = "GoodsCode";
            this.GoodsCode.FillWeight = 128.4889F;
            this.GoodsCode.HeaderText = "编号";
            this.GoodsCode.Name = "GoodsCode";
            this.GoodsCode.ReadOnly = true;
            // 
            // GName
            // 
            this.GName.DataPropertyName = "Name";
            this.GName.FillWeight = 128.4889F;
            this.GName.HeaderText = "商品名称";
            this.GName.Name = "GName";
            this.GName.ReadOnly = true;
            // 
            // contextMenuStrip_Header
            // 
            this.contextMenuStrip_Header.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Edit,
            this.toolStripMenuItem_Delete});
            this.contextMenuStrip_Header.Name = "contextMenuStrip_Header";
            this.contextMenuStrip_Header.ShowImageMargin = false;
            this.contextMenuStrip_Header.Size = new System.Drawing.Size(124, 48);
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_Edit.Tag = "CommodityModify";
            this.ToolStripMenuItem_Edit.Text = "修改商品信息";
            this.ToolStripMenuItem_Edit.Click += new System.EventHandler(this.toolStripMenuItem_Delete_Click);
            // 
            // toolStripMenuItem_Delete
            // 
            this.toolStripMenuItem_Delete.Name = "toolStripMenuItem_Delete";
            this.toolStripMenuItem_Delete.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_Delete.Tag = "DelCommodity";
            this.toolStripMenuItem_Delete.Text = "删除此商品";
            this.toolStripMenuItem_Delete.Click += new System.EventHandler(this.toolStripMenuItem_Delete_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Delete,
            this.toolStripSeparator3,
            this.toolStripButton_ListShow,
            this.toolStripSeparator5,
            this.toolStripButton_DataInput,
            this.toolStripSeparator6,
            this.toolStripButton_ItemDiscount,
            this.toolStripSeparator7,
            this.toolStripButton_Export});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(882, 32);
            this.toolStrip1.TabIndex = 39;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Delete.Image = global::WinApp.Properties.Resources.删除;
            this.toolStripButton_Delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Size = new System.Drawing.Size(61, 29);
            this.toolStripButton_Delete.Tag = "DelCommodity";
            this.toolStripButton_Delete.Text = "删除商品";
            this.toolStripButton_Delete.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripButton_ListShow
            // 
            this.toolStripButton_ListShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ListShow.Image = global::WinApp.Properties.Resources.字段显示设置;
            this.toolStripButton_ListShow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_ListShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ListShow.Name = "toolStripButton_ListShow";
            this.toolStripButton_ListShow.Size = new System.Drawing.Size(111, 29);
            this.toolStripButton_ListShow.Tag = "CommodityFieldSetting";
            this.toolStripButton_ListShow.Text = "字段显示设置";
            this.toolStripButton_ListShow.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripButton_DataInput
            // 
            this.toolStripButton_DataInput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_DataInput.Image = global::WinApp.Properties.Resources.批量数据导入;
            this.toolStripButton_DataInput.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_DataInput.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DataInput.Name = "toolStripButton_DataInput";
            this.toolStripButton_DataInput.Size = new System.Drawing.Size(111, 29);
            this.toolStripButton_DataInput.Tag = "CommodityBatchImport";
            this.toolStripButton_DataInput.Text = "批量数据导入";
            this.toolStripButton_DataInput.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripButton_ItemDiscount
            // 
            this.toolStripButton_ItemDiscount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ItemDiscount.Image = global::WinApp.Properties.Resources.计费打折;
            this.toolStripButton_ItemDiscount.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_ItemDiscount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ItemDiscount.Name = "toolStripButton_ItemDiscount";
            this.toolStripButton_ItemDiscount.Size = new System.Drawing.Size(84, 29);
            this.toolStripButton_ItemDiscount.Tag = "CommodityDiscount";
            this.toolStripButton_ItemDiscount.Text = "计费打折";
            this.toolStripButton_ItemDiscount.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripButton_Export
            // 
            this.toolStripButton_Export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Export.Image = global::WinApp.Properties.Resources.导出打印;
            this.toolStripButton_Export.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Export.Name = "toolStripButton_Export";
            this.toolStripButton_Export.Size = new System.Drawing.Size(84, 29);
            this.toolStripButton_Export.Tag = "PrintCommodity";
            this.toolStripButton_Export.Text = "导出打印";
            this.toolStripButton_Export.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // alpanel1
            // 
            this.alpanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alpanel1.BackImage = null;
            this.alpanel1.Controls.Add(this.lblSalePrice);
            this.alpanel1.Controls.Add(this.label12);
            this.alpanel1.Controls.Add(this.lblPurchasePrice);
            this.alpanel1.Controls.Add(this.label11);
            this.alpanel1.Controls.Add(this.lblTotalSalesNum);
            this.alpanel1.Controls.Add(this.label8);
            this.alpanel1.Controls.Add(this.lblTotalNum);
            this.alpanel1.Controls.Add(this.lbl_znum);
            this.alpanel1.Location = new System.Drawing.Point(2, 434);
            this.alpanel1.Name = "alpanel1";
            this.alpanel1.Size = new System.Drawing.Size(672, 23);
            this.alpanel1.TabIndex = 40;
            // 
            // lblSalePrice
            // 
            this.lblSalePrice.AutoSize = true;
            this.lblSalePrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSalePrice.Location = new System.Drawing.Point(577, 5);
            this.lblSalePrice.Name = "lblSalePrice";
            this.lblSalePrice.Size = new System.Drawing.Size(11, 12);
            this.lblSalePrice.TabIndex = 7;
            this.lblSalePrice.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(515, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "销售总价:";
            // 
            // lblPurchasePrice
            // 
            this.lblPurchasePrice.AutoSize = true;
            this.lblPurchasePrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPurchasePrice.Location = new System.Drawing.Point(408, 5);
            this.lblPurchasePrice.Name = "lblPurchasePrice";
            this.lblPurchasePrice.Size = new System.Drawing.Size(11, 12);
            this.lblPurchasePrice.TabIndex = 5;
            this.lblPurchasePrice.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(346, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "进货总价:";
            // 
            // lblTotalSalesNum
            // 
            this.lblTotalSalesNum.AutoSize = true;
            this.lblTotalSalesNum.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalSalesNum.Location = new System.Drawing.Point(234, 5);
            this.lblTotalSalesNum.Name = "lblTotalSalesNum";
            this.lblTotalSalesNum.Size = new System.Drawing.Size(11, 12);
            this.lblTotalSalesNum.TabIndex = 3;
            this.lblTotalSalesNum.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(171, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "销售数量:";
            // 
            // lblTotalNum
            // 
            this.lblTotalNum.AutoSize = true;
            this.lblTotalNum.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalNum.Location = new System.Drawing.Point(65, 5);
            this.lblTotalNum.Name = "lblTotalNum";
            this.lblTotalNum.Size = new System.Drawing.Size(11, 12);
            this.lblTotalNum.TabIndex = 1;
            this.lblTotalNum.Text = "0";
            // 
            // lbl_znum
            // 
            this.lbl_znum.AutoSize = true;
            this.lbl_znum.BackColor = System.Drawing.Color.Transparent;
            this.lbl_znum.Location = new System.Drawing.Point(3, 5);
            this.lbl_znum.Name = "lbl_znum";
            this.lbl_znum.Size = new System.Drawing.Size(59, 12);
            this.lbl_znum.TabIndex = 0;
            this.lbl_znum.Text = "库存数量:";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 135);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.alpanel1);
            this.splitContainer1.Panel2.Controls.Add(this.dgvList);
            this.splitContainer1.Size = new System.Drawing.Size(882, 460);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 41;
            // 
            // FormCommodityList
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(882, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "FormCommodityList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "商品列表";
            this.Load += new System.EventHandler(this.FormCommodityList_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Class.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.contextMenuStrip_Header.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.alpanel1.ResumeLayout(false);
            this.alpanel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private WinApp.Forms.IMGroupBox groupBox1;
        private WinApp.Forms.IMButton button_Select;
        private System.Windows.Forms.TextBox textBox_Key;
        private System.Windows.Forms.Label label1;
        private WinApp.Forms.IMTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Class;
        private System.Windows.Forms.TreeView treeView_Class;

        private System.Windows.Forms.ComboBox query_sign_Number;
        private System.Windows.Forms.TextBox query_Number;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Header;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Delete;
        private System.Windows.Forms.ComboBox query_sign_Money;
        private WinApp.Forms.IMoneyTextBox query_Money;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox query_sign_Point;
        private System.Windows.Forms.TextBox query_Point;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox query_sign_SaleNumber;
        private System.Windows.Forms.TextBox query_SaleNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Delete;
        private System.Windows.Forms.ToolStripButton toolStripButton_Export;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton_ListShow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton_DataInput;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private WinApp.Forms.IMButton btnExportExcel;
        private WinApp.Forms.IMPanel alpanel1;
        private System.Windows.Forms.Label lbl_znum;
        private System.Windows.Forms.Label lblTotalSalesNum;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTotalNum;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblSalePrice;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblPurchasePrice;
        private System.Windows.Forms.ToolStripButton toolStripButton_ItemDiscount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.ComponentModel.BackgroundWorker backgroundWorkerExport;
        private System.Windows.Forms.DataGridViewCheckBoxColumn check;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn GName;
        private System.Windows.Forms.SplitContainer splitContainer1;

    }
}
