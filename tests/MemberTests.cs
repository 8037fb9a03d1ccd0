/*
 * Drives the member screens of the WinForms app end to end. Each test seeds cards, goods or rules
 * through the services or raw SQL, opens the real forms inside Ui.Run, fills their controls by
 * name and clicks their buttons. It then reads the outcome back from the services, the database, a
 * grid or the message list that Ui.Run returns. Private fields and protected methods are reached
 * by reflection where a form offers no public way in. A handler for a form that a click will open
 * is set up with Ui.When before that click, and each Ui.Run block ends by closing its forms with
 * CloseAll.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using Fx.DbHelper;
using iMS.AppCore;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using WinApp.FormUI;
using WinApp.FormUI.Common;
using WinApp.FormUI.Controls;
using WinApp.FormUI.FormsMember;
using WinApp.FormUI.Helpers;
using WinApp.FormUI.Membership;
using Xunit;

namespace iMS.Tests
{
    /// <summary>
    /// The member jobs as the member list opens them: the forms are shown (Xvfb), filled and their buttons clicked.
    /// </summary>
    public class MemberTests : DatabaseTest
    {
        public MemberTests()
        {
            // xUnit builds a new instance for every test, so each test starts with the admin
            // account as LoginUser.Current.
            LoginUser.Current = new UserService().GetModel("admin");
        }

        /// <summary>
        /// Registers a card through FormRegister as a user would: the name is the card number with
        /// a prefix, the password is 123 and the opening money is the given text. The card is then
        /// read back from MemberService. When the save is refused, this returns whatever is already
        /// stored for that card number; the delete test shows that GetModel gives null for a card
        /// that does not exist.
        /// </summary>
        private static ModelMember Register(string cardID, string money = "0")
        {
            // Messages is replaced on every call, so a test must read it right after the Register
            // call it is checking.
            Messages = Ui.Run(() =>
            {
                // ID 0 opens the form for a new card. Passing an existing member's ID opens it for
                // editing, as the rename and custom-field tests do.
                FormRegister form = new FormRegister(0);
                form.Show();
                form.Controls["txtCardID"].Text = cardID;
                form.Controls["txtName"].Text = "会员" + cardID;
                form.Controls["txtPassword"].Text = "123";
                form.Controls["txtMoney"].Text = money;
                Ui.Click(form, "btnSave");
                // The forms are disposed inside the run, so none is still open when the next
                // Ui.Run starts.
                CloseAll();
            });
            return new MemberService().GetModel(cardID);
        }

        /// <summary>
        /// Holds the message list from the latest Register call. It is static because Register is
        /// static, and it is shared by every test in the class.
        /// </summary>
        private static System.Collections.Generic.List<string> Messages;

        private static void CloseAll()
        {
            // The open forms are copied with ToList first. Disposing a form removes it from
            // Application.OpenForms, and changing that collection during a foreach over it would
            // throw.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }
        /// <summary>
        /// Reads a non-public instance field by name. NonPublic with Instance finds only fields
        /// declared on the runtime type itself, not fields that are private to a base class. A
        /// wrong name makes GetField return null, so the GetValue call throws
        /// NullReferenceException; a wrong T fails the cast.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        private static void ClickLink(Control form, string name)
        {
            // Find searches nested containers. When no control has that name, the [0] throws.
            LinkLabel link = (LinkLabel)form.Controls.Find(name, true)[0];
            // Calling the protected OnLinkClicked with the label's first link raises LinkClicked,
            // just as a mouse click on that link would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        private static DataGridView Grid(Form list)
        {
            // Each form passed here names its grid dataGridView: the member list and the
            // single-card count top-up form. The first match in a recursive search is used.
            return (DataGridView)list.Controls.Find("dataGridView", true)[0];
        }

        /// <summary>
        /// Checks every row of the list and clicks the toolbar button with the given tag.
        /// </summary>
        private static void Toolbar(FormMemberList list, string tag)
        {
            foreach (DataGridViewRow row in Grid(list).Rows)
            {
                // Column 0 is treated as the row's tick box. Every listed row is ticked, so the
                // toolbar action applies to every member that the last query showed.
                row.Cells[0].Value = true;
            }
            ToolStrip strip = (ToolStrip)list.Controls.Find("toolStrip1", true)[0];
            // Single throws unless exactly one item carries the tag; items with a null Tag simply
            // do not match. PerformClick runs the item's click handler.
            strip.Items.Cast<ToolStripItem>().Single(i => tag.Equals(i.Tag)).PerformClick();
        }

        /// <summary>
        /// Answers the count picker: the goods by its code, the count and the money.
        /// </summary>
        private static void PickCount(string goodsCode, string count, string money)
        {
            Ui.When<FormCountingPicker>(picker =>
            {
                // This handler is registered while the count picker is open, before the link that
                // opens the goods picker is clicked.
                Ui.When<FormCommodityPicker>(goods =>
                {
                    // Typing the goods code into the key box and pressing OK picks that goods.
                    goods.Controls["txtKey"].Text = goodsCode;
                    Ui.Click(goods, "btnOK");
                });
                ClickLink(picker, "linkLabel_Choose");
                // The count and money are filled in only after the goods has been chosen, and then
                // the picker is saved.
                picker.Controls["tbCount"].Text = count;
                picker.Controls["tbMoney"].Text = money;
                Ui.Click(picker, "button_Save");
            });
        }

        private static FormMemberList OpenList(string key)
        {
            // A FormMain is constructed and not kept. Only after that is the list placed with the
            // static Jump.
            new FormMain();
            FormMemberList list = new FormMemberList();
            FormMain.Jump(list);
            list.Controls.Find("tbMemberKey", true)[0].Text = key;
            // The query fills the list grid with the cards that match the key, which callers then
            // read or act on.
            Ui.Click(list, "btnQuery");
            return list;
        }

        [Fact]
        public void RegisterEditAndFindInTheList()
        {
            ModelMember member = Register("10001", "50");
            // The opening money of 50 becomes the card's balance.
            Assert.Equal(50m, member.Money);
            // The stored password is a dash followed by the MD5 of the plain text, here of "123".
            Assert.Equal("-" + Fx.Common.Security.DESEncrypt.MD5("123"), member.Password);
            // Registering with money also writes a recharge record for card 10001. The ID in its
            // first row leads to a record whose MemID is the new member's ID.
            Assert.Equal(member.ID, new RechargeService().GetModel(Convert.ToInt32(new RechargeService().GetList("CardID='10001'").Tables[0].Rows[0]["ID"])).MemID);
            // Registering the same card again is refused with a message containing 已存在; Messages
            // now holds this second call's list.
            Register("10001");
            Assert.Contains(Messages, m => m.Contains("已存在"));
            Ui.Run(() =>
            {
                FormRegister form = new FormRegister(member.ID);
                form.Show();
                form.Controls["txtName"].Text = "改名10001";
                Ui.Click(form, "btnSave");
                // The list is opened inside the same run, right after the rename is saved.
                // Searching for the new name's prefix must find exactly one row, the renamed card.
                DataGridView grid = (DataGridView)OpenList("改名").Controls.Find("dataGridView", true)[0];
                Assert.Equal("10001", grid.Rows.Cast<DataGridViewRow>().Single().Cells["CardID"].Value);
                CloseAll();
            });
        }

        private static void Choose(ComboBox box, string text)
        {
            // Picks an item by its displayed text through GetItemText. When no item matches,
            // FindIndex gives -1, and setting -1 clears the selection.
            box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(i => box.GetItemText(i) == text);
        }

        [Fact]
        public void RegisteringStaffMemberGetsTheDepartmentsRateOfTheCardMoneyInTheCommissionReport()
        {
            // The department is created with a rate of 0.1. A staff member is then put in it; the
            // department's ID is found by its name.
            new StaffClass().Add(new ModelStaffClass("办卡部10010", 2, 0.1m, ""));
            new StaffService().Add(new ModelStaff(Convert.ToInt32(new StaffClass().GetList("ClassName='办卡部10010'").Rows[0]["ID"]), "办卡员10010", "男", "", "", ""));
            Ui.Run(() =>
            {
                FormRegister form = new FormRegister(0);
                form.Show();
                form.Controls["txtCardID"].Text = "10010";
                form.Controls["txtName"].Text = "会员10010";
                form.Controls["txtPassword"].Text = "123";
                // With 200 of card money and a rate of 0.1, the commission report must total 200 ×
                // 0.1 = 20, shown as ￥20.00.
                form.Controls["txtMoney"].Text = "200";
                Choose((ComboBox)form.Controls["cbStaff"], "办卡员10010");
                Ui.Click(form, "btnSave");
                WinApp.FormUI.Report.FormRegisterCommissionReport report = new WinApp.FormUI.Report.FormRegisterCommissionReport();
                report.Show();
                Choose((ComboBox)report.Controls.Find("cbStaff", true)[0], "办卡员10010");
                Ui.Click(report, "button_Query");
                Assert.Equal("￥20.00", report.Controls.Find("lblTotalMoney", true)[0].Text);
                CloseAll();
            });
        }

        [Fact]
        public void ChoiceCustomFieldOffersItsChoicesAndKeepsThePickedOne()
        {
            // Add returns 1 for the one field it adds. The choices are given as a single string
            // separated by |.
            Assert.Equal(1, new CustomFieldService().Add(new ModelCustomField(CustomFieldType.MemberCard, "证件10011", "C_Id10011", "select", "身份证|军官证", 20)));
            Ui.Run(() =>
            {
                FormRegister form = new FormRegister(0);
                form.Show();
                // The register form builds a control for the field, named custom_ followed by the
                // field's name.
                ComboBox choices = (ComboBox)form.Controls["custom_C_Id10011"];
                // The items appear in the order they were written in the choice string.
                Assert.Equal(new object[] { "身份证", "军官证" }, choices.Items.Cast<object>());
                form.Controls["txtCardID"].Text = "10011";
                form.Controls["txtName"].Text = "会员10011";
                form.Controls["txtPassword"].Text = "123";
                choices.SelectedIndex = 1;
                Ui.Click(form, "btnSave");
                // The card is reopened by its ID to check that the second choice was stored with
                // the member.
                form = new FormRegister(new MemberService().GetModel("10011").ID);
                form.Show();
                Assert.Equal("军官证", form.Controls["custom_C_Id10011"].Text);
                CloseAll();
            });
            // The field is deleted again at the end, so later register forms do not show it.
            Assert.True(new CustomFieldService().Delete(new CustomFieldService().GetModelList(1).Single(f => f.Field == "C_Id10011")));
        }

        [Fact]
        public void RechargeWithAPromotionRenewsTheCardAndCancelTakesItBack()
        {
            Register("10002");
            // The window runs from yesterday to tomorrow, so today falls inside it. The slashes
            // are quoted, which keeps them as literal slashes whatever date separator the culture
            // uses.
            string deadline = DateTime.Today.AddDays(-1).ToString("yyyy'/'MM'/'dd") + "|" + DateTime.Today.AddDays(1).ToString("yyyy'/'MM'/'dd");
            // The asserted 310 is the 250 paid plus 30 for each full 100 reached: 250 + 2 × 30 =
            // 310.
            new ActivityService().Add(new ModelActivityRule("每充100送30", 0, 0, deadline, 0, "<rule RuleType=\"0\" Reach=\"100\" Gave=\"30\" IsDouble=\"1\"/>", "", DateTime.Now));
            // With AutoRenew on, the recharge moves PastTime to one year from today, which is
            // asserted further down.
            SysConfig.Membership.AutoRenew = true;
            ModelMember recharged = null, cancelled = null;
            Ui.Run(() =>
            {
                FormRechargeMoney form = new FormRechargeMoney("10002");
                form.Show();
                ComboBox activity = (ComboBox)form.Controls.Find("cbActivity", true)[0];
                // The activity items are DictionaryEntry pairs whose Key is the rule's name.
                activity.SelectedIndex = activity.Items.Cast<System.Collections.DictionaryEntry>().ToList().FindIndex(i => (string)i.Key == "每充100送30");
                form.Controls.Find("tbMoney", true)[0].Text = "250";
                Ui.Click(form, "btnSave");
                // The balance is read after the save and before the cancel, so the bonus can be
                // checked separately.
                recharged = new MemberService().GetModel("10002");
                DataGridView history = (DataGridView)form.Controls.Find("dgvHistory", true)[0];
                // The first history row is selected, and then the cancel item of the form's
                // private context menu is clicked. This brings the balance back to 0.
                history.Rows[0].Selected = true;
                ((ContextMenuStrip)typeof(FormRechargeMoney).GetField("contextMenuStrip", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).Items["ToolStripMenuItem_CancelOrder"].PerformClick();
                cancelled = new MemberService().GetModel("10002");
                // a deduction gets no bonus from the activity still chosen
                form.Controls.Find("tbMoney", true)[0].Text = "-100";
                Ui.Click(form, "btnSave");
                CloseAll();
            });
            // AutoRenew is turned off before the assertions, so a failing assertion does not leave
            // it on for later tests.
            SysConfig.Membership.AutoRenew = false;
            Assert.Equal(310m, recharged.Money);
            Assert.Equal(DateTime.Today.AddYears(1), recharged.PastTime.Date);
            Assert.Equal(0m, cancelled.Money);
            // The deduction of 100 after the cancel leaves exactly -100, with no bonus added.
            Assert.Equal(-100m, new MemberService().GetModel("10002").Money);
        }

        [Fact]
        public void LockAndTransferFromTheList()
        {
            ModelMember from = Register("10003", "80");
            ModelMember to = Register("10004");
            // True when the button's bottom edge, offset by its parent's top, fits within the
            // form's client height. In other words, the button is visible without resizing, for a
            // button whose parent sits directly on the form.
            Func<Form, string, bool> shown = (f, button) => { Control b = f.Controls.Find(button, true)[0]; return b.Parent.Top + b.Bottom <= f.ClientSize.Height; };
            Ui.Run(() =>
            {
                // OtherType picks the page of FormMemOther: 1 here for the state change, and 2
                // below for the transfer.
                FormMemOther state = new FormMemOther { OtherType = 1, MemInfo = from };
                state.Show();
                Assert.True(shown(state, "button_State_Save"));
                ((ComboBox)state.Controls.Find("comboBox_State", true)[0]).SelectedIndex = 1;
                // Choosing index 1 and saving leaves the card Locked, as asserted afterwards.
                Ui.Click(state, "button_State_Save");
                FormMemOther transfer = new FormMemOther { OtherType = 2, MemInfo = from };
                transfer.Show();
                Assert.True(shown(transfer, "button_Trans_Save"));
                // The private SelectMember is called with the target card, in place of a search in
                // the form.
                typeof(FormMemOther).GetMethod("SelectMember", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(transfer, new object[] { to });
                // Moving 30 takes 10003 from 80 to 50 and 10004 from 0 to 30.
                transfer.Controls.Find("textBox_Money", true)[0].Text = "30";
                Ui.Click(transfer, "button_Trans_Save");
                CloseAll();
            });
            Assert.Equal(CardState.Locked, new MemberService().GetModel("10003").State);
            Assert.Equal(50m, new MemberService().GetModel("10003").Money);
            Assert.Equal(30m, new MemberService().GetModel("10004").Money);
        }

        [Fact]
        public void DeleteFromTheListAndExpiredCardsAreRefusedRecharge()
        {
            Register("10005");
            Register("10006");
            // Card 10006 is marked expired, with a deadline in 2001.
            OleDbHelper.ExecuteSql("update MemCard set IsPast=1, PastTime=#2001-01-01# where CardID='10006'");
            System.Collections.Generic.List<string> messages = Ui.Run(() =>
            {
                foreach (string card in new[] { "10005", "10006" })
                {
                    FormMemberList list = OpenList(card);
                    ((DataGridView)list.Controls.Find("dataGridView", true)[0]).Rows[0].Selected = true;
                    // The grid's FindForm is the list itself, and its private
                    // contextMenuStrip_Header is read from it.
                    ContextMenuStrip menu = (ContextMenuStrip)list.Controls.Find("dataGridView", true)[0].FindForm().GetType()
                        .GetField("contextMenuStrip_Header", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(list);
                    // Card 10005 is deleted; for card 10006 a recharge is attempted, which is
                    // refused with the expiry message.
                    menu.Items[card == "10005" ? "toolStripMenuItem_Delete" : "ToolStripMenuItem_Recharge"].PerformClick();
                }
                CloseAll();
            });
            Assert.Null(new MemberService().GetModel("10005"));
            Assert.Contains(messages, m => m.Contains("有效期限已过"));
        }

        [Fact]
        public void LevelFollowsThePointsReached()
        {
            // Two levels with point thresholds of 500 and 100.
            new MemberLevelService().Add(new ModelMemberLevel { LevelName = "金卡10", NeedPoint = "500", Point = 1, Percent = 0.8m });
            new MemberLevelService().Add(new ModelMemberLevel { LevelName = "银卡10", NeedPoint = "100", Point = 1, Percent = 0.9m });
            ModelMember member = Register("10007");
            // 150 points reach the 100 threshold but not the 500 one, so the card must end on
            // 银卡10.
            member.Point = 150;
            member.IsPointAuto = 1;
            // IsPointAuto is set on the model before this call.
            MemberLevelHelper.UpdateMemberLevel(0, member);
            Assert.Equal("银卡10", MemberLevelHelper.IDToName(new MemberService().GetModel("10007").LevelID));
        }

        [Fact]
        public void BatchImportTakesTheRowsOnlyWhenAllAreValid()
        {
            // The same temporary file is written twice, once for each level tried.
            string file = Path.Combine(Path.GetTempPath(), "members-10.xls");
            string[] captions = { "会员卡号", "卡面号", "会员密码", "会员名", "性别", "手机号码", "会员照片地址", "会员等级编号", "启用会员生日", "会员生日", "是否过期", "过期时间", "积分数量", "账户余额", "累计消费金额", "会员状态编号", "是否自动累计积分" };
            Action<int> write = level =>
            {
                IWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet("worksheet1");
                // One data row. Level is the eighth column and the balance of 20 is the
                // fourteenth, matching the captions above.
                string[] values = { "10008", "10008", "", "导入", "1", "", "", level.ToString(), "0", "2010-01-01", "0", "2030-01-01", "0", "20", "0", "0", "1" };
                for (int i = 0; i < captions.Length; i++)
                {
                    (sheet.GetRow(4) ?? sheet.CreateRow(4)).CreateCell(i).SetCellValue(captions[i]);
                    (sheet.GetRow(5) ?? sheet.CreateRow(5)).CreateCell(i).SetCellValue(values[i]);
                }
                // File.Create truncates, so the second write replaces the first file.
                using (FileStream stream = File.Create(file)) book.Write(stream);
            };
            System.Collections.Generic.List<string> messages = Ui.Run(() =>
            {
                // Level 99 is tried first and is refused with no member added. The file with level
                // 1 is then imported, so the card exists only after the second pass.
                foreach (int level in new[] { 99, 1 })
                {
                    write(level);
                    FormBatchImport import = new FormBatchImport { IsInputMember = true };
                    import.Show();
                    import.Controls["txtFile"].Text = file;
                    Ui.Click(import, "btnImport");
                    Assert.Equal(level == 1, new MemberService().Exists("10008"));
                }
                CloseAll();
            });
            Assert.Contains(messages, m => m.Contains("会员等级不存在"));
            Assert.Equal(20m, new MemberService().GetModel("10008").Money);
        }

        [Fact]
        public void CountTopUpOfOneCardAndOfManyFromTheList()
        {
            Register("61101");
            Register("61102");
            // A goods priced at 30 with 100 in stock, added with an empty Hashtable.
            new CommodityService().Add(new ModelCommodity { GoodsCode = "G61101", Name = "洗车61101", Price = 30m, Number = 100, GoodsType = 1, CreateTime = DateTime.Now }, new System.Collections.Hashtable());
            Ui.Run(() =>
            {
                FormMemberList list = OpenList("61101");
                Grid(list).Rows[0].Selected = true;
                // The count top-up item of the row menu opens FormRechargeCounting for the
                // selected card; Single requires exactly one to be open.
                Field<ContextMenuStrip>(list, "contextMenuStrip_Header").Items["ToolStripMenuItem_RechargeCount"].PerformClick();
                FormRechargeCounting single = Application.OpenForms.OfType<FormRechargeCounting>().Single();
                // The handler is set up before the Add link below opens the count picker. It buys
                // 5 counts for 100.
                PickCount("G61101", "5", "100");
                ClickLink(single, "linkLabel_Count_Add");
                // The picked goods' name shows in the second column of the top-up grid.
                Assert.Equal("洗车61101", Grid(single).Rows[0].Cells[1].Value);
                // Mono posts the worker's completion to the process's first UI thread, gone under the test host:
                // the progress window is closed here once the top-up is written
                Ui.When<FormStateDiagram>(f => f.Close(), f => new MemberService().GetModel("61101").TotalCount == 5);
                Ui.Click(single, "button_saveTemp");
                single.Close();
                // The key 6110 lists both cards, so the batch top-up reaches both.
                list.Controls.Find("tbMemberKey", true)[0].Text = "6110";
                Ui.Click(list, "btnQuery");
                Ui.When<FormBatchRechargeCounting>(batch =>
                {
                    // The batch adds 3 counts for 60 to each ticked card.
                    PickCount("G61101", "3", "60");
                    ClickLink(batch, "linkLabel_Count_Add");
                    Ui.When<FormStateDiagram>(f => f.Close(), f => new MemberService().GetModel("61102").TotalCount == 3);
                    Ui.Click(batch, "button_saveTemp");
                    batch.Close();
                });
                Toolbar(list, "FormBatchRechargeCounting");
                CloseAll();
            });
            // Card 61101 has 5 + 3 = 8 counts, and its CardByCount money is 100 + 60 = 160; card
            // 61102 has only the batch's 3 counts and 60.
            Assert.Equal(8, new MemberService().GetModel("61101").TotalCount);
            Assert.Equal(3, new MemberService().GetModel("61102").OverCount);
            DataTable cards = OleDbHelper.Query("select CardID, TotalCount, OverCount, [Money] from CardByCount where CardID like '611%' order by CardID").Tables[0];
            // Values come back typed by the driver, so they are converted to int and decimal
            // before the whole table is compared as one array.
            Assert.Equal(new object[] { "61101", 8, 8, 160m, "61102", 3, 3, 60m }, cards.Rows.Cast<DataRow>().SelectMany(r => new[] { r[0], Convert.ToInt32(r[1]), Convert.ToInt32(r[2]), Convert.ToDecimal(r[3]) }).ToArray());
        }

        [Fact]
        public void BatchRechargeFromTheListSkipsLockedCards()
        {
            Register("61201");
            Register("61202");
            // Card 61202 is put into state 1, which the batch recharge skips.
            OleDbHelper.ExecuteSql("update MemCard set State=1 where CardID='61202'");
            System.Collections.Generic.List<string> messages = Ui.Run(() =>
            {
                FormMemberList list = OpenList("6120");
                // The handler is set up before the toolbar click that opens the batch form.
                Ui.When<FormBatchRechargeMoney>(batch =>
                {
                    // 40 paid plus 5 given: card 61201 must end at 45.
                    batch.Controls["txtMoney"].Text = "40";
                    batch.Controls["txtGiveMoney"].Text = "5";
                    Ui.Click(batch, "btnSave");
                });
                Toolbar(list, "FormBatchRechargeMoney");
                CloseAll();
            });
            Assert.Contains(messages, m => m.Contains("成功1个会员") && m.Contains("跳过1个"));
            Assert.Equal(45m, new MemberService().GetModel("61201").Money);
            // The skipped card keeps its 0.
            Assert.Equal(0m, new MemberService().GetModel("61202").Money);
        }

        [Fact]
        public void SearchWithEveryFilterAndPageThroughTheList()
        {
            // 51 cards, 61000 to 61050, with points, money and total money all equal to i. Only i
            // = 40 and i = 46 get State 2.
            for (int i = 0; i <= 50; i++)
            {
                OleDbHelper.ExecuteSql("insert into MemCard(CardID, Name, LevelID, Point, [Money], TotalMoney, State) values (?, ?, 1, ?, ?, ?, ?)",
                    new SqliteParameter { Value = (61000 + i).ToString() }, new SqliteParameter { Value = "会员" + (61000 + i) }, new SqliteParameter { Value = i },
                    new SqliteParameter { Value = i }, new SqliteParameter { Value = i }, new SqliteParameter { Value = i == 46 || i == 40 ? 2 : 0 });
            }
            Ui.Run(() =>
            {
                FormMemberList list = OpenList("610");
                Control pager = list.Controls.Find("pager", true)[0];
                // The first page holds 50 rows, so the last card falls on page 2.
                Assert.Equal(50, Grid(list).Rows.Count);
                Assert.Equal("共51条记录 第1/2页", pager.Controls["lblInfo"].Text);
                ClickLink(pager, "lnkNext");
                // The single row left for page 2 is 61000, the first card inserted.
                Assert.Equal("61000", Grid(list).Rows.Cast<DataGridViewRow>().Single().Cells["CardID"].Value);
                Assert.Equal("共51条记录 第2/2页", pager.Controls["lblInfo"].Text);
                ComboBox level = (ComboBox)list.Controls.Find("cbMemberLevel", true)[0];
                // The level item is found by its Value, 1, which is the LevelID that every
                // inserted card has.
                level.SelectedItem = level.Items.Cast<System.Collections.DictionaryEntry>().First(e => 1.Equals(e.Value));
                ((ComboBox)list.Controls.Find("cbMemberState", true)[0]).SelectedIndex = 2;
                ((ComboBox)list.Controls.Find("query_sign_Point", true)[0]).SelectedItem = "<=";
                list.Controls.Find("query_Point", true)[0].Text = "47";
                list.Controls.Find("query_Money", true)[0].Text = "45";
                list.Controls.Find("query_TotalMoney", true)[0].Text = "46";
                // Of the two cards with State 2, only 61046 is left once the point, money and
                // total-money filters are applied.
                Ui.Click(list, "btnQuery");
                Assert.Equal("61046", Grid(list).Rows.Cast<DataGridViewRow>().Single().Cells["CardID"].Value);
                CloseAll();
            });
        }

        [Fact]
        public void PasswordChangedFromTheListIsTheOneConfirmed()
        {
            ModelMember member = Register("60005");
            bool confirmed = false;
            System.Collections.Generic.List<string> messages = Ui.Run(() =>
            {
                FormMemberList list = OpenList("60005");
                Grid(list).Rows[0].Selected = true;
                // The handler is set up before the menu click that opens FormChangePassword. It
                // fills both password boxes with 456 and saves.
                Ui.When<FormChangePassword>(f =>
                {
                    f.Controls["txtPassword"].Text = f.Controls["txtConfirm"].Text = "456";
                    Ui.Click(f, "btnSave");
                });
                Field<ContextMenuStrip>(list, "contextMenuStrip_Header").Items["toolStripMenuItem_ChangePwd"].PerformClick();
                // The old password 123 is tried first and then the new one, 456. The last event
                // value is the one kept in confirmed.
                foreach (string password in new[] { "123", "456" })
                {
                    FormPasswordConfirm confirm = new FormPasswordConfirm { CurrentMember = member };
                    confirm.Confirmed += ok => confirmed = ok;
                    confirm.Show();
                    confirm.Controls["txtPassword"].Text = password;
                    Ui.Click(confirm, "btnOK");
                }
                CloseAll();
            });
            // Exactly two messages, in this order: the change succeeded, then 123 was rejected as
            // the wrong password.
            Assert.Equal(new[] { "会员密码修改成功!", "会员密码错误!" }, messages);
            Assert.True(confirmed);
            Assert.Equal("-" + Fx.Common.Security.DESEncrypt.MD5("456"), new MemberService().GetModel("60005").Password);
        }

        [Fact]
        public void ColumnSettingsAreSavedAndTheListShowsTheChosenColumns()
        {
            // The current column setting is saved here and restored at the end.
            string saved = AppConfig.MemberFields;
            Register("60006", "12");
            Ui.Run(() =>
            {
                FormMemberList list = OpenList("60006");
                Ui.When<FormMemberFieldPreference>(f =>
                {
                    CheckedListBox fields = (CheckedListBox)f.Controls.Find("ListBox_Fields", true)[0];
                    for (int i = 0; i < fields.Items.Count; i++)
                    {
                        // The items are DictionaryEntry pairs keyed by column name. Money is
                        // checked and every other item is unchecked.
                        fields.SetItemChecked(i, "Money".Equals(((System.Collections.DictionaryEntry)fields.Items[i]).Key));
                    }
                    Ui.Click(f, "btnSave");
                });
                Toolbar(list, "MemFieldSetting");
                // The grid shows only the chosen column: the balance of 12 is there and Point is
                // gone.
                Assert.Equal(12m, Grid(list).Rows[0].Cells["Money"].Value);
                Assert.False(Grid(list).Columns.Contains("Point"));
                CloseAll();
            });
            // The INI value records each field with ^1 when shown and ^0 when hidden.
            Assert.Contains("|Point^0|Money^1|", new Fx.Common.IniFile().ReadValue("config", "MemberVisibleField"));
            AppConfig.UpdateMemberFields(saved);
        }

        [Fact]
        public void ExcelExportWritesTheListedMembers()
        {
            Register("60071");
            Register("60072");
            string file = Path.Combine(Path.GetTempPath(), "members-6007.xls");
            // an earlier, longer file of that name is replaced, not written over in part; Yes answers the save dialog's
            // overwrite question, and is not the OK that opens the exported file
            File.WriteAllBytes(file, new byte[100000]);
            System.Collections.Generic.List<string> messages = Ui.Run(() =>
            {
                FormMemberList list = OpenList("6007");
                // The save dialog is recognised by its title and answered with the file path and
                // its Save button.
                Ui.When<Form>(f => Ui.Pick(f, file, "Save"), f => f.Text == "导出到Microsoft Excel Document");
                Ui.Click(list, "btnExportExcel");
                CloseAll();
            });
            Assert.Contains(messages, m => m.StartsWith("导出Excel到"));
            // The file is smaller than the 100000-byte placeholder, so it was replaced as a whole.
            Assert.True(new FileInfo(file).Length < 100000);
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheet("会员列表");
                Assert.Equal("会员卡号", sheet.GetRow(0).GetCell(0).StringCellValue);
                // Row 0 holds the captions; the two cards follow with the later registration
                // first, and nothing comes after them.
                Assert.Equal(new[] { "60072", "60071" }, new[] { sheet.GetRow(1).GetCell(0).StringCellValue, sheet.GetRow(2).GetCell(0).StringCellValue });
                Assert.Null(sheet.GetRow(3));
            }
            File.Delete(file);
        }

        [Fact]
        public void PrintPreviewsTheListedMembersWithTheColumnsItWritesIntoTheTemplate()
        {
            Register("60081", "30");
            Register("60082", "12.5");
            // more members than the list's page of 50: the count is that of all the printed members
            for (int i = 0; i < 50; i++)
            {
                // Fifty more cards, 600800 to 600849, are added with no money, which gives 52
                // listed members.
                OleDbHelper.ExecuteSql("insert into MemCard(CardID, Name, LevelID) values (?, ?, 1)", new SqliteParameter { Value = "6008" + i.ToString("00") }, new SqliteParameter { Value = "会员" + i });
            }
            Ui.Preview preview = null;
            Ui.Run(() =>
            {
                FormMemberList list = OpenList("6008");
                // Ui.Print captures what the toolbar's print button would preview.
                preview = Ui.Print(() => Toolbar(list, "PrintMem"));
                CloseAll();
            });
            // Both sides are sorted so that the order of the preview rows does not matter; all 52
            // cards must be present.
            Assert.Equal(Enumerable.Range(0, 50).Select(i => "6008" + i.ToString("00")).Concat(new[] { "60081", "60082" }).OrderBy(c => c), preview.Tables.Single().Rows.Cast<DataRow>().Select(r => r["CardID"].ToString()).OrderBy(c => c));
            // The count is 52 and the balance total is 30 + 12.5 = 42.5, since the inserted cards
            // add nothing.
            Assert.Equal(new[] { "52", "42.5" }, new[] { preview.Parameters["sumNumber"], preview.Parameters["balanceMoneys"] });
            System.Xml.XmlDocument template = new System.Xml.XmlDocument();
            template.Load(Path.Combine(Application.StartupPath, "ReportFiles", "MemberList.frx"));
            // The report template's first object is the CardID column, matching what the list
            // writes into it.
            Assert.Equal("CardID", template.DocumentElement.ChildNodes[0].ChildNodes[0].ChildNodes[0].Attributes["Name"].Value);
        }

        [Fact]
        public void RechargeAndConsumptionLogsOpenFromTheListForTheChosenCard()
        {
            Register("60091", "50");
            Register("60092", "20");
            string[] recharges = null;
            string consumptionKey = null;
            Ui.Run(() =>
            {
                FormMemberList list = OpenList("6009");
                // Only the row for card 60091 is selected, so both logs must open for that card
                // alone.
                Grid(list).Rows.Cast<DataGridViewRow>().Single(r => r.Cells["CardID"].Value.ToString() == "60091").Selected = true;
                Field<ContextMenuStrip>(list, "contextMenuStrip_Header").Items["toolStripMenuItem_RechargeLog"].PerformClick();
                Form log = Application.OpenForms.OfType<WinApp.FormUI.Report.FormRechargeReport>().Single();
                recharges = ((DataGridView)log.Controls["grid"]).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CardID"].Value + ":" + r.Cells["Money"].Value).ToArray();
                Field<ContextMenuStrip>(list, "contextMenuStrip_Header").Items["ToolStripMenuItem_OrderLog"].PerformClick();
                consumptionKey = Application.OpenForms.OfType<WinApp.FormUI.Report.FormMemberConsumptionReport>().Single().Controls.Find("tbMemberKey", true)[0].Text;
                CloseAll();
            });
            // The recharge log holds only 60091's opening 50. The ".00" is removed so the check
            // does not depend on the money format.
            Assert.Equal(new[] { "60091:50" }, recharges.Select(r => r.Replace(".00", "")));
            // The consumption report opens with the chosen card already in its key box.
            Assert.Equal("60091", consumptionKey);
        }

        [Fact]
        public void CardSwipedIntoTheMemberSearchBecomesTheCurrentMember()
        {
            Register("60101", "15");
            string current = null;
            Ui.Run(() =>
            {
                FormRechargeMoney form = new FormRechargeMoney();
                form.Show();
                Control swing = form.Controls.Find("swing", true)[0];
                // the reader types the card number as a quick burst of keys that ends with Enter
                IMessageFilter hook = Field<IMessageFilter>(swing, "BarCode");
                foreach (char key in "60101\r")
                {
                    // Each character becomes a message whose WParam is the character code.
                    Message message = Message.Create(IntPtr.Zero, 0x102, (IntPtr)key, IntPtr.Zero);
                    hook.PreFilterMessage(ref message);
                }
                Control box = swing.Controls["m_CardId"];
                // Enter is then sent to the card box through its protected OnKeyDown, which loads
                // the swiped card as MemberCard.Current.
                box.GetType().GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
                current = MemberCard.Current.CardID + ":" + MemberCard.Current.Money;
                CloseAll();
            });
            Assert.Equal("60101:15", current.Replace(".00", ""));
        }

        [Fact]
        public void ListOpenedFromOneOfTwoBoxesShowsEveryColumnAndFillsThatBoxesTargets()
        {
            DataTable members = new DataTable();
            members.Columns.Add("CardID");
            members.Columns.Add("Name");
            members.Rows.Add("61101", "甲");
            members.Rows.Add("61102", "乙");
            string[] filled = null;
            int[] widths = null;
            Ui.Run(() =>
            {
                // a box registered with no placement set: the list hangs in the box's form
                Form form = new Form();
                TextBox first = new TextBox { Name = "first" }, second = new TextBox { Name = "second" }, firstName = new TextBox(), secondName = new TextBox();
                form.Controls.AddRange(new Control[] { first, second, firstName, secondName });
                form.Show();
                ComboGrid list = new ComboGrid();
                foreach (TextBox box in new[] { first, second })
                {
                    // Each box gets its own rule: Name goes to firstName for the first box and to
                    // secondName for the second. Both boxes share one ComboGrid.
                    ExtractRule rule = new ExtractRule();
                    rule.Add("Name", box == first ? firstName : secondName);
                    DataTableAdapter adapter = new DataTableAdapter(members);
                    adapter.SetKeyColumns("CardID");
                    list.AddListen(box, rule, adapter);
                }
                first.Text = "611";
                // The first call shows the grid on the form for the text 611.
                list.ShowGrid(first);
                DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                // The grid's client width is compared with the sum of its column widths, to check
                // that the columns fill the grid.
                widths = new[] { grid.ClientSize.Width, grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) };
                // The second call on the same box fills only that box's target with the first
                // row's name, 甲, and leaves the other box's target empty.
                list.ShowGrid(first);
                filled = new[] { firstName.Text, secondName.Text };
                form.Dispose();
            });
            Assert.Equal(widths[1], widths[0]);
            Assert.Equal(new[] { "甲", "" }, filled);
        }

        [Fact]
        public void PhotoFromAnAddressAFileAndTheClipboardAndTheCameraOpensAndCloses()
        {
            // A real 200×200 PNG, and a second file with the same extension that is not an image.
            string png = Path.Combine(Path.GetTempPath(), "photo-60009.png");
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(200, 200))
            {
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            string notImage = Path.Combine(Path.GetTempPath(), "photo-60010.png");
            File.WriteAllText(notImage, "not an image");
            System.Collections.Generic.List<string> photos = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> messages = Ui.Run(() =>
            {
                FormRegister form = new FormRegister(0);
                form.Show();
                Ui.When<FormNetPicSelection>(f =>
                {
                    // The picture address is given as a file URI to the PNG.
                    f.Controls.Find("txtPicURL", true)[0].Text = new Uri(png).AbsoluteUri;
                    Ui.Click(f, "btnSelect");
                    Ui.Click(f, "btnOK");
                });
                Ui.When<FormPhotoSelection>(f =>
                {
                    // a file that is no image is answered with a message and another can be picked
                    Ui.When<Form>(dialog => Ui.Pick(dialog, notImage, "Open"), dialog => dialog.Text == "请选择要使用的图片");
                    Ui.Click(f, "btnSelect");
                    Ui.When<Form>(dialog => Ui.Pick(dialog, png, "Open"), dialog => dialog.Text == "请选择要使用的图片");
                    Ui.Click(f, "btnSelect");
                    Ui.Click(f, "btnOK");
                });
                // The clipboard and camera forms are answered with OK and with close respectively.
                Ui.When<FormMemorySelection>(f => Ui.Click(f, "btnOK"));
                Ui.When<Camera>(f => Ui.Click(f, "button_Close"));
                foreach (string button in new[] { "btnPhotoNet", "btnPhotoFile", "btnPhotoMemory", "btnCamera" })
                {
                    if (button == "btnPhotoMemory")
                    {
                        // The bitmap is placed on the clipboard just before the clipboard button
                        // is clicked.
                        DataObject data = new DataObject();
                        data.SetData(typeof(System.Drawing.Bitmap), new System.Drawing.Bitmap(png));
                        Clipboard.SetDataObject(data);
                    }
                    Ui.Click(form, button);
                    // The form's private photo path is read after each button.
                    photos.Add(Field<string>(form, "photo"));
                    System.Threading.Thread.Sleep(20);
                }
                CloseAll();
            });
            // The only message is the one for the file that is not an image.
            Assert.Single(messages);
            // Address, file and clipboard each give a different path under \Photo\.
            Assert.Equal(3, photos.Take(3).Distinct().Count(p => p.StartsWith("\\Photo\\")));
            // Closing the camera without taking a shot leaves the photo as the clipboard set it.
            Assert.Equal(photos[2], photos[3]);
        }

        [Fact]
        public void PhotoFromAnEmptyClipboardIsAnsweredWithAMessage()
        {
            System.Collections.Generic.List<string> messages = Ui.Run(() =>
            {
                // An empty clipboard makes the clipboard button answer with a message.
                Clipboard.Clear();
                FormRegister form = new FormRegister(0);
                form.Show();
                Ui.Click(form, "btnPhotoMemory");
                CloseAll();
            });
            Assert.Single(messages, m => m.StartsWith("当前剪贴板无图像"));
        }

        [Fact]
        public void BulkSmsFromTheListIsRefusedByTheTrialLock()
        {
            Register("60010");
            // The card is given a mobile number so the bulk message form has a recipient.
            OleDbHelper.ExecuteSql("update MemCard set Mobile='13800060010' where CardID='60010'");
            System.Collections.Generic.List<string> messages = Ui.Run(() =>
            {
                Toolbar(OpenList("60010"), "TEXTMESSAGE");
                Form bulk = Application.OpenForms.OfType<WinApp.FormUI.VAS.FormMessageBulk>().Single();
                bulk.Controls["txtContent"].Text = "周末会员日";
                Ui.Click(bulk, "btnSend");
                CloseAll();
            });
            // The only message is the refusal from the trial version; no send is reported.
            Assert.Equal(new[] { "试用版不支持短信功能！" }, messages);
        }
    }
}
