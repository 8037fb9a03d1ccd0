using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using Fx.DbHelper;
using iMS.AppCore;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using WinApp.FormUI;
using WinApp.FormUI.Common;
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
            LoginUser.Current = new UserService().GetModel("admin");
        }

        private static ModelMember Register(string cardID, string money = "0")
        {
            Messages = Ui.Run(() =>
            {
                FormRegister form = new FormRegister(0);
                form.Show();
                form.Controls["txtCardID"].Text = cardID;
                form.Controls["txtName"].Text = "会员" + cardID;
                form.Controls["txtPassword"].Text = "123";
                form.Controls["txtMoney"].Text = money;
                Ui.Click(form, "btnSave");
                CloseAll();
            });
            return new MemberService().GetModel(cardID);
        }

        private static System.Collections.Generic.List<string> Messages;

        private static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        private static FormMemberList OpenList(string key)
        {
            FormMemberList list = new FormMemberList();
            list.Show();
            list.Controls.Find("tbMemberKey", true)[0].Text = key;
            Ui.Click(list, "btnQuery");
            return list;
        }

        [Fact]
        public void RegisterEditAndFindInTheList()
        {
            ModelMember member = Register("10001", "50");
            Assert.Equal(50m, member.Money);
            Assert.Equal("-" + Fx.Common.Security.DESEncrypt.MD5("123"), member.Password);
            Assert.Equal(member.ID, new RechargeService().GetModel(Convert.ToInt32(new RechargeService().GetList("CardID='10001'").Tables[0].Rows[0]["ID"])).MemID);
            Register("10001");
            Assert.Contains(Messages, m => m.Contains("已存在"));
            Ui.Run(() =>
            {
                FormRegister form = new FormRegister(member.ID);
                form.Show();
                form.Controls["txtName"].Text = "改名10001";
                Ui.Click(form, "btnSave");
                DataGridView grid = (DataGridView)OpenList("改名").Controls.Find("dataGridView", true)[0];
                Assert.Equal("10001", grid.Rows.Cast<DataGridViewRow>().Single().Cells["CardID"].Value);
                CloseAll();
            });
        }

        [Fact]
        public void RechargeAddsToTheBalanceAndCancelTakesItBack()
        {
            Register("10002");
            Ui.Run(() =>
            {
                FormRechargeMoney form = new FormRechargeMoney("10002");
                form.Show();
                form.Controls.Find("tbMoney", true)[0].Text = "100";
                Ui.Click(form, "btnSave");
                Assert.Equal(100m, new MemberService().GetModel("10002").Money);
                DataGridView history = (DataGridView)form.Controls.Find("dgvHistory", true)[0];
                history.Rows[0].Selected = true;
                ((ContextMenuStrip)typeof(FormRechargeMoney).GetField("contextMenuStrip", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).Items["ToolStripMenuItem_CancelOrder"].PerformClick();
                CloseAll();
            });
            Assert.Equal(0m, new MemberService().GetModel("10002").Money);
        }

        [Fact]
        public void LockAndTransferFromTheList()
        {
            ModelMember from = Register("10003", "80");
            ModelMember to = Register("10004");
            Ui.Run(() =>
            {
                FormMemOther state = new FormMemOther { OtherType = 1, MemInfo = from };
                state.Show();
                ((ComboBox)state.Controls.Find("comboBox_State", true)[0]).SelectedIndex = 1;
                Ui.Click(state, "button_State_Save");
                FormMemOther transfer = new FormMemOther { OtherType = 2, MemInfo = from };
                transfer.Show();
                typeof(FormMemOther).GetMethod("SelectMember", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(transfer, new object[] { to });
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
            OleDbHelper.ExecuteSql("update MemCard set IsPast=1, PastTime=#2001-01-01# where CardID='10006'");
            System.Collections.Generic.List<string> messages = Ui.Run(() =>
            {
                foreach (string card in new[] { "10005", "10006" })
                {
                    FormMemberList list = OpenList(card);
                    ((DataGridView)list.Controls.Find("dataGridView", true)[0]).Rows[0].Selected = true;
                    ContextMenuStrip menu = (ContextMenuStrip)list.Controls.Find("dataGridView", true)[0].FindForm().GetType()
                        .GetField("contextMenuStrip_Header", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(list);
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
            new MemberLevelService().Add(new ModelMemberLevel { LevelName = "金卡10", NeedPoint = "500", Point = 1, Percent = 0.8m });
            new MemberLevelService().Add(new ModelMemberLevel { LevelName = "银卡10", NeedPoint = "100", Point = 1, Percent = 0.9m });
            ModelMember member = Register("10007");
            member.Point = 150;
            member.IsPointAuto = 1;
            MemberLevelHelper.UpdateMemberLevel(0, member);
            Assert.Equal("银卡10", MemberLevelHelper.IDToName(new MemberService().GetModel("10007").LevelID));
        }

        [Fact]
        public void BatchImportTakesTheRowsOnlyWhenAllAreValid()
        {
            string file = Path.Combine(Path.GetTempPath(), "members-10.xls");
            string[] captions = { "会员卡号", "卡面号", "会员密码", "会员名", "性别", "手机号码", "会员照片地址", "会员等级编号", "启用会员生日", "会员生日", "是否过期", "过期时间", "积分数量", "账户余额", "累计消费金额", "会员状态编号", "是否自动累计积分" };
            Action<int> write = level =>
            {
                IWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet("worksheet1");
                string[] values = { "10008", "10008", "", "导入", "1", "", "", level.ToString(), "0", "2010-01-01", "0", "2030-01-01", "0", "20", "0", "0", "1" };
                for (int i = 0; i < captions.Length; i++)
                {
                    (sheet.GetRow(4) ?? sheet.CreateRow(4)).CreateCell(i).SetCellValue(captions[i]);
                    (sheet.GetRow(5) ?? sheet.CreateRow(5)).CreateCell(i).SetCellValue(values[i]);
                }
                using (FileStream stream = File.Create(file)) book.Write(stream);
            };
            System.Collections.Generic.List<string> messages = Ui.Run(() =>
            {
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
    }
}
