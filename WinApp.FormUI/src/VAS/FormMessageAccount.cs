/*
 * Lets the user switch SMS sending on or off, enter the serial number and password, and pick which
 * events send messages automatically; all of it is kept in the static MessageConfig. On load, the
 * master checkbox is set from MessageConfig.Enabled and its change handler is then run to fill and
 * enable or disable the other controls. Save either clears every setting or validates the input,
 * writes it, verifies it through the message channel and keeps the returned Sign. Only then does
 * MessageConfig.Flush run. The balance link asks the channel for the remaining message count.
 */
using System;
using System.Windows.Forms;
using iMS.ServiceFramework;

namespace WinApp.FormUI.VAS
{
    public partial class FormMessageAccount : Form
    {
        public FormMessageAccount()
        {
            InitializeComponent();
        }

        //初始化数据，控件
        private void InitializeControls()
        {
            cbEnableMessage.Checked = MessageConfig.Enabled;
            // Setting Checked raises CheckedChanged only when the value changes, and the box
            // starts unchecked, so with Enabled false the handler would never run. The direct call
            // makes sure the controls are disabled in that case. With Enabled true the handler
            // runs twice, and the second run only reloads the same values.
            cbEnableMessage_CheckedChanged(cbEnableMessage, EventArgs.Empty);
        }

        //数据验证
        private bool ValidateControls()
        {
            // Trim makes a whitespace-only entry count as empty. The serial number is checked
            // before the password, so the user sees at most one message per save.
            if (string.IsNullOrEmpty(tbSerialNo.Text.Trim()))
            {
                CustomMessageBox.Show("短信序列号不能为空！", "短信帐号");
                return false;
            }

            if (string.IsNullOrEmpty(tbSerialPwd.Text.Trim()))
            {
                CustomMessageBox.Show("序列号密码不能为空！", "短信帐号");
                return false;
            }            

            return true;
        }

        //窗体加载事件
        private void FormMessageAccount_Load(object sender, EventArgs e)
        {
            InitializeControls();
        }

        //保存
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The disabled branch skips validation and verification. It clears both credentials
            // and all eight auto-send flags, then falls through to Flush.
            if (!cbEnableMessage.Checked)
            {
                MessageConfig.Enabled = false;

                MessageConfig.SerialNo = string.Empty;
                MessageConfig.SerialPwd = string.Empty;

                MessageConfig.Auto.Register = false;
                MessageConfig.Auto.RechargeMoney = false;
                MessageConfig.Auto.RechargeCounting = false;
                MessageConfig.Auto.QuickConsumption = false;
                MessageConfig.Auto.CommodityConsumption = false;
                MessageConfig.Auto.CountingConsumption = false;
                MessageConfig.Auto.Ad2Gift = false;
                MessageConfig.Auto.Ad2Cash = false;
            }
            else
            {
                if (!ValidateControls())
                {
                    return;
                }

                MessageConfig.Enabled = true;

                // The trimmed inputs and flags go into MessageConfig before Verify runs. If
                // verification fails, Rebase is called and the method returns before Flush, so
                // this save never reaches Flush.
                MessageConfig.SerialNo = tbSerialNo.Text.Trim();
                MessageConfig.SerialPwd = tbSerialPwd.Text.Trim();

                MessageConfig.Auto.Register = cbRegister.Checked;                
                MessageConfig.Auto.RechargeMoney = cbRechargeMoney.Checked;
                MessageConfig.Auto.RechargeCounting = cbRechargeCounting.Checked;
                MessageConfig.Auto.QuickConsumption = cbQuickConsumption.Checked;
                MessageConfig.Auto.CommodityConsumption = cbCommodityConsumption.Checked;
                MessageConfig.Auto.CountingConsumption = cbCountingConsumption.Checked;
                MessageConfig.Auto.Ad2Gift = cbAd2Gift.Checked;
                MessageConfig.Auto.Ad2Cash = cbAd2Cash.Checked;

                ServiceReturn<string> result = MessageChannelFactory.Create().Verify();
                if (!result.IsOK)
                {
                    //验证失败
                    CustomMessageBox.Show(result.Message);                    
                    MessageConfig.Rebase();
                    return;
                }
                // On success, the Content of the verification result is stored as Sign and is
                // persisted together with the other settings by Flush below.
                MessageConfig.Sign = result.Content;

                linkLabel_Balance.Enabled = true;
            }

            MessageConfig.Flush();

            CustomMessageBox.Show("短信帐号设置成功!");
        }

        //改变选中事件
        private void cbEnableMessage_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box reloads the stored values from MessageConfig. If the user types
            // credentials, unchecks and re-checks without saving, the typed text is replaced by
            // the saved values.
            if (cbEnableMessage.Checked)
            {
                tbSerialNo.Enabled = true;
                tbSerialNo.Text = MessageConfig.SerialNo;

                tbSerialPwd.Enabled = true;
                tbSerialPwd.Text = MessageConfig.SerialPwd;

                cbRegister.Enabled = true;
                cbRegister.Checked = MessageConfig.Auto.Register;

                cbRechargeMoney.Enabled = true;
                cbRechargeMoney.Checked = MessageConfig.Auto.RechargeMoney;

                cbRechargeCounting.Enabled = true;
                cbRechargeCounting.Checked = MessageConfig.Auto.RechargeCounting;

                cbQuickConsumption.Enabled = true;
                cbQuickConsumption.Checked = MessageConfig.Auto.QuickConsumption;

                cbCommodityConsumption.Enabled = true;
                cbCommodityConsumption.Checked = MessageConfig.Auto.CommodityConsumption;

                cbCountingConsumption.Enabled = true;
                cbCountingConsumption.Checked = MessageConfig.Auto.CountingConsumption;

                cbAd2Gift.Enabled = true;
                cbAd2Gift.Checked = MessageConfig.Auto.Ad2Gift;

                cbAd2Cash.Enabled = true;
                cbAd2Cash.Checked = MessageConfig.Auto.Ad2Cash;

                cbAd2Cash.Enabled = true;

                // The link follows the saved Enabled flag, not the checkbox. After a fresh check
                // it stays disabled until a Save passes verification.
                linkLabel_Balance.Enabled = MessageConfig.Enabled;
            }
            else
            {
                // Unchecking clears only the controls. MessageConfig keeps its values until Save
                // runs with the box unchecked.
                tbSerialNo.Enabled = false;
                tbSerialNo.Text = string.Empty;

                tbSerialPwd.Enabled = false;
                tbSerialPwd.Text = string.Empty;

                cbRegister.Enabled = false;
                cbRegister.Checked = false;

                cbRechargeMoney.Enabled = false;
                cbRechargeMoney.Checked = false;

                cbRechargeCounting.Enabled = false;
                cbRechargeCounting.Checked = false;

                cbQuickConsumption.Enabled = false;
                cbQuickConsumption.Checked = false;

                cbCommodityConsumption.Enabled = false;
                cbCommodityConsumption.Checked = false;

                cbCountingConsumption.Enabled = false;
                cbCountingConsumption.Checked = false;

                cbAd2Gift.Enabled = false;
                cbAd2Gift.Checked = false;

                cbAd2Cash.Enabled = false;
                cbAd2Cash.Checked = false;

                linkLabel_Balance.Enabled = false;
            }
        }

        //查询剩余短信
        private void linkLabel_Balance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // On failure, the label keeps its previous text. On success, Content is the remaining
            // count: for example, 150 is shown as 150 in the label's message.
            ServiceReturn<int> result = MessageChannelFactory.Create().GetMessageBalance();
            if (!result.IsOK)
            {
                //查询失败
                CustomMessageBox.Show(result.Message);                
                return;
            }

            labelBalance.Text = string.Format("当前账户剩余短信条数：{0}条", result.Content);
        }
    }
}
