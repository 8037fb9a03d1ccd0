using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using Fx.Common;

namespace WinApp.FormUI.Payment
{
    /// <summary>
    /// 收银：选择付款方式，收款找零，确认后以 PayConfirmed 通知付款明细(储值卡|现金|银行卡|代金券|找零)
    /// </summary>
    public class FormCheckout : Form
    {
        private readonly decimal amount;
        private readonly bool isWalkIn;
        private readonly ModelMember member;

        /// <summary>
        /// 确认付款时发生
        /// </summary>
        public event PayConfirmHandler PayConfirmed;

        public FormCheckout(decimal amount, bool isWalkIn, ModelMember member)
        {
            this.amount = amount;
            this.isWalkIn = isWalkIn;
            this.member = member;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblAmount.Text = amount.Format();
            lblBalance.Text = isWalkIn || member == null ? "" : "卡内余额:" + member.Money.Format();
            // 散客不能用储值卡、联合付款和挂账
            rbCard.Enabled = rbUnion.Enabled = !isWalkIn && member != null;
            rbCredit.Enabled = !isWalkIn && SysConfig.Payment.AllowGuaZhang;
            rbTemp.Enabled = SysConfig.Payment.AllowGuaDan;
            txtPayMoney.Enabled = SysConfig.Payment.AllowChangeMoney;
            txtPayMoney.Text = amount.ToString("0.00");
            txtReceived.Text = amount.ToString("0.00");
            (rbCard.Enabled ? rbCard : rbCash).Checked = true;
            PoleDisplay.Project(amount, "2");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal payMoney, received;
            if (!decimal.TryParse(txtPayMoney.Text, out payMoney) || payMoney < 0 || !decimal.TryParse(txtReceived.Text, out received))
            {
                CustomMessageBox.Show("请输入正确的金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            decimal card = 0, cash = 0, credit = 0, voucher = 0, change = 0;
            OrderPayType type;
            if (rbCard.Checked)
            {
                type = OrderPayType.储值卡;
                card = payMoney;
                if (member.Money < payMoney)
                {
                    CustomMessageBox.Show("卡内余额不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else if (rbCash.Checked)
            {
                type = OrderPayType.现金;
                cash = payMoney;
                change = received - payMoney;
                if (change < 0)
                {
                    CustomMessageBox.Show("实收金额不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else if (rbBank.Checked)
            {
                type = OrderPayType.银行卡;
                credit = payMoney;
            }
            else if (rbVoucher.Checked)
            {
                type = OrderPayType.代金券;
                voucher = payMoney;
            }
            else if (rbUnion.Checked)
            {
                // 联合付款：先扣卡内余额，不足部分收现金
                type = OrderPayType.会员账户;
                card = Math.Min(Math.Max(member.Money, 0), payMoney);
                cash = payMoney - card;
            }
            else
            {
                type = rbCredit.Checked ? OrderPayType.Credit : OrderPayType.Temp;
            }
            PoleDisplay.Project(change, "4");
            this.Close();
            if (PayConfirmed != null)
            {
                PayConfirmed(type, payMoney, card, cash, credit, voucher, change);
            }
        }

        private Label label1;
        private Label lblAmount;
        private Label lblBalance;
        private Label label2;
        private TextBox txtPayMoney;
        private Label label3;
        private TextBox txtReceived;
        private RadioButton rbCard;
        private RadioButton rbCash;
        private RadioButton rbBank;
        private RadioButton rbVoucher;
        private RadioButton rbUnion;
        private RadioButton rbCredit;
        private RadioButton rbTemp;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.label1 = new Label { AutoSize = true, Location = new Point(20, 20), Text = "应收金额:" };
            this.lblAmount = new Label { AutoSize = true, Location = new Point(100, 20), Name = "lblAmount", Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold) };
            this.lblBalance = new Label { AutoSize = true, Location = new Point(220, 20), Name = "lblBalance" };
            this.label2 = new Label { AutoSize = true, Location = new Point(20, 55), Text = "实付金额:" };
            this.txtPayMoney = new TextBox { Location = new Point(100, 52), Name = "txtPayMoney", Size = new Size(100, 21) };
            this.label3 = new Label { AutoSize = true, Location = new Point(220, 55), Text = "现金实收:" };
            this.txtReceived = new TextBox { Location = new Point(290, 52), Name = "txtReceived", Size = new Size(100, 21) };
            this.rbCard = new RadioButton { Location = new Point(20, 90), Name = "rbCard", Text = "储值卡", Size = new Size(85, 24) };
            this.rbCash = new RadioButton { Location = new Point(110, 90), Name = "rbCash", Text = "现金", Size = new Size(85, 24) };
            this.rbBank = new RadioButton { Location = new Point(200, 90), Name = "rbBank", Text = "银行卡", Size = new Size(85, 24) };
            this.rbVoucher = new RadioButton { Location = new Point(290, 90), Name = "rbVoucher", Text = "代金券", Size = new Size(85, 24) };
            this.rbUnion = new RadioButton { Location = new Point(20, 120), Name = "rbUnion", Text = "联合付款", Size = new Size(85, 24) };
            this.rbCredit = new RadioButton { Location = new Point(110, 120), Name = "rbCredit", Text = "挂账", Size = new Size(85, 24) };
            this.rbTemp = new RadioButton { Location = new Point(200, 120), Name = "rbTemp", Text = "挂单", Size = new Size(85, 24) };
            this.btnOK = new Button { Location = new Point(220, 160), Name = "btnOK", Text = "确认收款" };
            this.btnCancel = new Button { Location = new Point(310, 160), Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.SuspendLayout();
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 200);
            this.Controls.AddRange(new Control[] { this.label1, this.lblAmount, this.lblBalance, this.label2, this.txtPayMoney, this.label3, this.txtReceived,
                this.rbCard, this.rbCash, this.rbBank, this.rbVoucher, this.rbUnion, this.rbCredit, this.rbTemp, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCheckout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "收银结算";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
