/*
 * UI-level tests that open the system settings, promotion, reminder, password, custom-field and
 * staff forms, fill their controls by name, click their buttons, and then check the database, the
 * encrypted INI settings and SysConfig. Every form action runs inside Run, which wraps Ui.Run and
 * returns the message texts it collects, with dialogs answered by the given result. Get and Menu
 * find controls and private menu fields by their designer names, so renaming one of those breaks
 * these tests only at run time. Settings that a test changes are set back afterwards so that later
 * tests see the usual state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Data.Entity;
using Fx.Common;
using Fx.Common.Security;
using Fx.DbHelper;
using iMS.AppCore;
using WinApp.FormUI;
using WinApp.FormUI.Sys;
using Xunit;

namespace iMS.Tests
{
    /// <summary>
    /// The system settings as the operator runs them from the system menu.
    /// </summary>
    public class SystemTests : DatabaseTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so admin is loaded as the logged-in user
        /// before every test; the password test changes this account's password.
        /// </summary>
        public SystemTests()
        {
            LoginUser.Current = new UserService().GetModel("admin");
        }

        /// <summary>
        /// Ui.Run that closes the forms it opened, so later message boxes find no form of a finished thread.
        /// </summary>
        private static List<string> Run(Action action, DialogResult answer = DialogResult.Yes)
        {
            return Ui.Run(() =>
            {
                try
                {
                    action();
                }
                finally
                {
                    // Only forms created on the current thread are disposed, since InvokeRequired
                    // is true for forms owned by other threads. ToList copies the set first
                    // because disposing a form removes it from OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                    {
                        form.Dispose();
                    }
                }
            }, answer);
        }

        /// <summary>
        /// Searches nested containers too and takes the first match. A missing name throws on the
        /// index, and a control of the wrong type throws on the cast.
        /// </summary>
        private static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Menu items are not in the Controls tree, so each one is read from the form's private
        /// field of that name and clicked the way a user would click it.
        /// </summary>
        private static void Menu(Form form, string item)
        {
            ((ToolStripMenuItem)form.GetType().GetField(item, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
        }

        /// <summary>
        /// Decrypts the Arguments entry of the INI file, so the assertions see the settings as
        /// written to disk rather than as held in memory.
        /// </summary>
        private static string StoredArguments()
        {
            return DESEncrypt.Decrypt(new IniFile().ReadLongValue("config", "Arguments"));
        }

        [Fact]
        public void AdvancedParamsAreSavedToTheIniAndShownAgain()
        {
            Run(() =>
            {
                FormAdvancedParams form = new FormAdvancedParams();
                form.Show();
                // The form's allow box is saved inverted, so unchecking it must set
                // NotAllowInitialPoint to true.
                Get<CheckBox>(form, "cbAllowInitialPoint").Checked = false;
                Get<Control>(form, "TB_Remind_GoodsWarningNumber").Text = "3";
                Ui.Click(form, "btnSaveConfig");
            });
            Assert.True(SysConfig.Membership.NotAllowInitialPoint);
            Assert.Contains("NotAllowInitialPoint=\"True\"", StoredArguments());
            Assert.Contains("StockThreshold=\"3\"", StoredArguments());
            Run(() =>
            {
                FormAdvancedParams form = new FormAdvancedParams();
                form.Show();
                Assert.False(Get<CheckBox>(form, "cbAllowInitialPoint").Checked);
                Get<CheckBox>(form, "cbAllowInitialPoint").Checked = true;
                // The second run first checks that the saved state is shown again, then checks the
                // box and puts the threshold back to 100.
                Get<Control>(form, "TB_Remind_GoodsWarningNumber").Text = "100";
                Ui.Click(form, "btnSaveConfig");
            });
            Assert.False(SysConfig.Membership.NotAllowInitialPoint);
            // the other referral type's box is empty until it is filled: the save is refused with a message
            List<string> messages = Run(() =>
            {
                FormAdvancedParams form = new FormAdvancedParams();
                form.Show();
                Get<RadioButton>(form, "RB_Point_RefererType2").Checked = true;
                Ui.Click(form, "btnSaveConfig");
            });
            Assert.Equal(new[] { "请输入正确的推荐积分数值" }, messages);
            // The refused save must leave the stored referral type at 0.
            Assert.Equal(0, SysConfig.Misc.PointReferType);
        }

        [Fact]
        public void SaleReceiptPoleDisplayAndExitMailUseWhatTheSettingsSave()
        {
            // CI sets up the printer "PDF" (cups-pdf, a file in ~/PDF a receipt) and the pole display /tmp/ims-pole (its bytes in /tmp/ims-pole.log).
            string pdf = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            // Counts the PDFs in the output folder and treats a missing folder as zero, so a new
            // receipt shows up as a rise over before.
            Func<int> receipts = () => System.IO.Directory.Exists(pdf) ? System.IO.Directory.GetFiles(pdf, "*.pdf").Length : 0;
            int before = receipts();
            // The log's length is noted so that only bytes written during this test are searched
            // later.
            long pole = new System.IO.FileInfo("/tmp/ims-pole.log").Length;
            // Goods priced at 7 with 10 in stock; the pole display is later expected to show 7.00.
            OleDbHelper.ExecuteSql("insert into Goods(GoodsCode,Name,Price,[Number],SaleNumber,GoodsType) values('G40002','水40002',7,10,0,0)");
            // Sets all three enable boxes together and rewrites the device and mail fields each
            // time. The finally block calls it with false so that printing, the pole display and
            // mail are off again even if the sale fails.
            Action<bool> save = on => Run(() =>
            {
                FormAdvancedParams form = new FormAdvancedParams();
                form.Show();
                Get<CheckBox>(form, "CB_Print_Enabled").Checked = Get<CheckBox>(form, "CB_Pole_Enabled").Checked = Get<CheckBox>(form, "CB_Email_Enabled").Checked = on;
                Get<ComboBox>(form, "CB_Print_Printer").SelectedItem = "PDF";
                Get<Control>(form, "TB_Pole_Port").Text = "/tmp/ims-pole";
                Get<Control>(form, "TB_Email_SMTP").Text = "127.0.0.1";
                Get<Control>(form, "TB_Email_From").Text = "shop@40002.test";
                Get<Control>(form, "TB_Email_To").Text = "boss@40002.test";
                Ui.Click(form, "btnSaveConfig");
            });
            save(true);
            try
            {
                // FormExit mails with these (port 25 is left to the stand-in a user runs)
                Assert.Equal(new object[] { true, "127.0.0.1", "shop@40002.test", "boss@40002.test" }, new object[] { EmailConfig.Enabled, EmailConfig.SMTP, EmailConfig.From, EmailConfig.To });
                // Opens the sale form through the main menu's payment item, found by its text, as
                // an operator would.
                Run(() =>
                {
                    Form main = new FormMain();
                    main.Show();
                    ((ToolStripMenuItem)Get<MenuStrip>(main, "menuStrip").Items["menuPayment"]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "商品消费").PerformClick();
                    Form sale = Application.OpenForms.OfType<WinApp.FormUI.Payment.FormCommodityConsumption>().Single();
                    MemberCard.Enter("0");
                    TextBox code = Get<TextBox>(sale, "txtGoodsCode");
                    code.Text = "G40002";
                    // OnKeyDown is protected, so reflection raises an Enter key press on the code
                    // box to submit the code as a key press would.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(code, new object[] { new KeyEventArgs(Keys.Enter) });
                    // The handler is set up before btnCheckout is clicked, so that it is in place
                    // when the checkout form appears.
                    Ui.When<WinApp.FormUI.Payment.FormCheckout>(c => Ui.Click(c, "btnOK"));
                    Ui.Click(sale, "btnCheckout");
                });
                // The receipt file may appear only after the run returns, so this polls every 500
                // ms up to 30 times (15 seconds) and stops as soon as the count rises.
                for (int i = 0; i < 30 && receipts() == before; i++)
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
            finally
            {
                save(false);
            }
            Assert.True(receipts() > before);
            // The display bytes written during this test must include the price 7.00, with the
            // escape prefix and carriage return shown.
            Assert.Contains("\u001bQA7.00\r", System.IO.File.ReadAllText("/tmp/ims-pole.log").Substring((int)pole));
            // Mail settings are stored encrypted under their own Email key, apart from Arguments.
            Assert.Contains("SMTP=\"127.0.0.1\"", DESEncrypt.Decrypt(new IniFile().ReadLongValue("config", "Email")));
        }

        [Fact]
        public void StoreNameIsSavedAndShownAgain()
        {
            // The original name is kept and written back with Flush at the end, so other tests see
            // it unchanged.
            string name = SysConfig.Basic.Name;
            Run(() =>
            {
                FormStoreParams form = new FormStoreParams();
                form.Show();
                Get<Control>(form, "txtMerchantName").Text = "店40001";
                Ui.Click(form, "btnSaveConfig");
                // A second, fresh form shows that the saved name is loaded again, not just left in
                // the first form's box.
                FormStoreParams again = new FormStoreParams();
                again.Show();
                Assert.Equal("店40001", Get<Control>(again, "txtMerchantName").Text);
            });
            Assert.Contains("Name=\"店40001\"", StoredArguments());
            SysConfig.Basic.Name = name;
            SysConfig.Flush();
        }

        [Fact]
        public void PasswordChangesTwiceInOneLoginAndTheDatabaseTakesIt()
        {
            List<string> messages = Run(() =>
            {
                // Changes to a new password and then back within one login. The second change uses
                // the first change's new password as the old one, and the account ends as it
                // started.
                foreach (string[] change in new[] { new[] { "admin", "t40001" }, new[] { "t40001", "admin" } })
                {
                    FormChangePassword form = new FormChangePassword();
                    form.Show();
                    Get<Control>(form, "textBox_OldPwd").Text = change[0];
                    Get<Control>(form, "textBox_NewPwd").Text = change[1];
                    Get<Control>(form, "textBox_RePwd").Text = change[1];
                    Ui.Click(form, "Button_Change");
                    // After each change the database holds the DES-encrypted form of the new
                    // password.
                    Assert.Equal(DESEncrypt.Encrypt(change[1]), new UserService().GetModel("admin").Password);
                }
            });
            // Each successful change shows its own success message, so both must appear.
            Assert.Equal(2, messages.Count(m => m.Contains("密码已成功修改")));
        }

        [Fact]
        public void CustomGoodsFieldAddsAndDropsAGoodsColumnAfterReset()
        {
            // The filter 1=0 returns no rows but does return the table's columns, which is enough
            // to check the Goods schema.
            Func<string, bool> goodsHas = c => new CommodityService().GetList("1=0").Tables[0].Columns.Contains(c);
            Run(() =>
            {
                FormCustomField form = new FormCustomField { Target = CustomTarget.Commodity };
                form.Show();
                Ui.Click(form, "btnReset");
                Get<Control>(form, "txtFieldText").Text = "品牌40001";
                Get<Control>(form, "txtFieldName").Text = "C_B40001";
                Ui.Click(form, "btnAddField");
                Assert.True(goodsHas("C_B40001"));
                // The column must be added to the goods table only, not to the member table.
                Assert.False(new MemberService().GetList("1=0").Tables[0].Columns.Contains("C_B40001"));
                DataGridView grid = Get<DataGridView>(form, "dgvCommodityCustomField");
                grid.ClearSelection();
                // Column 3 of this grid holds the field name.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[3].Value.ToString() == "C_B40001").Selected = true;
                Menu(form, "ToolStripMenuItem_Delete");
            }, DialogResult.OK);
            Assert.False(goodsHas("C_B40001"));
        }

        [Fact]
        public void WeeklyPromotionOnSevenRunsOnSundayAndIsDeleted()
        {
            // A fixed Sunday, so the weekday check does not depend on the day the test runs.
            DateTime sunday = new DateTime(2024, 6, 2);
            Func<DateTime, bool> runs = d => new ActivityService().GetActivityRuleList(new[] { 1, 2 }, d).Any(r => r.Title == "周日40001");
            Run(() =>
            {
                FormPromotionSetting form = new FormPromotionSetting();
                form.Show();
                Get<Control>(form, "textBox_Title").Text = "周日40001";
                Get<RadioButton>(form, "radioButton_Time_Week").Checked = true;
                // In weekly mode, 7 must select Sunday: the rule runs on that Sunday and not on
                // the Monday after it.
                Get<Control>(form, "txtDateEnun").Text = "7";
                Get<RadioButton>(form, "radioButton_Type_Order").Checked = true;
                Get<Control>(form, "textBox_Order_Reach").Text = "100";
                Get<Control>(form, "textBox_Order_Gave").Text = "10";
                Ui.Click(form, "btnSave");
                Assert.True(runs(sunday));
                Assert.False(runs(sunday.AddDays(1)));
                DataGridView grid = Get<DataGridView>(form, "dgvPromotion");
                grid.ClearSelection();
                // Column 1 of the promotion grid holds the title.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == "周日40001").Selected = true;
                Menu(form, "ToolStripMenuItem_Delete");
            });
            Assert.False(runs(sunday));
        }

        [Fact]
        public void FixedDatePromotionOpensForEditWithItsDates()
        {
            // The rule is added through the service with a fixed two-day window; editing must load
            // both ends into the date pickers.
            new ActivityService().Add(new ModelActivityRule("丙40001", 0, 0, "2031/01/01|2031/01/02", 1, "<rule RuleType=\"0\" Reach=\"50\" Gave=\"5\" IsDouble=\"0\"/>", "", DateTime.Now));
            Run(() =>
            {
                FormPromotionSetting form = new FormPromotionSetting();
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "dgvPromotion");
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == "丙40001").Selected = true;
                Menu(form, "ToolStripMenuItem_Edit");
                // .Date drops any time of day the picker holds.
                Assert.Equal(new DateTime(2031, 1, 1), Get<DateTimePicker>(form, "dtpStart").Value.Date);
                Assert.Equal(new DateTime(2031, 1, 2), Get<DateTimePicker>(form, "dtpEnd").Value.Date);
            });
        }

        [Fact]
        public void CashierPicksOneOfTodaysPromotions()
        {
            foreach (string title in new[] { "甲40001", "乙40001" })
            {
                // Two rules with the same window give the cashier a real choice.
                new ActivityService().Add(new ModelActivityRule(title, 0, 0, "2031/01/01|2031/01/02", 1, "<rule RuleType=\"0\" Reach=\"50\" Gave=\"5\" IsDouble=\"0\"/>", "", DateTime.Now));
            }
            FormPromotionToday form = null;
            Run(() =>
            {
                form = new FormPromotionToday(new[] { 1, 2 }, new DateTime(2031, 1, 1));
                form.Show();
                // Only a visible radio button on the first tab counts, so a hidden button with the
                // same text is not picked.
                form.Controls.Find("tabControl1", true)[0].Controls[0].Controls.OfType<RadioButton>().Single(r => r.Text == "乙40001" && r.Visible).Checked = true;
                Ui.Click(form, "alButton2");
            });
            // form is kept outside Run so its selected rule can still be read after the form has
            // been disposed.
            Assert.Equal("乙40001", form.selectAct.Title);
        }

        [Fact]
        public void ConditionalReminderListsLowStockGoodsOnTheBoard()
        {
            // The goods has 2 in stock, and the reminder rule below compares against 3; the test
            // expects the goods to be listed.
            OleDbHelper.ExecuteSql("insert into Goods(GoodsCode,Name,[Number],SaleNumber,GoodsType) values('G40001','皂40001',2,0,0)");
            Run(() =>
            {
                FormRemindSetting form = new FormRemindSetting();
                form.Show();
                Get<Control>(form, "textBox_Title").Text = "补货40001";
                Get<Control>(form, "textBox_Content").Text = "库存不足";
                Get<RadioButton>(form, "radioButton_Day").Checked = true;
                Get<CheckBox>(form, "checkBox_Rule").Checked = true;
                // Table, field and comparison are chosen by index, so this test depends on the
                // order of the combo box items.
                Get<ComboBox>(form, "comboBox_Table").SelectedIndex = 1;
                Get<ComboBox>(form, "comboBox_Field").SelectedIndex = 0;
                Get<ComboBox>(form, "comboBox_Sign").SelectedIndex = 3;
                Get<Control>(form, "textBox_Value").Text = "3";
                // button_Add adds the condition to the reminder before Button_Save stores it.
                Ui.Click(form, "button_Add");
                Ui.Click(form, "Button_Save");
            });
            IList<ModelRemindLog> reminds = Remind.GetTodayReminds();
            // The built-in stock alarm must also list the new goods' code.
            Assert.Contains("G40001", reminds.Single(r => r.Title == "商品库存报警").Content);
            Run(() =>
            {
                // The board receives the day's reminders and opens at the new reminder's position.
                FormRemindBoard board = new FormRemindBoard { Data = reminds, CurrentIndex = reminds.IndexOf(reminds.Single(r => r.Title == "补货40001")) };
                board.Show();
                Assert.Equal("补货40001", Get<Control>(board, "labTitle").Text);
                DataGridView grid = Get<Panel>(board, "panel_Content").Controls.OfType<DataGridView>().Single();
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "G40001");
            });
        }

        [Fact]
        public void BoardShowsAtLoginWhenSetAndItsCheckboxTurnsThatOff()
        {
            // AutoDisplay is turned on so that FormMain opens the board as an owned form.
            SysConfig.Reminding.AutoDisplay = true;
            Run(() =>
            {
                FormMain main = new FormMain();
                ((Form)main).Show();
                // DoEvents runs the queued startup messages, so the owned board exists before it
                // is looked up.
                Application.DoEvents();
                FormRemindBoard board = main.OwnedForms.OfType<FormRemindBoard>().Single();
                // Clearing the box must switch the setting off and also write it to the INI file.
                Get<CheckBox>(board, "cbAutoDisplay").Checked = false;
                board.Close();
                main.Dispose();
            });
            Assert.False(SysConfig.Reminding.AutoDisplay);
            Assert.Contains("AutoDisplay=\"False\"", StoredArguments());
        }

        [Fact]
        public void DepartmentAndStaffAreAddedEditedWithF5AndDeleted()
        {
            // The class count before the test lets the end check that the department was both
            // added and removed.
            int classes = new StaffClass().GetList("").Rows.Count;
            Run(() =>
            {
                // AddType 1 uses the department fields and AddType 2 uses the staff fields of the
                // same form.
                FormStaffDepartment department = new FormStaffDepartment { AddType = 1 };
                department.Show();
                Get<Control>(department, "txtDepartmentName").Text = "部门40001";
                Get<Control>(department, "txtMoneyLimit").Text = "0.1";
                Ui.Click(department, "myButton_Class_Save");
                FormStaffDepartment staff = new FormStaffDepartment { AddType = 2 };
                staff.Show();
                Get<Control>(staff, "textBox_StaffName").Text = "员工40001";
                ComboBox classBox = Get<ComboBox>(staff, "comboBox_StaffClass");
                // FindStringExact picks the new department by its displayed text.
                classBox.SelectedIndex = classBox.FindStringExact("部门40001");
                Ui.Click(staff, "myButton_Staff_Save");
            });
            DataRow row = new StaffService().GetList("Name='员工40001'").Rows[0];
            Run(() =>
            {
                FormStaffDepartment edit = new FormStaffDepartment { CurrentStaffID = (int)row["ID"] };
                edit.Show();
                Get<Control>(edit, "textBox_StaffName").Text = "员工40002";
                // The edit is saved by calling ProcessHotkey directly instead of clicking a
                // button.
                edit.ProcessHotkey("20");
            });
            Assert.Equal(1, new StaffService().GetList("Name='员工40002'").Rows.Count);
            // The added department is still there until the delete step.
            Assert.Equal(classes + 1, new StaffClass().GetList("").Rows.Count);
            Run(() =>
            {
                FormStaffMain main = new FormStaffMain();
                main.Show();
                Assert.Contains(Get<DataGridView>(main, "dataGridView").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Column_Name"].Value == "员工40002");
                TreeView tree = Get<TreeView>(main, "treeView");
                // The department's node is found under the first root node by its key, "class_"
                // plus the class ID.
                tree.SelectedNode = tree.Nodes[0].Nodes["class_" + row["ClassID"]];
                Menu(main, "ToolStripMenuItem_DeleteClass");
            });
            // Deleting the department also removes its staff member, so both counts return to
            // where they started.
            Assert.Equal(0, new StaffService().GetList("Name='员工40002'").Rows.Count);
            Assert.Equal(classes, new StaffClass().GetList("").Rows.Count);
        }
    }
}
