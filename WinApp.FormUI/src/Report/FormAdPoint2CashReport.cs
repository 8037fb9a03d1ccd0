/*
 * Builds a report of point-to-cash orders: the Load handler fills the filter combo boxes,
 * GetSearchCriteria turns the filter controls into a WHERE-style condition string, and both the
 * query and print buttons pass that string to OrderLogService.GetListC. The query button fills the
 * grid and footer totals; the print button runs the query again and hands the result to a
 * FastReport template. Pressing Enter in the member key box runs the query.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using WinApp.Forms;
using iMS.AppCore;
using WinApp.FormUI.Helpers;
using Fx.Common;

namespace WinApp.FormUI.Report
{
    public partial class FormAdPoint2CashReport : Form
    {
        #region init
        /// <summary>
        /// Initializes a new instance of the <see cref="FormAdPoint2CashReport"/> class.
        /// </summary>
        public FormAdPoint2CashReport()
        {
            InitializeComponent();
        }
        #endregion

        private void btnQuery_Click(object sender, EventArgs e)
        {
            decimal _totalMoney = 0;
            double _totalPoint = 0;
            dgvCashList.Rows.Clear();
            DataTable _tbl = new OrderLogService().GetListC(GetSearchCriteria()).Tables[0];
            foreach (DataRow _dr in _tbl.Rows)
            {
                // Each row's cash is rounded to two decimals before it is added, so the total
                // matches the per-row values as they are shown.
                _totalMoney += Math.Round(decimal.Parse(_dr["Recash"].ToString()),2);
                // Points are summed as absolute values, so the total is positive whatever sign
                // GavePoint holds; the grid cell below uses the same absolute value.
                _totalPoint += Math.Abs(double.Parse(_dr["GavePoint"].ToString()));
                // Values must follow the grid's column order: order code, card, name, points,
                // cash, pay type name, time.
                dgvCashList.Rows.Add(new object[] {
                                                    _dr["OrderCode"],
                                                    _dr["CardID"],
                                                    _dr["MemName"],
                                                    Math.Abs(System.Convert.ToDouble(_dr["GavePoint"])),
                                                    _dr["Recash"],
                                                    PayHelper.ToPayName(int.Parse(_dr["PayType"].ToString())),
                                                   System.Convert.ToDateTime(_dr["CreateTime"]).Format()
                                                });
            }
            lblCashMoneys.Text = _totalMoney.ToString();
            lblCastPoint.Text = _totalPoint.ToString();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing does nothing until a query has put rows in the grid.
            if (dgvCashList.Rows.Count == 0)
            {
                return;
            }
            FastReport.Report _report = new FastReport.Report();
            // The data is fetched again with the current filters, so filters changed after the
            // last query apply to the printout.
            DataSet _ds = new OrderLogService().GetListC(GetSearchCriteria());

            // Gives the first table a fixed name before it is registered with the report.
            _ds.Tables[0].TableName = "Table";
            _report.Load(Application.StartupPath + "/ReportFiles/AdPoint2Cash.frx");
            _report.RegisterData(_ds);
            _report.Show();
            _report.Dispose();
        }

        #region query
        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        public string GetSearchCriteria()
        {
            StringBuilder _sb = new StringBuilder();
            // Every condition after this one is joined with " and ", so this base clause must come
            // first.
            _sb.Append("OrderLog.OrderType = 8");//积分返现
            if (dptStart.Checked)
            {
                // The start value keeps its time of day and is moved back one second; a start of 2
                // Mar 00:00 gives a bound of 1 Mar 23:59:59.
                _sb.AppendFormat(" and OrderLog.CreateTime >= #{0}#", dptStart.Value.AddSeconds(-1).FormatAccess());
            }
            if (dptEnd.Checked)
            {
                // Covers the whole end day: an end of 5 Mar gives 5 Mar 23:59:59.
                _sb.AppendFormat(" and OrderLog.CreateTime <= #{0}#", dptEnd.Value.Date.AddDays(1).AddSeconds(-1).FormatAccess());
            }
            // Index 0 is the "all levels" entry added in Load, and -1 means nothing is selected;
            // both skip the filter.
            if (cbMemberLevel.SelectedIndex != -1 && cbMemberLevel.SelectedIndex != 0)
            {
                DictionaryEntry _entry = (DictionaryEntry)cbMemberLevel.SelectedItem;
                int _levelID = int.Parse(_entry.Value.ToString());
                string _memIDs = new MemberService().GetMemIDs(_levelID);
                // When the level has no member IDs, "-1" keeps the IN list from being empty.
                _sb.AppendFormat(" and MemID in ({0})", !string.IsNullOrEmpty(_memIDs) ? _memIDs : "-1");
            }
            if (!string.IsNullOrEmpty(tbMemberKey.Text.Trim()))
            {
                // Single quotes are doubled so the key can sit inside the quoted LIKE patterns.
                _sb.AppendFormat(" and (OrderLog.CardID like '%{0}%' or MemCard.CardmianID like '%{0}%' or MemCard.Name like '%{0}%' or MemCard.Mobile like '%{0}%')", tbMemberKey.Text.Trim().Replace("'", "''"));
            }
            // A zero amount means no cash filter; otherwise the operator comes from the sign combo
            // box.
            if (textBox_C_Money1.Value != 0M)
            {
                _sb.AppendFormat(" and OrderLog.Recash {0} {1}", comboBox_C_Sign1.Text, textBox_C_Money1.Value);
            }
            if (!string.IsNullOrEmpty(TextBox_C_OrderCode1.Text.Trim()))
            {
                _sb.AppendFormat(" and OrderLog.OrderCode='{0}'", TextBox_C_OrderCode1.Text.Trim().Replace("'", "''"));
            }
            if (cbCashType.SelectedIndex != -1 && cbCashType.SelectedIndex != 0)
            {
                // The value is the int stored in Load (1 or 2).
                _sb.Append(" and OrderLog.PayType=" + ((DictionaryEntry)cbCashType.SelectedItem).Value);
            }           
            return _sb.ToString();
        }
        #endregion
        #region event
        private void FormAdPoint2CashReport_Load(object sender, EventArgs e)
        {
            // Sets the default start to midnight yesterday.
            dptStart.Value = DateTime.Today.AddDays(-1);
            DataTable _tbl = new MemberLevelService().GetList().Tables[0];
            // The "0" entry sits at index 0, which GetSearchCriteria treats as no level filter.
            cbMemberLevel.Items.Add(new DictionaryEntry("---所有等级---", "0"));
            foreach (DataRow _dr in _tbl.Rows)
            {
                cbMemberLevel.Items.Add(new DictionaryEntry(_dr["LevelName"].ToString(), _dr["ID"].ToString()));
            }
            cbMemberLevel.DisplayMember = "Key";
            cbMemberLevel.ValueMember = "Value";
            cbMemberLevel.SelectedIndex = 0;
            cbCashType.Items.Add(new DictionaryEntry("---所有状态---", 0));
            cbCashType.Items.Add(new DictionaryEntry("余额", 1));
            cbCashType.Items.Add(new DictionaryEntry("现金", 2));
            cbCashType.DisplayMember = "Key";
            cbCashType.ValueMember = "Value";
            cbCashType.SelectedIndex = 0;
            comboBox_C_Sign1.SelectedIndex = 0;
        }

        private void tbMemberKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs the same handler as the query button.
                btnQuery_Click(this.btnQuery, EventArgs.Empty);
            }
        }
        #endregion
    }
}
