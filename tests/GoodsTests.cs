/*
 * Drives the goods forms and the SMS account form through their named controls: the class tree,
 * the goods list with its toolbar, the add and edit form, the discount, column and import dialogs,
 * the Excel export and printing. Results are then checked through the services, the INI settings
 * and the texts that Ui.Run hands back, which the tests compare with the expected prompt texts in
 * order. The helpers find controls anywhere in a form's control tree, click toolbar items by name,
 * and create classes and goods directly through the services. Tests keep their data apart with a
 * two-digit prefix in class names and goods codes, and filter on it where the grid may list other
 * rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;
using NPOI.HSSF.UserModel;
using WinApp.FormUI;
using WinApp.FormUI.Common;
using WinApp.FormUI.Inventory;
using WinApp.FormUI.VAS;
using Xunit;

namespace iMS.Tests
{
    /// <summary>
    /// Goods list and the SMS account, driven as the main menu opens them.
    /// </summary>
    public class GoodsTests : DatabaseTest
    {
        public GoodsTests()
        {
            // xUnit builds a new instance for every test, so each test starts logged in as this
            // admin; an empty Authority still grants all privileges because the account is admin.
            LoginUser.Current = new ModelUser { ID = 1, Account = "admin", Name = "管理员", Authority = "" };
        }

        /// <summary>
        /// The search goes through all nested controls and takes the first match. A name that is
        /// not found throws IndexOutOfRangeException, and a control of another type gives null
        /// because of the as cast.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : class
        {
            return form.Controls.Find(name, true)[0] as T;
        }

        private static void ClickTool(Form form, string name)
        {
            // Items[name] looks the item up by its Name and gives null when there is none.
            // PerformClick raises the item's Click as a user click would.
            Find<ToolStrip>(form, "toolStrip1").Items[name].PerformClick();
        }
        private static int AddClass(string name, int parentID)
        {
            // The class is read back by its name to get its ID, so class names must be unique in
            // the test data. The name goes into the filter between single quotes, so it must not
            // contain one itself.
            new CommodityClassService().Add(new ModelCommodityClass { ClassName = name, ParentID = parentID });
            return Convert.ToInt32(new CommodityClassService().GetList("ClassName='" + name + "'").Tables[0].Rows[0]["ID"]);
        }

        private static ModelCommodity AddGoods(string code, int classID, decimal number = 10, decimal price = 5)
        {
            // Add must report 1. The goods are then reloaded by code, so callers get the model as
            // GetModel returns it, including its ID. The defaults are 10 in stock at a price of 5,
            // with a buy price of 3.
            Assert.Equal(1, new CommodityService().Add(new ModelCommodity { GoodsCode = code, Name = "商品" + code, ClassID = classID, Number = number, Price = price, BuyPrice = 3, CreateTime = DateTime.Now }, new Hashtable()));
            return new CommodityService().GetModel(code);
        }

        private static FormCommodityList OpenList()
        {
            // Showing the form raises its Load event before the tests read its tree or grid.
            FormCommodityList list = new FormCommodityList();
            list.Show();
            return list;
        }

        private static List<string> GridCodes(FormCommodityList list)
        {
            // This returns the GoodsCode of every grid row in display order; a row whose cell is
            // null would throw here.
            return Find<DataGridView>(list, "dgvList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["GoodsCode"].Value.ToString()).ToList();
        }

        [Fact]
        public void ClassFormBuildsTheTreeThatFiltersTheGoodsList()
        {
            Ui.Run(() =>
            {
                FormCommodityClass classes = new FormCommodityClass();
                classes.Show();
                Find<TextBox>(classes, "txtClassName").Text = "类50";
                Ui.Click(classes, "btnAdd");
                TreeView tree = Find<TreeView>(classes, "treeView_Class");
                // The first class appears under the tree's first root node. Selecting it before
                // the second Add makes "类50子" its child, which the ParentID assertion below
                // confirms.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "类50");
                Find<TextBox>(classes, "txtClassName").Text = "类50子";
                Ui.Click(classes, "btnAdd");
                classes.Close();
            });
            DataTable table = new CommodityClassService().GetList("ClassName like '类50%'").Tables[0];
            int parent = Convert.ToInt32(table.Select("ClassName='类50'")[0]["ID"]);
            int child = Convert.ToInt32(table.Select("ClassName='类50子'")[0]["ID"]);
            Assert.Equal(parent, Convert.ToInt32(table.Select("ClassName='类50子'")[0]["ParentID"]));
            // One item goes into the child class. The other has class 0 and only 2 in stock, so
            // neither filter below may return it.
            AddGoods("50101", child);
            AddGoods("50102", 0, number: 2);

            Ui.Run(() =>
            {
                FormCommodityList list = OpenList();
                TreeView tree = Find<TreeView>(list, "treeView_Class");
                // Tree nodes are keyed "class_" + ID. Selecting the parent must also list 50101,
                // which sits in the child class.
                tree.SelectedNode = tree.Nodes.Find("class_" + parent, true)[0];
                Assert.Equal(new[] { "50101" }, GridCodes(list));
                tree.SelectedNode = tree.Nodes[0];
                // The key "5010" also matches 50102. Only the stock filter 5 separates them: it
                // drops 50102, with 2 in stock, and keeps 50101, with 10.
                Find<TextBox>(list, "textBox_Key").Text = "5010";
                Find<TextBox>(list, "query_Number").Text = "5";
                Ui.Click(list, "button_Select");
                Assert.Equal(new[] { "50101" }, GridCodes(list));
                list.Close();
            });
        }

        [Fact]
        public void GoodsAreAddedAndEditedWithTheirCodeKeptUnique()
        {
            int classID = AddClass("类51", 0);
            List<string> messages = Ui.Run(() =>
            {
                FormCommodity add = new FormCommodity();
                add.Show();
                Find<TextBox>(add, "txtGoodsCode").Text = "51001";
                Find<TextBox>(add, "txtName").Text = "可乐";
                Find<ComboBox>(add, "cbClass").SelectedValue = classID.ToString();
                Find<TextBox>(add, "numPrice").Text = "3.5";
                Find<TextBox>(add, "numNumber").Text = "20";
                Ui.Click(add, "btnSave");

                // A second form reuses code 51001, and its save must be refused with the
                // duplicate-code message.
                FormCommodity again = new FormCommodity();
                again.Show();
                Find<TextBox>(again, "txtGoodsCode").Text = "51001";
                Find<TextBox>(again, "txtName").Text = "重复";
                Find<ComboBox>(again, "cbClass").SelectedValue = classID.ToString();
                Ui.Click(again, "btnSave");
                again.Close();
            });
            // The texts come in the order the prompts appeared: success for the first save, then
            // the refusal for the duplicate.
            Assert.Equal(new[] { "商品添加成功!", "商品编号已存在!" }, messages);
            ModelCommodity goods = new CommodityService().GetModel("51001");
            Assert.Equal(3.5m, goods.Price);
            Assert.Equal(classID, goods.ClassID);

            bool refreshed = false;
            Ui.Run(() =>
            {
                // CurrentGoodsID is set before Show, so the form must load the saved goods, as the
                // name check confirms. Saving must then raise GoodsListRefresh.
                FormCommodity edit = new FormCommodity { CurrentGoodsID = goods.ID };
                edit.GoodsListRefresh += () => refreshed = true;
                edit.Show();
                Assert.Equal("可乐", Find<TextBox>(edit, "txtName").Text);
                Find<TextBox>(edit, "numPrice").Text = "4";
                Ui.Click(edit, "btnSave");
            });
            Assert.True(refreshed);
            Assert.Equal(4m, new CommodityService().GetModel("51001").Price);
            // The stock stays at 20, so changing the price must leave the other fields as they
            // were.
            Assert.Equal(20m, new CommodityService().GetModel("51001").Number);
        }

        [Fact]
        public void OneDigitTypedIntoTheNumberBoxesIsSaved()
        {
            int classID = AddClass("类58", 0);
            Ui.Run(() =>
            {
                FormCommodity add = new FormCommodity();
                add.Show();
                Find<TextBox>(add, "txtGoodsCode").Text = "58001";
                Find<TextBox>(add, "txtName").Text = "雪碧";
                Find<ComboBox>(add, "cbClass").SelectedValue = classID.ToString();
                // Each box gets a single digit, and all three must be read back as 7, 5 and 3.
                Find<Control>(add, "numNumber").Text = "7";
                Find<Control>(add, "numPrice").Text = "5";
                Find<Control>(add, "numPoint").Text = "3";
                Ui.Click(add, "btnSave");
            });
            ModelCommodity goods = new CommodityService().GetModel("58001");
            Assert.Equal(new[] { 7m, 5m, 3m }, new[] { goods.Number, goods.Price, goods.Point });
        }

        [Fact]
        public void TickedGoodsAreDeletedFromTheList()
        {
            int classID = AddClass("类52", 0);
            AddGoods("52001", classID);
            AddGoods("52002", classID);
            List<string> codes = null;
            List<string> messages = Ui.Run(() =>
            {
                FormCommodityList list = OpenList();
                DataGridView grid = Find<DataGridView>(list, "dgvList");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["GoodsCode"].Value.ToString() == "52001");
                // Cells[0] is the tick-box column. Ticking it, not selecting the row, marks the
                // goods for deletion.
                row.Cells[0].Value = true;
                ClickTool(list, "toolStripButton_Delete");
                codes = GridCodes(list);
                list.Close();
            });
            // Only the last text is checked, so this test puts no conditions on any prompts shown
            // earlier during the delete.
            Assert.Equal("所勾选的商品已被删除.", messages.Last());
            // Only codes starting with 52 are compared, because the grid may also list goods from
            // other tests.
            Assert.Equal(new[] { "52002" }, codes.Where(c => c.StartsWith("52")));
            Assert.Null(new CommodityService().GetModel("52001"));
            Assert.NotNull(new CommodityService().GetModel("52002"));
        }

        [Fact]
        public void DiscountPerMemberLevelIsSavedFromTheListToolbar()
        {
            ModelCommodity goods = AddGoods("53001", AddClass("类53", 0));
            List<string> messages = Ui.Run(() =>
            {
                FormCommodityList list = OpenList();
                DataGridView grid = Find<DataGridView>(list, "dgvList");
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["GoodsCode"].Value.ToString() == "53001").Selected = true;
                // The FormDiscount handler is registered before the toolbar click that opens the
                // dialog. It sets level 1's discount to 0.8 directly in the grid's bound
                // DataTable, then saves.
                Ui.When<FormDiscount>(f =>
                {
                    DataTable levels = (DataTable)Find<DataGridView>(f, "dgvLevel").DataSource;
                    levels.Select("ID=1")[0]["Discount"] = 0.8;
                    Ui.Click(f, "btnSave");
                });
                ClickTool(list, "toolStripButton_ItemDiscount");
                list.Close();
            });
            Assert.Contains("商品折扣设置成功!", messages);
            // The discount is looked up by goods ID and level ID, and 1 is the level edited above.
            Assert.Equal(0.8m, new DiscountService().GetModel(goods.ID, 1).Discount);
        }

        [Fact]
        public void ColumnSettingsKeepBuyPriceAndShowTheChosenColumns()
        {
            // The column setting is kept here and written back at the end, because the test
            // rewrites it.
            string saved = AppConfig.CommodityFields;
            Ui.Run(() =>
            {
                FormCommodityList list = OpenList();
                Ui.When<FormCommodityFieldPreference>(f =>
                {
                    CheckedListBox fields = Find<CheckedListBox>(f, "ListBox_Fields");
                    for (int i = 0; i < fields.Items.Count; i++)
                    {
                        // Each list item is a DictionaryEntry whose Key is the field name. Only
                        // BuyPrice and Price stay ticked.
                        string key = ((DictionaryEntry)fields.Items[i]).Key.ToString();
                        fields.SetItemChecked(i, key == "BuyPrice" || key == "Price");
                    }
                    Ui.Click(f, "btnSave");
                });
                ClickTool(list, "toolStripButton_ListShow");
                DataGridView grid = Find<DataGridView>(list, "dgvList");
                Assert.True(grid.Columns.Contains("BuyPrice"));
                Assert.True(grid.Columns.Contains("Price"));
                // Unit was unticked, so after the dialog closes the grid must have dropped its
                // column.
                Assert.False(grid.Columns.Contains("Unit"));
                list.Close();
            });
            // The INI value is expected to hold the BuyPrice entry in the key^flag form, with flag
            // 1 because it was ticked.
            Assert.Contains("BuyPrice^1", new Fx.Common.IniFile().ReadValue("config", "CommodityVisibleField"));
            AppConfig.UpdateCommodityFields(saved);
        }

        [Fact]
        public void ColumnSettingsMoveUpSwapsTheFieldWithTheOneAbove()
        {
            string saved = AppConfig.CommodityFields;
            List<string> keys = null;
            Ui.Run(() =>
            {
                Ui.When<FormCommodityFieldPreference>(f =>
                {
                    CheckedListBox fields = Find<CheckedListBox>(f, "ListBox_Fields");
                    // The keys are captured in their current order before the move, for the
                    // expected value below.
                    keys = fields.Items.Cast<DictionaryEntry>().Select(e => e.Key.ToString()).ToList();
                    fields.SelectedIndex = 2;
                    Ui.Click(f, "btnUp");
                    Ui.Click(f, "btnSave");
                });
                // The handler is registered first; the column dialog then opens from the list's
                // ListShow button.
                ClickTool(OpenList(), "toolStripButton_ListShow");
            });
            // Up on index 2 swaps the entries at indices 1 and 2, and Reverse(1, 2) makes the same
            // swap on the captured list. For example, [A, B, C, D] becomes [A, C, B, D].
            keys.Reverse(1, 2);
            // The INI value is split into entries on '|', and each entry is cut at '^' to keep
            // only its key, so only the order of the keys is compared.
            Assert.Equal(keys, new Fx.Common.IniFile().ReadValue("config", "CommodityVisibleField").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Split('^')[0]));
            AppConfig.UpdateCommodityFields(saved);
        }

        [Fact]
        public void BatchImportTakesTheTemplatesGoodsIntoTheirClassAndRefusesKnownCodes()
        {
            int classID = AddClass("类57", 0);
            string file = Path.Combine(Path.GetTempPath(), "goods-57.xls");
            // The file is deleted first, so the first run builds the template and the second run
            // imports the same file again.
            File.Delete(file);
            List<string> codes = null;
            List<string> messages = Ui.Run(() =>
            {
                FormCommodityList list = OpenList();
                // In the first run the template is saved, rows are added to it, and it is
                // imported. In the second run both codes are already known, so each row must be
                // refused.
                for (int run = 0; run < 2; run++)
                {
                    Ui.When<FormBatchImport>(import =>
                    {
                        if (!File.Exists(file))
                        {
                            // The Save As dialog that btnTemplate opens is answered with the
                            // target path.
                            Ui.When<Form>(d => Ui.Pick(d, file, "Save"), d => d.Text == "Save As");
                            Ui.Click(import, "btnTemplate");
                            HSSFWorkbook book;
                            using (FileStream stream = File.OpenRead(file)) book = new HSSFWorkbook(stream);
                            // Zero-based rows 5 and 6 give codes 57005 and 57006; they are sheet
                            // rows 6 and 7, the numbers the refusal message cites. The class ID is
                            // in column 3 and the price 5.5 in column 7.
                            for (int r = 5; r < 7; r++)
                            {
                                string[] values = { "5700" + r, "薯片" + r, "SP", classID.ToString(), "0", "包", "10", "5.5", "3", "0", "2", "0", "2024-01-01" };
                                // GetRow gives null for a row the template lacks, and CreateRow
                                // then adds it.
                                for (int i = 0; i < values.Length; i++) (book.GetSheetAt(0).GetRow(r) ?? book.GetSheetAt(0).CreateRow(r)).CreateCell(i).SetCellValue(values[i]);
                            }
                            // File.Create truncates the file, so the rewritten workbook fully
                            // replaces the saved template.
                            using (FileStream stream = File.Create(file)) book.Write(stream);
                        }
                        import.Controls["txtFile"].Text = file;
                        Ui.Click(import, "btnImport");
                        import.Close();
                    });
                    ClickTool(list, "toolStripButton_DataInput");
                }
                codes = GridCodes(list);
            });
            Assert.Contains("成功导入2条数据!", messages);
            // The second import reports each refused row on its own line, joined by "\n".
            Assert.Contains(messages, m => m.Contains("第6行:商品编号已存在\n第7行:商品编号已存在"));
            Assert.Contains("57006", codes);
            Assert.Equal(classID, new CommodityService().GetModel("57005").ClassID);
            Assert.Equal(5.5m, new CommodityService().GetModel("57006").Price);
        }

        [Fact]
        public void ExcelExportWritesTheFilteredGoodsToTheGoodsSheet()
        {
            int classID = AddClass("类54", 0);
            AddGoods("54001", classID, number: 4, price: 2.5m);
            AddGoods("54002", AddClass("类54b", 0));
            string file = Path.Combine(Path.GetTempPath(), "goods-" + Guid.NewGuid().ToString("N") + ".xls");
            // an earlier, longer file of that name is replaced, not written over in part; Yes answers the save dialog's
            // overwrite question, and is not the OK that opens the exported file
            File.WriteAllBytes(file, new byte[100000]);
            List<string> messages = Ui.Run(() =>
            {
                FormCommodityList list = OpenList();
                TreeView tree = Find<TreeView>(list, "treeView_Class");
                tree.SelectedNode = tree.Nodes.Find("class_" + classID, true)[0];
                // The export's save dialog is recognised by its title and answered with the target
                // file.
                Ui.When<Form>(f => Ui.Pick(f, file, "Save"), f => f.Text == "导出到Microsoft Excel Document");
                Find<Button>(list, "btnExportExcel").PerformClick();
                list.Close();
            });
            Assert.Contains(messages, m => m.StartsWith("导出Excel到"));
            Assert.True(new FileInfo(file).Length < 100000);
            using (FileStream stream = File.OpenRead(file))
            {
                NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(stream).GetSheet("商品列表");
                Assert.Equal("编号", sheet.GetRow(0).GetCell(0).StringCellValue);
                // Row 0 holds the headers and row 1 the only goods item of 类54. No row 2 means
                // that 54002, which is in 类54b, was filtered out.
                Assert.Equal("54001", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Null(sheet.GetRow(2));
            }
            File.Delete(file);
        }

        [Fact]
        public void EachListsExcelExportFollowsItsOwnPrivilege()
        {
            // The clerk holds CommodityExportExcel but no export entry for the member list, so
            // each list's button must follow its own privilege: enabled for goods, disabled for
            // members.
            LoginUser.Current = new ModelUser { ID = 2, Account = "clerk", Name = "店员", Authority = ",FormCommodityList,CommodityExportExcel,FormMemberList," };
            bool goods = false, members = true;
            Ui.Run(() =>
            {
                goods = Find<Button>(OpenList(), "btnExportExcel").Enabled;
                Form memberList = new WinApp.FormUI.Membership.FormMemberList();
                memberList.Show();
                members = memberList.Controls.Find("btnExportExcel", true)[0].Enabled;
            });
            // The admin login is put back before the asserts, so the clerk is not left in
            // LoginUser.Current if an assertion fails.
            LoginUser.Current = new ModelUser { ID = 1, Account = "admin", Name = "管理员", Authority = "" };
            Assert.True(goods);
            Assert.False(members);
        }

        [Fact]
        public void PrintPreviewsTheClassesGoodsWithTheirCount()
        {
            int classID = AddClass("类56", 0);
            AddGoods("56001", classID, number: 4);
            Ui.Preview preview = null;
            Ui.Run(() =>
            {
                FormCommodityList list = OpenList();
                TreeView tree = Find<TreeView>(list, "treeView_Class");
                tree.SelectedNode = tree.Nodes.Find("class_" + classID, true)[0];
                // Ui.Print runs the toolbar click and returns the report data it captured, that
                // is, its tables and parameters.
                preview = Ui.Print(() => ClickTool(list, "toolStripButton_Export"));
                list.Close();
            });
            Assert.Equal("56001", preview.Tables.Single().Rows.Cast<DataRow>().Single()["GoodsCode"]);
            // CountNumber must be the text "4", the stock of the single goods item, and not the
            // row count of 1.
            Assert.Equal("4", preview.Parameters["CountNumber"]);
        }

        [Fact]
        public void SmsAccountIsSavedDisabledAndRefusedByTheTrialLock()
        {
            List<string> messages = Ui.Run(() =>
            {
                FormMessageAccount account = new FormMessageAccount();
                account.Show();
                // The first save, with messaging still off, must succeed. Enabling messaging with
                // a serial number must then meet the trial lock.
                Ui.Click(account, "buttonSave");
                Find<CheckBox>(account, "cbEnableMessage").Checked = true;
                Find<TextBox>(account, "tbSerialNo").Text = "SN55001";
                Find<TextBox>(account, "tbSerialPwd").Text = "pw";
                Ui.Click(account, "buttonSave");
                account.Close();
            });
            Assert.Equal(new[] { "短信帐号设置成功!", "试用版不支持短信功能！" }, messages);
            // The refusal must keep the stored settings: messaging disabled and the serial number
            // empty.
            Assert.False(MessageConfig.Enabled);
            Assert.Equal("", MessageConfig.SerialNo);
        }

        [Fact]
        public void SmsAccountRefusedOnFirstUseKeepsNoneOfItsSettings()
        {
            // The Message entry is cleared, so the form opens as it would on first use.
            new Fx.Common.IniFile().WriteValue("config", "Message", "");
            List<string> messages = Ui.Run(() =>
            {
                FormMessageAccount account = new FormMessageAccount();
                account.Show();
                Find<CheckBox>(account, "cbEnableMessage").Checked = true;
                Find<TextBox>(account, "tbSerialNo").Text = "SN55003";
                Find<TextBox>(account, "tbSerialPwd").Text = "pw";
                Find<CheckBox>(account, "cbRegister").Checked = true;
                Ui.Click(account, "buttonSave");
                account.Close();
            });
            Assert.Equal(new[] { "试用版不支持短信功能！" }, messages);
            Assert.False(MessageConfig.Enabled);
            // Even the ticked auto-register option must not be stored when the save is refused.
            Assert.False(MessageConfig.Auto.Register);
            Assert.Equal("", MessageConfig.SerialNo);
        }

        [Fact]
        public void TemplateTextIsMadeForTheMemberAndTheDispatcherShowsTheChannelAnswer()
        {
            ModelMember member = new ModelMember
            {
                CardID = "55002", CardmianID = "55002", Name = "短信会员", Password = "", Mobile = "13800055002", LevelID = 1,
                Birthday = new DateTime(1990, 1, 1), PastTime = DateTime.Today.AddYears(1), Money = 80m, CreateTime = DateTime.Now
            };
            Assert.Equal(1, new MemberService().Add(member, new Hashtable(), new List<ModelCardByCount>(), new List<ModelRechargeLog>(), new List<ModelAdPointLog>()));
            // The member's data is filled into the text: the last three digits 002 of card 55002,
            // the 20.00 amount and the 80.00 balance. An unknown card, 55099, gives an empty
            // string.
            string text = MessageTemplate.ParseCommon("55002", 20m, 2);
            Assert.StartsWith("您尾号为002的会员卡，于", text);
            Assert.Contains("充值20.00元，余额80.00元", text);
            Assert.Equal("", MessageTemplate.ParseCommon("55099", 20m, 2));

            // Notify runs inside Ui.Run, so its message box text is captured, and the trial-lock
            // refusal must be among the texts.
            Assert.Contains("试用版不支持短信功能！", Ui.Run(() => new MessageDispatcher().Notify(member.Mobile, text)));
        }
    }
}
