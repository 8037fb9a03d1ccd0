/*
 * Builds a member consumption report from a filter bar. GetSearchCriteria turns the filters into
 * an Access-style SQL WHERE fragment that is shared by four queries: the per-member totals in the
 * master grid, the goods lines in the detail grid, and the two printouts, so all of them always
 * apply the same filters. Selecting a member row loads that member's goods lines into the detail
 * grid. On load the controls are bound and given defaults before the first query runs. The print
 * menu re-queries the database and hands the results to FastReport templates under the startup
 * folder.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport;
using Fx.Common;
using iMS.AppCore;
using WinApp.FormUI.Helpers;
using WinApp.Forms;

namespace WinApp.FormUI.Report
{
    public partial class FormMemberConsumptionReport : Form
    {
        /// <summary>
        /// Commodity class rows loaded in InitializeControls; GetSearchCriteria uses them to expand
        /// a chosen class into its subclasses, so they must be loaded before criteria are built
        /// with a class selected.
        /// </summary>
        DataTable commodityClassTable;

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        public string GetSearchCriteria()
        {
            // The always-true start lets every filter be appended with a leading " and "; with no
            // filters set, the result is just " 1=1 ".
            var sb = new System.Text.StringBuilder(" 1=1 ");

            if (!string.IsNullOrEmpty(tbMemberKey.Text.Trim()))
            {
                // The key is matched as a substring of card ID, name or mobile, but must equal
                // CardmianID exactly; single quotes are doubled so the text stays inside the SQL
                // literals.
                sb.AppendFormat(" and (OrderLog.CardID like '%{0}%' or MemCard.Name like '%{0}%' or MemCard.CardmianID='{0}' or MemCard.Mobile like '%{0}%')", tbMemberKey.Text.Trim().Replace("'", "''"));
            }

            // An unchecked picker adds no bound, so the date range can be open on either side.
            if (dateTimePickerBegin.Checked)
            {
                sb.AppendFormat(" and OrderLog.CreateTime >= #{0}#", dateTimePickerBegin.Value.AddMilliseconds(-1).FormatAccess());
            }
            if (dateTimePickerEnd.Checked)
            {
                // For the midnight value set at load, the bound becomes 23:59:59.999 of the picked
                // day, so orders from the whole end day are included.
                sb.AppendFormat(" and OrderLog.CreateTime <= #{0}#", dateTimePickerEnd.Value.AddDays(1).AddMilliseconds(-1).FormatAccess());
            }

            // Only indices 1 and 2 add a condition (order types 0 and 1); index 0, "no limit",
            // adds nothing.
            switch (comboBox_M_OrderType.SelectedIndex)
            {
                case 1://储值消费
                    sb.Append(" and OrderType=0");//0：储值消费（新增时）
                    break;
                case 2://计次消费
                    sb.Append(" and OrderType=1");//1：计次消费（新增时）
                    break;
            }

            if (comboBox_M_Class.SelectedIndex != 0)
            {
                // The bound items are DataRowViews whose "Value" column holds the class id.
                var classid = ((DataRowView)comboBox_M_Class.SelectedItem)["Value"].ToString();
                //获取该类下所有的子类
                var classidstr = WinApp.FormUI.Helpers.CommodityClassHelper.GetChildClassListStr(commodityClassTable, classid);
                // If the helper returns an empty list, the chosen id alone is used. An order
                // matches when any of its detail lines has goods in those classes.
                sb.AppendFormat(" and OrderLog.OrderCode in (select OrderCode from OrderDetail where GoodsID in (select ID from Goods where ClassID in ({0})))", (string.IsNullOrEmpty(classidstr) ? classid : classidstr));
            }

            // A price of zero turns the filter off. Otherwise, for example ">=" with 5 gives
            // "[Price] >= 5", matching orders that contain at least one line at that price.
            if (textBox_M_Price.Value != 0)
            {
                sb.AppendFormat(" and OrderLog.OrderCode in (select OrderCode from OrderDetail where [Price] {0} {1})", cbSign.Text, textBox_M_Price.Value);
            }

            return sb.ToString();
        }

        public FormMemberConsumptionReport()
        {
            InitializeComponent();
        }

        public FormMemberConsumptionReport(string cardID)
            : this()
        {
            tbMemberKey.Text = cardID.Trim();
        }

        /// <summary>
        /// Binding and defaults must come first, because the query reads the combo indices and the
        /// class table.
        /// </summary>
        private void FormMemberConsumptionReport_Load(object sender, EventArgs e)
        {
            //绑定控件
            InitializeControls();
            //无条件搜索
            btnQuery_Click(btnQuery, EventArgs.Empty);
        }

        private void InitializeControls()
        {
            //绑定商品分类列表
            commodityClassTable = new CommodityClassService().GetListByCache().Tables[0];
            CommodityClassHelper.BindCommodityClass(comboBox_M_Class, commodityClassTable);

            // The defaults select the first operator, all order types, all classes and today for
            // both dates, so the first query shows today's consumption.
            cbSign.SelectedIndex = 0;
            comboBox_M_OrderType.SelectedIndex = 0; //0：不限消费类型；1：储值消费；2：计次消费     
            comboBox_M_Class.SelectedIndex = 0; //0：不限商品；
            dateTimePickerBegin.Value = DateTime.Today;
            dateTimePickerEnd.Value = DateTime.Today;

            if (!string.IsNullOrEmpty(tbMemberKey.Text.Trim()))
            {
                // When the form is opened with a card ID, the lower date bound is dropped so that
                // member's older orders are included.
                dateTimePickerBegin.Checked = false;
            }
        }

        /// <summary>
        /// 会员消费概况查询
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Both grids are cleared so the detail grid never keeps lines from a member shown by
            // an earlier query.
            dataGridViewMaster.Rows.Clear();
            dataGridViewDetail.Rows.Clear();
            // Rows are grouped by card and name; card ID '0' and order types 2 and 8 are excluded.
            string sql = "SELECT MemCard.CardID,MemCard.Name as MemName,sum(TotalNumber) as TotalNumbers,sum(DiscountMoney) as DiscountMoneys from OrderLog left join MemCard on OrderLog.MemID = MemCard.ID where "
                + GetSearchCriteria() + " and OrderType not in (2,8) and MemCard.CardID<>'0' group by MemCard.CardID,MemCard.Name";
            DataTable dt = new OrderLogService().GetListCollect(sql).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                dataGridViewMaster.Rows.Add(dr["CardID"], dr["MemName"], dr["TotalNumbers"], dr["DiscountMoneys"]);
            }

            // Compute over an empty table returns DBNull, which is mapped to 0 for both labels.
            object objNumber = dt.Compute("sum(TotalNumbers)", "");
            lbl_num.Text = (objNumber == DBNull.Value ? 0 : objNumber).ToString();
            object objMoney = dt.Compute("sum(DiscountMoneys)", "");
            lmoney.Text = Convert.ToDecimal(objMoney == DBNull.Value ? 0 : objMoney).Format();

            if (dataGridViewMaster.Rows.Count > 0)
            {
                dataGridViewMaster.Rows[0].Selected = true;
                // Setting Selected does not raise CellClick, so the handler is called directly to
                // fill the detail grid with the first member.
                dataGridViewMaster_CellClick(dataGridViewMaster, new DataGridViewCellEventArgs(1, 0));
            }
        }

        /// <summary>
        /// 导出打印请求
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            contextMenuStrip.Show(btnPrint, 0, btnPrint.Height);
        }

        private void dataGridViewMaster_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridViewDetail.Rows.Clear();

            if (dataGridViewMaster.SelectedRows.Count == 0) return;
            // The card comes from the selected row rather than e.RowIndex, which lets the
            // synthetic event arguments from btnQuery_Click work.
            string cardID = dataGridViewMaster.SelectedRows[0].Cells[0].Value.ToString();
            DataSet ds = new OrderLogService().GetListCollect(MemberDetailSql(cardID));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dataGridViewDetail.Rows.Add(dr["GoodsCode"], dr["GoodsName"], dr["Price"], dr["sumMoneys"], dr["Numbers"], dr["sumMoneys"]);
            }
        }

        /// <summary>
        /// The member's goods lines under the same criteria as the totals; the detail grid and its
        /// print both read it.
        /// </summary>
        private string MemberDetailSql(string cardID)
        {
            // DiscountPrice is in the GROUP BY, so the same goods sold at different discount
            // prices appear as separate rows.
            return string.Format("SELECT OrderLog.CardID,GoodsCode,GoodsName,sum(Number) as Numbers,Price, sum(DiscountPrice) as sumMoneys "
                + " from (orderLog  left join orderDetail on orderLog.orderCode=orderDetail.orderCode) left join MemCard on OrderLog.MemID = MemCard.ID where OrderLog.CardID='{0}' ", cardID.Replace("'", "''"))
                + " and " + GetSearchCriteria()
                + " and  orderType not in (2,8)  group by GoodsCode,GoodsName,Price,DiscountPrice,OrderLog.CardID";
        }

        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the master grid is empty, neither menu item prints anything.
            if (dataGridViewMaster.Rows.Count == 0) return;

            var item = (ToolStripMenuItem)sender;
            string name;
            // Both menu items share this handler; the item's Name selects the report.
            if (item == null || string.IsNullOrEmpty(name = item.Name)) return;
            FastReport.Report report = new FastReport.Report();
            switch (name)
            {
                case "toolStripMenuItem_M_Print"://打印所有会员

                    string sql = "SELECT MemCard.CardID,MemCard.Name as MemName,sum(TotalNumber) as TotalNumbers,sum(DiscountMoney) as DiscountMoneys from OrderLog left join MemCard on OrderLog.MemID = MemCard.ID where " + GetSearchCriteria()
                        + " and OrderType not in (2,8) and MemCard.CardID<>'0' group by MemCard.CardID,MemCard.Name";
                    DataSet ds = new OrderLogService().GetListCollect(sql);
                    // The table is registered under the name "Table" for the template to read.
                    ds.Tables[0].TableName = "Table";
                    report.Load(Application.StartupPath + "/ReportFiles/MemberConsumption.frx");
                    report.RegisterData(ds);
                    // The totals are summed over this data set as the query sums its own.
                    object printedNumber = ds.Tables[0].Compute("sum(TotalNumbers)", "");
                    // The parameters are set after RegisterData and before Show, so the printout
                    // shows them.
                    report.SetParameterValue("sumNumber", (printedNumber == DBNull.Value ? 0 : printedNumber).ToString());
                    object printedMoney = ds.Tables[0].Compute("sum(DiscountMoneys)", "");
                    report.SetParameterValue("TotalMoney", Convert.ToDecimal(printedMoney == DBNull.Value ? 0 : printedMoney).Format());
                    report.Show();
                    // Each click builds its own Report, which is disposed after it has been shown.
                    report.Dispose();
                    break;
                case "toolStripMenuItem_M_Detail"://打印该会员详细单据

                    string cardID = dataGridViewMaster.SelectedRows[0].Cells[0].Value.ToString();
                    // Reusing MemberDetailSql keeps the printed detail the same as the detail
                    // grid.
                    DataSet ds1 = new OrderLogService().GetListCollect(MemberDetailSql(cardID));
                    ds1.Tables[0].TableName = "Table";
                    report.Load(Application.StartupPath + "/ReportFiles/MemberConsumptionDetails.frx");
                    report.RegisterData(ds1);
                    report.Show();
                    report.Dispose();
                    break;
            }
        }

        /// <summary>
        /// Enter键执行查询
        /// </summary>
        private void tbMemberKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the key box runs the same query as the query button.
            if (e.KeyCode == Keys.Enter)
            {
                btnQuery_Click(btnQuery, EventArgs.Empty);
            }
        }
    }
}
