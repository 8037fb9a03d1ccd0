using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinApp.FormUI.Common;
using WinApp.Forms;

namespace WinApp.FormUI.Payment
{
    partial class FormConsumptionHistory
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboPayType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboOrderType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePicker_End = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCardNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Detail = new WinApp.Forms.IMGroupBox();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.Column_GoodsCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DiscountPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripMaster = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dgvMaster = new System.Windows.Forms.DataGridView();
            this.Column_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_OrderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_List_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_OrderType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_OrderList = new WinApp.Forms.IMGroupBox();
            this.pagerMaster = new WinApp.FormUI.Controls.Pager();
            this.contextMenuStripExport = new WinApp.Forms.IMContextMenuStrip();
            this.ExportOrderLog = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportOrderDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportOrderHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.imGroupBox1 = new WinApp.Forms.IMGroupBox();
            this.btnExport = new WinApp.Forms.IMButton();
            this.btnQuery = new WinApp.Forms.IMButton();
            this.groupBox_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).BeginInit();
            this.groupBox_OrderList.SuspendLayout();
            this.contextMenuStripExport.SuspendLayout();
            this.imGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(455, 52);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(120, 21);
            this.txtRemark.TabIndex = 39;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(417, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 38;
            this.label6.Text = "备注:";
            // 
            // cboPayType
            // 
            this.cboPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPayType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboPayType.FormattingEnabled = true;
            this.cboPayType.Location = new System.Drawing.Point(278, 53);
            this.cboPayType.Name = "cboPayType";
            this.cboPayType.Size = new System.Drawing.Size(122, 20);
            this.cboPayType.TabIndex = 35;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(214, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 34;
            this.label5.Text = "支付方式:";
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.Location = new System.Drawing.Point(73, 53);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(122, 20);
            this.cboOrderType.TabIndex = 33;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "消费类型:";
            // 
            // dateTimePicker_End
            // 
            this.dateTimePicker_End.Location = new System.Drawing.Point(455, 20);
            this.dateTimePicker_End.Name = "dateTimePicker_End";
            this.dateTimePicker_End.ShowCheckBox = true;
            this.dateTimePicker_End.Size = new System.Drawing.Size(120, 21);
            this.dateTimePicker_End.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(417, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "至";
            // 
            // dateTimePickerBegin
            // 
            this.dateTimePickerBegin.Location = new System.Drawing.Point(278, 21);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.ShowCheckBox = true;
            this.dateTimePickerBegin.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerBegin.TabIndex = 28;
            this.dateTimePickerBegin.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(214, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 30;
            this.label3.Text = "消费日期:";
            // 
            // txtCardNumber
            // 
            this.txtCardNumber.Location = new System.Drawing.Point(73, 21);
            this.txtCardNumber.Name = "txtCardNumber";
            this.txtCardNumber.Size = new System.Drawing.Size(122, 21);
            this.txtCardNumber.TabIndex = 27;
            this.txtCardNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCardNumber_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 26;
            this.label1.Text = "会员卡号:";
            // 
            // groupBox_Detail
            // 
            this.groupBox_Detail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox_Detail.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Detail.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox_Detail.Controls.Add(this.dgvDetail);
            this.groupBox_Detail.Location = new System.Drawing.Point(0, 372);
            this.groupBox_Detail.Name = "groupBox_Detail";
            this.groupBox_Detail.Size = new System.Drawing.Size(877, 227);
            this.groupBox_Detail.TabIndex = 4;
            this.groupBox_Detail.TabStop = false;
            this.groupBox_Detail.Text = "订单内容";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_GoodsCode,
            this.Column_GoodsName,
            this.Column_Price,
            this.Column_Number,
            this.Column_DiscountPrice});
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetail.Location = new System.Drawing.Point(3, 17);
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.RowHeadersWidth = 20;
            this.dgvDetail.RowTemplate.Height = 25;
            this.dgvDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(871, 207);
            this.dgvDetail.TabIndex = 2;
            // 
            // Column_GoodsCode
            // 
            this.Column_GoodsCode.DataPropertyName = "GoodsCode";
            this.Column_GoodsCode.HeaderText = "商品编号";
            this.Column_GoodsCode.Name = "Column_GoodsCode";
            this.Column_GoodsCode.ReadOnly = true;
            // 
            // Column_GoodsName
            // 
            this.Column_GoodsName.DataPropertyName = "GoodsName";
            this.Column_GoodsName.HeaderText = "商品名称";
            this.Column_GoodsName.Name = "Column_GoodsName";
            this.Column_GoodsName.ReadOnly = true;
            // 
            // Column_Price
            // 
            this.Column_Price.DataPropertyName = "Price";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "￥0.00";
            this.Column_Price.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_Price.HeaderText = "单价";
            this.Column_Price.Name = "Column_Price";
            this.Column_Price.ReadOnly = true;
            // 
            // Column_Number
            // 
            this.Column_Number.DataPropertyName = "Number";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Number.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_Number.HeaderText = "数量";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.ReadOnly = true;
            // 
            // Column_DiscountPrice
            // 
            this.Column_DiscountPrice.DataPropertyName = "DiscountPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "￥0.00";
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.Column_DiscountPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_DiscountPrice.HeaderText = "合计";
            this.Column_DiscountPrice.Name = "Column_DiscountPrice";
            this.Column_DiscountPrice.ReadOnly = true;
            // 
            // contextMenuStripMaster
            // 
            this.contextMenuStripMaster.Name = "contextMenuStrip_Right";
            this.contextMenuStripMaster.ShowImageMargin = false;
            this.contextMenuStripMaster.Size = new System.Drawing.Size(36, 4);
            // 
            // dgvMaster
            // 
            this.dgvMaster.AllowUserToAddRows = false;
            this.dgvMaster.AllowUserToDeleteRows = false;
            this.dgvMaster.AllowUserToResizeRows = false;
            this.dgvMaster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMaster.BackgroundColor = System.Drawing.Color.White;
            this.dgvMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMaster.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvMaster.ColumnHeadersHeight = 25;
            this.dgvMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ID,
            this.Column_OrderCode,
            this.Column_CardID,
            this.Column_MemName,
            this.Column_Money,
            this.Column1,
            this.Column_Discount,
            this.Column_List_Number,
            this.Column_Point,
            this.Column_State,
            this.Column_OrderType,
            this.Column_CreateTime,
            this.Column2});
            this.dgvMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaster.Location = new System.Drawing.Point(3, 17);
            this.dgvMaster.MultiSelect = false;
            this.dgvMaster.Name = "dgvMaster";
            this.dgvMaster.ReadOnly = true;
            this.dgvMaster.RowHeadersVisible = false;
            this.dgvMaster.RowHeadersWidth = 20;
            this.dgvMaster.RowTemplate.Height = 25;
            this.dgvMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaster.Size = new System.Drawing.Size(871, 257);
            this.dgvMaster.TabIndex = 7;
            this.dgvMaster.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewMaster_CellMouseClick);
            // 
            // Column_ID
            // 
            this.Column_ID.HeaderText = "编号";
            this.Column_ID.Name = "Column_ID";
            this.Column_ID.ReadOnly = true;
            this.Column_ID.Visible = false;
            // 
            // Column_OrderCode
            // 
            this.Column_OrderCode.HeaderText = "订单号";
            this.Column_OrderCode.Name = "Column_OrderCode";
            this.Column_OrderCode.ReadOnly = true;
            // 
            // Column_CardID
            // 
            this.Column_CardID.HeaderText = "会员卡号";
            this.Column_CardID.Name = "Column_CardID";
            this.Column_CardID.ReadOnly = true;
            // 
            // Column_MemName
            // 
            this.Column_MemName.HeaderText = "会员姓名";
            this.Column_MemName.Name = "Column_MemName";
            this.Column_MemName.ReadOnly = true;
            // 
            // Column_Money
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "￥0.00";
            this.Column_Money.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_Money.HeaderText = "金额";
            this.Column_Money.Name = "Column_Money";
            this.Column_Money.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "折后金额";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column_Discount
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "￥0.00";
            this.Column_Discount.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column_Discount.HeaderText = "实际支付";
            this.Column_Discount.Name = "Column_Discount";
            this.Column_Discount.ReadOnly = true;
            // 
            // Column_List_Number
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_List_Number.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column_List_Number.HeaderText = "数量";
            this.Column_List_Number.Name = "Column_List_Number";
            this.Column_List_Number.ReadOnly = true;
            // 
            // Column_Point
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Point.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column_Point.HeaderText = "积分";
            this.Column_Point.Name = "Column_Point";
            this.Column_Point.ReadOnly = true;
            // 
            // Column_State
            // 
            this.Column_State.HeaderText = "支付方式";
            this.Column_State.Name = "Column_State";
            this.Column_State.ReadOnly = true;
            // 
            // Column_OrderType
            // 
            this.Column_OrderType.HeaderText = "类型";
            this.Column_OrderType.Name = "Column_OrderType";
            this.Column_OrderType.ReadOnly = true;
            // 
            // Column_CreateTime
            // 
            this.Column_CreateTime.HeaderText = "时间";
            this.Column_CreateTime.Name = "Column_CreateTime";
            this.Column_CreateTime.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "备注";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // groupBox_OrderList
            // 
            this.groupBox_OrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_OrderList.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_OrderList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox_OrderList.Controls.Add(this.dgvMaster);
            this.groupBox_OrderList.Controls.Add(this.pagerMaster);
            this.groupBox_OrderList.Location = new System.Drawing.Point(0, 89);
            this.groupBox_OrderList.Name = "groupBox_OrderList";
            this.groupBox_OrderList.Size = new System.Drawing.Size(877, 277);
            this.groupBox_OrderList.TabIndex = 6;
            this.groupBox_OrderList.TabStop = false;
            this.groupBox_OrderList.Text = "订单列表";
            // 
            // pagerMaster
            // 
            this.pagerMaster.CurrentPage = 0;
            this.pagerMaster.Location = new System.Drawing.Point(220, 270);
            this.pagerMaster.Name = "pagerMaster";
            this.pagerMaster.PageCount = 0;
            this.pagerMaster.PagerWidth = 400;
            this.pagerMaster.PageSize = 10;
            this.pagerMaster.RecordCount = 0;
            this.pagerMaster.Size = new System.Drawing.Size(395, 24);
            this.pagerMaster.TabIndex = 3;
            this.pagerMaster.EventPaging += new WinApp.FormUI.Controls.PagingEventHandler(this.pager_EventPaging);
            // 
            // contextMenuStripExport
            // 
            this.contextMenuStripExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportOrderLog,
            this.ExportOrderDetail,
            this.ExportOrderHistory});
            this.contextMenuStripExport.Name = "ExportExcel";
            this.contextMenuStripExport.Size = new System.Drawing.Size(149, 70);
            this.contextMenuStripExport.Text = "导出订单列表";
            // 
            // ExportOrderLog
            // 
            this.ExportOrderLog.Name = "ExportOrderLog";
            this.ExportOrderLog.Size = new System.Drawing.Size(148, 22);
            this.ExportOrderLog.Tag = "1";
            this.ExportOrderLog.Text = "导出订单列表";
            this.ExportOrderLog.Click += new System.EventHandler(this.contextMenuStripExport_ItemClick);
            // 
            // ExportOrderDetail
            // 
            this.ExportOrderDetail.Name = "ExportOrderDetail";
            this.ExportOrderDetail.Size = new System.Drawing.Size(148, 22);
            this.ExportOrderDetail.Tag = "2";
            this.ExportOrderDetail.Text = "导出订单内容";
            this.ExportOrderDetail.Click += new System.EventHandler(this.contextMenuStripExport_ItemClick);
            // 
            // ExportOrderHistory
            // 
            this.ExportOrderHistory.Name = "ExportOrderHistory";
            this.ExportOrderHistory.Size = new System.Drawing.Size(148, 22);
            this.ExportOrderHistory.Tag = "3";
            this.ExportOrderHistory.Text = "导出订单详情";
            this.ExportOrderHistory.Click += new System.EventHandler(this.contextMenuStripExport_ItemClick);
            // 
            // imGroupBox1
            // 
            this.imGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.imGroupBox1.Controls.Add(this.btnExport);
            this.imGroupBox1.Controls.Add(this.btnQuery);
            this.imGroupBox1.Controls.Add(this.dateTimePicker_End);
            this.imGroupBox1.Controls.Add(this.dateTimePickerBegin);
            this.imGroupBox1.Controls.Add(this.label3);
            this.imGroupBox1.Controls.Add(this.txtRemark);
            this.imGroupBox1.Controls.Add(this.label2);
            this.imGroupBox1.Controls.Add(this.txtCardNumber);
            this.imGroupBox1.Controls.Add(this.label6);
            this.imGroupBox1.Controls.Add(this.label1);
            this.imGroupBox1.Controls.Add(this.cboOrderType);
            this.imGroupBox1.Controls.Add(this.cboPayType);
            this.imGroupBox1.Controls.Add(this.label4);
            this.imGroupBox1.Controls.Add(this.label5);
            this.imGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.imGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.imGroupBox1.Name = "imGroupBox1";
            this.imGroupBox1.Size = new System.Drawing.Size(877, 83);
            this.imGroupBox1.TabIndex = 40;
            this.imGroupBox1.TabStop = false;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(610, 53);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 41;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "导出Excel";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(610, 17);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 40;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询数据";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // FormConsumptionHistory
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(877, 611);
            this.Controls.Add(this.imGroupBox1);
            this.Controls.Add(this.groupBox_OrderList);
            this.Controls.Add(this.groupBox_Detail);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConsumptionHistory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "消费记录";
            this.Activated += new System.EventHandler(this.FormConsumptionHistory_Activated);
            this.Load += new System.EventHandler(this.FormConsumptionHistory_Load);
            this.groupBox_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).EndInit();
            this.groupBox_OrderList.ResumeLayout(false);
            this.contextMenuStripExport.ResumeLayout(false);
            this.imGroupBox1.ResumeLayout(false);
            this.imGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DataGridView dgvDetail;
        private DataGridViewTextBoxColumn Column_GoodsCode;
        private DataGridViewTextBoxColumn Column_GoodsName;
        private DataGridViewTextBoxColumn Column_Price;
        private DataGridViewTextBoxColumn Column_Number;
        private DataGridViewTextBoxColumn Column_DiscountPrice;
        private WinApp.FormUI.Controls.Pager pagerMaster;
        private ContextMenuStrip contextMenuStripMaster;
        private DataGridView dgvMaster;
        private IMGroupBox groupBox_Detail;
        private IMGroupBox groupBox_OrderList;
        private TextBox txtCardNumber;
        private Label label1;
        private Label label4;
        private DateTimePicker dateTimePicker_End;
        private Label label2;
        private DateTimePicker dateTimePickerBegin;
        private Label label3;
        private ComboBox cboPayType;
        private Label label5;
        private ComboBox cboOrderType;
        private TextBox txtRemark;
        private Label label6;
        private BackgroundWorker backgroundWorker;
        private IMContextMenuStrip contextMenuStripExport;
        private ToolStripMenuItem ExportOrderLog;
        private ToolStripMenuItem ExportOrderDetail;
        private ToolStripMenuItem ExportOrderHistory;
        private IMGroupBox imGroupBox1;
        private DataGridViewTextBoxColumn Column_ID;
        private DataGridViewTextBoxColumn Column_OrderCode;
        private DataGridViewTextBoxColumn Column_CardID;
        private DataGridViewTextBoxColumn Column_MemName;
        private DataGridViewTextBoxColumn Column_Money;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column_Discount;
        private DataGridViewTextBoxColumn Column_List_Number;
        private DataGridViewTextBoxColumn Column_Point;
        private DataGridViewTextBoxColumn Column_State;
        private DataGridViewTextBoxColumn Column_OrderType;
        private DataGridViewTextBoxColumn Column_CreateTime;
        private DataGridViewTextBoxColumn Column2;
        private IMButton btnQuery;
        private IMButton btnExport;
    }
}
