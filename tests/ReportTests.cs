/*
 * Seeds one past day of member activity through the application's own services, then drives each
 * report form the way a user would and checks what it shows and prints. The constructor writes the
 * seed data: a member, a goods class, goods, a staff class and staff, orders, a recharge and
 * commissions. Each test runs its body through Ui.Run, opens a form, sets date pickers and filters
 * through Find, and clicks query. It then compares grid cells, read as strings, and label texts.
 * Printing is caught through Ui.Print, whose preview exposes a title, tables and parameters. The
 * last test saves a preview to an .xls file and reads it back with NPOI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using iMS.AppCore;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using WinApp.FormUI;
using WinApp.FormUI.Report;
using Xunit;

namespace iMS.Tests
{
    /// <summary>
    /// The reports as a user runs them: sales, top-ups, count cards and commissions of one past day are written through
    /// the services as the checkout writes them; each report is opened, filtered to that day, queried and printed.
    /// </summary>
    public class ReportTests : DatabaseTest
    {
        /// <summary>
        /// Every seeded record is stamped on this day or early the next morning. A range that ends
        /// on this day therefore takes in the same-day records and leaves out the 8:00 next-day
        /// point cash-out and commission.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2001, 3, 5);
        /// <summary>
        /// Serves both as the seeded class ID and as a "data already written" flag. It stays zero
        /// until the constructor has seeded, and xUnit builds a new instance for every test.
        /// </summary>
        private static int classID;

        public ReportTests()
        {
            // Without this early return, every test would add the same member, goods and orders
            // again and double every total.
            if (classID != 0)
            {
                return;
            }
            // The current user is set before any service call. The main-window test expects the
            // operator label to read "管理员".
            LoginUser.Current = new UserService().GetModel("admin");
            ModelMember member = new ModelMember
            {
                CardID = "30001", CardmianID = "30001", Name = "报表会员", Password = "", Mobile = "13800030001", LevelID = 1,
                Birthday = Day, PastTime = DateTime.Today.AddYears(1), Money = 500m, State = CardState.Normal, CreateTime = Day.AddHours(9)
            };
            // The member is added with no extra fields, count cards, recharge logs or point logs.
            // It is then read back by card ID, because the later orders need the ID that the store
            // assigned.
            new MemberService().Add(member, new Hashtable(), new List<ModelCardByCount>(), new List<ModelRechargeLog>(), new List<ModelAdPointLog>());
            member = new MemberService().GetModel("30001");
            new CommodityClassService().Add(new ModelCommodityClass { ClassName = "报表类", ParentID = 0 });
            // The class ID is looked up by name in the cached class list, since Add gives no ID
            // back here. The filter tests later match combo items against it.
            classID = new CommodityClassService().GetModelListByCache().Single(c => c.ClassName == "报表类").ID;
            new CommodityService().Add(new ModelCommodity { GoodsCode = "G30001", ClassID = classID, Name = "报表洗车", Price = 40m, BuyPrice = 15m, GoodsType = 1, CreateTime = Day }, new Hashtable());
            int goodsID = new CommodityService().GetModel("G30001").ID;
            new StaffClass().Add(new ModelStaffClass("报表部", 1, 8m, ""));
            // The staff class ID and staff ID are read back through a filter string on the first
            // matching row. Rows[0] throws if nothing matched.
            int staffClassID = Convert.ToInt32(new StaffClass().GetList("ClassName='报表部'").Rows[0]["ID"]);
            new StaffService().Add(new ModelStaff(staffClassID, "报表员工", "男", "", "", ""));
            int staffID = Convert.ToInt32(new StaffService().GetList("Name='报表员工'").Rows[0]["ID"]);

            // 消费: 2 x 40, 50 from the card and 30 cash, with an 8.00 commission
            ModelOrderDetail sale = new ModelOrderDetail("XF30001", goodsID, "G30001", "报表洗车", 40m, 80m, 2, true);
            // This 8.00 commission on the sale line is what the sales commission report later
            // shows as ￥8.00 for order XF30001.
            sale.StaffMoneyList.Add(new ModelStaffMoney(staffID, "报表员工", staffClassID, "报表部", 8m, 8m));
            // Traced through the reports: quantity 2 here plus 3 on the count order gives the 5
            // shown by the member and commodity reports. Money 80 comes only from this order,
            // which shows as ￥50 on the card and ￥30 in cash on the overall report.
            new OrderLogService().Add(new ModelOrderLog("XF30001", 0, member.ID, member.CardID, member.Name, 2, 80m, 80m, "50|30|0|0", 8,
                Day.AddHours(10), 1, "admin", OrderPayType.会员账户, "", ""), new List<ModelOrderDetail> { sale }, 50m, 0, 0, 0, 0, "");
            // 计次消费: 3 times
            new OrderLogService().Add(new ModelOrderLog("JC30001", 1, member.ID, member.CardID, member.Name, 3, 0, 0, "", 0,
                Day.AddHours(11), 1, "admin", OrderPayType.CountPay, "", ""),
                new List<ModelOrderDetail> { new ModelOrderDetail("JC30001", goodsID, "G30001", "报表洗车", 40m, 0, 3, true) }, new Hashtable());
            // 退货: 40 back in cash
            new OrderLogService().AddCancel(new ModelOrderLog("TH30001", 2, member.ID, member.CardID, member.Name, 1, 40m, 40m, "0|40", 0,
                Day.AddHours(12), 1, "admin", OrderPayType.现金, "XF30001", ""),
                new List<ModelOrderDetail> { new ModelOrderDetail("TH30001", goodsID, "G30001", "报表洗车", 40m, 40m, 1, true) });
            // 积分返现: 100 points for 10.00 that day, and another early the next morning
            new OrderLogService().AddCash(new ModelOrderLog("JF30001", 8, member.ID, member.CardID, member.Name, 0, 0, 0, "", -100, 10m,
                Day.AddHours(13), 1, "admin", 1, "", ""));
            // This second cash-out falls at 8:00 the next day. The points report, with its range
            // ending at Day 15:00, shows only JF30001 with 10 and 100 points.
            new OrderLogService().AddCash(new ModelOrderLog("JF30002", 8, member.ID, member.CardID, member.Name, 0, 0, 0, "", -50, 5m,
                Day.AddDays(1).AddHours(8), 1, "admin", 1, "", ""));
            // 现金充值 100 with 20 given
            new RechargeService().Add(new ModelRechargeLog(member.ID, member.CardID, member.Name, RechargeType.现金充值, 100m, 20m, "20.00", "", 1, "admin", "") { CreateTime = Day.AddHours(14) });
            // 办卡提成 5.00, and 6.00 the next morning
            new CardStaffMoneyService().Add(new ModelCardStaffMoney { StaffID = staffID, StaffMoney = 5m, CreateTime = Day.AddHours(9) });
            // At 8:00 the next day, outside the commission report's range, so the registration
            // total there is ￥5.00, not ￥11.00.
            new CardStaffMoneyService().Add(new ModelCardStaffMoney { StaffID = staffID, StaffMoney = 6m, CreateTime = Day.AddDays(1).AddHours(8) });
        }

        /// <summary>
        /// Clicks a context-menu item by its Name.
        /// </summary>
        private static void ClickItem(Form form, string item)
        {
            // Reads the form's private contextMenuStrip field by reflection. A form without an
            // instance field of exactly that name makes GetField return null, and the call throws.
            ContextMenuStrip menu = (ContextMenuStrip)form.GetType().GetField("contextMenuStrip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            menu.Items[item].PerformClick();
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested child controls as well, and takes the first match. No match throws
            // an index error, and a control of another type fails the cast.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Dates(Form form, string begin, string end, DateTime to)
        {
            // The begin picker always gets Day at midnight. Only the end varies, so a caller can
            // stretch the range to a time of day, such as Day plus 15 hours.
            Find<DateTimePicker>(form, begin).Value = Day;
            Find<DateTimePicker>(form, end).Value = to;
        }

        private static List<string[]> Rows(Form form, string grid)
        {
            // Each cell is turned into text with Convert.ToString, so an empty cell becomes "" and
            // numbers keep the text form their stored type gives. A 40 price compares as "40".
            return Find<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
        }

        [Fact]
        public void MainWindowOpensEveryReportAndShowsTheOperatorsOverallOnItsHomePage()
        {
            Ui.Run(() =>
            {
                // The main window is shown, so its child home page is laid out and filled before
                // the asserts.
                FormMain main = new FormMain();
                ((Form)main).Show();
                FormOverallReport home = main.Controls.OfType<FormOverallReport>().Single();
                Assert.True(home.InHomePage);
                Assert.Equal("管理员", Find<Label>(home, "lblMaster").Text);
                ToolStripMenuItem menu = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(m => m.Text.StartsWith("统计报表"));
                // Clicks every entry under the menu whose text starts with 统计报表. The report forms
                // it opens are then found as open forms owned by the main window.
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    item.PerformClick();
                }
                List<Form> reports = Application.OpenForms.Cast<Form>().Where(f => f.Owner == main).ToList();
                Assert.Equal(7, reports.Count(f => f.GetType().Namespace == typeof(FormOverallReport).Namespace));
                // Each report and the main window are closed, so later tests do not find leftover
                // forms among Application.OpenForms.
                reports.ForEach(f => f.Close());
                main.Dispose();
            });
        }

        [Fact]
        public void OverallReportSumsTheDayAndPrintsTheFigures()
        {
            Ui.Run(() =>
            {
                FormOverallReport form = new FormOverallReport();
                form.Show();
                // The span option is chosen before the dates are set. Both pickers end on Day, so
                // one day is queried.
                Find<RadioButton>(form, "radioButton_Span").Checked = true;
                Dates(form, "dateTimePicker_Start", "dateTimePicker_End", Day);
                Ui.Click(form, "btnQuery");
                // The one member created that day shows as 1名. The 100 cash recharge with 20 given
                // shows as ￥100.00 and ￥20.00, and the three count uses as 3次. The 40 cash refund
                // shows as -￥40.
                Assert.Equal("1名", Find<Label>(form, "lblAddNumber").Text);
                Assert.Equal("￥100.00", Find<Label>(form, "lblRec_Money").Text);
                Assert.Equal("￥20.00", Find<Label>(form, "lbl_GiveMoney").Text);
                Assert.Equal("￥80", Find<Label>(form, "lblSumSellMoney").Text);
                Assert.Equal("￥50", Find<Label>(form, "lbl_pay_credit").Text);
                Assert.Equal("￥30", Find<Label>(form, "lbl_pay_cash").Text);
                Assert.Equal("3次", Find<Label>(form, "lbl_order_count").Text);
                Assert.Equal("-￥40", Find<Label>(form, "lblorder_cancel_cash").Text);
                Assert.Equal("￥90.00", Find<Label>(form, "lblTotalMoneys").Text);
                Ui.Preview preview = Ui.Print(() => Ui.Click(form, "btnPrint"));
                // The printed preview is checked for the title and two parameters that carry the
                // same figures as the labels.
                Assert.Equal(new[] { "Overall", "￥90.00", "1名" }, new[] { preview.Title, preview.Parameters["TotalMoneys"], preview.Parameters["M_AddNumber"] });
                form.Close();
            });
        }
        [Fact]
        public void MemberConsumptionFromTheMemberListSumsTheMembersOrdersAndLines()
        {
            Ui.Run(() =>
            {
                // The card ID is passed with a trailing space, and the master grid still shows the
                // single row for card 30001. That row has quantity 5 (2 + 3) and amount 80.
                FormMemberConsumptionReport form = new FormMemberConsumptionReport("30001 ");
                form.Show();
                Assert.Equal(new[] { "30001", "报表会员", "5", "80" }, Rows(form, "dataGridViewMaster").Single());
                Assert.Equal("5", Find<Label>(form, "lbl_num").Text);
                Assert.Equal("￥80.00", Find<Label>(form, "lmoney").Text);
                // Two detail lines: one for the sale and one for the count order.
                Assert.Equal(2, Rows(form, "dataGridViewDetail").Count);
                Ui.Preview members = Ui.Print(() => ClickItem(form, "toolStripMenuItem_M_Print"));
                Assert.Equal(new object[] { "30001", "￥80.00" }, new object[] { members.Tables.Single().Rows.Cast<DataRow>().Single()["CardID"], members.Parameters["TotalMoney"] });
                Assert.Equal(2, Ui.Print(() => ClickItem(form, "toolStripMenuItem_M_Detail")).Tables.Single().Rows.Count);
                // a filter changed without a new query: the totals are those of the printed members
                Find<TextBox>(form, "tbMemberKey").Text = "30002";
                members = Ui.Print(() => ClickItem(form, "toolStripMenuItem_M_Print"));
                // The parameters come out as text: the count as "0" and the money as "￥0.00".
                Assert.Equal(new object[] { 0, "0", "￥0.00" }, new object[] { members.Tables.Single().Rows.Count, members.Parameters["sumNumber"], members.Parameters["TotalMoney"] });
                form.Close();
            });
        }

        [Fact]
        public void MemberConsumptionFiltersByOrderTypeGoodsClassAndPriceSign()
        {
            Ui.Run(() =>
            {
                FormMemberConsumptionReport form = new FormMemberConsumptionReport("30001");
                form.Show();
                // the member's lines follow the filter as the totals do
                Find<ComboBox>(form, "comboBox_M_OrderType").SelectedIndex = 2;
                Ui.Click(form, "btnQuery");
                Assert.Equal("3", Find<Label>(form, "lbl_num").Text);
                Assert.Equal("3", Rows(form, "dataGridViewDetail").Single()[4]);
                Assert.Single(Ui.Print(() => ClickItem(form, "toolStripMenuItem_M_Detail")).Tables.Single().Rows);
                Find<ComboBox>(form, "comboBox_M_OrderType").SelectedIndex = 0;
                ComboBox classes = Find<ComboBox>(form, "comboBox_M_Class");
                // Class combo items are DataRowViews with a "Value" column, and the index is found
                // by matching it against classID. If the class were missing, FindIndex would give
                // -1 and select nothing.
                classes.SelectedIndex = classes.Items.Cast<DataRowView>().ToList().FindIndex(r => r["Value"].ToString() == classID.ToString());
                Find<WinApp.Forms.IMoneyTextBox>(form, "textBox_M_Price").Text = "40";
                // Sign index 0 with price 40 keeps both orders, a quantity of 5. Sign index 1 with
                // price 39 leaves the master grid empty.
                Find<ComboBox>(form, "cbSign").SelectedIndex = 0;
                Ui.Click(form, "btnQuery");
                Assert.Equal("5", Find<Label>(form, "lbl_num").Text);
                Find<ComboBox>(form, "cbSign").SelectedIndex = 1;
                Find<WinApp.Forms.IMoneyTextBox>(form, "textBox_M_Price").Text = "39";
                Ui.Click(form, "btnQuery");
                Assert.Empty(Rows(form, "dataGridViewMaster"));
                form.Close();
            });
        }

        [Fact]
        public void CommoditySalesShowQuantityRevenueCostAndProfitAndFilterByClassAndName()
        {
            Ui.Run(() =>
            {
                FormCommoditySalesReport form = new FormCommoditySalesReport();
                form.Show();
                Dates(form, "dateTimePickerBegin", "dateTimePickerEnd", Day);
                Ui.Click(form, "btnQuery");
                // The row reads: price 40, buy price 15, quantity 5, revenue 80, then 5. The
                // labels give cost ￥75.00, which is 5 × 15, and profit ￥5.00, which is 80 − 75.
                Assert.Equal(new[] { "G30001", "报表洗车", "40", "15", "5", "80", "5" }, Rows(form, "dataGridViewMaster").Single());
                Assert.Equal(new[] { "￥80.00", "￥75.00", "￥5.00", "5" }, new[] { "lbl_g", "lbl_jinprice", "lbl_lirun", "lbl_xnum" }.Select(l => Find<Label>(form, l).Text));
                // The order codes are sorted descending before comparing, so the grid's own order
                // does not matter: "XF30001" sorts before "JC30001".
                Assert.Equal(new[] { "XF30001", "JC30001" }, Rows(form, "dataGridViewDetail").Select(r => r[0]).OrderByDescending(c => c));
                ComboBox classes = Find<ComboBox>(form, "comboBox_G_Class");
                classes.SelectedIndex = classes.Items.Cast<DataRowView>().ToList().FindIndex(r => r["Value"].ToString() == classID.ToString());
                // Filtering by the seeded class and the name fragment 洗车 keeps the same goods, so
                // the quantity stays 5.
                Find<TextBox>(form, "TextBox_G_Key").Text = "洗车";
                Ui.Click(form, "btnQuery");
                Assert.Equal("5", Find<Label>(form, "lbl_xnum").Text);
                Ui.Preview sales = Ui.Print(() => ClickItem(form, "ToolStripMenuItem_Print"));
                Assert.Equal(new object[] { "CommoditySales", "G30001", "5" }, new object[] { sales.Title, sales.Tables.Single().Rows.Cast<DataRow>().Single()["GoodsCode"], sales.Parameters["sumNumber"] });
                // the printed profit is the revenue taken less the cost, as shown
                Assert.Equal(5m, Convert.ToDecimal(sales.Tables.Single().Rows[0]["buyprices"]));
                Assert.Equal(2, Ui.Print(() => ClickItem(form, "ToolStripMenuItem_Detail")).Tables.Single().Rows.Count);
                // A name key that matches nothing is typed without a new query, and the print then
                // reports sumNumber "0".
                Find<TextBox>(form, "TextBox_G_Key").Text = "无此商品";
                Assert.Equal("0", Ui.Print(() => ClickItem(form, "ToolStripMenuItem_Print")).Parameters["sumNumber"]);
                form.Close();
            });
        }

        [Fact]
        public void CountingConsumptionListsCountOrdersWithTheirLines()
        {
            Ui.Run(() =>
            {
                FormCountingConsumptionReport form = new FormCountingConsumptionReport();
                form.Show();
                Dates(form, "dateTimePickerBegin", "dateTimePickerEnd", Day);
                Ui.Click(form, "btnQuery");
                // Only the first four columns are compared: order code, card ID, name and count.
                // The master grid holds more.
                Assert.Equal(new[] { "JC30001", "30001", "报表会员", "3" }, Rows(form, "dgvMaster").Single().Take(4));
                // The collect grid totals by goods: 3 uses of G30001 at price 40.
                Assert.Equal(new[] { "G30001", "报表洗车", "40", "3" }, Rows(form, "dgvCountCollect").Single());
                Assert.Equal("JC30001", Ui.Print(() => ClickItem(form, "toolStripMenuItem_Print")).Tables.Single().Rows.Cast<DataRow>().Single()["OrderCode"]);
                Assert.Equal("G30001", Ui.Print(() => ClickItem(form, "toolStripMenuItem_Detail")).Tables.Single().Rows.Cast<DataRow>().Single()["GoodsCode"]);
                form.Close();
            });
        }

        [Fact]
        public void PointsToCashTotalsTheChosenDaysOrdersAndAmountFilterTakesTheFirstSign()
        {
            Ui.Run(() =>
            {
                FormAdPoint2CashReport form = new FormAdPoint2CashReport();
                form.Show();
                // a picked end date keeps the picker's time of day
                Dates(form, "dptStart", "dptEnd", Day.AddHours(15));
                Ui.Click(form, "btnQuery");
                Assert.Equal("JF30001", Rows(form, "dgvCashList").Single()[0]);
                // The logged point change is −100, yet the label shows "100" points beside the 10
                // cash.
                Assert.Equal("10", Find<Label>(form, "lblCashMoneys").Text);
                Assert.Equal("100", Find<Label>(form, "lblCastPoint").Text);
                Assert.Equal("JF30001", Ui.Print(() => Ui.Click(form, "btnPrint")).Tables.Single().Rows.Cast<DataRow>().Single()["OrderCode"]);
                // Raising the first amount box to 11, above the 10.00 of JF30001, empties the list
                // on the next query.
                Find<WinApp.Forms.IMoneyTextBox>(form, "textBox_C_Money1").Text = "11";
                Ui.Click(form, "btnQuery");
                Assert.Empty(Rows(form, "dgvCashList"));
                form.Close();
            });
        }

        [Fact]
        public void CommissionReportsTotalRegistrationAndSalesCommissions()
        {
            Ui.Run(() =>
            {
                FormRegisterCommissionReport register = new FormRegisterCommissionReport();
                register.Show();
                Dates(register, "dtpBegin", "dtpEnd", Day.AddHours(15));
                Ui.Click(register, "button_Query");
                // The time is shown as yyyy-MM-dd HH:mm:ss. Only the 5.00 commission at 09:00
                // falls in a range ending at Day 15:00.
                Assert.Equal(new[] { "报表员工", "2001-03-05 09:00:00", "￥5.00" }, Rows(register, "dgvCommission").Single());
                Assert.Equal("￥5.00", Find<Label>(register, "lblTotalMoney").Text);
                Ui.Preview staffMoney = Ui.Print(() => Ui.Click(register, "btnExport"));
                Assert.Equal(new object[] { 1, "￥5.00" }, new object[] { staffMoney.Tables.Single().Rows.Count, staffMoney.Parameters["TotalSumMoney"] });
                // an end date changed without a new query: the total is that of the exported rows
                Find<DateTimePicker>(register, "dtpEnd").Value = Day.AddDays(-1);
                staffMoney = Ui.Print(() => Ui.Click(register, "btnExport"));
                // With the end date moved before Day, the export has no rows and a total of
                // "￥0.00".
                Assert.Equal(new object[] { 0, "￥0.00" }, new object[] { staffMoney.Tables.Single().Rows.Count, staffMoney.Parameters["TotalSumMoney"] });
                register.Close();
                new FormMain();
                WinApp.FormUI.Sys.FormStaffMain staff = new WinApp.FormUI.Sys.FormStaffMain();
                staff.Show();
                // The staff row is picked by its Column_Name cell. The private commission menu
                // item is then reached by reflection and clicked, which opens the commission form
                // found among the open forms.
                Find<DataGridView>(staff, "dataGridView").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Column_Name"].Value == "报表员工").Selected = true;
                ((ToolStripMenuItem)staff.GetType().GetField("ToolStripMenuItem_StaffMoney", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(staff)).PerformClick();
                FormSalesCommissionReport sales = Application.OpenForms.OfType<FormStaffCommissionReport>().Single();
                Dates(sales, "dateTimePickerBegin", "dateTimePickerEnd", Day);
                Ui.Click(sales, "btnQuery");
                // Column 4 of the commission grid holds the order code. The ￥8.00 label is the
                // line commission seeded with the sale.
                Assert.Equal("XF30001", Rows(sales, "dataGridView").Single()[4]);
                Assert.Equal("￥8.00", Find<Label>(sales, "lbl_staffM").Text);
                // The printed "rows" parameter counts the rows as text. A staff name that matches
                // nothing gives "0" on the next print without a new query.
                Assert.Equal("1", Ui.Print(() => Ui.Click(sales, "btnPrint")).Parameters["rows"]);
                Find<TextBox>(sales, "tbStaffName").Text = "无此人";
                Assert.Equal("0", Ui.Print(() => Ui.Click(sales, "btnPrint")).Parameters["rows"]);
                sales.Close();
            });
        }
    
        [Fact]
        public void PreviewExportsTheReportTablesAndParametersToExcel()
        {
            // A GUID in the temp file name keeps test runs from writing over each other's export.
            string file = Path.Combine(Path.GetTempPath(), "sales-" + Guid.NewGuid().ToString("N") + ".xls");
            Ui.Run(() =>
            {
                FormCommoditySalesReport form = new FormCommoditySalesReport();
                form.Show();
                Dates(form, "dateTimePickerBegin", "dateTimePickerEnd", Day);
                Ui.Click(form, "btnQuery");
                // Both handlers are registered before the print click below opens the preview. The
                // outer handler matches only a window whose type is exactly Form. Inside, the
                // 导出Excel dialog handler is registered before the toolbar's first button is
                // clicked, which opens that dialog and saves to the file.
                Ui.When<Form>(preview =>
                {
                    Ui.When<Form>(dialog => Ui.Pick(dialog, file, "Save"), dialog => dialog.Text == "导出Excel");
                    ((ToolStrip)preview.Controls["toolStrip"]).Items[0].PerformClick();
                    preview.Close();
                }, f => f.GetType() == typeof(Form));
                ClickItem(form, "ToolStripMenuItem_Print");
                form.Close();
            });
            // The file is read after Ui.Run has returned, with NPOI's HSSF classes for the .xls
            // binary format.
            using (FileStream stream = File.OpenRead(file))
            {
                HSSFWorkbook book = new HSSFWorkbook(stream);
                ISheet table = book.GetSheet("Table");
                Assert.Equal(new[] { "GoodsCode", "G30001" }, new[] { table.GetRow(0).GetCell(0).StringCellValue, table.GetRow(1).GetCell(0).StringCellValue });
                // Sheet "Table" holds a header row and one goods row. A null third row means
                // nothing else was exported.
                Assert.Null(table.GetRow(2));
                // Sheet 参数 holds each parameter as a name cell and a value cell, here sumNumber
                // and 5.
                Assert.Equal(new[] { "sumNumber", "5" }, book.GetSheet("参数").GetRow(0).Cells.Select(c => c.StringCellValue));
            }
            // Removes the temporary export once the asserts above have passed.
            File.Delete(file);
        }
    }
}
