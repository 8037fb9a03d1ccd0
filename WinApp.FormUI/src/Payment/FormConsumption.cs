/*
 * Builds the promotion rules that apply to the current sale and turns them into gifts, points and
 * deductions for a payment form. On load it fetches custom activities (DeadlineType other than 3).
 * Whenever the member changes, it refreshes the birthday activity (DeadlineType 3). Both paths end
 * in OnLoadActivities so subclasses can react. ComputePromotion then walks the shared activities
 * list to reset and fill the gift, point and reduction fields. ShowCheckout opens the checkout
 * dialog, and for non-FIT members it first asks for a password when configured.
 */
using Data.Entity;
using Fx.Common;
using WinApp.FormUI.Sys;
using iMS.AppCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WinApp.FormUI.Payment
{
    public class FormConsumption : FormMemberDemand
    {
        protected decimal giveMoney;
        protected int givePoint;
        private decimal reductionMoney;
        private decimal discountRuleMoney;
        
        /// <summary>
        /// Total deduction, valid only after ComputePromotion has run; e.g. reductionMoney 10 plus
        /// discountRuleMoney 20 gives 30.
        /// </summary>
        protected decimal reduceMoney
        {
            get { return this.reductionMoney + this.discountRuleMoney; }
        }

        /// <summary>
        /// Shared by both loaders: DeadlineType 3 entries are birthday rules, the rest are custom
        /// rules, and each loader normally removes only its own kind before re-adding.
        /// </summary>
        protected List<ModelActivityRule> activities = new List<ModelActivityRule>();

		public FormConsumption()
		{
			InitializeComponent();			
		}
     
        protected override void OnMemberUpdate()
        {
            LoadBirthActivities();
        }

        protected virtual void OnLoadActivities() { }

        /// <summary>
        /// 消费需验证密码时(散客除外)先验证会员密码,再打开收银结算
        /// </summary>
        protected void ShowCheckout(decimal payable, PayConfirmHandler payConfirmed)
        {
            // Wrapped in a delegate so it can run at once or be queued with BeginInvoke after the
            // password dialog's handler returns.
            MethodInvoker checkout = () =>
            {
                FormCheckout form = new FormCheckout(payable, member.IsFIT, member);
                form.PayConfirmed += payConfirmed;
                form.ShowDialog(this);
            };
            if (SysConfig.Membership.RequirePassword && !member.IsFIT)
            {
                FormsMember.FormPasswordConfirm confirm = new FormsMember.FormPasswordConfirm { CurrentMember = member };
                // Only a true result opens checkout; a false one shows nothing further.
                confirm.Confirmed += ok => { if (ok) BeginInvoke(checkout); };
                confirm.ShowDialog(this);
            }
            else
            {
                checkout();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (DesignMode) return;

            LoadCustomActivities();
        }

        private void LoadCustomActivities()
        {
            // Drops earlier custom rules but keeps any birthday rule already loaded.
            activities.RemoveAll(t => t.DeadlineType != 3);
            var list = new ActivityService().GetActivityRuleList(new[] { 1, 2 }, DateTime.Today);
            // A setting of 1 skips custom rules entirely. With several eligible rules the user
            // picks one; with exactly one it is added directly.
            if (SysConfig.Promotion.BirthdayAndCustom != 1)
            {
                if (list.Any(t => t.DeadlineType != 3))
                {
                    if (list.Count(t => t.DeadlineType != 3) > 1)
                    {
                        FormPromotionToday frm = new FormPromotionToday(new[] { 1, 2 }, DateTime.Today);
                        frm.ShowDialog();
                        var selectRule = frm.selectAct;
                        if (selectRule != null)
                        {
                            selectRule.ParseXmlRule();
                            this.activities.Add(selectRule);
                        }
                    }
                    else
                    {
                        this.activities.Add(list.First(t => t.DeadlineType != 3));
                    }
                }
            }
            OnLoadActivities();
        }
        private void LoadBirthActivities()
        {
            this.activities.RemoveAll(t => t.DeadlineType == 3);
            // A non-FIT member with promotions disabled also loses the custom rules, leaving at
            // most the birthday rule.
            if (member != null && (!member.IsFIT && !SysConfig.Promotion.Enabled))
            {
                this.activities.RemoveAll(t=>t.DeadlineType!=3);
            }
            // The birthday rule is added only when the setting isn't 2, the member has birthdays
            // enabled, and month and day match today. Only the first DeadlineType 3 rule from the
            // list is taken.
            if (member != null && SysConfig.Promotion.BirthdayAndCustom != 2
                && member.EnableBirthday == 1
                && member.Birthday.Month == DateTime.Today.Month && member.Birthday.Date.Day == DateTime.Today.Day
                )
            {
                //加载生日活动
                var list = new ActivityService().GetActivityRuleList(new[] { 1, 2 }, DateTime.Today);
                var birthday = list.FirstOrDefault(t => t.DeadlineType == 3);
                if (birthday != null)
                {
                    this.activities.Add(birthday);
                }
            }
            OnLoadActivities();

        }

        protected string ComputePromotion(decimal money)
        {
            //计算赠送

            string result=string.Empty;
            // All four results are reset so repeated calls with a new amount don't accumulate.
            giveMoney = 0;
            reductionMoney = 0;
            discountRuleMoney = 0;
            givePoint = 0;
            // Only rules whose Reach threshold the amount meets apply; e.g. Reach 100 with money
            // 99 is skipped.
            foreach (ModelActivityRule item in activities.Where(t=>money>=t.Reach))
            {
                if (item.Type == 2)//折扣优惠
                {
                    // A discount rule replaces discountRuleMoney rather than adding to it, so if several
                    // apply only the last one counts. Example: money 200, Gave 0.9 gives 20 off.
                    discountRuleMoney = money * (1 - item.Gave);
                    continue;
                }
                decimal doubleGave;
                switch (item.RuleType)
                {
                    case 0:
                        //赠送RMB
                        doubleGave = Math.Floor(money / item.Reach) * item.Gave;
                        giveMoney += (item.IsDouble == 1) ? doubleGave : item.Gave;
                        break;
                    case 1:
                        //赠送积分
                        int czk = int.Parse(Math.Floor(Math.Floor(money / item.Reach) * item.Gave).ToString());
                        givePoint += (item.IsDouble == 1)
                                     ? czk
                                     : int.Parse(Math.Floor(item.Gave).ToString());
                        break;
                    case 2:

                        //减免RMB
                        doubleGave = Math.Floor(money / item.Reach) * item.Gave;
                        reductionMoney += (item.IsDouble == 1) ? doubleGave : item.Gave;
                        break;
                }
                
            }
            // Non-zero parts are joined with two spaces; the result is empty when nothing applies.
            if(giveMoney!=0)result += "送RMB:"+ giveMoney.Format() ;
            if (givePoint != 0) result += ((result!="")?"  ":"")+"送积分:" + givePoint;
            if (reductionMoney != 0) result += ((result != "") ? "  " : "") + "减RMB:" + reductionMoney.Format();
            if (discountRuleMoney != 0) result += ((result != "") ? "  " : "") + "折扣优惠减RMB:" + discountRuleMoney.Format();
            return result;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(284, 262);
            this.Name = "FormConsumption";
            this.ResumeLayout(false);
        }
    }
}
