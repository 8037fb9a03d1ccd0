namespace WinApp.FormUI.Membership
{
    partial class FormMemberList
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
            this.contextMenuStrip_Header = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ChangePwd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Recharge = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RechargeCount = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_LossLock = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Transfer = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Order = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_RechargeLog = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_OrderLog = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardmianID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkLabel_PointDel = new System.Windows.Forms.LinkLabel();
            this.linkLabel_AllDelPoint = new System.Windows.Forms.LinkLabel();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.imGroupBox1 = new WinApp.Forms.IMGroupBox();
            this.btnExportExcel = new WinApp.Forms.IMButton();
            this.tbMemberKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMemberLevel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbMemberState = new System.Windows.Forms.ComboBox();
            this.query_TotalMoney = new WinApp.Forms.IMoneyTextBox();
            this.query_sign_Point = new System.Windows.Forms.ComboBox();
            this.query_sign_TotalMoney = new System.Windows.Forms.ComboBox();
            this.query_Point = new WinApp.Forms.IMNumberTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnQuery = new WinApp.Forms.IMButton();
            this.label7 = new System.Windows.Forms.Label();
            this.query_sign_Money = new System.Windows.Forms.ComboBox();
            this.query_Money = new WinApp.Forms.IMoneyTextBox();
            this.alpanel1 = new WinApp.Forms.IMPanel();
            this.pager = new WinApp.FormUI.Controls.Pager();
            this.lblTotalPoints = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTotalBalance = new System.Windows.Forms.Label();
            this.lbl_yue = new System.Windows.Forms.Label();
            this.contextMenuStrip_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.imGroupBox1.SuspendLayout();
            this.alpanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_Header
            // 
            this.contextMenuStrip_Header.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Edit,
            this.toolStripMenuItem_ChangePwd,
            this.toolStripMenuItem_Delete,
            this.ToolStripMenuItem_Recharge,
            this.ToolStripMenuItem_RechargeCount,
            this.ToolStripMenuItem_LossLock,
            this.ToolStripMenuItem_Transfer,
            this.ToolStripMenuItem_Order,
            this.toolStripMenuItem_RechargeLog,
            this.ToolStripMenuItem_OrderLog});
            this.contextMenuStrip_Header.Name = "contextMenuStrip_Header";
            this.contextMenuStrip_Header.ShowImageMargin = false;
            this.contextMenuStrip_Header.Size = new System.Drawing.Size(124, 224);
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_Edit.Tag = "MemModify";
            this.ToolStripMenuItem_Edit.Text = "修改会员信息";
            this.ToolStripMenuItem_Edit.Click += new System.EventHandler(this.toolStripMenuItem_ChangeCard_Click);
            // 
            // toolStripMenuItem_ChangePwd
            // 
            this.toolStripMenuItem_ChangePwd.Name = "toolStripMenuItem_ChangePwd";
            this.toolStripMenuItem_ChangePwd.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_ChangePwd.Tag = "ChangeMemberPassword";
            this.toolStripMenuItem_ChangePwd.Text = "修改会员密码";
            this.toolStripMenuItem_ChangePwd.Click += new System.EventHandler(this.toolStripMenuItem_ChangeCard_Click);
            // 
            // toolStripMenuItem_Delete
            // 
            this.toolStripMenuItem_Delete.Name = "toolStripMenuItem_Delete";
            this.toolStripMenuItem_Delete.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_Delete.Tag = "DelMem";
            this.toolStripMenuItem_Delete.Text = "删除此会员";
            this.toolStripMenuItem_Delete.Click += new System.EventHandler(this.toolStripMenuItem_ChangeCard_Click);
            // 
            // ToolStripMenuItem_Recharge
            // 
            this.ToolStripMenuItem_Recharge.Name = "ToolStripMenuItem_Recharge";
            this.ToolStripMenuItem_Recharge.Size = new System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_Recharge.Tag = "FormRechargeMoney";
            this.ToolStripMenuItem_Recharge.Text = "储值卡充值";
            this.ToolStripMenuItem_Recharge.Click += new System.EventHandler(this.toolStripMenuItem_ChangeCard_Click);
            // 
            // ToolStripMenuItem_RechargeCount
            // 
            this.ToolStripMenuItem_RechargeCount.Name = "ToolStripMenuItem_RechargeCount";
            this.ToolStripMenuItem_RechargeCount.Size = new System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_RechargeCount.Tag = "FormRechargeCounting";
            this.ToolStripMenuItem_RechargeCount.Text = "计次卡充次";
            this.ToolStripMenuItem_RechargeCount.Click += new System.EventHandler(this.toolStripMenuItem_ChangeCard_Click);
            // 
            // ToolStripMenuItem_LossLock
            // 
            this.ToolStripMenuItem_LossLock.Name = "ToolStripMenuItem_LossLock";
            this.ToolStripMenuItem_LossLock.Size = new System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_LossLock.Tag = "MemLossLock";
            this.ToolStripMenuItem_LossLock.Text = "挂失/锁定";
            this.ToolStripMenuItem_LossLock.Click += new System.EventHandler(this.toolStripMenuItem_ChangeCard_Click);
            // 
            // ToolStripMenuItem_Transfer
            // 
            this.ToolStripMenuItem_Transfer.Name = "ToolStripMenuItem_Transfer";
            this.ToolStripMenuItem_Transfer.Size = new System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_Transfer.Tag = "MemTransfer";
            this.ToolStripMenuItem_Transfer.Text = "会员卡转账";
            this.ToolStripMenuItem_Transfer.Click += new System.EventHandler(this.toolStripMenuItem_ChangeCard_Click);
            // 
            // ToolStripMenuItem_Order
            // 
            this.ToolStripMenuItem_Order.Name = "ToolStripMenuItem_Order";
            this.ToolStripMenuItem_Order.Size = new System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_Order.Tag = "FormCommodityConsumption";
            this.ToolStripMenuItem_Order.Text = "会员消费";
            this.ToolStripMenuItem_Order.Click += new System.EventHandler(this.toolStripMenuItem_ChangeCard_Click);
            // 
            // toolStripMenuItem_RechargeLog
            // 
            this.toolStripMenuItem_RechargeLog.Name = "toolStripMenuItem_RechargeLog";
            this.toolStripMenuItem_RechargeLog.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_RechargeLog.Tag = "FormRechargeReport";
            this.toolStripMenuItem_RechargeLog.Text = "查看充值记录";
            this.toolStripMenuItem_RechargeLog.Click += new System.EventHandler(this.toolStripMenuItem_ChangeCard_Click);
            // 
            // ToolStripMenuItem_OrderLog
            // 
            this.ToolStripMenuItem_OrderLog.Name = "ToolStripMenuItem_OrderLog";
            this.ToolStripMenuItem_OrderLog.Size = new System.Drawing.Size(123, 22);
            this.ToolStripMenuItem_OrderLog.Tag = "FormMemberConsumptionReport";
            this.ToolStripMenuItem_OrderLog.Text = "查看消费记录";
            this.ToolStripMenuItem_OrderLog.Click += new System.EventHandler(this.toolStripMenuItem_ChangeCard_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView.ColumnHeadersHeight = 25;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckBox,
            this.ID,
            this.CardID,
            this.CardmianID,
            this.MemName,
            this.Mobile,
            this.Email});
            this.dataGridView.Location = new System.Drawing.Point(0, 112);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 20;
            this.dataGridView.RowTemplate.Height = 25;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(875, 426);
            this.dataGridView.TabIndex = 22;
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_List_CellDoubleClick);
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_List_CellMouseClick);
            // 
            // CheckBox
            // 
            this.CheckBox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CheckBox.FillWeight = 91.37056F;
            this.CheckBox.HeaderText = "";
            this.CheckBox.Name = "CheckBox";
            this.CheckBox.Width = 30;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "编号";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID.Visible = false;
            this.ID.Width = 60;
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.FillWeight = 10F;
            this.CardID.HeaderText = "会员卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            this.CardID.Width = 168;
            // 
            // CardmianID
            // 
            this.CardmianID.DataPropertyName = "CardmianID";
            this.CardmianID.FillWeight = 10F;
            this.CardmianID.HeaderText = "卡面号";
            this.CardmianID.Name = "CardmianID";
            this.CardmianID.ReadOnly = true;
            this.CardmianID.Width = 168;
            // 
            // MemName
            // 
            this.MemName.DataPropertyName = "Name";
            this.MemName.FillWeight = 10F;
            this.MemName.HeaderText = "会员姓名";
            this.MemName.Name = "MemName";
            this.MemName.ReadOnly = true;
            this.MemName.Width = 169;
            // 
            // Mobile
            // 
            this.Mobile.DataPropertyName = "Mobile";
            this.Mobile.FillWeight = 10F;
            this.Mobile.HeaderText = "手机号码";
            this.Mobile.Name = "Mobile";
            this.Mobile.ReadOnly = true;
            this.Mobile.Width = 168;
            // 
            // Email
            // 
            this.Email.DataPropertyName = "Email";
            this.Email.FillWeight = 10F;
            this.Email.HeaderText = "邮件";
            this.Email.Name = "Email";
            this.Email.ReadOnly = true;
            this.Email.Width = 168;
            // 
            // linkLabel_PointDel
            // 
            this.linkLabel_PointDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_PointDel.AutoSize = true;
            this.linkLabel_PointDel.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_PointDel.Location = new System.Drawing.Point(709, 10);
            this.linkLabel_PointDel.Name = "linkLabel_PointDel";
            this.linkLabel_PointDel.Size = new System.Drawing.Size(77, 12);
            this.linkLabel_PointDel.TabIndex = 1050;
            this.linkLabel_PointDel.TabStop = true;
            this.linkLabel_PointDel.Text = "批量积分清零";
            this.linkLabel_PointDel.Visible = false;
            this.linkLabel_PointDel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRechargeCount_LinkClicked);
            // 
            // linkLabel_AllDelPoint
            // 
            this.linkLabel_AllDelPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_AllDelPoint.AutoSize = true;
            this.linkLabel_AllDelPoint.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_AllDelPoint.Location = new System.Drawing.Point(795, 10);
            this.linkLabel_AllDelPoint.Name = "linkLabel_AllDelPoint";
            this.linkLabel_AllDelPoint.Size = new System.Drawing.Size(77, 12);
            this.linkLabel_AllDelPoint.TabIndex = 1051;
            this.linkLabel_AllDelPoint.TabStop = true;
            this.linkLabel_AllDelPoint.Text = "全部积分清零";
            this.linkLabel_AllDelPoint.Visible = false;
            this.linkLabel_AllDelPoint.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRechargeCount_LinkClicked);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton6,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripSeparator3,
            this.toolStripButton2,
            this.toolStripSeparator4,
            this.toolStripButton7,
            this.toolStripSeparator5,
            this.toolStripButton8,
            this.toolStripSeparator6,
            this.toolStripButton3,
            this.toolStripSeparator7,
            this.toolStripButton9});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(875, 32);
            this.toolStrip1.TabIndex = 1056;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = global::WinApp.Properties.Resources.删除;
            this.toolStripButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(61, 29);
            this.toolStripButton6.Tag = "DelMem";
            this.toolStripButton6.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::WinApp.Properties.Resources.充次;
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(61, 29);
            this.toolStripButton1.Tag = "FormBatchRechargeCounting";
            this.toolStripButton1.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::WinApp.Properties.Resources.充值;
            this.toolStripButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(61, 29);
            this.toolStripButton2.Tag = "FormBatchRechargeMoney";
            this.toolStripButton2.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = global::WinApp.Properties.Resources.短信群发;
            this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(84, 29);
            this.toolStripButton7.Tag = "TEXTMESSAGE";
            this.toolStripButton7.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = global::WinApp.Properties.Resources.导出打印;
            this.toolStripButton8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(84, 29);
            this.toolStripButton8.Tag = "PrintMem";
            this.toolStripButton8.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::WinApp.Properties.Resources.字段显示设置;
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(111, 29);
            this.toolStripButton3.Tag = "MemFieldSetting";
            this.toolStripButton3.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = global::WinApp.Properties.Resources.批量数据导入;
            this.toolStripButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(111, 29);
            this.toolStripButton9.Tag = "MemBatchImport";
            this.toolStripButton9.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // imGroupBox1
            // 
            this.imGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.imGroupBox1.Controls.Add(this.btnExportExcel);
            this.imGroupBox1.Controls.Add(this.tbMemberKey);
            this.imGroupBox1.Controls.Add(this.label3);
            this.imGroupBox1.Controls.Add(this.label2);
            this.imGroupBox1.Controls.Add(this.cbMemberLevel);
            this.imGroupBox1.Controls.Add(this.label5);
            this.imGroupBox1.Controls.Add(this.label4);
            this.imGroupBox1.Controls.Add(this.cbMemberState);
            this.imGroupBox1.Controls.Add(this.query_TotalMoney);
            this.imGroupBox1.Controls.Add(this.query_sign_Point);
            this.imGroupBox1.Controls.Add(this.query_sign_TotalMoney);
            this.imGroupBox1.Controls.Add(this.query_Point);
            this.imGroupBox1.Controls.Add(this.label6);
            this.imGroupBox1.Controls.Add(this.btnQuery);
            this.imGroupBox1.Controls.Add(this.label7);
            this.imGroupBox1.Controls.Add(this.query_sign_Money);
            this.imGroupBox1.Controls.Add(this.query_Money);
            this.imGroupBox1.Location = new System.Drawing.Point(0, 28);
            this.imGroupBox1.Name = "imGroupBox1";
            this.imGroupBox1.Size = new System.Drawing.Size(875, 78);
            this.imGroupBox1.TabIndex = 1055;
            this.imGroupBox1.TabStop = false;
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Location = new System.Drawing.Point(730, 45);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Radius = 4;
            this.btnExportExcel.Size = new System.Drawing.Size(81, 23);
            this.btnExportExcel.TabIndex = 49;
            this.btnExportExcel.TabStop = false;
            this.btnExportExcel.Text = "导出Excel";
            this.btnExportExcel.UseVisualStyleBackColor = false;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // tbMemberKey
            // 
            this.tbMemberKey.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbMemberKey.Location = new System.Drawing.Point(127, 18);
            this.tbMemberKey.Name = "tbMemberKey";
            this.tbMemberKey.Size = new System.Drawing.Size(110, 21);
            this.tbMemberKey.TabIndex = 1;
            this.tbMemberKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.query_Name_KeyDown);
            this.tbMemberKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMemberKey_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(278, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "按会员等级:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "卡号/姓名/手机:";
            // 
            // cbMemberLevel
            // 
            this.cbMemberLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMemberLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMemberLevel.FormattingEnabled = true;
            this.cbMemberLevel.Location = new System.Drawing.Point(355, 18);
            this.cbMemberLevel.Name = "cbMemberLevel";
            this.cbMemberLevel.Size = new System.Drawing.Size(110, 20);
            this.cbMemberLevel.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(509, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 19;
            this.label5.Text = "按会员状态:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "按当前积分:";
            // 
            // cbMemberState
            // 
            this.cbMemberState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMemberState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMemberState.FormattingEnabled = true;
            this.cbMemberState.Location = new System.Drawing.Point(586, 18);
            this.cbMemberState.Name = "cbMemberState";
            this.cbMemberState.Size = new System.Drawing.Size(110, 20);
            this.cbMemberState.TabIndex = 20;
            // 
            // query_TotalMoney
            // 
            this.query_TotalMoney.Location = new System.Drawing.Point(625, 46);
            this.query_TotalMoney.Name = "query_TotalMoney";
            this.query_TotalMoney.Size = new System.Drawing.Size(71, 21);
            this.query_TotalMoney.TabIndex = 26;
            this.query_TotalMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMemberKey_KeyPress);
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
            this.query_sign_Point.Location = new System.Drawing.Point(127, 47);
            this.query_sign_Point.Name = "query_sign_Point";
            this.query_sign_Point.Size = new System.Drawing.Size(36, 20);
            this.query_sign_Point.TabIndex = 21;
            // 
            // query_sign_TotalMoney
            // 
            this.query_sign_TotalMoney.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.query_sign_TotalMoney.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.query_sign_TotalMoney.FormattingEnabled = true;
            this.query_sign_TotalMoney.Items.AddRange(new object[] {
            ">=",
            "=",
            "<="});
            this.query_sign_TotalMoney.Location = new System.Drawing.Point(586, 46);
            this.query_sign_TotalMoney.Name = "query_sign_TotalMoney";
            this.query_sign_TotalMoney.Size = new System.Drawing.Size(36, 20);
            this.query_sign_TotalMoney.TabIndex = 27;
            // 
            // query_Point
            // 
            this.query_Point.Location = new System.Drawing.Point(166, 46);
            this.query_Point.Name = "query_Point";
            this.query_Point.Size = new System.Drawing.Size(71, 21);
            this.query_Point.TabIndex = 17;
            this.query_Point.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMemberKey_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(278, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 22;
            this.label6.Text = "按当前余额:";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(730, 16);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Radius = 4;
            this.btnQuery.Size = new System.Drawing.Size(81, 23);
            this.btnQuery.TabIndex = 40;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询数据";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(509, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "按消费金额:";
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
            this.query_sign_Money.Location = new System.Drawing.Point(355, 47);
            this.query_sign_Money.Name = "query_sign_Money";
            this.query_sign_Money.Size = new System.Drawing.Size(36, 20);
            this.query_sign_Money.TabIndex = 24;
            // 
            // query_Money
            // 
            this.query_Money.Location = new System.Drawing.Point(394, 46);
            this.query_Money.Name = "query_Money";
            this.query_Money.Size = new System.Drawing.Size(71, 21);
            this.query_Money.TabIndex = 23;
            this.query_Money.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMemberKey_KeyPress);
            // 
            // alpanel1
            // 
            this.alpanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alpanel1.BackImage = null;
            this.alpanel1.Controls.Add(this.pager);
            this.alpanel1.Controls.Add(this.lblTotalPoints);
            this.alpanel1.Controls.Add(this.label8);
            this.alpanel1.Controls.Add(this.lblTotalBalance);
            this.alpanel1.Controls.Add(this.linkLabel_AllDelPoint);
            this.alpanel1.Controls.Add(this.linkLabel_PointDel);
            this.alpanel1.Controls.Add(this.lbl_yue);
            this.alpanel1.Location = new System.Drawing.Point(0, 541);
            this.alpanel1.Name = "alpanel1";
            this.alpanel1.Size = new System.Drawing.Size(875, 35);
            this.alpanel1.TabIndex = 1052;
            // 
            // pager
            // 
            this.pager.CurrentPage = 0;
            this.pager.Location = new System.Drawing.Point(212, 3);
            this.pager.Name = "pager";
            this.pager.PageCount = 0;
            this.pager.PagerWidth = 500;
            this.pager.PageSize = 10;
            this.pager.RecordCount = 0;
            this.pager.Size = new System.Drawing.Size(498, 29);
            this.pager.TabIndex = 4;
            this.pager.EventPaging += new WinApp.FormUI.Controls.PagingEventHandler(this.pager_EventPaging);
            // 
            // lblTotalPoints
            // 
            this.lblTotalPoints.AutoSize = true;
            this.lblTotalPoints.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalPoints.Location = new System.Drawing.Point(186, 12);
            this.lblTotalPoints.Name = "lblTotalPoints";
            this.lblTotalPoints.Size = new System.Drawing.Size(11, 12);
            this.lblTotalPoints.TabIndex = 3;
            this.lblTotalPoints.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(138, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "总积分:";
            // 
            // lblTotalBalance
            // 
            this.lblTotalBalance.AutoSize = true;
            this.lblTotalBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalBalance.Location = new System.Drawing.Point(55, 12);
            this.lblTotalBalance.Name = "lblTotalBalance";
            this.lblTotalBalance.Size = new System.Drawing.Size(11, 12);
            this.lblTotalBalance.TabIndex = 1;
            this.lblTotalBalance.Text = "0";
            // 
            // lbl_yue
            // 
            this.lbl_yue.AutoSize = true;
            this.lbl_yue.BackColor = System.Drawing.Color.Transparent;
            this.lbl_yue.Location = new System.Drawing.Point(6, 12);
            this.lbl_yue.Name = "lbl_yue";
            this.lbl_yue.Size = new System.Drawing.Size(47, 12);
            this.lbl_yue.TabIndex = 0;
            this.lbl_yue.Text = "总余额:";
            // 
            // FormMemberList
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(875, 577);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.imGroupBox1);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.alpanel1);
            this.MinimizeBox = false;
            this.Name = "FormMemberList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "会员列表";
            this.Load += new System.EventHandler(this.FormMemberList_Load);
            this.contextMenuStrip_Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.imGroupBox1.ResumeLayout(false);
            this.imGroupBox1.PerformLayout();
            this.alpanel1.ResumeLayout(false);
            this.alpanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbMemberKey;
        private System.Windows.Forms.Label label2;
        private WinApp.Forms.IMNumberTextBox query_Point;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox query_sign_TotalMoney;
        private WinApp.Forms.IMoneyTextBox query_TotalMoney;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox query_sign_Money;
        private WinApp.Forms.IMoneyTextBox query_Money;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox query_sign_Point;
        private System.Windows.Forms.ComboBox cbMemberState;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbMemberLevel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Header;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Recharge;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Order;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_OrderLog;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RechargeLog;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RechargeCount;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_LossLock;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Transfer;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ChangePwd;
        private System.Windows.Forms.LinkLabel linkLabel_PointDel;
        private System.Windows.Forms.LinkLabel linkLabel_AllDelPoint;
        private WinApp.Forms.IMPanel alpanel1;
        private System.Windows.Forms.Label lblTotalPoints;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTotalBalance;
        private System.Windows.Forms.Label lbl_yue;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private WinApp.Forms.IMGroupBox imGroupBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private WinApp.Forms.IMButton btnQuery;
        private WinApp.Forms.IMButton btnExportExcel;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardmianID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private WinApp.FormUI.Controls.Pager pager;
    }
}
