/*
 * Serves one member as either a state-change dialog or a transfer dialog, depending on OtherType;
 * both OtherType and MemInfo must be set before the form loads, because Load and both save
 * handlers read MemInfo. Load shows the matching panel, resizes the client area to fit it and
 * fills the labels. For a transfer, SelectMember stores the target chosen in the search dialog.
 * Saving checks the amount and builds transferLog, which may pass through password confirmation.
 * PwdConfirmed then stores the log, prints, raises MemListRefresh, writes a system log entry and
 * closes the form.
 */
using System;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Fx.Common;
using iMS.AppCore;
using Data.Entity;
using Data.Entity.Enum;
using WinApp.FormUI.FormsMember;

namespace WinApp.FormUI.Membership
{
    public partial class FormMemOther : FormSkin
    {
        public FormMemOther()
        {
            InitializeComponent();
        }
        public event Action MemListRefresh;
        /// <summary>
        /// Read only in MemOther_Load, so changing it after the form has loaded has no effect.
        /// </summary>
        public int OtherType = 1;//1-修改会员状态 2-会员转账
        public ModelMember MemInfo = null;
        
        private void MemOther_Load(object sender, EventArgs e)
        {
            if (OtherType == 1)
            {
                this.Text = "修改会员状态";
                panel_State.Visible = true;
                panel_Transfer.Visible = false;
                // Fits the window to the state panel plus room for the caption area; with the
                // designer height of 164 the client height becomes 209.
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, panel_State.Height + 45);
                // Any state other than Normal or Locked is shown as the third text, 挂失.
                label_currentState.Text = MemInfo.State == CardState.Normal ? "正常" : MemInfo.State == CardState.Locked ? "锁定" : "挂失";
            }
            else if (OtherType == 2)
            {
                this.Text = "会员转账";
                panel_State.Visible = false;
                panel_Transfer.Visible = true;
                // Moves the transfer panel up to the state panel's spot so the hidden panel leaves
                // no gap; the client height becomes 278 + 40 = 318.
                panel_Transfer.Location = panel_State.Location;
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, panel_Transfer.Height + 40);
                label_t1_CardID.Text = MemInfo.CardID;
                label_t1_Money.Text = MemInfo.Money.Format();
                label_t1_Name.Text = MemInfo.Name;
                label_t1_TotalMoney.Text = MemInfo.TotalMoney.Format();
                label_t2_CardID.Text = "";
                label_t2_Money.Text = "";
                label_t2_Name.Text = "";
                label_t2_TotalMoney.Text = "";

                // Only sets the default; Print reads the checkbox again when the transfer is
                // stored.
                this.checkBox_Print.Checked = SysConfig.Printing.Enabled;
            }
        }

        #region 关闭
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 状态
        private void button_State_Save_Click(object sender, EventArgs e)
        {
            if (comboBox_State.SelectedIndex != -1)
            {
                MemberService memberService = new MemberService();
                // The item's position is sent as the new state, not its text, so reordering the
                // combo items changes which state is stored.
                memberService.UpdateState(MemInfo.ID, comboBox_State.SelectedIndex);

                CustomMessageBox.Show("状态修改成功.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // The list is refreshed before the system log is written; the form closes only
                // after both.
                if (MemListRefresh != null)
                {
                    MemListRefresh();
                }

                var sysLogService = new SysLogService();
                sysLogService.Add(new ModelSysLog(LoginUser.Current, "修改会员状态", DbOperation.Update, "修改会员状态成功,卡号:" + MemInfo.CardID + "姓名:" + MemInfo.Name + "状态:" + comboBox_State.Text, DateTime.Now));

                this.Close();
            }
            else
            {
                CustomMessageBox.Show("请选择状态.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 会员转账
        private ModelMember targetMember;
        private ModelTransferLog transferLog;

        private void button_Trans_Save_Click(object sender, EventArgs e)
        {
            if (targetMember == null)
            {
                CustomMessageBox.Show("请先选择转入的会员.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Strips the currency sign so that text formatted by textBox_Money_Leave parses back
            // to a decimal.
            decimal money = decimal.Parse(textBox_Money.Text.Replace("￥", ""));

            if (money <= 0)
            {
                CustomMessageBox.Show("请输入正确的转账金额.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_Money.Focus();
                textBox_Money.SelectAll();
                return;
            }

            // Compares against the balance held in MemInfo when the form was opened, not a freshly
            // read one.
            if (money > MemInfo.Money)
            {
                CustomMessageBox.Show("您输入的金额超过了最大值.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_Money.Focus();
                textBox_Money.SelectAll();
                return;
            }

            // Kept in a field because PwdConfirmed and Print use it later, after the optional
            // password dialog has returned.
            transferLog = new ModelTransferLog(
                  MemInfo.ID
                , MemInfo.CardID
                , MemInfo.Name
                , targetMember.ID
                , targetMember.CardID
                , targetMember.Name
                , money
                , DateTime.Now
                , LoginUser.Current.ID
                , LoginUser.Current.Name);

            // Either path ends in PwdConfirmed. The dialog calls it through its Confirmed event,
            // and the other branch calls it directly with true.
            if (SysConfig.Membership.RequirePassword)
            {
                FormPasswordConfirm confirm = new FormPasswordConfirm();
                confirm.CurrentMember = MemInfo;
                confirm.Confirmed += new Action<bool>(PwdConfirmed);
                confirm.ShowDialog();
            }
            else
            {
                PwdConfirmed(true);
            }
        }

        private void PwdConfirmed(bool correct)
        {
            // A false result does nothing, so the form stays open and the user can save again.
            if (correct)
            {
                TransferLog tlservice = new TransferLog();
                // Nothing is printed, refreshed or logged unless Add reports success.
                if (tlservice.Add(transferLog))
                {
                    Print();
                    CustomMessageBox.Show("会员转账成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    if (MemListRefresh != null)
                    {
                        MemListRefresh();
                    }

                    var sysLogService = new SysLogService();
                    // The amount is logged as the text shown in the box, not as the parsed
                    // decimal.
                    sysLogService.Add(new ModelSysLog(LoginUser.Current, "会员转账", DbOperation.Usage, string.Format("会员转账成功,转出卡号:{0}姓名:{1}转入卡号:{2}姓名:{3}金额:{4}", MemInfo.CardID, MemInfo.Name, targetMember.CardID, targetMember.Name, textBox_Money.Text), DateTime.Now));

                    this.Close();
                }
            }
        }

        private void linkLabel_Choose_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormSearchMem searchMem = new FormSearchMem();
            searchMem.Selected += new Action<ModelMember>(SelectMember);
            searchMem.ShowDialog();
        }

        private void SelectMember(ModelMember member)
        {
            // Choosing the source member again is refused, and any target chosen earlier stays in
            // place.
            if (member.ID == this.MemInfo.ID)
            {
                CustomMessageBox.Show("请选择其他会员.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            targetMember = member;
            label_t2_CardID.Text = targetMember.CardID;
            label_t2_Money.Text = targetMember.Money.Format();
            label_t2_Name.Text = targetMember.Name;
            label_t2_TotalMoney.Text = targetMember.TotalMoney.Format();
        }

        private void textBox_Money_Enter(object sender, EventArgs e)
        {
            // Clears only the exact default text, so an amount the user typed earlier is kept for
            // editing.
            if (textBox_Money.Text == "￥0.00")
            {
                textBox_Money.Text = "";
            }
        }

        private void textBox_Money_Leave(object sender, EventArgs e)
        {
            string money = textBox_Money.Text.Replace("￥", "");

            decimal outMoney;
            // Text that does not parse becomes zero, which the save handler then rejects with the
            // amount message.
            if (decimal.TryParse(money, out outMoney))
                textBox_Money.Text = outMoney.Format();
            else
                textBox_Money.Text = new decimal(0).Format();
        }

        private void Print()
        {
            // Leaves printing to the checkbox state at save time, not to the configuration
            // default.
            if (!this.checkBox_Print.Checked) return;

            ThreadDelegator.Execute(() =>
            {
                // The lambda reads the MemInfo, targetMember and transferLog fields when
                // ThreadDelegator.Execute runs it.
                new Printing().TransferPrint(this.MemInfo, targetMember, transferLog);
            });
        }
        #endregion
    }
}
