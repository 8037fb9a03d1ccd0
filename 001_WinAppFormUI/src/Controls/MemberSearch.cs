using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using Fx.Common;

namespace WinApp.FormUI.Controls
{
    /// <summary>
    /// 会员查找：输入卡号回车(或刷卡)读入会员，散客按钮读入散客卡"0"，并显示当前会员资料
    /// </summary>
    public class MemberSearch : UserControl
    {
        private readonly TextBox txtCardID = new TextBox();
        private readonly Button btnSearch = new Button();
        private readonly Button btnFIT = new Button();
        private readonly Label lblInfo = new Label();
        private bool enableFIT;

        /// <summary>
        /// 是否可选散客
        /// </summary>
        public bool EnableFIT
        {
            get { return enableFIT; }
            set { enableFIT = value; btnFIT.Visible = value; }
        }

        /// <summary>
        /// 是否接收扫描枪/刷卡输入
        /// </summary>
        public bool IsScanning { get; set; }

        /// <summary>
        /// 查询列表显示行数
        /// </summary>
        public int RowCount { get; set; }

        /// <summary>
        /// 读入会员后获得焦点的控件
        /// </summary>
        public Control NextInputControl { get; set; }

        public MemberSearch()
        {
            Label lbl = new Label { Text = "会员卡号:", AutoSize = true, Location = new Point(8, 11) };
            txtCardID.Name = "txtCardID";
            txtCardID.Location = new Point(75, 8);
            txtCardID.Width = 160;
            txtCardID.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Search(txtCardID.Text.Trim()); };
            btnSearch.Name = "btnSearch";
            btnSearch.Text = "查找";
            btnSearch.Location = new Point(245, 6);
            btnSearch.Click += (s, e) => Search(txtCardID.Text.Trim());
            btnFIT.Name = "btnFIT";
            btnFIT.Text = "散客";
            btnFIT.Location = new Point(325, 6);
            btnFIT.Visible = false;
            btnFIT.Click += (s, e) => Search("0");
            lblInfo.Name = "lblInfo";
            lblInfo.Location = new Point(8, 38);
            lblInfo.Size = new Size(760, 50);
            this.Controls.AddRange(new Control[] { lbl, txtCardID, btnSearch, btnFIT, lblInfo });
            this.Size = new Size(786, 97);
            MemberCard.UpdateEvent += MemberCard_UpdateEvent;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowMember(MemberCard.Current);
        }

        protected override void Dispose(bool disposing)
        {
            MemberCard.UpdateEvent -= MemberCard_UpdateEvent;
            base.Dispose(disposing);
        }

        private void Search(string cardID)
        {
            if (cardID == string.Empty)
            {
                return;
            }
            MemberCard.Enter(cardID);
            if (MemberCard.Current == null)
            {
                CustomMessageBox.Show("没有找到此会员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (NextInputControl != null)
            {
                NextInputControl.Focus();
            }
        }

        private void MemberCard_UpdateEvent(ModelMember m)
        {
            if (IsDisposed) return;
            ShowMember(m);
        }

        private void ShowMember(ModelMember m)
        {
            if (m == null)
            {
                lblInfo.Text = "";
                return;
            }
            txtCardID.Text = m.CardID;
            lblInfo.Text = m.IsFIT ? "散客" : string.Format("姓名:{0}  余额:{1}  积分:{2}  剩余次数:{3}  累计消费:{4}", m.Name, m.Money.Format(), m.Point, m.OverCount, m.TotalMoney.Format());
        }
    }
}
