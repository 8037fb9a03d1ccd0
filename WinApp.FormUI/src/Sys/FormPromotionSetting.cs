/*
 * Shows promotion rules in a grid and edits one rule at a time in the group box above it. On Load
 * the rule-type combo is filled first, then the grid, from ActivityService. Double-click or the
 * Edit menu copies a row's hidden ID into CurrentActivityID, and LoadPromotion fills the controls
 * from the stored model. The radio-button handlers keep the shared fields deadlineType and
 * activityType in step with the visible panels. Save validates, builds a deadline string and a
 * one-element rule XML, adds or updates, logs through SysLogService, then returns to add mode and
 * reloads the grid; Delete confirms, deletes, logs and reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Fx.Common;
using WinApp.Forms;
using Data.Entity;
using iMS.AppCore;
using System.Xml;

namespace WinApp.FormUI.Sys
{
    /// <summary>
    /// Editor and list for promotion rules. CurrentActivityID of 0 means the form is adding; any
    /// other value is the ID of the row being edited, and Save updates that row.
    /// </summary>
    public class FormPromotionSetting : Form
    {
        /// <summary>
        /// Container that owns contextMenuStrip and toolTip, since both are created with it;
        /// Dispose releases it.
        /// </summary>
        private IContainer components;
        private DataGridView dgvPromotion;
        private IMGroupBox imGroupBox1;
        private Panel panel_Date2;
        private LinkLabel linkLabel_Help2;
        private TextBox txtDateEnun;
        private TextBox textBox_Title;
        private RadioButton radioButton_Type_Money;
        private TextBox textBox_Remark;
        private RadioButton radioButton_Type_Order;
        private Label label9;
        private Label label1;
        private Panel panel3;
        private RadioButton radioButton_Time_Only;
        private RadioButton radioButton_Time_Week;
        private RadioButton radioButton_Time_Month;
        private RadioButton radioButton_Time_Birthday;
        private Panel panel_Money;
        private LinkLabel linkLabel_Help;
        private System.Windows.Forms.CheckBox checkBox_Money_Double;
        private Label label2;
        private TextBox textBox_Money_Gave;
        private Label label3;
        private TextBox textBox_Money_Reach;
        private Label label4;
        private Panel panel_Date;
        private Label label8;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private Label label5;
        private Label label6;
        private Label label7;
        private Panel panel_Order;
        private IMNumberTextBox textBox_Order_Gave;
        private ComboBox cbPromotionRule;
        private System.Windows.Forms.CheckBox checkBox_Order_Double;
        private Label label_Order_Unit;
        private Label label_Order_Sign;
        private TextBox textBox_Order_Reach;
        private Label label12;
        private IMButton btnSave;
        private ToolStripMenuItem ToolStripMenuItem_Edit;
        private ToolStripMenuItem ToolStripMenuItem_Delete;
        private ContextMenuStrip contextMenuStrip;
        private ToolTip toolTip;
        private IMButton btnReset;
        private RadioButton radioButton_Type_Discount;
        private Panel panel_Discount;
        private Label label10;
        private TextBox textBox_Discount;
        private Label label13;
        /// <summary>
        /// Hidden column holding the row ID as a string, which is parsed back with int.Parse for
        /// edit and delete.
        /// </summary>
        private DataGridViewTextBoxColumn Column_ID;
        private DataGridViewTextBoxColumn Column_Title;
        private DataGridViewTextBoxColumn Column_Target;
        private DataGridViewTextBoxColumn Column_Time;
        /// <summary>
        /// Fifth grid column; LoadPromotionGrid puts the raw Remark value here rather than a
        /// string.
        /// </summary>
        private DataGridViewTextBoxColumn 备注;

        /// <summary>
        /// Set by TimePoint_CheckedChanged and LoadPromotion: 0 fixed range, 1 weekly, 2 monthly, 3
        /// birthday. It is saved as the deadline type and decides how the deadline string is built.
        /// </summary>
        private int deadlineType;
        /// <summary>
        /// Set by PromotionType_CheckedChanged and LoadPromotion: 0 recharge, 1 whole-order
        /// consumption, 2 discount. It picks which rule XML is saved.
        /// </summary>
        private int activityType;
        /// <summary>
        /// 当前操作的ID
        /// </summary>
        public int CurrentActivityID;
        /// <summary>
        /// Disposes the component container first, then lets the base form dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The default checked buttons are Money and Time_Only, and they are set before their
        /// handlers are attached, so no handler runs here. The fields deadlineType and activityType
        /// start at 0, which matches those defaults. The grid columns are added in the order ID,
        /// Title, Target, Time, 备注, which the Cells indexes elsewhere rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvPromotion = new System.Windows.Forms.DataGridView();
            this.Column_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Target = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imGroupBox1 = new WinApp.Forms.IMGroupBox();
            this.panel_Discount = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_Discount = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.radioButton_Type_Discount = new System.Windows.Forms.RadioButton();
            this.btnReset = new WinApp.Forms.IMButton();
            this.btnSave = new WinApp.Forms.IMButton();
            this.panel_Date2 = new System.Windows.Forms.Panel();
            this.linkLabel_Help2 = new System.Windows.Forms.LinkLabel();
            this.txtDateEnun = new System.Windows.Forms.TextBox();
            this.textBox_Title = new System.Windows.Forms.TextBox();
            this.radioButton_Type_Money = new System.Windows.Forms.RadioButton();
            this.panel_Order = new System.Windows.Forms.Panel();
            this.textBox_Order_Gave = new WinApp.Forms.IMNumberTextBox();
            this.cbPromotionRule = new System.Windows.Forms.ComboBox();
            this.checkBox_Order_Double = new System.Windows.Forms.CheckBox();
            this.label_Order_Unit = new System.Windows.Forms.Label();
            this.label_Order_Sign = new System.Windows.Forms.Label();
            this.textBox_Order_Reach = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_Remark = new System.Windows.Forms.TextBox();
            this.radioButton_Type_Order = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton_Time_Only = new System.Windows.Forms.RadioButton();
            this.radioButton_Time_Week = new System.Windows.Forms.RadioButton();
            this.radioButton_Time_Month = new System.Windows.Forms.RadioButton();
            this.radioButton_Time_Birthday = new System.Windows.Forms.RadioButton();
            this.panel_Money = new System.Windows.Forms.Panel();
            this.linkLabel_Help = new System.Windows.Forms.LinkLabel();
            this.checkBox_Money_Double = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Money_Gave = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Money_Reach = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Date = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.dgvPromotion)).BeginInit();
            this.imGroupBox1.SuspendLayout();
            this.panel_Discount.SuspendLayout();
            this.panel_Date2.SuspendLayout();
            this.panel_Order.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_Money.SuspendLayout();
            this.panel_Date.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();

            this.dgvPromotion.AllowUserToAddRows = false;
            this.dgvPromotion.AllowUserToDeleteRows = false;
            this.dgvPromotion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPromotion.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPromotion.BackgroundColor = System.Drawing.Color.White;
            this.dgvPromotion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPromotion.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPromotion.ColumnHeadersHeight = 25;
            this.dgvPromotion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPromotion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ID,
            this.Column_Title,
            this.Column_Target,
            this.Column_Time,
            this.备注});
            this.dgvPromotion.Location = new System.Drawing.Point(0, 274);
            this.dgvPromotion.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPromotion.MultiSelect = false;
            this.dgvPromotion.Name = "dgvPromotion";
            this.dgvPromotion.ReadOnly = true;
            this.dgvPromotion.RowHeadersVisible = false;
            this.dgvPromotion.RowHeadersWidth = 25;
            this.dgvPromotion.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPromotion.RowTemplate.Height = 25;
            this.dgvPromotion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvPromotion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPromotion.Size = new System.Drawing.Size(779, 315);
            this.dgvPromotion.TabIndex = 30;
            this.dgvPromotion.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPromotion_CellDoubleClick);
            this.dgvPromotion.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPromotion_CellMouseClick);

            this.Column_ID.HeaderText = "编号";
            this.Column_ID.Name = "Column_ID";
            this.Column_ID.ReadOnly = true;
            this.Column_ID.Visible = false;
            this.Column_Title.HeaderText = "标题";
            this.Column_Title.Name = "Column_Title";
            this.Column_Title.ReadOnly = true;
            this.Column_Target.HeaderText = "活动对象";
            this.Column_Target.Name = "Column_Target";
            this.Column_Target.ReadOnly = true;
            this.Column_Time.HeaderText = "优惠日期";
            this.Column_Time.Name = "Column_Time";
            this.Column_Time.ReadOnly = true;
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            this.备注.ReadOnly = true;

            this.imGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.imGroupBox1.Controls.Add(this.panel_Discount);
            this.imGroupBox1.Controls.Add(this.radioButton_Type_Discount);
            this.imGroupBox1.Controls.Add(this.btnReset);
            this.imGroupBox1.Controls.Add(this.btnSave);
            this.imGroupBox1.Controls.Add(this.panel_Date2);
            this.imGroupBox1.Controls.Add(this.textBox_Title);
            this.imGroupBox1.Controls.Add(this.radioButton_Type_Money);
            this.imGroupBox1.Controls.Add(this.panel_Order);
            this.imGroupBox1.Controls.Add(this.textBox_Remark);
            this.imGroupBox1.Controls.Add(this.radioButton_Type_Order);
            this.imGroupBox1.Controls.Add(this.label9);
            this.imGroupBox1.Controls.Add(this.label1);
            this.imGroupBox1.Controls.Add(this.panel3);
            this.imGroupBox1.Controls.Add(this.panel_Money);
            this.imGroupBox1.Controls.Add(this.panel_Date);
            this.imGroupBox1.Controls.Add(this.label5);
            this.imGroupBox1.Controls.Add(this.label6);
            this.imGroupBox1.Controls.Add(this.label7);
            this.imGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.imGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.imGroupBox1.Name = "imGroupBox1";
            this.imGroupBox1.Size = new System.Drawing.Size(779, 273);
            this.imGroupBox1.TabIndex = 43;
            this.imGroupBox1.TabStop = false;
            this.imGroupBox1.Text = "新增优惠活动";

            this.panel_Discount.Controls.Add(this.label13);
            this.panel_Discount.Controls.Add(this.textBox_Discount);
            this.panel_Discount.Controls.Add(this.label10);
            this.panel_Discount.Location = new System.Drawing.Point(522, 198);
            this.panel_Discount.Name = "panel_Discount";
            this.panel_Discount.Size = new System.Drawing.Size(544, 27);
            this.panel_Discount.TabIndex = 28;
            this.panel_Discount.Visible = false;
            
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Gray;
            this.label13.Location = new System.Drawing.Point(146, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(251, 12);
            this.label13.TabIndex = 3;
            this.label13.Text = "(享受的折扣率,如:0.8表示八折,1表示不打折)";
            
            this.textBox_Discount.Location = new System.Drawing.Point(95, 4);
            this.textBox_Discount.Name = "textBox_Discount";
            this.textBox_Discount.Size = new System.Drawing.Size(48, 21);
            this.textBox_Discount.TabIndex = 1;
            this.textBox_Discount.Text = "1";
            
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "全场折扣比例为";
            
            this.radioButton_Type_Discount.AutoSize = true;
            this.radioButton_Type_Discount.Location = new System.Drawing.Point(350, 127);
            this.radioButton_Type_Discount.Name = "radioButton_Type_Discount";
            this.radioButton_Type_Discount.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Type_Discount.TabIndex = 27;
            this.radioButton_Type_Discount.TabStop = true;
            this.radioButton_Type_Discount.Tag = "Discount";
            this.radioButton_Type_Discount.Text = "折扣优惠";
            this.radioButton_Type_Discount.UseVisualStyleBackColor = true;
            this.radioButton_Type_Discount.CheckedChanged += new System.EventHandler(this.PromotionType_CheckedChanged);

            this.btnReset.Location = new System.Drawing.Point(209, 243);
            this.btnReset.Name = "btnReset";
            this.btnReset.Radius = 4;
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 26;
            this.btnReset.TabStop = false;
            this.btnReset.Text = "重置信息";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);

            this.btnSave.Location = new System.Drawing.Point(121, 244);
            this.btnSave.Name = "btnSave";
            this.btnSave.Radius = 4;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 26;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "新增活动";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.panel_Date2.BackColor = System.Drawing.Color.Transparent;
            this.panel_Date2.Controls.Add(this.linkLabel_Help2);
            this.panel_Date2.Controls.Add(this.txtDateEnun);
            this.panel_Date2.Location = new System.Drawing.Point(471, 89);
            this.panel_Date2.Name = "panel_Date2";
            this.panel_Date2.Size = new System.Drawing.Size(432, 27);
            this.panel_Date2.TabIndex = 25;
            this.panel_Date2.Visible = false;
            
            this.linkLabel_Help2.AutoSize = true;
            this.linkLabel_Help2.Location = new System.Drawing.Point(308, 6);
            this.linkLabel_Help2.Name = "linkLabel_Help2";
            this.linkLabel_Help2.Size = new System.Drawing.Size(29, 12);
            this.linkLabel_Help2.TabIndex = 15;
            this.linkLabel_Help2.TabStop = true;
            this.linkLabel_Help2.Tag = "Help2";
            this.linkLabel_Help2.Text = "帮助";
            this.linkLabel_Help2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            
            this.txtDateEnun.Location = new System.Drawing.Point(0, 0);
            this.txtDateEnun.Name = "txtDateEnun";
            this.txtDateEnun.Size = new System.Drawing.Size(300, 21);
            this.txtDateEnun.TabIndex = 14;
            
            this.textBox_Title.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBox_Title.Location = new System.Drawing.Point(120, 27);
            this.textBox_Title.Name = "textBox_Title";
            this.textBox_Title.Size = new System.Drawing.Size(300, 21);
            this.textBox_Title.TabIndex = 17;
            
            this.radioButton_Type_Money.AutoSize = true;
            this.radioButton_Type_Money.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Type_Money.Checked = true;
            this.radioButton_Type_Money.Location = new System.Drawing.Point(120, 127);
            this.radioButton_Type_Money.Name = "radioButton_Type_Money";
            this.radioButton_Type_Money.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Type_Money.TabIndex = 0;
            this.radioButton_Type_Money.TabStop = true;
            this.radioButton_Type_Money.Tag = "Recharge";
            this.radioButton_Type_Money.Text = "充值优惠";
            this.radioButton_Type_Money.UseVisualStyleBackColor = false;
            this.radioButton_Type_Money.CheckedChanged += new System.EventHandler(this.PromotionType_CheckedChanged);

            this.panel_Order.BackColor = System.Drawing.Color.Transparent;
            this.panel_Order.Controls.Add(this.textBox_Order_Gave);
            this.panel_Order.Controls.Add(this.cbPromotionRule);
            this.panel_Order.Controls.Add(this.checkBox_Order_Double);
            this.panel_Order.Controls.Add(this.label_Order_Unit);
            this.panel_Order.Controls.Add(this.label_Order_Sign);
            this.panel_Order.Controls.Add(this.textBox_Order_Reach);
            this.panel_Order.Controls.Add(this.label12);
            this.panel_Order.Location = new System.Drawing.Point(527, 159);
            this.panel_Order.Name = "panel_Order";
            this.panel_Order.Size = new System.Drawing.Size(408, 27);
            this.panel_Order.TabIndex = 6;
            this.panel_Order.Visible = false;
            
            this.textBox_Order_Gave.Location = new System.Drawing.Point(246, 3);
            this.textBox_Order_Gave.MaxLength = 8;
            this.textBox_Order_Gave.Name = "textBox_Order_Gave";
            this.textBox_Order_Gave.Size = new System.Drawing.Size(50, 21);
            this.textBox_Order_Gave.TabIndex = 26;
            
            this.cbPromotionRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPromotionRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPromotionRule.FormattingEnabled = true;
            this.cbPromotionRule.Location = new System.Drawing.Point(3, 3);
            this.cbPromotionRule.Name = "cbPromotionRule";
            this.cbPromotionRule.Size = new System.Drawing.Size(99, 20);
            this.cbPromotionRule.TabIndex = 11;
            this.cbPromotionRule.SelectedIndexChanged += new System.EventHandler(this.PromotionRule_SelectedIndexChanged);
            
            this.checkBox_Order_Double.AutoSize = true;
            this.checkBox_Order_Double.Location = new System.Drawing.Point(335, 5);
            this.checkBox_Order_Double.Name = "checkBox_Order_Double";
            this.checkBox_Order_Double.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Order_Double.TabIndex = 10;
            this.checkBox_Order_Double.Text = "自动翻翻";
            this.checkBox_Order_Double.UseVisualStyleBackColor = true;
            
            this.label_Order_Unit.AutoSize = true;
            this.label_Order_Unit.Location = new System.Drawing.Point(301, 7);
            this.label_Order_Unit.Name = "label_Order_Unit";
            this.label_Order_Unit.Size = new System.Drawing.Size(17, 12);
            this.label_Order_Unit.TabIndex = 9;
            this.label_Order_Unit.Text = "元";
            
            this.label_Order_Sign.AutoSize = true;
            this.label_Order_Sign.Location = new System.Drawing.Point(197, 7);
            this.label_Order_Sign.Name = "label_Order_Sign";
            this.label_Order_Sign.Size = new System.Drawing.Size(47, 12);
            this.label_Order_Sign.TabIndex = 7;
            this.label_Order_Sign.Text = "元 赠送";
            
            this.textBox_Order_Reach.Location = new System.Drawing.Point(145, 3);
            this.textBox_Order_Reach.MaxLength = 8;
            this.textBox_Order_Reach.Name = "textBox_Order_Reach";
            this.textBox_Order_Reach.Size = new System.Drawing.Size(50, 21);
            this.textBox_Order_Reach.TabIndex = 6;
            this.textBox_Order_Reach.Text = "0";
            
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(103, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 5;
            this.label12.Text = "消费满";
            
            this.textBox_Remark.Location = new System.Drawing.Point(120, 195);
            this.textBox_Remark.Multiline = true;
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Size = new System.Drawing.Size(359, 42);
            this.textBox_Remark.TabIndex = 24;
            
            this.radioButton_Type_Order.AutoSize = true;
            this.radioButton_Type_Order.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Type_Order.Location = new System.Drawing.Point(223, 127);
            this.radioButton_Type_Order.Name = "radioButton_Type_Order";
            this.radioButton_Type_Order.Size = new System.Drawing.Size(95, 16);
            this.radioButton_Type_Order.TabIndex = 1;
            this.radioButton_Type_Order.TabStop = true;
            this.radioButton_Type_Order.Tag = "Consume";
            this.radioButton_Type_Order.Text = "整单消费优惠";
            this.radioButton_Type_Order.UseVisualStyleBackColor = false;
            this.radioButton_Type_Order.CheckedChanged += new System.EventHandler(this.PromotionType_CheckedChanged);
            
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(73, 198);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 23;
            this.label9.Text = "备注:";
            
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(49, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "优惠类型:";
            
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.radioButton_Time_Only);
            this.panel3.Controls.Add(this.radioButton_Time_Week);
            this.panel3.Controls.Add(this.radioButton_Time_Month);
            this.panel3.Controls.Add(this.radioButton_Time_Birthday);
            this.panel3.Location = new System.Drawing.Point(120, 54);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(401, 26);
            this.panel3.TabIndex = 22;
            
            this.radioButton_Time_Only.AutoSize = true;
            this.radioButton_Time_Only.Checked = true;
            this.radioButton_Time_Only.Location = new System.Drawing.Point(0, 6);
            this.radioButton_Time_Only.Name = "radioButton_Time_Only";
            this.radioButton_Time_Only.Size = new System.Drawing.Size(83, 16);
            this.radioButton_Time_Only.TabIndex = 7;
            this.radioButton_Time_Only.TabStop = true;
            this.radioButton_Time_Only.Tag = "Only";
            this.radioButton_Time_Only.Text = "固定时间段";
            this.radioButton_Time_Only.UseVisualStyleBackColor = true;
            this.radioButton_Time_Only.CheckedChanged += new System.EventHandler(this.TimePoint_CheckedChanged);
            
            this.radioButton_Time_Week.AutoSize = true;
            this.radioButton_Time_Week.Location = new System.Drawing.Point(89, 6);
            this.radioButton_Time_Week.Name = "radioButton_Time_Week";
            this.radioButton_Time_Week.Size = new System.Drawing.Size(59, 16);
            this.radioButton_Time_Week.TabIndex = 8;
            this.radioButton_Time_Week.Tag = "Week";
            this.radioButton_Time_Week.Text = "按每周";
            this.radioButton_Time_Week.UseVisualStyleBackColor = true;
            this.radioButton_Time_Week.CheckedChanged += new System.EventHandler(this.TimePoint_CheckedChanged);
            
            this.radioButton_Time_Month.AutoSize = true;
            this.radioButton_Time_Month.Location = new System.Drawing.Point(155, 6);
            this.radioButton_Time_Month.Name = "radioButton_Time_Month";
            this.radioButton_Time_Month.Size = new System.Drawing.Size(59, 16);
            this.radioButton_Time_Month.TabIndex = 9;
            this.radioButton_Time_Month.Tag = "Month";
            this.radioButton_Time_Month.Text = "按每月";
            this.radioButton_Time_Month.UseVisualStyleBackColor = true;
            this.radioButton_Time_Month.CheckedChanged += new System.EventHandler(this.TimePoint_CheckedChanged);
            
            this.radioButton_Time_Birthday.AutoSize = true;
            this.radioButton_Time_Birthday.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Time_Birthday.Location = new System.Drawing.Point(220, 6);
            this.radioButton_Time_Birthday.Name = "radioButton_Time_Birthday";
            this.radioButton_Time_Birthday.Size = new System.Drawing.Size(95, 16);
            this.radioButton_Time_Birthday.TabIndex = 10;
            this.radioButton_Time_Birthday.Tag = "Birthday";
            this.radioButton_Time_Birthday.Text = "会员生日当天";
            this.radioButton_Time_Birthday.UseVisualStyleBackColor = false;
            this.radioButton_Time_Birthday.CheckedChanged += new System.EventHandler(this.TimePoint_CheckedChanged);
            
            this.panel_Money.AutoSize = true;
            this.panel_Money.BackColor = System.Drawing.Color.Transparent;
            this.panel_Money.Controls.Add(this.linkLabel_Help);
            this.panel_Money.Controls.Add(this.checkBox_Money_Double);
            this.panel_Money.Controls.Add(this.label2);
            this.panel_Money.Controls.Add(this.textBox_Money_Gave);
            this.panel_Money.Controls.Add(this.label3);
            this.panel_Money.Controls.Add(this.textBox_Money_Reach);
            this.panel_Money.Controls.Add(this.label4);
            this.panel_Money.Location = new System.Drawing.Point(120, 155);
            this.panel_Money.Name = "panel_Money";
            this.panel_Money.Size = new System.Drawing.Size(359, 31);
            this.panel_Money.TabIndex = 5;
            
            this.linkLabel_Help.AutoSize = true;
            this.linkLabel_Help.Location = new System.Drawing.Point(325, 6);
            this.linkLabel_Help.Name = "linkLabel_Help";
            this.linkLabel_Help.Size = new System.Drawing.Size(29, 12);
            this.linkLabel_Help.TabIndex = 12;
            this.linkLabel_Help.TabStop = true;
            this.linkLabel_Help.Tag = "Help";
            this.linkLabel_Help.Text = "帮助";
            this.linkLabel_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            
            this.checkBox_Money_Double.AutoSize = true;
            this.checkBox_Money_Double.Location = new System.Drawing.Point(228, 5);
            this.checkBox_Money_Double.Name = "checkBox_Money_Double";
            this.checkBox_Money_Double.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Money_Double.TabIndex = 11;
            this.checkBox_Money_Double.Text = "金额自动翻翻";
            this.checkBox_Money_Double.UseVisualStyleBackColor = true;
            
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(197, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "元";
            
            this.textBox_Money_Gave.Location = new System.Drawing.Point(143, 1);
            this.textBox_Money_Gave.MaxLength = 8;
            this.textBox_Money_Gave.Name = "textBox_Money_Gave";
            this.textBox_Money_Gave.Size = new System.Drawing.Size(50, 21);
            this.textBox_Money_Gave.TabIndex = 3;
            this.textBox_Money_Gave.Text = "0";
            
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(93, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "元 赠送";
            
            this.textBox_Money_Reach.Location = new System.Drawing.Point(41, 1);
            this.textBox_Money_Reach.MaxLength = 8;
            this.textBox_Money_Reach.Name = "textBox_Money_Reach";
            this.textBox_Money_Reach.Size = new System.Drawing.Size(50, 21);
            this.textBox_Money_Reach.TabIndex = 1;
            this.textBox_Money_Reach.Text = "0";
            
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-1, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "充值满";
            
            this.panel_Date.BackColor = System.Drawing.Color.Transparent;
            this.panel_Date.Controls.Add(this.label8);
            this.panel_Date.Controls.Add(this.dtpEnd);
            this.panel_Date.Controls.Add(this.dtpStart);
            this.panel_Date.Location = new System.Drawing.Point(120, 88);
            this.panel_Date.Name = "panel_Date";
            this.panel_Date.Size = new System.Drawing.Size(300, 28);
            this.panel_Date.TabIndex = 21;
            
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(141, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 16;
            this.label8.Text = "—";
            
            this.dtpEnd.CustomFormat = "yyyy年M月d日";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(167, 1);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(130, 21);
            this.dtpEnd.TabIndex = 15;
            
            this.dtpStart.CustomFormat = "yyyy年M月d日";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(1, 1);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(134, 21);
            this.dtpStart.TabIndex = 14;
            
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(49, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "活动期限:";
            
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(49, 161);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "活动内容:";
            
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(25, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "优惠活动标题:";

            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(153, 22);
            this.ToolStripMenuItem_Edit.Tag = "Edit";
            this.ToolStripMenuItem_Edit.Text = "修改/查看活动";
            this.ToolStripMenuItem_Edit.Click += new System.EventHandler(this.ToolStripMenuItem_Click);

            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(153, 22);
            this.ToolStripMenuItem_Delete.Tag = "Delete";
            this.ToolStripMenuItem_Delete.Text = "删除此活动";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Edit,
            this.ToolStripMenuItem_Delete});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(154, 48);
            
            this.toolTip.AutoPopDelay = 500000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;

            this.ClientSize = new System.Drawing.Size(779, 596);
            this.Controls.Add(this.imGroupBox1);
            this.Controls.Add(this.dgvPromotion);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPromotionSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "优惠活动设置";
            this.Load += new System.EventHandler(this.FormPromotion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromotion)).EndInit();
            this.imGroupBox1.ResumeLayout(false);
            this.imGroupBox1.PerformLayout();
            this.panel_Discount.ResumeLayout(false);
            this.panel_Discount.PerformLayout();
            this.panel_Date2.ResumeLayout(false);
            this.panel_Date2.PerformLayout();
            this.panel_Order.ResumeLayout(false);
            this.panel_Order.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel_Money.ResumeLayout(false);
            this.panel_Money.PerformLayout();
            this.panel_Date.ResumeLayout(false);
            this.panel_Date.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Only builds the controls; data is loaded later by the Load handler.
        /// </summary>
        public FormPromotionSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The values "0", "1" and "2" become the RuleType of a consumption rule and are matched
        /// against it on load. ValidateControls assumes index 1 is the points rule, so keep this
        /// order.
        /// </summary>
        private void LoadPromotionRule()
        {
            // Each key is the text shown in the combo, and each value is the RuleType written into
            // the consumption rule XML.
            var source = new Dictionary<string, string>()
                   {
                       {"满就送(RMB)","0"},
                       {"满就送(积分)","1"},
                       {"满就减(RMB)","2"}
                   };

            // These name properties of ItemObject; the shown code reads ValueMember from the item
            // itself instead of through SelectedValue.
            cbPromotionRule.DisplayMember = "DisplayMember";
            cbPromotionRule.ValueMember = "ValueMember";

            var itemObjs = source.Select(current => new ItemObject(current.Key, current.Value) { Tag = current });
            foreach(var itemObj in itemObjs )
            {
                cbPromotionRule.Items.Add(itemObj);
            }

            // Setting index 0 raises SelectedIndexChanged. That sets the yuan labels and empties
            // both order amount boxes, so the designer's "0" in textBox_Order_Reach does not
            // survive loading.
            if (cbPromotionRule.Items.Count > 0)
                cbPromotionRule.SelectedIndex = 0;
        }
        /// <summary>
        /// Cells must keep the designer column order. Edit and delete parse Cells[0] as the ID and
        /// the delete log reads Cells[1] as the title.
        /// </summary>
        private void LoadPromotionGrid()
        {
            // Cleared first so a reload after save or delete does not duplicate rows.
            dgvPromotion.Rows.Clear();
            // The columns read below are Type, DeadlineType, Deadline, ID, Title and Remark.
            var dt = new ActivityService().GetList().Tables[0];

            foreach (DataRow dr in dt.Rows)
            {
                // Only Type "0" is listed as recharge; every other Type value is listed as
                // consumption.
                string target = dr["Type"].ToString() == "0" ? "充值" : "消费";
                string timeRange = string.Empty;
                // A DeadlineType outside "0" to "3" matches no case and leaves the time cell
                // empty.
                switch (dr["DeadlineType"].ToString())
                {
                    case "0":
                        // For example, "2020/01/01|2020/01/31" is shown as "固定:2020/01/01 -
                        // 2020/01/31".
                        timeRange = "固定:" + dr["Deadline"].ToString().Replace("|", " - ");
                        break;
                    case "1":
                        // Weekly and monthly deadlines are stored wrapped in commas, so ",1,3,7,"
                        // is shown as "1,3,7".
                        timeRange = "每周:" + dr["Deadline"].ToString().Trim(",".ToCharArray());
                        break;
                    case "2":
                        timeRange = "每月:" + dr["Deadline"].ToString().Trim(",".ToCharArray());
                        break;
                    case "3":
                        // The stored ",," of a birthday rule is not shown.
                        timeRange = "会员生日";
                        break;
                }
                // The values follow the column order of the grid.
                dgvPromotion.Rows.Add(new object[]{
                                                    dr["ID"].ToString(),
                                                    dr["Title"].ToString(),
                                                    target,
                                                    timeRange,
                                                    dr["Remark"]
                                                  });
            }
        }
        /// <summary>
        /// Order matters here. Checking a radio button runs its handler, which clears txtDateEnun
        /// and resets or clears the amount boxes. Every value is therefore written after its radio
        /// button.
        /// </summary>
        private void LoadPromotion()
        {
            // Reads the row named by CurrentActivityID, which both callers set just before this
            // call.
            var model = new ActivityService().GetModel(CurrentActivityID);
            //加载数据
            textBox_Title.Text = model.Title;
            switch (model.DeadlineType)
            {
                case 0:
                    radioButton_Time_Only.Checked = true;
                    // A fixed deadline is "start|end". A part that does not parse as a date leaves
                    // its picker unchanged.
                    var date1 = model.Deadline.Split("|".ToCharArray())[0];
                    // Deadline must contain a "|", because index 1 is read without a length check.
                    var date2 = model.Deadline.Split("|".ToCharArray())[1];
                    // A date such as "2020/01/31" parses to midnight of that day.
                    if (FormValidate.IsDateTime(date1)) dtpStart.Value = DateTime.Parse(date1);
                    if (FormValidate.IsDateTime(date2)) dtpEnd.Value = DateTime.Parse(date2);
                    break;
                case 1:
                    radioButton_Time_Week.Checked = true;
                    // Set here as well because the handler does not run when this button is
                    // already checked.
                    panel_Date.Visible = false;
                    panel_Date2.Visible = true;
                    // ",1,3,7," becomes "1,3,7", and Save wraps it again to the same stored
                    // string.
                    txtDateEnun.Text = model.Deadline.Trim(",".ToCharArray());
                    break;
                case 2:
                    radioButton_Time_Month.Checked = true;
                    panel_Date.Visible = false;
                    panel_Date2.Visible = true;
                    txtDateEnun.Text = model.Deadline.Trim(",".ToCharArray());
                    break;
                case 3:
                    radioButton_Time_Birthday.Checked = true;
                    panel_Date.Visible = false;
                    panel_Date2.Visible = false;
                    break;
            }
            // Save writes a single rule element with no root, so it is wrapped in root to make it
            // a well-formed document for LoadXml.
            var xmlDoc = new XmlDocument();
            // Only the first child's attributes are read. Reach, Gave, IsDouble and RuleType must
            // all be present.
            xmlDoc.LoadXml("<root>" + model.Rule + "</root>");

            var reach = xmlDoc.DocumentElement.ChildNodes[0].Attributes["Reach"].InnerText;
            var gave = xmlDoc.DocumentElement.ChildNodes[0].Attributes["Gave"].InnerText;
            // Any IsDouble value other than "0" counts as true.
            var isDouble = xmlDoc.DocumentElement.ChildNodes[0].Attributes["IsDouble"].InnerText == "0" ? false : true;
            var ruleType = xmlDoc.DocumentElement.ChildNodes[0].Attributes["RuleType"].InnerText;

            // A Type outside 0 to 2 leaves the type controls as they were.
            switch (model.Type)
            {
                case 0:
                    // The Recharge handler resets both boxes to "0", and the saved values then
                    // replace them.
                    radioButton_Type_Money.Checked = true;
                    textBox_Money_Reach.Text = reach;
                    textBox_Money_Gave.Text = gave;
                    checkBox_Money_Double.Checked = isDouble;
                    break;
                case 1:
                    radioButton_Type_Order.Checked = true;
                    // Selecting the item raises SelectedIndexChanged, which empties Reach and
                    // Gave. That is why they are filled after this loop.
                    foreach (ItemObject itemObj in cbPromotionRule.Items)
                    {
                        // If no item matches, the selection stays at index 0, which the Consume
                        // handler set.
                        if (itemObj.ValueMember.ToString() == ruleType)
                        {
                            cbPromotionRule.SelectedItem = itemObj;
                        }
                    }
                    textBox_Order_Reach.Text = reach;
                    textBox_Order_Gave.Text = gave;
                    checkBox_Order_Double.Checked = isDouble;
                    break;
                case 2:
                    // The Discount handler first resets the rate to "1", and the saved rate then
                    // replaces it.
                    radioButton_Type_Discount.Checked = true;
                    // For a discount, Gave holds the rate and Reach is ignored.
                    textBox_Discount.Text = gave;
                    break;
            }
            textBox_Remark.Text = model.Remark;

            // These edit-mode captions stay until InitializeControls puts the add captions back.
            this.imGroupBox1.Text = "修改/查看优惠活动";
            btnSave.Text = "保存修改";

            // Set directly because checking a radio button that is already checked raises no
            // event, so the handlers would not update these fields.
            activityType = model.Type;
            deadlineType = model.DeadlineType;
        }
        private void FormPromotion_Load(object sender, EventArgs e)
        {
            // The rule list must be filled before any row can be opened for editing, since
            // LoadPromotion matches against its items.
            LoadPromotionRule();
            // The grid is read fresh from ActivityService on every call; the form keeps no cached
            // list.
            LoadPromotionGrid();
        }

        #region 按钮事件
        /// <summary>
        /// 输入验证
        /// </summary>
        /// <returns></returns>
        private bool ValidateControls()
        {
            // A title of only spaces is rejected, but Save stores the untrimmed text.
            if (textBox_Title.Text.Trim() == "")
            {
                CustomMessageBox.Show("请输入标题.", "优惠活动");
                textBox_Title.Focus();
                textBox_Title.SelectAll();
                return false;
            }
            // An equal start and end passes; only start later than end is rejected.
            if (deadlineType == 0)
            {
                // Value includes the time of day, although Save keeps only the date. Two pickers
                // on the same day can therefore still fail this check.
                if (dtpStart.Value > dtpEnd.Value)
                {
                    CustomMessageBox.Show("开始时间必须小于结束时间.", "优惠活动");
                    return false;
                }
            }
            else if (deadlineType == 1 || deadlineType == 2)
            {
                // Only emptiness is checked, not the format of the day list.
                if (txtDateEnun.Text == "")
                {
                    CustomMessageBox.Show(@"当优惠期限为按周或按月时,必须填写具体的日期
例如:要设置每周一、三、七开展活动,则填写1,3,7即可.", "优惠活动");
                    txtDateEnun.Focus();
                    return false;
                }
            }

            // Used only as the out target of TryParse.
            int integer;
            // Only the points rule (index 1) requires a whole number in Gave.
            if (activityType == 1 && cbPromotionRule.SelectedIndex == 1 && !int.TryParse(textBox_Order_Gave.Text, out integer))
            {
                CustomMessageBox.Show("请在赠送的积分栏填写整数!", "优惠活动");
                textBox_Order_Gave.Focus();
                return false;
            }

            if (activityType == 2)
            {
                // "0.8" passes; "1.2" is rejected.
                if (!FormValidate.IsDecimal(textBox_Discount.Text)
                    || decimal.Parse(textBox_Discount.Text) > 1)
                {
                    textBox_Discount.Focus();
                    textBox_Discount.SelectAll();
                    CustomMessageBox.Show("请输入正确的折扣比例(小于等于1的2位小数)!", "优惠活动");
                    return false;
                }
            }

            return true;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every check passes.
            if (!ValidateControls()) return;
            #region rule
            string deadLine;
            // Weekly and monthly input "8,18,28" is stored as ",8,18,28,". Birthday has an empty
            // day box, so it stores ",,". A fixed range is stored as e.g. "2020/01/01|2020/01/31".
            if (deadlineType != 0)
                deadLine = "," + txtDateEnun.Text + ",";
            else
                deadLine = dtpStart.Value.ToString("yyyy'/'MM'/'dd") + "|" + dtpEnd.Value.ToString("yyyy'/'MM'/'dd");

            // All three rule strings are built, and the next step picks one. The checkbox is
            // stored as "1" or "0", which LoadPromotion reads back as true or false.
            string ruleRecharge = string.Format("<rule RuleType=\"0\" Reach=\"{0}\" Gave=\"{1}\" IsDouble=\"{2}\"/>", textBox_Money_Reach.Text, textBox_Money_Gave.Text, checkBox_Money_Double.Checked == true ? "1" : "0");
            // The cast needs a selected item; LoadPromotionRule selects index 0 at load, and no
            // shown code clears the selection.
            string ruleConsume = string.Format("<rule RuleType=\"{0}\" Reach=\"{1}\" Gave=\"{2}\" IsDouble=\"{3}\"/>", ((ItemObject)cbPromotionRule.SelectedItem).ValueMember.ToString(), textBox_Order_Reach.Text, textBox_Order_Gave.Text, checkBox_Order_Double.Checked == true ? "1" : "0");
            // The rate goes in Gave, with Reach and IsDouble fixed at 0.
            string ruleDiscount = string.Format("<rule RuleType=\"0\" Reach=\"0\" Gave=\"{0}\" IsDouble=\"0\"/>", textBox_Discount.Text);

            // activityType 0 picks recharge, 1 picks consumption, and any other value picks
            // discount.
            string rule = activityType == 0 ? ruleRecharge : activityType == 1 ? ruleConsume : ruleDiscount;
            #endregion

            // The same model serves add and update; only the update path below sets its ID.
            var model = new ModelActivityRule(this.textBox_Title.Text, 0, deadlineType,
                                              deadLine, activityType, rule,
                                              this.textBox_Remark.Text, DateTime.Now);

            // An ID of 0 adds a new row. Any other ID overwrites the row with that ID.
            if (CurrentActivityID == 0)
            {
                new ActivityService().Add(model);
                // The log text joins the title and the rule XML with no separator between them.
                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "优惠活动设置", Fx.Common.DbOperation.Add, "新增优惠活动成功,标题:" + textBox_Title.Text + "规则:" + rule, DateTime.Now));
            }
            else
            {
                model.ID = CurrentActivityID;
                new ActivityService().Update(model);
                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "优惠活动设置", Fx.Common.DbOperation.Edit, "编辑优惠活动成功,标题:" + textBox_Title.Text + "规则:" + rule, DateTime.Now));
            }

            // Resets to add mode, so the next Save inserts instead of overwriting the edited row.
            InitializeControls();
            // Reloads so the new or changed row appears.
            LoadPromotionGrid();
        }
        /// <summary>
        /// Each time-choice button is wired here, so a change of choice runs this once for the
        /// button being cleared and once for the button being set.
        /// </summary>
        private void TimePoint_CheckedChanged(object sender, EventArgs e)
        {
            var r = sender as RadioButton;
            if (r != null)
                switch (r.Tag.ToString())
                {
                    case "Only":
                        deadlineType = 0;
                        panel_Date.Visible = true;
                        panel_Date2.Visible = false;
                        break;
                    case "Week":
                        panel_Date.Visible = false;
                        panel_Date2.Visible = true;
                        // The designer puts the alternate panels off to the side. Each one is
                        // moved onto the spot of the panel it replaces.
                        panel_Date2.Location = panel_Date.Location;
                        deadlineType = 1;
                        // The day list is cleared so weekly days do not carry over into a monthly
                        // rule.
                        txtDateEnun.Text = "";
                        break;
                    case "Month":
                        panel_Date.Visible = false;
                        panel_Date2.Visible = true;
                        panel_Date2.Location = panel_Date.Location;
                        deadlineType = 2;
                        txtDateEnun.Text = "";
                        break;
                    case "Birthday":
                        panel_Date.Visible = false;
                        panel_Date2.Visible = false;
                        // Birthday saves no day list, which is why Save stores ",," for it.
                        txtDateEnun.Text = "";
                        deadlineType = 3;
                        break;
                }
        }
        /// <summary>
        /// Wired to all three type buttons and called directly by InitializeControls.
        /// </summary>
        private void PromotionType_CheckedChanged(object sender, EventArgs e)
        {
            var rbPromType = sender as RadioButton;
            // The handler does not test Checked, so it runs for both the button being set and the
            // one being cleared.
            if (rbPromType == null || string.IsNullOrEmpty(rbPromType.Tag.ToString())) return;
            switch (rbPromType.Tag.ToString())
            {
                case "Recharge":
                    panel_Money.Visible = true;
                    // Resets to "0", the same as the designer defaults.
                    textBox_Money_Reach.Text = "0";
                    textBox_Money_Gave.Text = "0";
                    panel_Order.Visible = false;
                    panel_Discount.Visible = false;
                    activityType = 0;
                    break;

                case "Consume":
                    panel_Money.Visible = false;
                    panel_Discount.Visible = false;
                    panel_Order.Visible = true;
                    // The direct call follows because setting an index that is already 0 raises no
                    // event. Without it the labels and boxes would not reset.
                    cbPromotionRule.SelectedIndex = 0;
                    PromotionRule_SelectedIndexChanged(cbPromotionRule, EventArgs.Empty);
                    // panel_Order is moved onto the spot of panel_Money, in the same way as
                    // panel_Date2.
                    panel_Order.Location = panel_Money.Location;
                    activityType = 1;
                    break;

                case "Discount":
                    panel_Money.Visible = false;
                    panel_Discount.Visible = true;
                    panel_Order.Visible = false;
                    // The label beside this box describes 1 as no discount.
                    textBox_Discount.Text = "1";
                    panel_Discount.Location = panel_Money.Location;
                    activityType = 2;
                    break;
            }
        }
        /// <summary>
        /// sender is always cbPromotionRule, both from its event wiring and from the direct call,
        /// so cb is not checked for null.
        /// </summary>
        private void PromotionRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = sender as ComboBox;
            var item = cb.SelectedItem as ItemObject;
            if (item != null)
            {
                // The value picks the labels: "0" gives yuan, "1" gives points as the unit, and
                // "2" switches the sign text to the reduce wording.
                switch (item.ValueMember.ToString())
                {
                    case "0":
                        label_Order_Sign.Text = "元 赠送";
                        label_Order_Unit.Text = "元";
                        break;
                    case "1":
                        label_Order_Sign.Text = "元 赠送";
                        label_Order_Unit.Text = "积分";
                        break;
                    case "2":
                        label_Order_Sign.Text = "元 减掉";
                        label_Order_Unit.Text = "元";
                        break;
                }
                // Any change of rule empties both amounts. Callers that restore saved values must
                // do so afterwards.
                textBox_Order_Reach.Text = string.Empty;
                textBox_Order_Gave.Text = string.Empty;
            }
        }

        /// <summary>
        /// 右键事件
        /// </summary>
        private void dgvPromotion_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row -1 is the column header.
            if (e.RowIndex == -1) return;
            // The row is selected on any click so the context menu acts on the clicked row; Edit
            // and Delete read SelectedRows.
            dgvPromotion.Rows[e.RowIndex].Selected = true;
            // A left click only selects the row; only a right click opens the menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Converts the screen cursor position to grid coordinates, which Show with the
                // grid as owner expects.
                System.Drawing.Point p = dgvPromotion.PointToClient(Cursor.Position);
                contextMenuStrip.Show(dgvPromotion, p);
            }
        }
        /// <summary>
        /// 编辑
        /// </summary>
        private void dgvPromotion_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the hidden ID column.
            if (dgvPromotion.SelectedRows.Count != 1) return;
            // Sets edit mode; the next Save updates this ID.
            CurrentActivityID = int.Parse(dgvPromotion.SelectedRows[0].Cells[0].Value.ToString());
            LoadPromotion();
        }
        /// <summary>
        /// 帮助
        /// </summary>
        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var linkLabel = sender as LinkLabel;
            if (linkLabel != null)
            {
                var strTips = string.Empty;
                // The Tag of each help link picks its tip. An unknown tag shows nothing.
                switch (linkLabel.Tag.ToString())
                {
                    case "Help":
                        strTips = @"活动规则是否自动往上累加?
例如设置消费满100送10块,如果勾选了此项,消费满200时,将自动赠送20块,
以此类推,不勾选此项则表示消费达到100以上的任意金额都只赠送10块";
                        break;
                    case "Help2":
                        strTips = @"当选择期限为按周或按月时,此处填写具体每周或每月的哪几天.
例如需要在每月8号18号28号开展优惠活动,
则此处填写8,18,28即可(注意:半角的逗号)";
                        break;
                    default:
                        return;
                }
                // The tip is shown next to the clicked link.
                toolTip.Show(strTips, linkLabel);
            }
        }
        /// <summary>
        /// 菜单
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var t = sender as ToolStripMenuItem;
            if (t == null) return;
            // The Tags "Edit" and "Delete" are set on the two menu items in InitializeComponent.
            var key = t.Tag.ToString();
            switch (key)
            {
                case "Edit":
                    if (dgvPromotion.SelectedRows.Count == 1)
                    {
                        // This is the same path as a double-click, reached from the context menu.
                        CurrentActivityID = int.Parse(dgvPromotion.SelectedRows[0].Cells[0].Value.ToString());
                        LoadPromotion();
                    }
                    break;
                case "Delete":
                    DeleteConfirm();
                    break;
            }
        }
        private void DeleteConfirm()
        {
            // Only a single selected row is deleted.
            if (dgvPromotion.SelectedRows.Count != 1)
                return;

            // Button2 makes No the default, so Enter does not delete.
            var confirm = MessageBox.Show("确定要删除此优惠活动么?", "", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (confirm == DialogResult.Yes)
            {
                // Deletes by the hidden ID of the selected row.
                new ActivityService().Delete(int.Parse(dgvPromotion.SelectedRows[0].Cells[0].Value.ToString()));
                // The title is read before LoadPromotionGrid clears the rows.
                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "优惠活动管理", Fx.Common.DbOperation.Delete, "删除优惠活动,标题:" + dgvPromotion.SelectedRows[0].Cells[1].Value, DateTime.Now));
                // Rebuilds the grid without the deleted row.
                LoadPromotionGrid();
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Discards any edit in progress without saving.
            InitializeControls();
        }
        /// <summary>
        /// Returns the form to add mode with default dates from yesterday to tomorrow.
        /// </summary>
        private void InitializeControls()
        {
            // This is not called at load, so the first add uses the designer defaults, with the
            // current date in both pickers.
            CurrentActivityID = 0;
            this.imGroupBox1.Text = "新增优惠活动";

            // For example, opened on 2020/01/10, the range becomes 2020/01/09 to 2020/01/11.
            dtpStart.Value = DateTime.Now.AddDays(-1);
            dtpEnd.Value = DateTime.Now.AddDays(1);
            textBox_Title.Text = string.Empty;

            radioButton_Time_Only.Checked = true;
            // Called directly because setting Checked on a button that is already checked raises
            // no event. Without the call, the panels and fields left from an edit would stay.
            TimePoint_CheckedChanged(radioButton_Time_Only, EventArgs.Empty);
            radioButton_Type_Money.Checked = true;
            // Called directly for the same reason. It resets the amounts to "0" and shows the
            // recharge panel in place of any panel an edit opened.
            PromotionType_CheckedChanged(radioButton_Type_Money, EventArgs.Empty);

            textBox_Remark.Text = string.Empty;
            // Restores the add caption that LoadPromotion replaced.
            btnSave.Text = "新增活动";
        }
        #endregion
    }
}
