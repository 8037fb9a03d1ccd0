/*
 * A Windows form that lists staff commission records in a grid with a summed total, and can also
 * send the same records to a printable report. The query and print buttons both pass the filter
 * string from GetSearchCriteria to StaffMoneyService.GetList, so the grid and the report show the
 * same rows. On load, InitializeControls fills the department list and the default dates, and only
 * then does the first query run. A caller sets CurrentStaffName or CurrentOrderCode before the
 * form loads to prefill those filters.
 */
namespace WinApp.FormUI.Report
{
    using Data.Entity;
    using FastReport;
    using Fx.Common;
    using iMS.AppCore;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using WinApp.Forms;

    public class FormSalesCommissionReport : Form
    {
        private IContainer components = null;
        private DataGridView dataGridView;
        private IMGroupBox groupBox2;
        private IMButton btnPrint;
        private System.Windows.Forms.TextBox tbOrderCode;
        private System.Windows.Forms.TextBox tbStaffName;
        private IMButton btnQuery;
        private IMoneyTextBox tbMoney;
        private System.Windows.Forms.ComboBox cbSign;
        private Label label6;
        private System.Windows.Forms.ComboBox cbDepmartment;
        private Label label5;
        private Label label3;
        private Label label4;
        private DateTimePicker dateTimePickerEnd;
        private Label label2;
        private DateTimePicker dateTimePickerBegin;
        private Label label1;
        private IMPanel intpanel2_0;
        private Label lbl_staffM;
        private Label label15;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Copied into its filter box by InitializeControls only when not empty, so the first
        /// automatic query is already filtered by it.
        /// </summary>
        public string CurrentStaffName = "";
        public string CurrentOrderCode = "";

        public FormSalesCommissionReport()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the layout file from ReportFiles under the startup folder, registers the query
        /// result and passes its row count as the "rows" parameter; the report is disposed once
        /// Show returns.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            Report report = new Report();
            DataSet list = new StaffMoneyService().GetList(this.GetSearchCriteria());
            // Renamed so the registered table is called "Table" whatever name GetList gave it.
            list.Tables[0].TableName = "Table";
            report.Load(Application.StartupPath + "/ReportFiles/SalesCommission.frx");
            report.RegisterData(list);
            report.SetParameterValue("rows", list.Tables[0].Rows.Count);
            report.Show();
            report.Dispose();
        }

        /// <summary>
        /// Clears the grid, refills it from the current filters and shows the sum of the Money
        /// column in the bottom label.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.dataGridView.Rows.Clear();
            DataTable table = new StaffMoneyService().GetList(this.GetSearchCriteria()).Tables[0];
            decimal num = 0M;
            foreach (DataRow row in table.Rows)
            {
                // Each amount is rounded to two decimals before it is added, so 1.004 and 2.004
                // add up to 4.00 instead of 3.008.
                num += Math.Round(decimal.Parse(row["Money"].ToString()), 2);
                // The values must stay in the grid's column order, Column8 and then Column1 to
                // Column6.
                this.dataGridView.Rows.Add(new object[] { row["staffName"], row["ClassName"], row["MoneyLimit"], Convert.ToDecimal(row["Money"]).Format(), row["OrderCode"], row["GoodsName"], Convert.ToDateTime(row["CreateTime"]).Format() });
            }
            this.lbl_staffM.Text = num.Format();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are filled first because GetSearchCriteria reads the department selection and
        /// the date pickers.
        /// </summary>
        private void FormSalesCommissionReport_Load(object sender, EventArgs e)
        {
            this.InitializeControls();
            this.btnQuery_Click(this.btnQuery, EventArgs.Empty);
        }

        /// <summary>
        /// Starts with "1 = 1" so that each optional filter can be appended as " and ...", and ends
        /// with an order clause, newest first.
        /// </summary>
        private string GetSearchCriteria()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(" 1 = 1 ");
            if (this.dateTimePickerBegin.Checked)
            {
				// Going back one second from the start value widens the >= bound, so a start at
				// midnight also takes records stamped exactly at midnight.
				builder.AppendFormat(" and CreateTime >= #{0}#", this.dateTimePickerBegin.Value.AddSeconds(-1.0).FormatAccess());
			}
            if (this.dateTimePickerEnd.Checked)
            {
				// Adding one day and taking away one second moves a midnight end value to 23:59:59
				// of the same day, so the whole end day is included.
				builder.AppendFormat(" and CreateTime <= #{0}#", this.dateTimePickerEnd.Value.AddDays(1.0).AddSeconds(-1.0).FormatAccess());
			}
            // Index 0 is the all-departments entry, so only a real department adds a ClassID
            // filter, using the ID stored as the entry's value.
            if ((this.cbDepmartment.SelectedIndex != -1) && (this.cbDepmartment.SelectedIndex != 0))
            {
                builder.AppendFormat(" and ClassID = {0}", ((System.Collections.DictionaryEntry) this.cbDepmartment.SelectedItem).Value);
            }
            if (!string.IsNullOrEmpty(this.tbStaffName.Text.Trim()))
            {
                // Single quotes are doubled so a quote typed in the box stays part of the string
                // literal.
                builder.AppendFormat(" and StaffName like '%{0}%'", this.tbStaffName.Text.Trim().Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(this.tbOrderCode.Text.Trim()))
            {
                builder.AppendFormat(" and OrderCode = '{0}'", this.tbOrderCode.Text.Trim().Replace("'", "''"));
            }
            // A zero amount means no amount filter; otherwise the operator picked in cbSign
            // compares Money with the amount.
            if (this.tbMoney.Value != 0M)
            {
                builder.AppendFormat(" and [Money] {0} {1}", this.cbSign.Text, this.tbMoney.Value);
            }
            builder.Append(" order by CreateTime desc");
            return builder.ToString();
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.intpanel2_0 = new IMPanel();
            this.lbl_staffM = new Label();
            this.label15 = new Label();
            this.dataGridView = new DataGridView();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.groupBox2 = new IMGroupBox();
            this.btnPrint = new IMButton();
            this.tbOrderCode = new System.Windows.Forms.TextBox();
            this.tbStaffName = new System.Windows.Forms.TextBox();
            this.btnQuery = new IMButton();
            this.tbMoney = new IMoneyTextBox();
            this.cbSign = new System.Windows.Forms.ComboBox();
            this.label6 = new Label();
            this.cbDepmartment = new System.Windows.Forms.ComboBox();
            this.label5 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.dateTimePickerEnd = new DateTimePicker();
            this.label2 = new Label();
            this.dateTimePickerBegin = new DateTimePicker();
            this.label1 = new Label();
            this.intpanel2_0.SuspendLayout();
            ((ISupportInitialize) this.dataGridView).BeginInit();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.intpanel2_0.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.intpanel2_0.BackImage = null;
            this.intpanel2_0.Controls.Add(this.lbl_staffM);
            this.intpanel2_0.Controls.Add(this.label15);
            this.intpanel2_0.Location = new System.Drawing.Point(0, 0x21e);
            this.intpanel2_0.Name = "intpanel2_0";
            this.intpanel2_0.Size = new System.Drawing.Size(910, 0x1c);
            this.intpanel2_0.TabIndex = 0x10;
            this.lbl_staffM.AutoSize = true;
            this.lbl_staffM.BackColor = System.Drawing.Color.Transparent;
            this.lbl_staffM.Location = new System.Drawing.Point(0x6b, 8);
            this.lbl_staffM.Name = "lbl_staffM";
            this.lbl_staffM.Size = new System.Drawing.Size(0x1d, 12);
            this.lbl_staffM.TabIndex = 1;
            this.lbl_staffM.Text = "0.00";
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(5, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0x5f, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "流水数据总金额:";
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView.BorderStyle = BorderStyle.None;
            this.dataGridView.ColumnHeadersHeight = 0x19;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.Column8, this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6 });
            this.dataGridView.Location = new System.Drawing.Point(0, 0x73);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 0x19;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(910, 0x1aa);
            this.dataGridView.TabIndex = 1;
            this.Column8.HeaderText = "员工姓名";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column1.HeaderText = "员工部门";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column2.HeaderText = "提成额度";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.Format = "￥0.00";
            style.Padding = new Padding(0, 0, 10, 0);
            this.Column3.DefaultCellStyle = style;
            this.Column3.HeaderText = "提成金额";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column4.HeaderText = "订单号";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column5.HeaderText = "商品名称";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column6.HeaderText = "提成时间";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.groupBox2.BorderColor = System.Drawing.Color.FromArgb(0x7f, 0x9d, 0xb9);
            this.groupBox2.Controls.Add(this.btnPrint);
            this.groupBox2.Controls.Add(this.tbOrderCode);
            this.groupBox2.Controls.Add(this.tbStaffName);
            this.groupBox2.Controls.Add(this.btnQuery);
            this.groupBox2.Controls.Add(this.tbMoney);
            this.groupBox2.Controls.Add(this.cbSign);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cbDepmartment);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.dateTimePickerEnd);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.dateTimePickerBegin);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(910, 0x6d);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.btnPrint.Location = new System.Drawing.Point(0x245, 0x48);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Radius = 4;
            this.btnPrint.Size = new System.Drawing.Size(70, 0x18);
            this.btnPrint.TabIndex = 0x17;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "导出打印";
            this.btnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.tbOrderCode.Location = new System.Drawing.Point(0x178, 0x4b);
            this.tbOrderCode.Name = "tbOrderCode";
            this.tbOrderCode.Size = new System.Drawing.Size(140, 0x15);
            this.tbOrderCode.TabIndex = 0x16;
            this.tbStaffName.Location = new System.Drawing.Point(0x178, 0x2d);
            this.tbStaffName.Name = "tbStaffName";
            this.tbStaffName.Size = new System.Drawing.Size(140, 0x15);
            this.tbStaffName.TabIndex = 0x16;
            this.btnQuery.Location = new System.Drawing.Point(0x245, 0x2a);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Radius = 4;
            this.btnQuery.Size = new System.Drawing.Size(70, 0x18);
            this.btnQuery.TabIndex = 0x15;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "数据查询";
            this.btnQuery.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.tbMoney.Location = new System.Drawing.Point(0x9f, 0x4d);
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.Size = new System.Drawing.Size(0x61, 0x15);
            this.tbMoney.TabIndex = 20;
            this.tbMoney.Text = "￥0.00";
            this.cbSign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSign.FlatStyle = FlatStyle.Flat;
            this.cbSign.FormattingEnabled = true;
            this.cbSign.Items.AddRange(new object[] { ">=", "=", "<=" });
            this.cbSign.Location = new System.Drawing.Point(0x75, 0x4d);
            this.cbSign.Name = "cbSign";
            this.cbSign.Size = new System.Drawing.Size(0x28, 20);
            this.cbSign.TabIndex = 0x13;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0x31, 0x51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x3b, 12);
            this.label6.TabIndex = 0x12;
            this.label6.Text = "提成金额:";
            this.cbDepmartment.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDepmartment.FlatStyle = FlatStyle.Flat;
            this.cbDepmartment.FormattingEnabled = true;
            this.cbDepmartment.Location = new System.Drawing.Point(0x74, 0x2f);
            this.cbDepmartment.Name = "cbDepmartment";
            this.cbDepmartment.Size = new System.Drawing.Size(140, 20);
            this.cbDepmartment.TabIndex = 0x10;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0x11e, 0x51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x53, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "按订单号查询:";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0x12a, 0x33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x47, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "按员工查询:";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0x25, 0x33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x47, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "按员工部门:";
            this.dateTimePickerEnd.CustomFormat = "yyyy年M月d日";
            this.dateTimePickerEnd.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(0x178, 0x11);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.ShowCheckBox = true;
            this.dateTimePickerEnd.Size = new System.Drawing.Size(140, 0x15);
            this.dateTimePickerEnd.TabIndex = 12;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0x137, 0x17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x11, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "至";
            this.dateTimePickerBegin.CustomFormat = "yyyy年M月d日";
            this.dateTimePickerBegin.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerBegin.Location = new System.Drawing.Point(0x74, 0x13);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.ShowCheckBox = true;
            this.dateTimePickerBegin.Size = new System.Drawing.Size(140, 0x15);
            this.dateTimePickerBegin.TabIndex = 10;
            this.dateTimePickerBegin.Value = new DateTime(0x7da, 1, 1, 15, 7, 0, 0);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0x31, 0x17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x3b, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "提成日期:";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(910, 0x238);
            base.Controls.Add(this.intpanel2_0);
            base.Controls.Add(this.dataGridView);
            base.Controls.Add(this.groupBox2);
            base.Name = "FormSalesCommissionReport";
            this.Text = "流水数据统计";
            base.Load += new EventHandler(this.FormSalesCommissionReport_Load);
            this.intpanel2_0.ResumeLayout(false);
            this.intpanel2_0.PerformLayout();
            ((ISupportInitialize) this.dataGridView).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        private void InitializeControls()
        {
            this.cbSign.SelectedIndex = 0;
            DataTable list = new StaffClass().GetList("");
            // Its value "0" is never used, because GetSearchCriteria ignores index 0.
            this.cbDepmartment.Items.Add(new System.Collections.DictionaryEntry("---所有部门---", "0"));
            foreach (DataRow row in list.Rows)
            {
                this.cbDepmartment.Items.Add(new System.Collections.DictionaryEntry(row["ClassName"].ToString(), row["ID"].ToString()));
            }
            this.cbDepmartment.DisplayMember = "Key";
            this.cbDepmartment.ValueMember = "Value";
            this.cbDepmartment.SelectedIndex = 0;
            // The default date range runs from one month before today up to today.
            this.dateTimePickerBegin.Value = DateTime.Today.AddMonths(-1);
            this.dateTimePickerEnd.Value = DateTime.Today;
            if (this.CurrentStaffName != "")
            {
                this.tbStaffName.Text = this.CurrentStaffName;
            }
            if (this.CurrentOrderCode != "")
            {
                this.tbOrderCode.Text = this.CurrentOrderCode;
            }
        }
    }
}
