using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using iMS.AppCore;
using WinApp.FormUI;
using WinApp.FormUI.FormsMember;
using Xunit;

namespace iMS.Tests
{
    /// <summary>
    /// Checkout and points, each job opened from the main window's menu as a user does.
    /// </summary>
    public class CheckoutTests : DatabaseTest
    {
        /// <summary>
        /// Adds a member whose card number and face number are both cardID, with level 1 and an
        /// expiry one year ahead, then reloads it by card so the returned model carries the
        /// database ID that the order constructors need. For example, Member("21001", 100m) gives
        /// the name "会员21001" and the mobile "139000021001". The optional counts list adds
        /// count-card rows with the member.
        /// </summary>
        private static ModelMember Member(string cardID, decimal money = 0, int point = 0, List<ModelCardByCount> counts = null)
        {
            ModelMember member = new ModelMember
            {
                CardID = cardID, CardmianID = cardID, Name = "会员" + cardID, Password = "", Mobile = "1390000" + cardID, LevelID = 1,
                Birthday = new DateTime(1990, 1, 1), PastTime = DateTime.Today.AddYears(1), Money = money, Point = point, State = CardState.Normal, IsPointAuto = 1, CreateTime = DateTime.Now
            };
            // The assert requires Add to return exactly 1. A null counts list becomes an empty
            // list, and the other collections are always empty.
            Assert.Equal(1, new MemberService().Add(member, new Hashtable(), counts ?? new List<ModelCardByCount>(), new List<ModelRechargeLog>(), new List<ModelAdPointLog>()));
            return new MemberService().GetModel(cardID);
        }

        /// <summary>
        /// Adds a product with stock 100 and reloads it by code to get its ID. The first test ends
        /// at stock 96 after selling 2 units twice. Tests pass goodsType 1 for the services used on
        /// count cards.
        /// </summary>
        private static ModelCommodity Goods(string code, decimal price, int goodsType = 0)
        {
            new CommodityService().Add(new ModelCommodity { GoodsCode = code, Name = "商品" + code, Price = price, Number = 100, GoodsType = goodsType, CreateTime = DateTime.Now }, new Hashtable());
            return new CommodityService().GetModel(code);
        }

        /// <summary>
        /// Opens the form through the 收银消费 menu of a new main window.
        /// </summary>
        private static T Open<T>(string menuText, string menuName = "menuPayment") where T : Form
        {
            // The admin user is set before FormMain is built, and MemberCard is cleared. Tests
            // then enter the card with MemberCard.Enter after the form is open.
            LoginUser.Current = new UserService().GetModel("admin");
            MemberCard.Clear();
            Form main = new FormMain();
            main.Show();
            // Find with true searches nested controls. Indexing [0] throws when no control is
            // named menuStrip.
            MenuStrip menu = (MenuStrip)main.Controls.Find("menuStrip", true)[0];
            // The items are looked up by name, so the default menuPayment covers the 收银消费 jobs.
            // The member list test passes menuMembership.
            ToolStripMenuItem payment = (ToolStripMenuItem)menu.Items[menuName];
            // Single throws unless exactly one drop-down item has that caption. PerformClick runs
            // the menu handler that opens the form.
            payment.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == menuText).PerformClick();
            // Last returns the newest open form of that type. HistoryOpensAHeldOrderForEditing
            // opens 消费记录 twice in one Run, and the second call must get the second window.
            return Application.OpenForms.OfType<T>().Last();
        }
        /// <summary>
        /// The form's control field of that name (some forms leave Name unset).
        /// </summary>
        private static T Field<T>(Form form, string name) where T : Control
        {
            // GetType().GetField does not return private fields declared in a base class. When no
            // field has the name, GetField returns null and GetValue throws a
            // NullReferenceException.
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(form);
        }

        private static void SetText(Form form, string name, string text)
        {
            // Assigning Text raises TextChanged, so the form's handlers react as they would to
            // typing.
            Field<Control>(form, name).Text = text;
        }

        /// <summary>
        /// Ui.Run, then closes the forms it opened so no later member change reaches them.
        /// </summary>
        private static List<string> Run(Action action, DialogResult answer = DialogResult.Yes)
        {
            // The strings Ui.Run returns are what tests match against message texts such as
            // "订单撤销成功.". The answer argument is passed on unchanged.
            return Ui.Run(() =>
            {
                try
                {
                    action();
                }
                finally
                {
                    // ToList takes a snapshot, because closing a form changes
                    // Application.OpenForms during the loop. Reverse closes the most recently
                    // opened forms first, and the finally block runs even when an assert inside
                    // the action throws.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is FormMain)).Reverse().ToList())
                        f.Close();
                    // The main windows are disposed rather than closed, after all the other forms
                    // are gone.
                    foreach (Form f in Application.OpenForms.OfType<FormMain>().ToList())
                        f.Dispose();
                }
            }, answer);
        }

        private static void Invoke(object target, string method, params object[] args)
        {
            // Calls a non-public instance method such as a grid event handler, standing in for a
            // mouse click the test cannot make. Public methods are not found with these flags, and
            // an exception inside the handler comes back wrapped in a TargetInvocationException.
            target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(target, args);
        }

        private static void PressEnter(Control box)
        {
            // OnKeyDown is protected on Control, so it is reached by reflection. It raises KeyDown
            // with Enter, which makes the form look up the code in the box as a scanner's Enter
            // would.
            box.GetType().GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>
        /// First throws when the card has no order. The card number is written directly into the
        /// filter text.
        /// </summary>
        private static DataRow Order(string cardID)
        {
            // the newest: the list comes by ID descending
            return new OrderLogService().GetList("OrderLog.CardID='" + cardID + "'").Tables[0].Rows.Cast<DataRow>().First();
        }

        /// <summary>
        /// The member pays 2 × 15 = 30 from a balance of 100, leaving 70, and the test expects 30
        /// points for it. The walk-in card "0" then buys 2 more units for cash, 50 received against
        /// 30, so the change is 20. Stock goes from 100 to 96.
        /// </summary>
        [Fact]
        public void MemberBuysGoodsFromBalanceAndWalkInPaysCashWithChange()
        {
            Member("21001", 100m);
            Goods("21001", 15m);
            List<string> messages = Run(() =>
            {
                var form = Open<WinApp.FormUI.Payment.FormCommodityConsumption>("商品消费");
                MemberCard.Enter("21001");
                SetText(form, "txtNumber", "2");
                TextBox code = (TextBox)form.Controls.Find("txtGoodsCode", true)[0];
                code.Text = "21001";
                PressEnter(code);
                // The handler is registered before btnCheckout is clicked so it is waiting when
                // the checkout form appears. It accepts the default payment.
                Ui.When<WinApp.FormUI.Payment.FormCheckout>(c => Ui.Click(c, "btnOK"));
                Ui.Click(form, "btnCheckout");

                // txtNumber is not reset, so the walk-in sale is also 2 units, which is what the
                // final stock of 96 requires.
                MemberCard.Enter("0");
                code.Text = "21001";
                PressEnter(code);
                Ui.When<WinApp.FormUI.Payment.FormCheckout>(c => { SetText(c, "txtReceived", "50"); Ui.Click(c, "btnOK"); });
                Ui.Click(form, "btnCheckout");
            });
            ModelMember member = new MemberService().GetModel("21001");
            Assert.Equal(70m, member.Money);
            Assert.Equal(30, member.Point);
            DataRow order = Order("21001");
            // PayType 1 is OrderPayType.储值卡, the card balance, and PayType 2 below is 现金, cash.
            Assert.Equal(1, Convert.ToInt32(order["PayType"]));
            Assert.Equal(2, new OrderDetailService().GetOrderDetailByOrderCode(order["OrderCode"].ToString()).Rows.Cast<DataRow>().Sum(r => Convert.ToInt32(r["Number"])));
            DataRow walkIn = Order("0");
            Assert.Equal(2, Convert.ToInt32(walkIn["PayType"]));
            // The stored pay string carries 30.00 and 20.00, matching the amount due and the
            // change worked out above.
            Assert.Equal("0|30.00|0|0|20.00", walkIn["PayInfo"].ToString());
            Assert.Contains(messages, m => m.Contains("找零:￥20.00"));
            Assert.Equal(96m, new CommodityService().GetModel("21001").Number);
        }
    

        /// <summary>
        /// One unit at 5 is scanned, then its Number cell is edited to 2, so the total label must
        /// end with 应收:￥10.00.
        /// </summary>
        [Fact]
        public void QuantityEditedInTheGridChangesTheTotal()
        {
            Goods("21030", 5m);
            string total = null;
            Run(() =>
            {
                var form = Open<WinApp.FormUI.Payment.FormCommodityConsumption>("商品消费");
                MemberCard.Enter("0");
                TextBox code = Field<TextBox>(form, "txtGoodsCode");
                code.Text = "21030";
                PressEnter(code);
                DataGridView grid = Field<DataGridView>(form, "dgvOrders");
                form.Controls.Find("query", true)[0].Focus();
                grid.CurrentCell = grid.Rows[0].Cells["Number"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "2";
                grid.EndEdit();
                // DoEvents lets the messages queued by the edit run before the total label is
                // read.
                Application.DoEvents();
                total = Field<Label>(form, "lblTotal").Text;
            });
            Assert.EndsWith("应收:￥10.00", total);
        }

        /// <summary>
        /// Product price 8.85 with the Decimals setting taken as 0, 1 and 2, scanning once under
        /// each value. The expected totals fit this pattern: one unit, 8.85, kept under 0; two
        /// units, 17.70, shown as 17.00 under 1; three units, 26.55, shown as 27.00 under 2.
        /// </summary>
        [Fact]
        public void LineAmountsKeepTwoDecimalsOrDropOrRoundThemAsSet()
        {
            Goods("21031", 8.85m);
            List<string> totals = new List<string>();
            try
            {
                Run(() =>
                {
                    var form = Open<WinApp.FormUI.Payment.FormCommodityConsumption>("商品消费");
                    MemberCard.Enter("0");
                    TextBox code = Field<TextBox>(form, "txtGoodsCode");
                    foreach (int decimals in new[] { 0, 1, 2 })
                    {
                        SysConfig.Payment.Decimals = decimals;
                        code.Text = "21031";
                        PressEnter(code);
                        string text = Field<Label>(form, "lblTotal").Text;
                        // The amount is the text after "折后:", which is three characters long, up
                        // to the next space.
                        totals.Add(text.Substring(text.IndexOf("折后:") + 3).Split(' ')[0]);
                    }
                });
            }
            finally
            {
                // Decimals is static configuration shared with later tests, so it is set back to 2
                // even when the run fails.
                SysConfig.Payment.Decimals = 2;
            }
            Assert.Equal(new[] { "￥8.85", "￥17.00", "￥27.00" }, totals);
        }

        /// <summary>
        /// A held order (Temp) of 40 is settled from a balance of 100, leaving 60 and PayType 1.
        /// Cancelling that order then gives the 40 back, leaving 100, and deletes the card's order.
        /// </summary>
        [Fact]
        public void HistorySettlesAHeldOrderFromTheBalanceThenCancelsIt()
        {
            ModelMember member = Member("21002", 100m);
            ModelCommodity goods = Goods("21002", 40m);
            // The order is built directly with OrderPayType.Temp, and its single detail row has
            // the same order code.
            ModelOrderLog held = new ModelOrderLog("2100200001", 0, member.ID, "21002", member.Name, 1, 40m, 40m, "", 40, DateTime.Now, 1, "管理员", OrderPayType.Temp, "", "");
            Assert.True(new OrderLogService().Add(held, new List<ModelOrderDetail> { new ModelOrderDetail("2100200001", goods.ID, "21002", goods.Name, 40m, 40m, 1, false) }));
            Form history = null;
            Action rightClickFirstRow = () =>
            {
                DataGridView grid = (DataGridView)history.Controls.Find("dgvMaster", true)[0];
                // The right-click is simulated with column 1 and row 0, the first row of the
                // queried orders. This is the event that prepares contextMenuStripMaster.
                Invoke(history, "dataGridViewMaster_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            };
            Run(() =>
            {
                history = Open<WinApp.FormUI.Payment.FormConsumptionHistory>("消费记录");
                SetText(history, "txtCardNumber", "21002");
                Ui.Click(history, "btnQuery");
                rightClickFirstRow();
                // The checkout handler must be queued before 结算此订单 is clicked, since that menu
                // item brings up the checkout form.
                Ui.When<WinApp.FormUI.Payment.FormCheckout>(c => Ui.Click(c, "btnOK"));
                ContextMenuStrip menu = (ContextMenuStrip)history.GetType().GetField("contextMenuStripMaster", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(history);
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "结算此订单").PerformClick();
            }, DialogResult.No);
            Assert.Equal(60m, new MemberService().GetModel("21002").Money);
            Assert.Equal(1, Convert.ToInt32(Order("21002")["PayType"]));
            List<string> messages = Run(() =>
            {
                history = Open<WinApp.FormUI.Payment.FormConsumptionHistory>("消费记录");
                SetText(history, "txtCardNumber", "21002");
                Ui.Click(history, "btnQuery");
                rightClickFirstRow();
                ContextMenuStrip menu = (ContextMenuStrip)history.GetType().GetField("contextMenuStripMaster", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(history);
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "撤销此订单").PerformClick();
            });
            Assert.Contains("订单撤销成功.", messages);
            Assert.Equal(100m, new MemberService().GetModel("21002").Money);
            Assert.Empty(new OrderLogService().GetList("OrderLog.CardID='21002'").Tables[0].Rows);
        }

        /// <summary>
        /// The count card has one service for the member. Two picks, then a switch to member 21013,
        /// must leave dgvPicked empty. One pick for 21003 is then spent, so the expected count left
        /// is 4, the order's TotalNumber is 1 and PayType is 100, CountPay.
        /// </summary>
        [Fact]
        public void CountCardVisitIsUsedAndTheNextMemberStartsWithNoPicks()
        {
            ModelCommodity service = Goods("21003", 30m, 1);
            Member("21003", 0, 0, new List<ModelCardByCount> { new ModelCardByCount(service.ID, 0, "剪发", "21003", 150m, DateTime.Today, DateTime.Today.AddYears(1), 5, 5, 1) { CardID = "21003" } });
            Member("21013");
            Run(() =>
            {
                Form form = Open<WinApp.FormUI.Payment.FormCountingConsumption>("计次消费");
                MemberCard.Enter("21003");
                SetText(form, "tbCode", "21003");
                Ui.Click(form, "btnPick");
                Ui.Click(form, "btnPick");
                MemberCard.Enter("21013");
                Assert.Empty(((DataGridView)form.Controls.Find("dgvPicked", true)[0]).Rows);
                MemberCard.Enter("21003");
                Ui.Click(form, "btnPick");
                Ui.Click(form, "button_Expense");
            });
            Assert.Equal(4, new iMS.AppCore.CardByCount().Find("21003").Single().OverCount);
            DataRow order = Order("21003");
            Assert.Equal(100, Convert.ToInt32(order["PayType"]));
            Assert.Equal(1m, Convert.ToDecimal(order["TotalNumber"]));
        }

        /// <summary>
        /// Creates a department named "部" + name with the 0.1 rate, then adds the staff member to
        /// it. The department's ID is found again by class name, so names must be unique across
        /// tests.
        /// </summary>
        private static void Staff(string name)
        {
            new StaffClass().Add(new ModelStaffClass("部" + name, 2, 0.1m, ""));
            new StaffService().Add(new ModelStaff(Convert.ToInt32(new StaffClass().GetList("ClassName='部" + name + "'").Rows[0]["ID"]), name, "女", "", "", ""));
        }

        private static void Choose(ComboBox box, string text)
        {
            // The combo items are DictionaryEntry pairs with the caption as Key. FindIndex gives
            // -1 for an unknown caption, which leaves the box with no selection.
            box.SelectedIndex = box.Items.Cast<DictionaryEntry>().ToList().FindIndex(i => (string)i.Key == text);
        }

        /// <summary>
        /// The product's commission is set to type 2 with a limit of 4. The same 2-unit sale is
        /// made under CommissionType 1 and then 2, giving 0.1 × 2 × 50 = 10 plus 4 × 2 = 8, so the
        /// report total is ￥18.00.
        /// </summary>
        [Fact]
        public void GoodsSoldWithAStaffMemberGiveTheDepartmentsOrTheGoodsCommission()
        {
            Member("21020", 500m);
            ModelCommodity goods = Goods("21020", 50m);
            goods.MoneyType = 2;
            goods.MoneyLimit = 4m;
            new CommodityService().Update(goods, new Hashtable());
            Staff("销售21020");
            string total = null;
            Run(() =>
            {
                var form = Open<WinApp.FormUI.Payment.FormCommodityConsumption>("商品消费");
                // 按员工提成比例: 0.1 of 2 x 50; 按商品提成类型: 4 for each of 2
                foreach (int type in new[] { 1, 2 })
                {
                    SysConfig.Payment.CommissionType = type;
                    MemberCard.Enter("21020");
                    SetText(form, "txtNumber", "2");
                    TextBox code = Field<TextBox>(form, "txtGoodsCode");
                    code.Text = "21020";
                    PressEnter(code);
                    Choose(Field<ComboBox>(form, "cbxStaff1"), "销售21020");
                    Ui.When<WinApp.FormUI.Payment.FormCheckout>(c => Ui.Click(c, "btnOK"));
                    Ui.Click(form, "btnCheckout");
                }
                // CommissionType is put back to 1 before the report is opened.
                SysConfig.Payment.CommissionType = 1;
                Form report = new WinApp.FormUI.Report.FormSalesCommissionReport();
                report.Show();
                SetText(report, "tbStaffName", "销售21020");
                Ui.Click(report, "btnQuery");
                total = Field<Label>(report, "lbl_staffM").Text;
            });
            Assert.Equal("￥18.00", total);
        }

        /// <summary>
        /// A rate commission of 0.2 is set on the service through FormCommodity, and the wash keeps
        /// a fixed 3. The service is visited twice and the wash once, so the staff member's rows
        /// are 0.2 × 2 × 30 = 12 and 3, compared in sorted order.
        /// </summary>
        [Fact]
        public void CountVisitWithAStaffMemberGivesTheCommissionSetInTheGoodsForm()
        {
            new CommodityClassService().Add(new ModelCommodityClass { ClassName = "类21021", ParentID = 0 });
            ModelCommodity service = Goods("21021", 30m, 1);
            ModelCommodity wash = Goods("21022", 10m, 1);
            wash.MoneyType = 2;
            wash.MoneyLimit = 3m;
            new CommodityService().Update(wash, new Hashtable());
            Member("21021", 0, 0, new List<ModelCardByCount> { new ModelCardByCount(service.ID, 0, "剪发", "21021", 150m, DateTime.Today, DateTime.Today.AddYears(1), 5, 5, 1) { CardID = "21021" },
                new ModelCardByCount(wash.ID, 0, "洗头", "21022", 50m, DateTime.Today, DateTime.Today.AddYears(1), 5, 5, 1) { CardID = "21021" } });
            Staff("技师21021");
            Run(() =>
            {
                // CurrentGoodsID makes the form edit the existing service rather than create a new
                // one.
                Form edit = new WinApp.FormUI.Inventory.FormCommodity { CurrentGoodsID = service.ID };
                edit.Show();
                // SelectedValue is matched as the ID in text form, pointing at the class created
                // above.
                Field<ComboBox>(edit, "cbClass").SelectedValue = new CommodityClassService().GetList("ClassName='类21021'").Tables[0].Rows[0]["ID"].ToString();
                Field<ComboBox>(edit, "cbMoneyType").SelectedIndex = 1;
                SetText(edit, "txtMoneyLimit", "0.2");
                Ui.Click(edit, "btnSave");
                Form form = Open<WinApp.FormUI.Payment.FormCountingConsumption>("计次消费");
                MemberCard.Enter("21021");
                SetText(form, "tbCode", "21021");
                Ui.Click(form, "btnPick");
                Choose(Field<ComboBox>(form, "cbxStaff1"), "技师21021");
                // the same staff member on a second item's order gets that order's fixed commission
                SetText(form, "tbCode", "21022");
                Ui.Click(form, "btnPick");
                Choose(Field<ComboBox>(form, "cbxStaff1"), "技师21021");
                // the first item chosen again in the count list: 2 visits, its rate commission is 0.2 of 2 x 30
                DataGridView counting = Field<DataGridView>(form, "dgvCounting");
                // Column 4 is clicked on the service's row of dgvCounting, found by
                // Column_GoodsID, to choose it again.
                Invoke(form, "dataGridView_Goods_CellContentClick", counting, new DataGridViewCellEventArgs(4, counting.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Column_GoodsID"].Value.ToString() == service.ID.ToString()).Index));
                Application.DoEvents();
                Ui.Click(form, "button_Expense");
            });
            Assert.Equal(new[] { 3m, 12m }, new StaffMoneyService().GetList("StaffName='技师21021'").Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Money"])).OrderBy(m => m));
        }

        /// <summary>
        /// A session for card 21032, which has no member, is seeded so that another row exists in
        /// the list. Member 21004 starts timing, and two link clicks end it and open quick
        /// checkout, where 30 is paid from a balance of 100, leaving 70. The asserts expect
        /// OrderType 3 and no row left for 21004.
        /// </summary>
        [Fact]
        public void TimedServiceStartsEndsAndIsCheckedOutOnce()
        {
            Member("21004", 100m);
            new TimingRuleService().Add(new ModelTimingRule { RuleName = "按小时" });
            // The rule just added is taken as the last row of the list, and the service below is
            // found the same way.
            int rule = Convert.ToInt32(new TimingRuleService().GetList().Rows.Cast<DataRow>().Last()["ID"]);
            new TimingServiceService().Add(new ModelTimingService { ServiceName = "台球", RuleID = rule });
            int service = Convert.ToInt32(new TimingServiceService().GetList().Rows.Cast<DataRow>().Last()["ID"]);
            new OrderTimingService().Add(new ModelOrderTime { OrderCode = "T21032", CardID = "21032", CardName = "会员21032", MarchTime = DateTime.Now, CreateTime = DateTime.Now, ServiceID = service });
            List<string> links = null;
            Run(() =>
            {
                Form form = Open<WinApp.FormUI.Payment.FormTimingConsumption>("计时消费");
                MemberCard.Enter("21004");
                ((ComboBox)form.Controls.Find("cbTimingService", true)[0]).SelectedIndex = 1;
                Ui.Click(form, "btnStartTime");
                // Right after the start, Exists for the card must return -1; after checkout it
                // must return something else.
                Assert.Equal(-1, new OrderTimingService().Exists("21004"));
                DataGridView grid = (DataGridView)form.Controls.Find("dataGridView", true)[0];
                // Column 4 of the list holds the card number, and column 9 is the link cell that
                // is clicked.
                Func<string, DataGridViewRow> row = card => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[4].Value) == card);
                Action clickLink = () =>
                {
                    // another session's row stays selected, as under Mono a link click selects none
                    grid.ClearSelection();
                    row("21032").Selected = true;
                    Invoke(form, "dataGridView_List_CellClick", grid, new DataGridViewCellEventArgs(9, row("21004").Index));
                };
                clickLink();
                clickLink();
                Form quick = Application.OpenForms.OfType<WinApp.FormUI.Payment.FormQuickConsumption>().Single();
                SetText(quick, "txtMoney", "30");
                Ui.When<WinApp.FormUI.Payment.FormCheckout>(c => Ui.Click(c, "btnOK"));
                Ui.Click(quick, "btnCheckout");
                links = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value + " " + r.Cells[9].Value).ToList();
            });
            // Each entry is the card number and the link text, so the other session must still
            // show 结束计时.
            Assert.Contains("21032 结束计时", links);
            Assert.DoesNotContain(links, l => l.StartsWith("21004"));
            Assert.NotEqual(-1, new OrderTimingService().Exists("21004"));
            DataRow order = Order("21004");
            Assert.Equal(3, Convert.ToInt32(order["OrderType"]));
            Assert.Equal(70m, new MemberService().GetModel("21004").Money);
        }

        /// <summary>
        /// The member's password is stored as "-" plus the MD5 of "123". The wrong "000" must
        /// produce 会员密码错误!, then "123" passes. Checkout is also checked for pay-type radio buttons
        /// whose bounds overlap, and 30 paid leaves 70.
        /// </summary>
        [Fact]
        public void QuickConsumptionAsksTheMemberPasswordAndCheckoutShowsEveryPayType()
        {
            ModelMember member = Member("21008", 100m);
            new MemberService().UpdateMemPwd(member.ID, "-" + Fx.Common.Security.DESEncrypt.MD5("123"));
            new TimingRuleService().Add(new ModelTimingRule { RuleName = "桌球计时" });
            int rule = Convert.ToInt32(new TimingRuleService().GetList().Rows.Cast<DataRow>().Last()["ID"]);
            new TimingServiceService().Add(new ModelTimingService { ServiceName = "桌球", RuleID = rule });
            int service = Convert.ToInt32(new TimingServiceService().GetList().Rows.Cast<DataRow>().Last()["ID"]);
            new OrderTimingService().Add(new ModelOrderTime { OrderCode = "T21008", CardID = "21008", CardName = member.Name, MarchTime = DateTime.Now, CreateTime = DateTime.Now, ServiceID = service });
            // It starts true, so the assert fails if the checkout handler never runs.
            bool overlap = true;
            // RequirePassword is shared configuration and is switched off again in the finally
            // block.
            SysConfig.Membership.RequirePassword = true;
            List<string> messages;
            try
            {
                messages = Run(() =>
                {
                    Form form = Open<WinApp.FormUI.Payment.FormTimingConsumption>("计时消费");
                    DataGridView grid = Field<DataGridView>(form, "dataGridView");
                    // The same link is clicked twice, as in the timed service test, to end the
                    // timing and then open quick checkout.
                    for (int i = 0; i < 2; i++)
                    {
                        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[4].Value) == "21008");
                        row.Selected = true;
                        Invoke(form, "dataGridView_List_CellClick", grid, new DataGridViewCellEventArgs(9, row.Index));
                    }
                    Form quick = Application.OpenForms.OfType<WinApp.FormUI.Payment.FormQuickConsumption>().Single();
                    SetText(quick, "txtMoney", "30");
                    Ui.When<FormPasswordConfirm>(p =>
                    {
                        foreach (string password in new[] { "000", "123" })
                        {
                            p.Controls["txtPassword"].Text = password;
                            Ui.Click(p, "btnOK");
                        }
                    });
                    Ui.When<WinApp.FormUI.Payment.FormCheckout>(c =>
                    {
                        RadioButton[] types = c.Controls.OfType<RadioButton>().ToArray();
                        // Every pair of distinct radio buttons is compared, so any two drawn over
                        // each other set overlap.
                        overlap = types.Any(a => types.Any(b => a != b && a.Bounds.IntersectsWith(b.Bounds)));
                        Ui.Click(c, "btnOK");
                    });
                    Ui.Click(quick, "btnCheckout");
                    Application.DoEvents(); // the confirmed password opens checkout through BeginInvoke
                });
            }
            finally
            {
                SysConfig.Membership.RequirePassword = false;
            }
            Assert.Contains("会员密码错误!", messages);
            Assert.False(overlap);
            Assert.Equal(70m, new MemberService().GetModel("21008").Money);
        }

        /// <summary>
        /// Cancelling a 40 order paid from the card puts 40 back, 100 → 140. Cancelling one paid in
        /// cash leaves 140. The codes "TH210091" and "TH210092" come from the enum values, so they
        /// differ.
        /// </summary>
        [Fact]
        public void CancelGivesTheCardPaidMoneyBackToTheCardButNotTheCashPaid()
        {
            ModelMember member = Member("21009", 100m);
            Func<OrderPayType, decimal> cancel = pay =>
            {
                // Each call gets a distinct order code from the pay type's numeric value.
                Assert.True(new OrderLogService().AddCancel(new ModelOrderLog("TH21009" + (int)pay, 2, member.ID, "21009", member.Name, 1, 40m, 40m, "", 0,
                    DateTime.Now, 1, "admin", pay, "", ""), new List<ModelOrderDetail>()));
                return new MemberService().GetModel("21009").Money;
            };
            Assert.Equal(140m, cancel(OrderPayType.储值卡));
            Assert.Equal(140m, cancel(OrderPayType.现金));
        }

        [Fact]
        public void GoodsPickerHasChineseHeaders()
        {
            Goods("21010", 5m);
            List<string> headers = null;
            Run(() =>
            {
                Form form = Open<WinApp.FormUI.Payment.FormCommodityConsumption>("商品消费");
                // The picker is read and closed inside its own handler. Only the visible columns
                // count toward the four expected headers.
                Ui.When<FormCommodityPicker>(p =>
                {
                    headers = Field<DataGridView>(p, "dgvGoods").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToList();
                    p.Close();
                });
                Ui.Click(form, "btnPick");
            });
            Assert.Equal(new[] { "商品编号", "商品名称", "库存数量", "销售价格" }, headers);
        }

        /// <summary>
        /// The level 金卡 needs 200 points. The member starts at 100 and gets 150 by hand, reaching
        /// 250, which must lift the level. The single point log entry must state the new total.
        /// </summary>
        [Fact]
        public void PointsAddedByHandLiftTheLevelAndAreLogged()
        {
            new MemberLevelService().Add(new ModelMemberLevel { LevelName = "金卡", NeedPoint = "200", Point = 1, Percent = 0.9m });
            Member("21005", 0, 100);
            Run(() =>
            {
                Form form = Open<WinApp.FormUI.AdPoint.FormAdPointHandling>("会员加减积分");
                MemberCard.Enter("21005");
                SetText(form, "tbPoint", "150");
                Ui.Click(form, "btnOK");
            });
            ModelMember member = new MemberService().GetModel("21005");
            Assert.Equal(250, member.Point);
            Assert.Equal("金卡", member.MemberLevel.LevelName);
            DataRow log = new AdPointLogService().GetList("PointLog.CardID='21005'").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Contains("变动后积分数:250", log["Info"].ToString());
        }

        /// <summary>
        /// There are two exchanges of 100 out of 300 points, the first onto the card and the second
        /// paid out after radioButton_Point2 is checked. The expected money of 60 against the
        /// starting 10 means only the first added to the card. Points end at 100, and both
        /// exchanges log an OrderType 8 row.
        /// </summary>
        [Fact]
        public void PointsTurnIntoMoneyOnTheCardButNotWhenPaidInCash()
        {
            Member("21006", 10m, 300);
            Run(() =>
            {
                Form form = Open<WinApp.FormUI.AdPoint.FormAdPoint2Cash>("积分返现");
                MemberCard.Enter("21006");
                SetText(form, "txtPoint2Cash", "100");
                Field<Button>(form, "btnSave").PerformClick();
                Field<RadioButton>(form, "radioButton_Point2").Checked = true;
                SetText(form, "txtPoint2Cash", "100");
                Field<Button>(form, "btnSave").PerformClick();
            });
            ModelMember member = new MemberService().GetModel("21006");
            Assert.Equal(60m, member.Money);
            Assert.Equal(100, member.Point);
            Assert.Equal(2, new OrderLogService().GetListC("MemID = " + member.ID + " AND OrderType = 8").Tables[0].Rows.Count);
        }
    

        /// <summary>
        /// Both an empty box and "12.5" must bring up the same refusal, and the points stay at 300.
        /// </summary>
        [Fact]
        public void PointsToCashWithAnEmptyOrFractionalPointsBoxIsRefused()
        {
            Member("21011", 10m, 300);
            List<string> messages = Run(() =>
            {
                Form form = Open<WinApp.FormUI.AdPoint.FormAdPoint2Cash>("积分返现");
                MemberCard.Enter("21011");
                Field<Button>(form, "btnSave").PerformClick();
                SetText(form, "txtPoint2Cash", "12.5");
                Field<Button>(form, "btnSave").PerformClick();
            });
            Assert.Equal(new[] { "本次兑换积分只能输入数字!", "本次兑换积分只能输入数字!" }, messages);
            Assert.Equal(300, new MemberService().GetModel("21011").Point);
        }

        /// <summary>
        /// The order is saved as held and then updated to 储值卡, so 消费记录 lists a settled order to
        /// reprint. The job goes to the printer named "PDF", and the test waits for one more .pdf
        /// file.
        /// </summary>
        [Fact]
        public void ReceiptIsReprintedWithChangeOnTheSettingsPrinter()
        {
            // The start command and CI set up the virtual printer "PDF" (cups-pdf), which writes ~/PDF/*.pdf.
            string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            int before = System.IO.Directory.Exists(folder) ? System.IO.Directory.GetFiles(folder, "*.pdf").Length : 0;
            ModelMember member = Member("21007", 100m);
            ModelOrderLog order = new ModelOrderLog("2100700001", 0, member.ID, "21007", member.Name, 1, 10m, 10m, "", 0, DateTime.Now, 1, "管理员", OrderPayType.Temp, "", "");
            Assert.True(new OrderLogService().Add(order, new List<ModelOrderDetail>()));
            order = new OrderLogService().GetModel("2100700001");
            order.PayType = OrderPayType.储值卡;
            Assert.True(new OrderLogService().Update(order, 10m, 0, 0, 0));
            SysConfig.Printing.Enabled = SysConfig.Printing.PrintChange = true;
            SysConfig.Printing.Printer = "PDF";
            try
            {
                Run(() =>
                {
                    Form history = Open<WinApp.FormUI.Payment.FormConsumptionHistory>("消费记录");
                    SetText(history, "txtCardNumber", "21007");
                    Ui.Click(history, "btnQuery");
                    DataGridView grid = Field<DataGridView>(history, "dgvMaster");
                    Invoke(history, "dataGridViewMaster_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                    Field<ContextMenuStrip>(history, "contextMenuStripMaster").Items.Cast<ToolStripItem>().Single(i => i.Text == "重打印小票").PerformClick();
                });
                // Printing finishes asynchronously, so the folder is polled up to 30 times at 500
                // ms, about 15 seconds, until the file count changes.
                for (int i = 0; i < 30 && (System.IO.Directory.Exists(folder) ? System.IO.Directory.GetFiles(folder, "*.pdf").Length : 0) == before; i++)
                {
                    System.Threading.Thread.Sleep(500);
                }
                Assert.Equal(before + 1, System.IO.Directory.GetFiles(folder, "*.pdf").Length);
            }
            finally
            {
                // The printing settings are shared by later tests and are reset here whatever the
                // outcome.
                SysConfig.Printing.Enabled = SysConfig.Printing.PrintChange = false;
                SysConfig.Printing.Printer = "";
            }
        }
    
        private static readonly string PdfFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");

        private static int PdfCount()
        {
            return System.IO.Directory.Exists(PdfFolder) ? System.IO.Directory.GetFiles(PdfFolder, "*.pdf").Length : 0;
        }

        /// <summary>
        /// Runs the action with receipts on the virtual printer "PDF" and waits for its file.
        /// </summary>
        private static void PrintsAReceipt(Action action)
        {
            // The count is taken before printing is switched on, so only a file from this action
            // counts.
            int before = PdfCount();
            SysConfig.Printing.Enabled = true;
            SysConfig.Printing.Printer = "PDF";
            try
            {
                Run(action);
                // Up to about 15 seconds are allowed for exactly one new file, and the assert
                // fails on none or on more than one.
                for (int i = 0; i < 30 && PdfCount() == before; i++)
                    System.Threading.Thread.Sleep(500);
                Assert.Equal(before + 1, PdfCount());
            }
            finally
            {
                SysConfig.Printing.Enabled = false;
                SysConfig.Printing.Printer = "";
            }
        }

        private static void AddHeldOrder(ModelMember member, ModelCommodity goods, string code)
        {
            // One held unit whose amounts are the product price; the price cut to an int fills the
            // integer argument.
            Assert.True(new OrderLogService().Add(new ModelOrderLog(code, 0, member.ID, member.CardID, member.Name, 1, goods.Price, goods.Price, "", (int)goods.Price, DateTime.Now, 1, "管理员", OrderPayType.Temp, "", ""),
                new List<ModelOrderDetail> { new ModelOrderDetail(code, goods.ID, goods.GoodsCode, goods.Name, goods.Price, goods.Price, 1, false) }));
        }

        /// <summary>
        /// Opens 消费记录 on the card's orders and right-clicks the order of that code.
        /// </summary>
        private static Form HistoryMenu(string cardID, string orderCode)
        {
            Form history = Open<WinApp.FormUI.Payment.FormConsumptionHistory>("消费记录");
            SetText(history, "txtCardNumber", cardID);
            Ui.Click(history, "btnQuery");
            DataGridView grid = Field<DataGridView>(history, "dgvMaster");
            // Column 1 holds the order code, and First throws when the query did not list that
            // order.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[1].Value) == orderCode).Index;
            // The row is selected before the simulated right-click so the menu acts on that order.
            grid.Rows[row].Selected = true;
            Invoke(history, "dataGridViewMaster_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            return history;
        }

        private static void ClickMenu(Form form, string menu, string text)
        {
            Field<ContextMenuStrip>(form, menu).Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        /// <summary>
        /// There are three held orders of 20. The first is edited to 2 units, 40, and settled;
        /// 结算此会员所有订单 then settles the other two. That is 40 + 20 + 20 = 80 from a balance of 100,
        /// leaving 20, with 80 points, and all three orders end with PayType 1.
        /// </summary>
        [Fact]
        public void HistoryOpensAHeldOrderForEditingThenSettlesAllTheMembersHeldOrders()
        {
            ModelMember member = Member("70001", 100m);
            ModelCommodity goods = Goods("70001", 20m);
            foreach (string code in new[] { "7000100001", "7000100002", "7000100003" })
                AddHeldOrder(member, goods, code);
            Run(() =>
            {
                ClickMenu(HistoryMenu("70001", "7000100001"), "contextMenuStripMaster", "修改此会员挂账/挂单订单");
                Form edit = Application.OpenForms.OfType<WinApp.FormUI.Payment.FormCommodityConsumption>().Single();
                TextBox code = Field<TextBox>(edit, "txtGoodsCode");
                code.Text = "70001";
                PressEnter(code);
                Ui.When<WinApp.FormUI.Payment.FormCheckout>(c => Ui.Click(c, "btnOK"));
                Ui.Click(edit, "btnCheckout");

                // The second checkout handler is for the settle-all click; the first was used by
                // the edited order.
                Ui.When<WinApp.FormUI.Payment.FormCheckout>(c => Ui.Click(c, "btnOK"));
                ClickMenu(HistoryMenu("70001", "7000100002"), "contextMenuStripMaster", "结算此会员所有订单");
            });
            DataTable orders = new OrderLogService().GetList("OrderLog.CardID='70001'").Tables[0];
            Assert.Equal(3, orders.Rows.Count);
            Assert.All(orders.Rows.Cast<DataRow>(), r => Assert.Equal(1, Convert.ToInt32(r["PayType"])));
            Assert.Equal(2, new OrderDetailService().GetOrderDetailByOrderCode("7000100001").Rows.Cast<DataRow>().Sum(r => Convert.ToInt32(r["Number"])));
            member = new MemberService().GetModel("70001");
            Assert.Equal(20m, member.Money);
            Assert.Equal(80, member.Point);
        }

        [Fact]
        public void HistoryExportsTheOrdersWithTheirItems()
        {
            AddHeldOrder(Member("70002"), Goods("70002", 12m), "7000200001");
            // A unique temporary .xls path keeps runs from overwriting each other, and the file is
            // deleted at the end.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "orders-" + Guid.NewGuid().ToString("N") + ".xls");
            Run(() =>
            {
                Form history = HistoryMenu("70002", "7000200001");
                // The save dialog is matched by its title, and Ui.Pick gives it the file path.
                Ui.When<Form>(f => Ui.Pick(f, file, "Save"), f => f.Text == "导出到Microsoft Excel Document");
                // The export item is found by its Tag "3", not by its caption.
                Field<ContextMenuStrip>(history, "contextMenuStripExport").Items.Cast<ToolStripItem>().Single(i => "3".Equals(i.Tag)).PerformClick();
            }, DialogResult.Cancel);
            using (System.IO.FileStream stream = System.IO.File.OpenRead(file))
            {
                // The rows are expected as the order code, then a header row starting at cell 1,
                // then the item's goods code.
                NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(stream).GetSheet("会员列表");
                Assert.Equal("7000200001", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("商品编号", sheet.GetRow(2).GetCell(1).StringCellValue);
                Assert.Equal("70002", sheet.GetRow(3).GetCell(1).StringCellValue);
            }
            System.IO.File.Delete(file);
        }

        /// <summary>
        /// The member list's context menu opens the goods checkout for the selected card. One unit
        /// at 10 leaves 50 − 10 = 40, and the order's DiscountMoney must be 10.
        /// </summary>
        [Fact]
        public void MemberListOpensCheckoutForTheChosenCard()
        {
            Member("70003", 50m);
            Goods("70003", 10m);
            Run(() =>
            {
                Form list = Open<WinApp.FormUI.Membership.FormMemberList>("会员列表", "menuMembership");
                SetText(list, "tbMemberKey", "70003");
                Ui.Click(list, "btnQuery");
                Field<DataGridView>(list, "dataGridView").Rows[0].Selected = true;
                Field<ContextMenuStrip>(list, "contextMenuStrip_Header").Items["ToolStripMenuItem_Order"].PerformClick();
                Form form = Application.OpenForms.OfType<WinApp.FormUI.Payment.FormCommodityConsumption>().Single();
                TextBox code = Field<TextBox>(form, "txtGoodsCode");
                code.Text = "70003";
                PressEnter(code);
                Ui.When<WinApp.FormUI.Payment.FormCheckout>(c => Ui.Click(c, "btnOK"));
                Ui.Click(form, "btnCheckout");
            });
            Assert.Equal(40m, new MemberService().GetModel("70003").Money);
            Assert.Equal(10m, Convert.ToDecimal(Order("70003")["DiscountMoney"]));
        }

        [Fact]
        public void SaleShowsAmountAndChangeOnThePoleDisplayAndPrintsTheReceipt()
        {
            // The start command and CI set up the pole display: the pseudo-terminal /tmp/ims-pole, its bytes in /tmp/ims-pole.log
            const string log = "/tmp/ims-pole.log";
            // FileInfo.Length throws when the log file does not exist. Only the bytes appended
            // after this length are compared.
            long before = new System.IO.FileInfo(log).Length;
            Goods("70004", 12m);
            SysConfig.PoleDisplay.Enabled = true;
            SysConfig.PoleDisplay.Port = "/tmp/ims-pole";
            try
            {
                PrintsAReceipt(() =>
                {
                    var form = Open<WinApp.FormUI.Payment.FormCommodityConsumption>("商品消费");
                    MemberCard.Enter("0");
                    SetText(form, "txtNumber", "2");
                    TextBox code = Field<TextBox>(form, "txtGoodsCode");
                    code.Text = "70004";
                    PressEnter(code);
                    Ui.When<WinApp.FormUI.Payment.FormCheckout>(c => { SetText(c, "txtReceived", "30"); Ui.Click(c, "btnOK"); });
                    Ui.Click(form, "btnCheckout");
                });
            }
            finally
            {
                SysConfig.PoleDisplay.Enabled = false;
            }
            // 24.00 is 2 × 12 and 6.00 is the change from 30. The escape sequences around them
            // must match byte for byte.
            Assert.Equal("\u001bQA24.00\r\u001bs2\u001bQA6.00\r\u001bs4", System.IO.File.ReadAllText(log).Substring((int)before));
        }

        [Fact]
        public void CountCardVisitPrintsItsReceipt()
        {
            // A goodsType 1 service on a count card with 5 visits. Spending one visit must print
            // exactly one receipt.
            ModelCommodity service = Goods("70005", 30m, 1);
            Member("70005", 0, 0, new List<ModelCardByCount> { new ModelCardByCount(service.ID, 0, "洗车", "70005", 150m, DateTime.Today, DateTime.Today.AddYears(1), 5, 5, 1) { CardID = "70005" } });
            PrintsAReceipt(() =>
            {
                Form form = Open<WinApp.FormUI.Payment.FormCountingConsumption>("计次消费");
                MemberCard.Enter("70005");
                SetText(form, "tbCode", "70005");
                Ui.Click(form, "btnPick");
                Ui.Click(form, "button_Expense");
            });
        }
}
}
