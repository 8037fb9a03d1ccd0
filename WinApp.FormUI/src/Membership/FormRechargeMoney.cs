/*
 * Tops up a member's stored-value card and shows the card's recharge history. Edits to the amount
 * box feed Calculate, which works out the gift from the chosen promotion and any birthday rule and
 * fills the gift and total fields. Confirming builds a recharge log and saves it through
 * RechargeService; on success the grid and card are refreshed, a system log is written, and
 * renewal, list refresh, SMS and receipt printing follow. Right-clicking a history row offers
 * reprint or cancel, both working on the shared rechargeLog field, which Print also reads, with
 * member coming from the base form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using WinApp.Forms;
using iMS.AppCore;
using Data.Entity;
using Data.Entity.Enum;
using Fx.DbHelper;
using Fx.Common;
using WinApp.FormUI.VAS;

namespace WinApp.FormUI.Membership
{
    /// <summary>
    /// 会员充值
    /// </summary>
    public partial class FormRechargeMoney : FormMemberDemand
    {
        #region 属性
        /// <summary>
        /// Raised after a successful recharge so a listening member list can reload.
        /// </summary>
        public event Action MemListRefresh;
        /// <summary>
        /// 储值卡充值日志
        /// </summary>
        ModelRechargeLog rechargeLog;

        /// <summary>
        /// Set only by the card-swipe constructor; stays null with the parameterless one, so Load
        /// then skips entering a card.
        /// </summary>
        private readonly string cardID;
        #endregion


        #region 构造函数

        ///<summary>
        ///会员充值无参构造函数
        ///</summary>
        public FormRechargeMoney()
        {
            InitializeComponent();         
        }
        /// <summary>
        /// 会员充值构造函数 刷卡时
        /// </summary>
        public FormRechargeMoney(string cardID)
            : this()
        {
            this.cardID = cardID;
        }

        #endregion


        #region 覆盖事件
        /// <summary>
        /// 会员更新后重新加载数据
        /// </summary>
        protected override void OnMemberUpdate()
        {
            // The history grid is tied to the current member, so each member change rebuilds it.
            LoadRechargeHistoryGrid();
        }
        #endregion


        #region 窗体事件


        /// <summary>
        /// 充值窗体加载
        /// </summary>
        private void FormRechargeMoney_Load(object sender, EventArgs e)
        {
            if (!cardID.IsNullOrEmptry())
            {
                MemberCard.Enter(cardID);
            }

            // Both visibility and the default tick follow the printing setting, so with printing
            // off the box is hidden and unchecked and Print returns at once.
            CB_PrintMoney.Visible = SysConfig.Printing.Enabled;
            CB_PrintMoney.Checked = SysConfig.Printing.Enabled;

            // The promotion list is filled before anything calls Calculate, which reads
            // cbActivity.SelectedItem and expects index 0 to be the placeholder.
            LoadPromotionActivity();
            LoadRechargeHistoryGrid();
        }
        #endregion

        #region 方法

        /// <summary>
        /// key is the typed character code from KeyPress, or 1 from the TextChanged handlers; only
        /// 13 (Enter) reformats the amount box first, and any unparsable amount is reset to
        /// "￥0.00".
        /// </summary>
        private void Calculate(int key)
        {
            System.Text.StringBuilder strMsg = new System.Text.StringBuilder();
            if (key == 13)
            {
                decimal 输入金额;
                tbMoney.Text = decimal.TryParse(tbMoney.Text.Replace("￥", ""), out 输入金额) ? 输入金额.Format() : "￥0.00";
            }
            decimal 充值金额;
            decimal 赠送金额 = 0;
            // A failed parse leaves the amount at 0, so the gift and total come out as zero.
            decimal.TryParse(tbMoney.Text.Replace("￥", ""), out 充值金额);
            // Index 0 is the placeholder, and the combo is disabled for negative amounts, so
            // refunds never get a promotion gift.
            if (cbActivity.SelectedIndex != 0 && cbActivity.Enabled)
            {
                ModelActivityRule rule = new ActivityService().GetModel(int.Parse(((System.Collections.DictionaryEntry)cbActivity.SelectedItem).Value.ToString()));
                rule.ParseXmlRule();
                if (rule.Reach != 0)
                {
                    if (rule.IsDouble == 1)
                    {
                        // Repeating rule: one gift per full step. Amount 250, Reach 100, Gave 20
                        // gives (int)2.5 = 2, so 40. Without IsDouble the same input gives 20
                        // once, and 90 gives 0.
                        赠送金额 = (int)(充值金额 / rule.Reach) * rule.Gave;
                    }
                    else if (充值金额 >= rule.Reach)
                    {
                        赠送金额 = rule.Gave;
                    }
                    // The message only reaches the remark box when the remark does not have focus.
                    strMsg.AppendFormat("{0} 充值：{1} 赠送：{2}", rule.Title, 充值金额, 赠送金额);
                    strMsg.AppendLine();
                }
            }
            // 生日当天的优惠叠加
            if (SysConfig.Promotion.BirthdayAndCustom != 2 && member != null && member.IsBirthDay() && cbActivity.Enabled)
            {
                // The birthday gift is added on top of the promotion gift, using the first rule
                // with DeadlineType 3; with no such rule nothing is added.
                List<ModelActivityRule> list = new ActivityService().GetActivityRuleList(new[] { 0 }, DateTime.Now);
                ModelActivityRule rule = list.Find(t => t.DeadlineType == 3);
                if (rule != null)
                {
                    rule.ParseXmlRule();
                    if (rule.Reach != 0)
                    {
                        if (rule.IsDouble == 1)
                        {
                            赠送金额 += (int)(充值金额 / rule.Reach) * rule.Gave;
                        }
                        else if (充值金额 >= rule.Reach)
                        {
                            赠送金额 += rule.Gave;
                        }
                    }
                }
            }
            // Writing the gift box raises textBox_GiveMoney_TextChanged, which runs Calculate
            // again from the same inputs and so writes the same values.
            tbGiveMoney.Text = 赠送金额.Format();
            tbGiveMoney.Enabled = false;
            decimal 可用金额 = new decimal(0);
            if (tbGiveMoney.Text != "" && tbGiveMoney.Text.Replace("￥", "") != "")
            {
                // The total re-reads the gift from the text just written, so it always matches
                // what the box shows; e.g. 250 plus 40 gives a total of 290.
                可用金额 = decimal.Parse(tbGiveMoney.Text.Replace("￥", ""));
            }
            label_AllMoney.Text = (充值金额 + 可用金额).Format();
            // The remark is left alone while focused, because its KeyPress also calls Calculate
            // and would otherwise wipe what the operator types.
            if (!textBox_Remark.Focused)
                textBox_Remark.Text = strMsg.ToString();
        }

        /// <summary>
        /// 打印会员卡充值小票
        /// </summary>
        private void Print()
        {
            if (!CB_PrintMoney.Checked) return;

            // rechargeLog is whatever the last save or right-click selection loaded, so Print has
            // to run after one of them.
            ModelRechargeLog logModel = rechargeLog;
            Printing printing = new Printing();
            printing.RechargeMoneyPrint(member.CardID, logModel);
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (member == null)
            {
                CustomMessageBox.Show("请先刷卡选择会员,再充值", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Any state other than Normal blocks the recharge; states other than Locked are
            // reported as lost.
            if (member.State != CardState.Normal)
            {
                string str = (member.State == CardState.Locked) ? "锁定" : "挂失";
                CustomMessageBox.Show("当前会员状态为:" + str + ",此状态会员将无法任何操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //以下判断是为了防止操作异常
            if (decimal.Parse(tbMoney.Text.Replace("￥", "")) < 0)
            {
                // A negative amount is stored as is and deducts from the card, so it gets its own
                // confirmation.
                DialogResult dialog = MessageBox.Show("负数情况下会扣除相应金额,确定扣除吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialog == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                string info = string.Format("您确定要为会员 {0} 进行充值{1}操作么?", member.Name, label_AllMoney.Text.Trim());
                DialogResult dialog = MessageBox.Show(info, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialog == DialogResult.No)
                {
                    return;
                }
            }
            string mMsg = "充值金额:" + tbMoney.Text + " 赠送金额:" + tbGiveMoney.Text;
            // The gift is passed both as a decimal and as its text without the currency sign; the
            // history grid and cancelling later parse that text back.
            rechargeLog = new ModelRechargeLog(member.ID, member.CardID, member.Name,
                cbCredit.Checked ? RechargeType.Credit : RechargeType.BasicInfo, decimal.Parse(tbMoney.Text.Replace("￥", "")),
                decimal.Parse(tbGiveMoney.Text.Replace("￥", "")), tbGiveMoney.Text.Replace("￥", ""), "", LoginUser.Current.ID, LoginUser.Current.Name,
                mMsg + "    " + textBox_Remark.Text);
            RechargeService rechargeService = new RechargeService();
            if (rechargeService.Add(rechargeLog))
            {
                //刷新表格
                LoadRechargeHistoryGrid();
                // The card view is refreshed from storage after the save so the balance shown
                // includes the new money.
                MemberCard.Refresh();
                //日志
                SysLogService sysLogService = new SysLogService();
                sysLogService.Add(new ModelSysLog(LoginUser.Current, "储值卡充值", Fx.Common.DbOperation.Add,
                    string.Format("储值卡充值成功,卡号:{0}姓名:{1}", member.CardID, member.Name) + mMsg,
                    DateTime.Now));

                // 判断是否启用续费,需要充值按次扣费,
                // 会更改会员时间,所以另加一个充值时会自动续费的判断
                DateTime dtTime = DateTime.Now.AddYears(1);
                if (SysConfig.Membership.AutoRenew)
                {
                    // With auto-renew on, a successful recharge sets the card's expiry to one year
                    // from now, whatever it was before.
                    OleDbHelper.ExecuteSql("update memcard set pasttime='" + dtTime + "' where cardid='" + (member.CardID ?? "").Replace("'", "''") + "'");
                }

                // 通知刷新
                if (MemListRefresh != null) MemListRefresh();

                // 充值短信通知
                if (MessageConfig.Auto.RechargeMoney)
                {
                    string templateContent = MessageTemplate.ParseCommon(member.CardID, rechargeLog.Money, (int)ModelPointLog.EventType.充值);
                    if (!string.IsNullOrEmpty(templateContent))
                    {
                        new MessageDispatcher().Notify(member.Mobile, templateContent);
                    }
                }
                // Printing comes last, after rechargeLog has been saved, and only if the print box
                // is ticked.
                Print();
                CustomMessageBox.Show("储值卡充值成功.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else
            {
                SysLogService sysLogService = new SysLogService();
                sysLogService.Add(new ModelSysLog(LoginUser.Current, "储值卡充值", Fx.Common.DbOperation.Add,
                  string.Format("储值卡充值失败,卡号:{0}姓名:{1}", member.CardID, member.Name) + mMsg,
                  DateTime.Now));

                CustomMessageBox.Show("储值卡充值失败,请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// 当点击文本框当前文本为￥0.00时文本置空
        /// </summary>
        private void MoneyEnterHandler(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Clears the placeholder so typed digits do not get appended to "￥0.00".
            if (tb.Text == "￥0.00")
                tb.Text = "";
        }
        /// <summary>
        /// 离开文本框时重置文本(就是说:当输入0时再离开文本框文本恢复默认:“￥0.00”)
        /// </summary>
        private void MoneyChangedHandler(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string money = tb.Text.Replace("￥", "");
            decimal n;
            bool isNumeric = decimal.TryParse(money, out n);
            if (!isNumeric)
            {
                tb.Text = "￥0.00";
                return;
            }
            if (n == 0)
            {
                tb.Text = "￥0.00";
                return;
            }
            // Restores the sign with two decimals, e.g. "12.5" becomes "￥12.50" and "0.5" becomes
            // "￥.50"; the new text fires TextChanged and so recalculates.
            tb.Text = "￥" + n.ToString(".00");
        }


        /// <summary>
        /// 获取会员充值记录并显示表格
        /// </summary>
        private void LoadRechargeHistoryGrid()
        {
            // Cleared first so repeated loads do not stack rows, and left empty when no member is
            // selected.
            dgvHistory.Rows.Clear();

            if (member == null) return;

            // Only records of Type 1 or 6 for this card are listed, with quotes in the card ID
            // doubled.
            string strWhere = "(Type=1 or Type=6) and CardID='" + (member.CardID ?? "").Replace("'", "''") + "'";
            DataTable dtHistory = new RechargeService().GetList(strWhere).Tables[0];
            foreach (DataRow dr in dtHistory.Rows)
            {
                // Cell order must match the designer columns: hidden ID first, read back by the
                // context menu, then money, gift, operator, time and remark.
                dgvHistory.Rows.Add(new object[]{
                dr["ID"].ToString(),
                decimal.Parse(dr["Money"].ToString()).Format(),
                decimal.Parse(dr["MoneyInfo"].ToString()).Format(),
                dr["MasterName"],
                Convert.ToDateTime(dr["CreateTime"]).Format(),
                dr["Remark"]
            });
            }
        }



        #region 处理鼠标右键菜单
        private void dgvHistory_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on data rows count; header clicks have RowIndex -1.
            if (e.Button != MouseButtons.Right || e.RowIndex < 0) return;
            // Selecting the clicked row matters because the menu handler reads SelectedRows[0]
            // rather than the clicked index.
            dgvHistory.Rows[e.RowIndex].Selected = true;
            System.Drawing.Point point = dgvHistory.PointToClient(Cursor.Position);
            contextMenuStrip.Show(dgvHistory, point);
        }
        #endregion
        #region 右键菜单根据点击菜单匹配相应处理模式
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int id = int.Parse(dgvHistory.SelectedRows[0].Cells[0].Value.ToString());
            // Reloads the full record from the hidden ID column and overwrites the shared
            // rechargeLog, which Print then uses.
            rechargeLog = new RechargeService().GetModel(id);
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            switch (item.Name)
            {
                case "ToolStripMenuItem_RePrint": //重打印
                    ThreadDelegator.Execute(Print);
                    break;
                case "ToolStripMenuItem_CancelOrder": //撤单
                    // Cancelling takes back both money and gift, so the balance must cover their
                    // sum: money 100 plus gift 20 against a balance of 110 is refused.
                    if ((rechargeLog.Money + decimal.Parse(rechargeLog.MoneyInfo)) > member.Money)
                    {
                        CustomMessageBox.Show("会员余额不足以撤单!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // A failed cancel gives no message and leaves the grid unchanged.
                    if (new RechargeService().CancelRecMoneyOrder(member, rechargeLog))
                    {
                        CustomMessageBox.Show("充值撤单成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // 刷新表格
                        LoadRechargeHistoryGrid();
                        MemberCard.Refresh();
                        // 日志
                        ModelSysLog model = new ModelSysLog(LoginUser.Current, "会员充值", Fx.Common.DbOperation.Update, "会员充值撤单", DateTime.Now);
                        new SysLogService().Add(model);
                    }
                    break;
            }
        }
        #endregion
        /// <summary>
        /// 加载充值优惠活动到下拉菜单,如果没有数据下拉菜单显示 无优惠 提示信息
        /// </summary>
        private void LoadPromotionActivity()
        {
            ActivityService activityService = new ActivityService();
            DataTable dt = activityService.GetList(0, DateTime.Today).Tables[0];
            // The placeholder always has value 0 and sits at index 0; its text only shows whether
            // any activity is active today.
            cbActivity.Items.Add(dt.Rows.Count == 0 ? new System.Collections.DictionaryEntry("--无优惠--", 0) : new System.Collections.DictionaryEntry("--请选择--", 0));
            // When BirthdayAndCustom is 1 only the placeholder is added, so no promotion can be
            // chosen.
            if (SysConfig.Promotion.BirthdayAndCustom != 1)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    cbActivity.Items.Add(new System.Collections.DictionaryEntry(dr["Title"].ToString(), int.Parse(dr["ID"].ToString())));
                }
            }
            cbActivity.DisplayMember = "key";
            cbActivity.ValueMember = "value";
            cbActivity.SelectedIndex = 0;
        }
        #endregion


        #region 文本框事件
        /// <summary>
        /// 处理按键,全角数字转为半角后重新计算
        /// </summary>
        private void textBox_Money_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Full-width digits ０–９ (65296–65305) are shifted down by 65248 to ASCII, e.g. 65297
            // becomes 49, "1". The remark box shares this handler, so its digits are converted
            // too.
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
            Calculate(e.KeyChar);
        }
        /// <summary>
        /// 充值金额发生变化时处理
        /// </summary>  
        private void textBox_Money_TextChanged(object sender, EventArgs e)
        {
            // 如果是退款
            if (tbMoney.Text.Contains("-"))
            {
                // Any minus sign marks a refund: the promotion is switched off and the gift box
                // made read-only, so Calculate adds no promotion or birthday gift.
                cbActivity.Enabled = false;
                tbGiveMoney.ReadOnly = true;
            }
            else
            {
                cbActivity.Enabled = true;
                tbGiveMoney.ReadOnly = false;
            }

            // 1 is not Enter, so this recalculates without reformatting the amount the operator is
            // still typing.
            Calculate(1);
        }
        /// <summary>
        /// 赠送金额发生变化时处理
        /// </summary>
        private void textBox_GiveMoney_TextChanged(object sender, EventArgs e)
        {
            Calculate(1);
        }

        #endregion
    }
}
