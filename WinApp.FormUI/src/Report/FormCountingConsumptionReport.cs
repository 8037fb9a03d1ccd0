/*
 * Lists counted-consumption orders and the goods lines of the selected order. On load,
 * InitializeControls fills the member-level list and sets default dates, and then a query runs at
 * once. btnQuery_Click turns the filter controls into a condition string through
 * GetSearchCriteria, loads the matching orders into dgvMaster, and calls dgvMaster_CellClick so
 * the first order's goods appear in dgvCountCollect. The print button opens a menu whose items
 * show a FastReport template, fed either with the same filtered orders or with the selected
 * order's goods lines.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Fx.Common;
using FastReport;
using iMS.AppCore;

namespace WinApp.FormUI.Report
{
    public partial class FormCountingConsumptionReport : Form
    {
        public FormCountingConsumptionReport()
        {
            InitializeComponent();
        }

        public void FormTimesConsumptionReport_Load(object sender, EventArgs e)
        {
            // Must run before the query, because GetSearchCriteria reads the combo selections and
            // picker values set here.
            this.InitializeControls();
            this.btnQuery_Click(btnQuery, EventArgs.Empty);
        }

        /// <summary>
        /// Each level item is a DictionaryEntry whose Key is shown and whose Value holds the level
        /// ID as a string. The leading "all levels" entry is skipped by GetSearchCriteria because
        /// of its index 0, not because of its "0" value.
        /// </summary>
        private void InitializeControls()
        {
            DataTable table = new MemberLevelService().GetList().Tables[0];
            this.comboBox_C_CardLevel.Items.Add(new DictionaryEntry("---所有等级---", "0"));
            foreach (DataRow row in table.Rows)
            {
                this.comboBox_C_CardLevel.Items.Add(new DictionaryEntry(row["LevelName"].ToString(), row["ID"].ToString()));
            }
            this.comboBox_C_CardLevel.DisplayMember = "Key";
            this.comboBox_C_CardLevel.ValueMember = "Value";
            this.comboBox_C_CardLevel.SelectedIndex = 0;
            this.comboBox_C_Sign.SelectedIndex = 0;
            // Replaces the designer's fixed start date, so the default range runs from midnight
            // yesterday to today.
            this.dateTimePickerBegin.Value = DateTime.Today.AddDays(-1);
            this.dateTimePickerEnd.Value = DateTime.Today;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Both grids are cleared first, so a query with no results leaves both of them empty.
            this.dgvCountCollect.Rows.Clear();
            this.dgvMaster.Rows.Clear();
            DataTable table = new OrderLogService().GetList(this.GetSearchCriteria()).Tables[0];
            foreach (DataRow row in table.Rows)
            {
                this.dgvMaster.Rows.Add(new object[] { row["OrderCode"], row["CardID"], row["MemName"], row["TotalNumber"], Convert.ToDateTime(row["CreateTime"]).Format() });
            }
            if (this.dgvMaster.Rows.Count > 0)
            {
                this.dgvMaster.Rows[0].Selected = true;
                // Setting Selected does not raise CellClick, so the handler is called directly to
                // fill the detail grid for row 0.
                this.dgvMaster_CellClick(this.dgvMaster, new DataGridViewCellEventArgs(1, 0));
            }
        }

        /// <summary>
        /// Returns a condition fragment, not a full statement. It always starts with OrderType = 1,
        /// and each active filter adds an " and" clause.
        /// </summary>
        public string GetSearchCriteria()
        {
            StringBuilder builder = new StringBuilder(" OrderLog.OrderType = 1");
            if (this.dateTimePickerBegin.Checked)
            {
                // Dates go inside # delimiters through FormatAccess. Subtracting 1 ms from the
                // start makes an exact-midnight record count as inside the range.
                builder.AppendFormat(" and OrderLog.CreateTime >= #{0}#", this.dateTimePickerBegin.Value.AddMilliseconds(-1.0).FormatAccess());
            }
            if (this.dateTimePickerEnd.Checked)
            {
                // An end date of day D at midnight becomes D+1 minus 1 ms, so every record on day
                // D is included.
                builder.AppendFormat(" and OrderLog.CreateTime <= #{0}#", this.dateTimePickerEnd.Value.AddDays(1.0).AddMilliseconds(-1.0).FormatAccess());
            }
            if ((this.comboBox_C_CardLevel.SelectedIndex != -1) && (this.comboBox_C_CardLevel.SelectedIndex != 0))
            {
                int levelID = int.Parse(((DictionaryEntry)this.comboBox_C_CardLevel.SelectedItem).Value.ToString());
                var ids = new MemberService().GetMemIDs(levelID);
                // If the level has no members, -1 is used so the IN list is never empty.
                builder.AppendFormat(" and OrderLog.MemID in ({0})", string.IsNullOrEmpty(ids) ? "-1" : ids);
            }
            // An amount of 0 turns this filter off. The operator comes from the drop-down list:
            // ">=", "=" or "<=".
            if (this.textBox_C_Money.Value != 0M)
            {
                builder.AppendFormat(" and OrderLog.DiscountMoney {0} {1}", this.comboBox_C_Sign.Text, this.textBox_C_Money.Value);
            }
            if (!string.IsNullOrEmpty(this.TextBox_C_OrderCode.Text.Trim()))
            {
                // Single quotes are doubled so the text stays inside the SQL string literal.
                builder.AppendFormat(" and OrderLog.OrderCode='{0}'", this.TextBox_C_OrderCode.Text.Trim().Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(tbMemberKey.Text.Trim()))
            {
                // Card ID, name and mobile match on any substring, while CardmianID must match
                // exactly.
                builder.AppendFormat(" and (MemCard.CardID like '%{0}%' or MemCard.Name like '%{0}%' or MemCard.CardmianID='{0}' or MemCard.Mobile like '%{0}%')", tbMemberKey.Text.Trim().Replace("'", "''"));
            }
            return builder.ToString();
        }

        /// <summary>
        /// The event arguments are ignored; the order code comes from the first cell of the first
        /// selected row.
        /// </summary>
        private void dgvMaster_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.dgvCountCollect.Rows.Clear();
            if (this.dgvMaster.SelectedRows.Count == 0)
            {
                return;
            }
            string msg = this.dgvMaster.SelectedRows[0].Cells[0].Value.ToString();
            DataSet listCollect = new OrderDetailService().GetListCollect("SELECT GoodsCode,GoodsName,price,Number as numbers from orderLog  left join orderDetail on orderLog.orderCode=orderDetail.orderCode where  orderDetail.orderCode='" + msg.Replace("'", "''") + "' ");
            foreach (DataRow row in listCollect.Tables[0].Rows)
            {
                this.dgvCountCollect.Rows.Add(new object[] { row["GoodsCode"], row["GoodsName"], row["price"], row["numbers"] });
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Opens the menu just below the button.
            this.contextMenuStrip.Show(this.btnPrint, 0, this.btnPrint.Height);
        }

        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both menu items share this handler and are told apart by their Name.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            string str;
            if (((item == null) || string.IsNullOrEmpty(str = item.Name)))
            {
                return;
            }
            FastReport.Report report = new FastReport.Report();
            switch (str)
            {
                case "toolStripMenuItem_Print":
                    {
                        var dataSet = new OrderLogService().GetList(this.GetSearchCriteria());
                        // The table is renamed to "Table" so the template always receives its data
                        // under one fixed name.
                        dataSet.Tables[0].TableName = "Table";
                        report.Load(Application.StartupPath + "/ReportFiles/CountingConsumption.frx");
                        report.RegisterData(dataSet);
                        report.Show();
                        report.Dispose();
                        break;
                    }
                case "toolStripMenuItem_Detail":
                    {
                        // Stops when there are no rows, since the selected row's order code is
                        // read next.
                        if (this.dgvMaster.Rows.Count == 0)
                        {
                            return;
                        }
                        string str2 = this.dgvMaster.SelectedRows[0].Cells[0].Value.ToString();
                        DataSet set2 = new OrderDetailService().GetListCollect("SELECT GoodsCode,GoodsName,price,Number as numbers from orderLog  left join orderDetail on orderLog.orderCode=orderDetail.orderCode where  orderDetail.orderCode='" + str2.Replace("'", "''") + "' ");
                        set2.Tables[0].TableName = "Table";
                        report.Load(Application.StartupPath + "/ReportFiles/CountingConsumptionDetails.frx");
                        report.RegisterData(set2);
                        report.Show();
                        report.Dispose();
                        break;
                    }
            }
        }

        private void tbMemberKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the member box runs the same query as the query button.
            if (e.KeyCode == Keys.Return)
            {
                this.btnQuery_Click(this.btnQuery, EventArgs.Empty);
            }
        }
    }
}
