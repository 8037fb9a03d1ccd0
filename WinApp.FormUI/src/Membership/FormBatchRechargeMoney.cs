using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using Fx.Common;
using iMS.AppCore;

namespace WinApp.FormUI.Membership
{
    /// <summary>
    /// 批量充值:为Tag中的会员编号(逗号分隔)逐个充值,状态不正常的会员跳过
    /// </summary>
    public class FormBatchRechargeMoney : FormSkin
    {
        public event Action Completed;
        private readonly TextBox txtMoney = new TextBox { Name = "txtMoney", Location = new Point(110, 20), Width = 150, Text = "0" };
        private readonly TextBox txtGiveMoney = new TextBox { Name = "txtGiveMoney", Location = new Point(110, 50), Width = 150, Text = "0" };
        private readonly TextBox txtRemark = new TextBox { Name = "txtRemark", Location = new Point(110, 80), Width = 150 };
        private readonly Button btnSave = new Button { Name = "btnSave", Text = "确认充值", Location = new Point(110, 115), Width = 90 };

        public FormBatchRechargeMoney()
        {
            Text = "批量充值";
            ClientSize = new Size(300, 160);
            Controls.Add(new Label { Text = "充值金额:", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(new Label { Text = "赠送金额:", Location = new Point(20, 53), AutoSize = true });
            Controls.Add(new Label { Text = "备注:", Location = new Point(20, 83), AutoSize = true });
            Controls.AddRange(new Control[] { txtMoney, txtGiveMoney, txtRemark, btnSave });
            btnSave.Click += btnSave_Click;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal money, give;
            // Both fields must parse, but only their sum must be positive: 100 and 0 pass, and so
            // do -10 and 20.
            if (!decimal.TryParse(txtMoney.Text, out money) || !decimal.TryParse(txtGiveMoney.Text, out give) || money + give <= 0)
            {
                CustomMessageBox.Show("请输入正确的充值金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MemberService memberService = new MemberService();
            RechargeService rechargeService = new RechargeService();
            int done = 0, skipped = 0;
            // Tag holds member IDs separated by commas, and empty entries are dropped. A null Tag
            // recharges no one. A non-numeric entry makes int.Parse throw after earlier members
            // were already recharged.
            foreach (string id in (Tag as string ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ModelMember member = memberService.GetModel(int.Parse(id));
                // Missing members and members whose state is not 正常 are skipped, and they are
                // counted for the summary.
                if (member == null || member.State != CardState.正常)
                {
                    skipped++;
                    continue;
                }
                string msg = "充值金额:" + money.Format() + " 赠送金额:" + give.Format();
                // The gift amount is also passed as text with two decimals. The remark goes after
                // the amount summary, separated by four spaces.
                ModelRechargeLog log = new ModelRechargeLog(member.ID, member.CardID, member.Name, RechargeType.BasicInfo, money, give, give.ToString("0.00"), "", LoginUser.Current.ID, LoginUser.Current.Name, msg + "    " + txtRemark.Text);
                // A failed Add counts as neither done nor skipped, and the system log is written
                // only after a successful Add.
                if (rechargeService.Add(log))
                {
                    done++;
                    new SysLogService().Add(new ModelSysLog(LoginUser.Current, "批量充值", DbOperation.Add, string.Format("储值卡充值成功,卡号:{0}姓名:{1}", member.CardID, member.Name) + msg, DateTime.Now));
                }
            }
            CustomMessageBox.Show(string.Format("批量充值完成:成功{0}个会员{1}", done, skipped > 0 ? ",状态不正常跳过" + skipped + "个" : ""), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Completed is raised even when no member was recharged.
            if (Completed != null)
            {
                Completed();
            }
            Close();
        }
    }
}
