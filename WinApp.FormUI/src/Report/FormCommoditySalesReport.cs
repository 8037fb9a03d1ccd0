/*
 * Builds a product sales summary for a chosen period and filter set, with per-order detail for the
 * selected product, and hands either view to FastReport for printing. On load the filter controls
 * are filled and a query runs at once, so the master grid opens already populated.
 * GetSearchCriteria turns the filter controls into one WHERE fragment that the summary query, the
 * detail query and both print paths all embed. Every query run or product click rebuilds the
 * detail grid from the product selected in the master grid. The footer labels are recomputed only
 * by the query button.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Fx.Common;
using iMS.AppCore;
using WinApp.FormUI.Helpers;
using WinApp.Forms;
using FastReport;

namespace WinApp.FormUI.Report
{
    public partial class FormCommoditySalesReport : Form
    {
        /// <summary>
        /// Cached commodity class rows, loaded once by InitializeControls; GetSearchCriteria reads
        /// it again to expand a chosen class into its child classes.
        /// </summary>
        DataTable CommodityClassTable;

        public FormCommoditySalesReport()
        {
            InitializeComponent();
        }

        private void FormCommoditySalesReport_Load(object sender, EventArgs e)
        {
            // The controls must be filled before the query, because GetSearchCriteria casts the
            // selected pay-type and class items and reads the pickers' values.
            InitializeControls();
            btnQuery_Click(btnQuery, EventArgs.Empty);
        }

        void InitializeControls()
        {
            // Each pay type is a DictionaryEntry whose Key is shown and whose Value is the code
            // written into the criteria; the first entry has an empty code and stands for no
            // pay-type filter.
            cbPayType.Items.Add(new DictionaryEntry("---所有类型---", ""));
            cbPayType.Items.Add(new DictionaryEntry("储值卡余额消费", "1"));
            cbPayType.Items.Add(new DictionaryEntry("现金消费", "2"));
            cbPayType.Items.Add(new DictionaryEntry("联合消费", "3"));
            cbPayType.Items.Add(new DictionaryEntry("挂账", "10"));
            cbPayType.Items.Add(new DictionaryEntry("挂单", "11"));
            cbPayType.DisplayMember = "Key";
            cbPayType.ValueMember = "Value";
            cbPayType.SelectedIndex = 0;
            CommodityClassTable = new CommodityClassService().GetListByCache().Tables[0];
            CommodityClassHelper.BindCommodityClass(comboBox_G_Class, CommodityClassTable);
            // GetSearchCriteria treats class index 0 as no class filter.
            comboBox_G_Class.SelectedIndex = 0;

            cbSign.SelectedIndex = 0;
            // The pay-type items are added above because this assignment fires
            // cbConsumptionType_SelectedIndexChanged, which sets cbPayType.SelectedIndex to 0.
            // Setting that index on an empty list would throw.
            cbConsumptionType.SelectedIndex = 0;
            // The default range covers yesterday and today: begin is yesterday at midnight, and
            // the end is widened to today 23:59:59 when the criteria are built.
            dateTimePickerBegin.Value = DateTime.Today.AddDays(-1);
            dateTimePickerEnd.Value = DateTime.Today;
        }

        private void cbConsumptionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A pay type is only meaningful for index 1; GetSearchCriteria reads cbPayType only
            // under that same index.
            if (cbConsumptionType.SelectedIndex == 1)
            {
                cbPayType.Enabled = true;
            }
            else{
                cbPayType.Enabled = false;
                // The reset puts the box back on the no-filter entry, so no stale choice stays
                // visible on a disabled control.
                cbPayType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Both aliases are assumed by the callers. Every query that embeds this string must define
        /// a with CreateTime, OrderType and PayType, and b with GoodsID, GoodsCode, GoodsName and
        /// Price. In the summary query b is the goods catalog; in the detail query b is
        /// OrderDetail.
        /// </summary>
        string GetSearchCriteria()
        {
            // Starting with " 1=1 " lets every optional clause begin with " and", and an
            // unfiltered search stays valid SQL.
            StringBuilder sbCriteria = new StringBuilder(" 1=1 ");
            if (dateTimePickerBegin.Checked)
            {
                // The Access date literal uses # delimiters; an unchecked picker adds no lower
                // bound.
                sbCriteria.AppendFormat(" and a.CreateTime >= #{0}#", dateTimePickerBegin.Value.FormatAccess());
            }
            if (dateTimePickerEnd.Checked)
            {
                // The end date is stretched to the last second of its day: a picker value of today
                // at 00:00 becomes today 23:59:59, so orders from that whole day match.
                sbCriteria.AppendFormat(" and a.CreateTime <= #{0}#", dateTimePickerEnd.Value.AddDays(1).AddSeconds(-1).FormatAccess() );
            }
            if (cbConsumptionType.SelectedIndex == 1)
            {
                sbCriteria.AppendFormat(" and a.OrderType = 0");
                // Index 0 is the empty-code "all types" entry, so it adds no clause.
                if (cbPayType.SelectedIndex != -1 && cbPayType.SelectedIndex != 0)
                {
                    sbCriteria.AppendFormat(" and a.PayType = {0}", ((DictionaryEntry)cbPayType.SelectedItem).Value);
                }
            }
            else if (cbConsumptionType.SelectedIndex == 2)
            {
                sbCriteria.AppendFormat(" and a.OrderType = 1");
            }
            else if (cbConsumptionType.SelectedIndex == 3)
            {
                sbCriteria.AppendFormat(" and a.OrderType = 2");
            }
            if (comboBox_G_Class.SelectedIndex != 0)
            {
                // The class row's Value column holds the class ID. When the helper returns child
                // IDs, the filter matches any of them; otherwise it matches the chosen class
                // alone.
                string parentClassID = ((DataRowView)comboBox_G_Class.SelectedItem)["Value"].ToString();
                string childClassStr = CommodityClassHelper.GetChildClassListStr(CommodityClassTable, parentClassID);
                if (!string.IsNullOrEmpty(childClassStr))
                {
                    sbCriteria.AppendFormat(" and b.GoodsID in (select ID from Goods where ClassID in ({0}))", childClassStr);
                }
                else{
                    sbCriteria.AppendFormat(" and b.GoodsID in (select ID from Goods where ClassID = {0})", parentClassID);
                }
            }
            if (!string.IsNullOrEmpty(TextBox_G_Key.Text.Trim()))
            {
                // The keyword matches a product code exactly or any part of a product name; single
                // quotes are doubled so the text stays inside the SQL literal.
                sbCriteria.AppendFormat(" and (b.GoodsCode='{0}' or b.GoodsName like '%{0}%')", TextBox_G_Key.Text.Trim().Replace("'", "''"));
            }
            if (textBox_G_Price.Value != 0)
            {
                // A price of zero means no price filter. cbSign is a drop-down list, so its text
                // is one of >=, <= or =.
                sbCriteria.AppendFormat(" and b.Price {0} {1}", cbSign.Text, textBox_G_Price.Value);
            }
            return sbCriteria.ToString();
        }


        private void dataGridViewMaster_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The detail grid is cleared first, so it ends up empty when nothing is selected. The
            // event's row and column arguments are ignored; the product comes from the selection.
            dataGridViewDetail.Rows.Clear();
            if (dataGridViewMaster.SelectedRows.Count == 0) return;
            // Cell 0 of a master row holds the goods code.
            string goodsCode = dataGridViewMaster.SelectedRows[0].Cells[0].Value.ToString();
            DataSet ds = new OrderLogService().GetListCollect("SELECT a.OrderCode,a.CardID,a.MemName,b.Number,b.DiscountPrice,a.DiscountMoney,a.OrderType,a.CreateTime,b.GoodsCode ,b.GoodsName,b.GoodsID,b.OrderCode from OrderLog as a " +
                      " left join OrderDetail as b on a.OrderCode=b.OrderCode " +
                      " where  " + GetSearchCriteria() + " and b.GoodsCode='" + goodsCode.Replace("'", "''") + "' and a.OrderType not in (2,3,8)");
            // OrderCode is selected from both tables, so the first one is read under its qualified
            // name a.OrderCode.
            foreach(DataRow dr in ds.Tables[0].Rows){
                // OrderType 0 and 1 map to the two consumption labels and 2 to the return label;
                // any other value falls to the points label.
                dataGridViewDetail.Rows.Add(dr["a.OrderCode"],
                                                dr["CardID"],
                                                dr["MemName"],
                                                dr["Number"],
                                                dr["DiscountPrice"],
                                                dr["DiscountMoney"],
                                                dr["OrderType"].ToString()=="0"?"储值消费":dr["OrderType"].ToString()=="1"?"计次消费":dr["OrderType"].ToString()=="2"?"退货":"累计积分",
                                                 Convert.ToDateTime(dr["CreateTime"]).Format());
            }

        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            dataGridViewMaster.Rows.Clear();
            dataGridViewDetail.Rows.Clear();

            // sum collects sales totals, sumnum collects quantities and sumprice collects quantity
            // times purchase price. buyprice, despite its name, collects the query's buyprices
            // column, which is sales minus purchase cost, and is shown in lbl_lirun.
            decimal sum = 0;
            decimal buyprice = 0;
            decimal sumprice = 0;//进价总数
            int sumnum = 0;
            // Rows are grouped per code, name, sale price and catalog purchase price. The subquery
            // filter keeps only goods codes still present in the goods table, and order types 2, 3
            // and 8 are left out.
            DataSet ds = new OrderDetailService().GetListCollect("SELECT a.GoodsCode,a.GoodsName,a.price,sum(a.Number) as numbers" +
                " ,sum(DiscountPrice) as sumMoneys,b.buyprice,(sum(DiscountPrice)-sum(b.buyprice*a.Number)) as buyprices " +
                " from (select orderDetail.GoodsCode,orderDetail.GoodsName,orderDetail.price" +
                " ,orderDetail.Number,OrderLog.PayType,OrderLog.CardID,OrderLog.MemID,OrderLog.CreateTime" +
                " ,OrderLog.OrderType,orderDetail.DiscountPrice from orderLog" +
                "  left join orderDetail on orderLog.orderCode=orderDetail.orderCode " +
                " ) as a " +
                "  left join (select ID as GoodsID,GoodsCode,Name as GoodsName,Price,BuyPrice from goods) as b on b.goodscode=a.goodscode " +
                " where  " + GetSearchCriteria() +
                " and a.goodsCode in(select goodscode from goods) and a.OrderType not in (2,3,8)" +
                " group by  a.goodsCode,a.goodsName,a.price,b.buyprice");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // These totals are updated before the try block, so a row whose grid insertion
                // fails still counts in the footer labels.
                sum += Math.Round(decimal.Parse(dr["sumMoneys"].ToString()), 2);
              
                // A product with no purchase price counts as a purchase price of 0.
                decimal demical = Math.Round(decimal.Parse(dr["buyprice"].ToString() == "" ? "0" : dr["buyprice"].ToString()), 2);
                int num = int.Parse(dr["Numbers"].ToString());
                sumnum += int.Parse(dr["Numbers"].ToString());
                // Example: 3 units at a purchase price of 4.50 add 13.50 here.
                sumprice += num * demical;
                buyprice += Math.Round(decimal.Parse(dr["buyprices"].ToString() == "" ? "0" : dr["buyprices"].ToString()), 2);
                try
                {
                   
                        decimal listAmount = Convert.ToDecimal(dr["price"].ToString()) * int.Parse(dr["numbers"].ToString());

                        // A row whose list amount (price times quantity) is zero shows a profit of
                        // "0" instead of a computed one.
                        if (listAmount != 0)
                        {
                             decimal revenue = Convert.ToDecimal(dr["sumMoneys"].ToString());
                             // The row profit uses unrounded values: sales of 18.00 minus 4.50 × 3
                             // gives 4.50. The footer instead sums each row's buyprices rounded to
                             // two places.
                             decimal cost = Convert.ToDecimal(dr["buyprice"].ToString() == "" ? "0" : dr["buyprice"].ToString()) * Convert.ToDecimal(dr["numbers"].ToString());
                            decimal profit = revenue - cost;

                        dataGridViewMaster.Rows.Add(dr["GoodsCode"],
                                                    dr["GoodsName"],
                                                    dr["price"],
                                                    dr["buyprice"],
                                                    dr["numbers"],
                                                    dr["sumMoneys"],
                                                    profit);
                    }
                    else
                    {
                        dataGridViewMaster.Rows.Add(dr["GoodsCode"],
                                                    dr["GoodsName"],
                                                    dr["price"],
                                                    dr["buyprice"],
                                                    dr["numbers"],
                                                    dr["sumMoneys"],
                                                     "0");
                    }
                
                }

                catch
                {

                }
            
            }
            lbl_g.Text = sum.Format();
            lbl_jinprice.Text = sumprice.Format();
            lbl_lirun.Text = buyprice.Format();
            lbl_xnum.Text = sumnum.ToString();
            if (dataGridViewMaster.Rows.Count > 0)
            {
                // Selecting row 0 matters because the handler called next reads SelectedRows; with
                // no rows it only clears the detail grid.
                dataGridViewMaster.Rows[0].Selected = true;
            }
            dataGridViewMaster_CellClick(dataGridViewMaster, new DataGridViewCellEventArgs(1, 0));

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Both print choices live in the context menu, which opens directly under the button.
            contextMenuStrip.Show(btnPrint, 0, btnPrint.Height);
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Neither report runs while the master grid is empty.
            if (dataGridViewMaster.Rows.Count == 0)
            {
                return;
            }

            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if(item == null || string.IsNullOrEmpty(item.Name))
            {
                return;
            }

            // With no selection the code is empty; only the detail report uses it, and that branch
            // stops early in this case.
            string goodsCode = dataGridViewMaster.SelectedRows.Count == 0 ? "" : dataGridViewMaster.SelectedRows[0].Cells[0].Value.ToString();
            FastReport.Report report = new FastReport.Report();
            // Both menu items share this handler and are told apart by their control names, so
            // renaming either item in the designer breaks the match.
            switch (item.Name)
            {
                case "ToolStripMenuItem_Print":
                    
                        // The same rows and profit as the query shows.
                        DataSet ds = new OrderDetailService().GetListCollect("SELECT a.GoodsCode,a.GoodsName,a.price,sum(a.Number) as numbers" +
                                        " ,sum(DiscountPrice) as sumMoneys,b.buyprice,(sum(DiscountPrice)-sum(b.buyprice*a.Number)) as buyprices " +
                                        " from (select orderDetail.GoodsCode,orderDetail.GoodsName,orderDetail.price" +
                                        " ,orderDetail.Number,OrderLog.PayType,OrderLog.CardID,OrderLog.MemID,OrderLog.CreateTime" +
                                        " ,OrderLog.OrderType,orderDetail.DiscountPrice from orderLog" +
                                        "  left join orderDetail on orderLog.orderCode=orderDetail.orderCode " +
                                        " ) as a " +
                                        "  left join (select ID as GoodsID,GoodsCode,Name as GoodsName,Price,BuyPrice from goods) as b on b.goodscode=a.goodscode " +
                                        " where  " + GetSearchCriteria() +
                                       " and a.goodsCode in(select goodscode from goods) and a.OrderType not in (2,3,8)" +
                                        " group by  a.goodsCode,a.goodsName,a.price,b.buyprice");
                        // The table gets the fixed name Table whatever name the service gave it,
                        // so the data registered with the report always carries that name.
                        ds.Tables[0].TableName = "Table";
                        report.Load(Application.StartupPath + "/ReportFiles/CommoditySales.frx");
                        report.RegisterData(ds);
                        // sumNumber is the total quantity across all grouped rows, the same figure
                        // lbl_xnum shows after a query.
                        report.SetParameterValue("sumNumber", ds.Tables[0].Rows.Cast<DataRow>().Sum(dr => int.Parse(dr["numbers"].ToString())));
                        report.Show();
                        report.Dispose();
                        break;
                    
                case "ToolStripMenuItem_Detail":
                    if (dataGridViewMaster.SelectedRows.Count == 0) break;
                    // This is the click-handler detail query minus b.OrderCode, filtered by the
                    // same criteria and the selected goods code.
                    DataSet ds2 = new OrderLogService().GetListCollect("SELECT a.OrderCode,a.CardID,a.MemName,b.Number,b.DiscountPrice,a.DiscountMoney,a.OrderType,a.CreateTime,b.GoodsCode ,b.GoodsName,b.GoodsID  from OrderLog as a " +
                           " left join OrderDetail as b on a.OrderCode=b.OrderCode " +
                           " where  " + GetSearchCriteria() + " and b.GoodsCode='" + goodsCode.Replace("'", "''") + "' and a.OrderType not in (2,3,8)");
                    ds2.Tables[0].TableName = "Table";
                    report.Load(Application.StartupPath + "/ReportFiles/CommoditySalesDetails.frx");
                    report.RegisterData(ds2);
                    report.Show();
                    report.Dispose();
                    break;
            }
        }
    }
}
