/*
 * Lets the operator choose the current member by lookup, card swipe or the walk-in button, and
 * shows that member's details. Every path only calls MemberCard.Enter. The display changes when
 * MemberCard raises UpdateEvent, which calls ShowMember, so members entered from other screens
 * show here too. The control subscribes to that static event in its constructor and unsubscribes
 * on Dispose, so a disposed control is no longer called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using Fx.Common;
using WinApp.FormUI.Helpers;

namespace WinApp.FormUI.Controls
{
    /// <summary>
    /// 会员查找:按卡号、手机、卡面号或姓名查出会员,或刷卡(扫描、F2读IC卡)后按回车,设为当前会员(MemberCard),并显示其资料
    /// </summary>
    public class MemberSearch : UserControl
    {
        private readonly MemberQuery query = new MemberQuery { Name = "query", Location = new Point(70, 8), Size = new Size(160, 21) };
        private readonly Button btnFIT = new Button { Name = "btnFIT", Text = "散客", Location = new Point(240, 6), Size = new Size(50, 24), Visible = false };
        private readonly SwingInput swing = new SwingInput { Name = "swing", Location = new Point(340, 8), Size = new Size(130, 24) };
        private readonly Label lblInfo = new Label { Name = "lblInfo", Location = new Point(8, 38), Size = new Size(760, 50) };
        private bool isScanning;

        [Browsable(true), Category("杂项"), Description("是否允许散客消费")]
        public bool EnableFIT
        {
            get { return btnFIT.Visible; }
            set { btnFIT.Visible = value; }
        }

        [Browsable(true), Category("杂项"), Description("是否是扫描卡号")]
        public bool IsScanning
        {
            get { return isScanning; }
            set { isScanning = value; }
        }

        [Browsable(true), Category("杂项"), Description("最大显示下拉Grid中的行数")]
        public int RowCount
        {
            get { return query.RowCount; }
            set { query.RowCount = value; }
        }

        /// <summary>
        /// 找到会员后获得焦点的输入控件
        /// </summary>
        [Browsable(false)]
        public Control NextInputControl { get; set; }

        public MemberSearch()
        {
            this.Controls.Add(new Label { Text = "会员卡号:", Location = new Point(8, 11), AutoSize = true });
            this.Controls.Add(query);
            this.Controls.Add(btnFIT);
            this.Controls.Add(new Label { Text = "刷卡:", Location = new Point(300, 11), AutoSize = true });
            this.Controls.Add(swing);
            this.Controls.Add(lblInfo);
            query.MemberFound = cardId => MemberCard.Enter(cardId);
            btnFIT.Click += (s, e) => MemberCard.Enter("0");
            // The handler hooks the inner text box by name, so SwingInput must contain a child
            // named m_CardId. Blank input is ignored, and SelectAll lets the next swipe replace
            // the old number.
            swing.Controls["m_CardId"].KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && swing.Text.Trim() != "")
                {
                    MemberCard.Enter(swing.Text.Trim());
                    swing.SelectAll();
                }
            };
            MemberCard.UpdateEvent += ShowMember;
            this.Disposed += (s, e) => MemberCard.UpdateEvent -= ShowMember;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                // IsScanning is passed to the query only once, at load time and outside the
                // designer, so changing it later has no effect on lookups.
                query.IsScanning = isScanning;
            }
            ShowMember(MemberCard.Current);
        }

        private void ShowMember(ModelMember m)
        {
            if (m == null)
            {
                lblInfo.Text = "请输入会员卡号、手机号、卡面号或姓名后按回车查找会员";
                return;
            }
            // State is used as an index into the four texts (for example 2 shows 挂失), so only
            // values 0 to 3 are valid. The {7} placeholder puts the card number first.
            lblInfo.Text = m.IsFIT ? "散客" : string.Format("卡号:{7}  姓名:{0}  等级:{1}  状态:{2}\n余额:{3}  积分:{4}  剩余次数:{5}  累计消费:{6}",
                m.Name, MemberLevelHelper.IDToName(m.LevelID), new[] { "正常", "锁定", "挂失", "失效" }[(int)m.State], m.Money.Format(), m.Point, m.OverCount, m.TotalMoney.Format(), m.CardID);
            // Focus moves on every member update, not only after a search typed into this control.
            if (NextInputControl != null)
            {
                NextInputControl.Focus();
            }
        }
    }
}
