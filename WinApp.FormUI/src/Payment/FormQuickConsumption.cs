/*
 * Settles one timed session as a single-amount order with no detail lines. On load it shows the
 * session's card, service and duration and enters the matching card. Every change to the amount
 * text reprices the promotion and recomputes payable, which is handed to the inherited
 * ShowCheckout. The confirmation callback PayConfirmed saves and prints the order, raises
 * Payed(true) and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using Fx.Common;
using iMS.AppCore;
using WinApp.FormUI.Controls;

namespace WinApp.FormUI.Payment
{
    /// <summary>
    /// 快速消费：结算一次已结束的计时消费，收银后记录订单并打印小票，以 Payed 通知计时窗口
    /// </summary>
    public class FormQuickConsumption : FormConsumption
    {
        /// <summary>
        /// The session being settled; its times, service and card drive both the display and the
        /// saved order.
        /// </summary>
        private readonly ModelOrderTime orderTime;
        /// <summary>
        /// Kept after load so the same text goes into the saved order's extra fields.
        /// </summary>
        private string serviceInfo;
        private string timingInfo;
        private decimal payable;

        /// <summary>
        /// 结算完成时发生
        /// </summary>
        public event Action<bool> Payed;

        public FormQuickConsumption(ModelOrderTime orderTime)
        {
            this.orderTime = orderTime;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            chkPrint.Visible = chkPrint.Checked = SysConfig.Printing.Enabled;
            base.OnLoad(e);
            // Matches by comparing IDs as strings; an unknown service leaves the service name
            // blank.
            DataRow service = new TimingServiceService().GetList().Rows.Cast<DataRow>().FirstOrDefault(r => r["ID"].ToString() == orderTime.ServiceID.ToString());
            // A session without an end time is measured up to now.
            DateTime outTime = orderTime.OutTime ?? DateTime.Now;
            TimeSpan span = outTime - orderTime.MarchTime;
            serviceInfo = "服务项目:" + (service == null ? "" : service["ServiceName"].ToString());
            // TotalHours is truncated rather than using span.Hours, so a 26 hour 5 minute session
            // reads 26 and 5 instead of wrapping at a day.
            timingInfo = "开始时间:" + orderTime.MarchTime.Format() + "|结束时间:" + outTime.Format() + "|计时:" + (int)span.TotalHours + "小时" + span.Minutes + "分钟";
            lblInfo.Text = (orderTime.CardType == 1 ? "散客令牌:" : "会员卡号:") + orderTime.CardID + "\n" + serviceInfo + "\n" + timingInfo.Replace("|", "\n");
            // Card type 1 is labelled as a walk-in token and enters a fixed ID rather than its own
            // card ID.
            MemberCard.Enter(orderTime.CardType == 1 ? "0" : orderTime.CardID);
        }

        protected override void OnLoadActivities()
        {
            // Reuses the amount handler so the promotion is applied once activities are available.
            txtMoney_TextChanged(null, EventArgs.Empty);
        }

        private void txtMoney_TextChanged(object sender, EventArgs e)
        {
            decimal money;
            // Unparsable text counts as 0, which makes payable 0.
            decimal.TryParse(txtMoney.Text, out money);
            lblPromotion.Text = ComputePromotion(money);
            payable = Math.Max(money - reduceMoney, 0);
            lblPayable.Text = "应收:" + payable.Format();
        }

        private void btnCheckout_Click(object sender, EventArgs e)
        {
            decimal money;
            // A negative or unparsable amount, or no member, stops checkout before the payment
            // dialog.
            if (member == null || !decimal.TryParse(txtMoney.Text, out money) || money < 0)
            {
                CustomMessageBox.Show("请输入正确的消费金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ShowCheckout(payable, PayConfirmed);
        }

        private void PayConfirmed(OrderPayType payType, decimal payMoney, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero)
        {
            string code = DateTime.Now.ToString("yyMMddHHmmssff");
            decimal levelPoint = member.IsFIT || member.MemberLevel == null ? 0 : member.MemberLevel.Point;
            int gavePoint = levelPoint == 0 ? 0 : (int)Math.Floor(payMoney / levelPoint);
            string payInfo = payCard + "|" + payCash + "|" + payCredit + "|" + payVoucher + "|" + moneyZero;
            // The order always has quantity 1, with the typed amount as its total.
            ModelOrderLog order = new ModelOrderLog(code, (byte)OrderType.快速消费, member.ID, member.CardID, member.Name, 1, decimal.Parse(txtMoney.Text), payMoney, payInfo, gavePoint,
                DateTime.Now, LoginUser.Current.ID, LoginUser.Current.Name, payType, string.Join(",", activities.Select(a => a.ID.ToString()).ToArray()), txtRemark.Text);
            order["ServiceInfo"] = serviceInfo;
            order["TimingInfo"] = timingInfo;
            OrderLogService service = new OrderLogService();
            // An empty detail list, since a timed session has no goods lines.
            List<ModelOrderDetail> details = new List<ModelOrderDetail>();
            bool ok = payType == OrderPayType.Temp || payType == OrderPayType.Credit
                ? service.Add(order, details)
                : member.IsFIT ? service.Add(order, details, payCard, 0, 0, 0, 0, "") : service.Add(order, details, payCard, giveMoney, givePoint, reduceMoney, 0, "");
            new SysLogService().Add(new ModelSysLog(LoginUser.Current, "快速消费", DbOperation.Add, (ok ? "计时消费结算成功,订单号:" : "计时消费结算失败,订单号:") + code, DateTime.Now));
            if (!ok)
            {
                CustomMessageBox.Show("结算失败,请重试!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (chkPrint.Checked)
            {
                string cardID = member.CardID;
                ThreadDelegator.Execute(() => new Printing().OrderQuickPrint(cardID, order));
            }
            CustomMessageBox.Show("结算成功!" + (moneyZero > 0 ? " 找零:" + moneyZero.Format() : ""), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Raised only after a successful save; a failed save keeps the form open and does not
            // notify.
            if (Payed != null)
            {
                Payed(true);
            }
            MemberCard.Refresh();
            this.Close();
        }

        private MemberSearch memberSearch1;
        private Label lblInfo;
        private Label label1;
        private TextBox txtMoney;
        private Label lblPromotion;
        private Label lblPayable;
        private Label label2;
        private TextBox txtRemark;
        private CheckBox chkPrint;
        private Button btnCheckout;

        private void InitializeComponent()
        {
            this.memberSearch1 = new MemberSearch { Location = new Point(0, 0), Name = "memberSearch1", Size = new Size(520, 90), Enabled = false };
            this.lblInfo = new Label { Location = new Point(10, 95), Name = "lblInfo", Size = new Size(500, 75) };
            this.label1 = new Label { AutoSize = true, Location = new Point(10, 180), Text = "消费金额:" };
            this.txtMoney = new TextBox { Location = new Point(80, 177), Name = "txtMoney", Size = new Size(100, 21), Text = "0" };
            this.lblPromotion = new Label { Location = new Point(10, 205), Name = "lblPromotion", Size = new Size(500, 18) };
            this.lblPayable = new Label { Location = new Point(200, 180), Name = "lblPayable", Size = new Size(200, 18) };
            this.label2 = new Label { AutoSize = true, Location = new Point(10, 232), Text = "备注:" };
            this.txtRemark = new TextBox { Location = new Point(50, 229), Name = "txtRemark", Size = new Size(300, 21) };
            this.chkPrint = new CheckBox { AutoSize = true, Location = new Point(10, 262), Name = "chkPrint", Text = "打印消费小票" };
            this.btnCheckout = new Button { Location = new Point(400, 255), Name = "btnCheckout", Size = new Size(110, 30), Text = "结算" };
            this.txtMoney.TextChanged += new EventHandler(this.txtMoney_TextChanged);
            this.btnCheckout.Click += new EventHandler(this.btnCheckout_Click);
            this.SuspendLayout();
            this.ClientSize = new Size(520, 295);
            this.Controls.AddRange(new Control[] { this.memberSearch1, this.lblInfo, this.label1, this.txtMoney, this.lblPromotion, this.lblPayable, this.label2, this.txtRemark, this.chkPrint, this.btnCheckout });
            this.Name = "FormQuickConsumption";
            this.Text = "快速消费";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
