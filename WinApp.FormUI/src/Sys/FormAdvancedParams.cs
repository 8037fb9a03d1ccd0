/*
 * A settings window that edits the shared SysConfig sections (membership, payment, reminding,
 * promotion, misc, printing, pole display) and EmailConfig. Load fills the controls through
 * LoadParams. The save button first runs ValidateControls, then reads each control back and
 * flushes both config objects. Several options are integer codes shown as radio groups, so each
 * load switch and its matching save expression have to agree on the same numbering. Two
 * CheckedChanged handlers keep dependent controls enabled only with their parent checkbox, and one
 * KeyPress handler shared by the numeric boxes rewrites full-width digits.
 */
using FastReport;
using Fx.Common;
using Fx.DbHelper;
using System;
using System.ComponentModel;
using System.DirectoryServices;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using WinApp.Forms;

namespace WinApp.FormUI.Sys
{
    /// <summary>
    /// Settings form for membership, points, checkout, reminders, promotions, system options, the
    /// backup mail, receipt printing and the pole display. Values load from SysConfig and
    /// EmailConfig on Load and are written back only on Save.
    /// </summary>
    public class FormAdvancedParams : Form
    {
        /// <summary>
        /// Owns the tooltip component and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private IMButton btnSaveConfig;
        /// <summary>
        /// Created once per form, so SelectedPath and Description set in button1_Click carry over
        /// to later openings of the picker.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;
        private IMGroupBox gbOtherSetting;
        /// <summary>
        /// InitializeComponent sets Visible to false, yet LoadParams and the save handler still
        /// read and write this checkbox, so the stored flag is kept.
        /// </summary>
        private CheckBox CB_Sys_ShowGarmeRixMessage;
        private ComboBox CB_Sys_ClearLogBeforeDays;
        private Label label8;
        private CheckBox CB_Sys_AutoClearLog;
        private IMGroupBox gbSpecialOffer;
        private RadioButton RB_Activity_BirthdayAndCustom2;
        private RadioButton RB_Activity_BirthdayAndCustom1;
        private RadioButton RB_Activity_BirthdayAndCustom0;
        private Label label6;
        private CheckBox CB_Activity_DiscountMoney;
        private IMGroupBox gbRemindSetting;
        private Label label5;
        private CheckBox CB_Remind_ShowGoods;
        private CheckBox CB_Remind_ShowBirthday;
        private CheckBox CB_Remind_LoginShow;
        private IMGroupBox gbMemberSetting;
        private CheckBox CB_Member_EnablePassword;
        private CheckBox CB_Member_AutoLessenLevel;
        private CheckBox CB_Member_AllowEditMoneyInfo;
        private CheckBox cbAllowEmptyPassword;
        /// <summary>
        /// Browse button beside TB_Sys_DBBakPath; its Click runs button1_Click.
        /// </summary>
        private IMButton button1;
        private TextBox TB_Sys_DBBakPath;
        private Label label7;
        private CheckBox CB_Sys_AutoUpdate;
        private IMNumberTextBox TB_Point_OrderPercent1;
        private IMNumberTextBox TB_Point_RefererNumber;
        private Label label29;
        private IMNumberTextBox TB_Point_OrderPercent2;
        private RadioButton RB_Point_RefererType2;
        private RadioButton RB_Point_RefererType1;
        private IMNumberTextBox TB_Remind_GoodsWarningNumber;
        private CheckBox cbAllowInitialMoney;
        private CheckBox cbAllowInitialPoint;
        private CheckBox CB_Member_IsPlushCard;
        private Label label39;
        private IMNumberTextBox TB_Point_Cash;
        private IMNumberTextBox TB_Point_Number;
        private CheckBox CB_Sys_RechargeTime;
        private IMButton alButton_Path;
        private TextBox textBox_Sys_RecPath;
        private CheckBox checkBox_AutoRecord;
        private CheckBox checkBox_AutoPhone;
        private ComboBox ComboBox_Recformat;
        private Label label41;
        private Label label40;
        /// <summary>
        /// Built with the components container, so it is disposed together with it.
        /// </summary>
        private ToolTip toolTip;
        private CheckBox CB_Member_AllowCardNumber;
        private IMGroupBox gbConsumeSetting;
        private Label label38;
        private RadioButton RB_Order_DecimalType2;
        private RadioButton RB_Order_DecimalType1;
        private RadioButton RB_Order_DecimalType0;
        private CheckBox CB_Order_AllowNoMoney;
        private CheckBox CB_Order_ChangeMoneyRePoint;
        private CheckBox CB_Order_AllowChangeMoney;
        private CheckBox CB_Order_Commission;
        private CheckBox CB_Order_AllowNoMoneyPoint;
        private CheckBox CB_Order_AllowEmptyBills;
        private CheckBox CB_Order_AllowTravelerMem;
        private CheckBox CB_Order_CompletedClearMem;

        private DirectoryEntry directoryEntry;
        private Panel panel1;
        /// <summary>
        /// The pLine panels and panel1 are blue 1-pixel strips placed under the borderless number
        /// boxes, where they draw an underline.
        /// </summary>
        private Panel pLine8;
        private Panel pLine7;
        private Panel pLine6;
        private Panel pLine5;
        private Panel pLine4;
        /// <summary>
        /// Holds the five pay-method radios so they form their own exclusive group, apart from the
        /// decimal radios in the same group box.
        /// </summary>
        private Panel panel4;
        private Label labDefaultPayType;
        private RadioButton rdoUnion;
        private RadioButton rdoVoucher;
        private RadioButton rdoCredit;
        private RadioButton rdoCash;
        private RadioButton rdoCardMoney;
        private CheckBox CB_Member_Commission;
        private RadioButton rdo_GoodsMoney;
        private RadioButton rdo_StaffMoney;
        /// <summary>
        /// Holds the two commission radios, which makes them a separate exclusive group inside
        /// gbConsumeSetting.
        /// </summary>
        private Panel panel5;
        private IMGroupBox gbEmailSetting;
        private CheckBox CB_Email_Enabled;
        private Label label9;
        private TextBox TB_Email_SMTP;
        private Label label10;
        private TextBox TB_Email_To;
        private Label label11;
        private TextBox TB_Email_From;
        private Label label12;
        /// <summary>
        /// Shows '*' for each character. The save handler stores its text untrimmed, unlike the
        /// other email fields.
        /// </summary>
        private TextBox TB_Email_Pwd;
        private IMGroupBox gbPrintSetting;
        private CheckBox CB_Print_Enabled;
        private Label label13;
        /// <summary>
        /// DropDownList style, so Text is either an installed printer from the list or empty.
        /// </summary>
        private ComboBox CB_Print_Printer;
        private Label label14;
        /// <summary>
        /// An editable combo with 1, 2 and 3. Any text that passes IsNumber is accepted and later
        /// parsed with int.Parse.
        /// </summary>
        private ComboBox CB_Print_Pages;
        private Label label15;
        private TextBox TB_Print_Title;
        private Label label16;
        /// <summary>
        /// Offers 58, 76 and 80. It is validated with IsNumber but stored through float.Parse.
        /// </summary>
        private ComboBox CB_Print_GaugeWidth;
        private Label label17;
        private TextBox TB_Print_Footer;
        private CheckBox CB_Print_PrintBalance;
        private CheckBox CB_Print_PrintAdPoint;
        private CheckBox CB_Print_PrintRemark;
        private CheckBox CB_Print_PrintChange;
        private IMGroupBox gbPoleDisplay;
        private CheckBox CB_Pole_Enabled;
        private Label label18;
        private TextBox TB_Pole_Port;
        private Label label19;
        /// <summary>
        /// Offers 2400 to 19200 baud. Other typed numbers are accepted if they pass IsNumber.
        /// </summary>
        private ComboBox CB_Pole_Buad;
        public string type = "";

        /// <summary>
        /// Only builds the controls and wires their events. Until Load runs LoadParams, every
        /// control holds its designer default.
        /// </summary>
        public FormAdvancedParams()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies SysConfig into the controls. Integer codes are mapped onto radio groups, and
        /// unmapped codes fall back as each switch notes.
        /// </summary>
        private void LoadParams()
        {
            // ToString and the later Parse calls both use the current culture, so a value such as
            // 0.5 round-trips unchanged on the same machine.
            TB_Point_Number.Text = SysConfig.Membership.Point_Number.ToString();
            TB_Point_Cash.Text = SysConfig.Membership.Point_Cash.ToString();

            cbAllowEmptyPassword.Checked = SysConfig.Membership.AllowEmptyPassword;
            CB_Member_AutoLessenLevel.Checked = SysConfig.Membership.AutoLessenLevel;
            CB_Member_EnablePassword.Checked = SysConfig.Membership.RequirePassword;
            CB_Member_AllowEditMoneyInfo.Checked = SysConfig.Membership.AllowEditMoney;
            // These checkboxes show the inverse of NotAllowInitialMoney/Point, and the save path
            // negates them back. Change both sides together, or every save will flip the stored flag.
            cbAllowInitialMoney.Checked = !SysConfig.Membership.NotAllowInitialMoney;
            cbAllowInitialPoint.Checked = !SysConfig.Membership.NotAllowInitialPoint;
            CB_Member_IsPlushCard.Checked = SysConfig.Membership.OnlyPlushCard;
            CB_Member_AllowCardNumber.Checked = SysConfig.Membership.AllowCardmianID;
            // The integer referral bonus is shown as text and read back with int.Parse after
            // IsNumber validation.
            TB_Point_RefererNumber.Text = SysConfig.Membership.ReferPoint.ToString();
            CB_Sys_RechargeTime.Checked = SysConfig.Membership.AutoRenew;
            // Type 0 is spend-based and fills the first percent box; any other value selects the
            // second. Only the chosen box gets the percent, and the other keeps its designer text.
            // Saving writes back 0 or 1 and parses only the selected box.
            if (SysConfig.Misc.PointReferType == 0)      //按消费金额
            {
                // Both referral radios sit directly in gbOtherSetting, so checking one clears the
                // other.
                RB_Point_RefererType1.Checked = true;
                TB_Point_OrderPercent1.Text = SysConfig.Misc.PointReferPercent.ToString();
            }
            else
            {
                RB_Point_RefererType2.Checked = true;
                TB_Point_OrderPercent2.Text = SysConfig.Misc.PointReferPercent.ToString();
            }

            // When this differs from the designer default (unchecked), it raises
            // CB_Order_Commission_CheckedChanged, which enables or disables both commission
            // radios. It runs before the switch below.
            CB_Order_Commission.Checked = SysConfig.Payment.EnableCommission;
            // Unlike CB_Order_Commission, this checkbox has no handler and controls nothing else
            // on the form.
            CB_Member_Commission.Checked = SysConfig.Membership.EnableCommission;
            // Only 1 and 2 are mapped. Any other value leaves the designer default: staff rate
            // checked and both radios disabled.
            switch (SysConfig.Payment.CommissionType)
            {
                case 1:
                    rdo_StaffMoney.Checked = true;
                    // Only the selected radio has Enabled set here. The other keeps the state the
                    // CheckedChanged handler gave it.
                    rdo_StaffMoney.Enabled = SysConfig.Payment.EnableCommission;
                    break;
                case 2:
                    rdo_GoodsMoney.Checked = true;
                    rdo_GoodsMoney.Enabled = SysConfig.Payment.EnableCommission;
                    break;
            }
            CB_Order_AllowEmptyBills.Checked = SysConfig.Payment.AllowGuaDan;
            CB_Order_AllowNoMoney.Checked = SysConfig.Payment.AllowGuaZhang;
            CB_Order_AllowTravelerMem.Checked = SysConfig.Payment.AllowFIT;
            CB_Order_CompletedClearMem.Checked = SysConfig.Payment.AutoClearUp;
            CB_Order_AllowChangeMoney.Checked = SysConfig.Payment.AllowChangeMoney;
            CB_Order_AllowNoMoneyPoint.Checked = SysConfig.Payment.AllowGuaZhangPoint;
            CB_Order_ChangeMoneyRePoint.Checked = SysConfig.Payment.AllowChangeMoneyAdPoint;

            // 0 keeps two decimals, 1 truncates to an integer, and any other value rounds to an
            // integer.
            switch (SysConfig.Payment.Decimals)
            {
                case 0:
                    RB_Order_DecimalType0.Checked = true;
                    break;
                case 1:
                    RB_Order_DecimalType1.Checked = true;
                    break;
                default:
                    RB_Order_DecimalType2.Checked = true;
                    break;
            }
            // 0 is card balance, 1 cash, 2 bank card, 3 voucher, 4 combined. Any other value
            // leaves no radio checked, and the next save then stores 0.
            switch (SysConfig.Payment.PayMethod)
            {
                case 0:
                    rdoCardMoney.Checked = true;
                    break;
                case 1:
                    rdoCash.Checked = true;
                    break;
                case 2:
                    rdoCredit.Checked = true;
                    break;
                case 3:
                    rdoVoucher.Checked = true;
                    break;
                case 4:
                    rdoUnion.Checked = true;
                    break;
            }

            // Reminder flags and the stock threshold map one to one onto the controls, and the
            // save handler writes them back the same way.
            CB_Remind_LoginShow.Checked = SysConfig.Reminding.AutoDisplay;
            CB_Remind_ShowBirthday.Checked = SysConfig.Reminding.EnableRemindBirthday;
            CB_Remind_ShowGoods.Checked = SysConfig.Reminding.EnableStockAlarm;
            TB_Remind_GoodsWarningNumber.Text = SysConfig.Reminding.StockThreshold.ToString();

            // Maps to the checkbox asking whether the member discount and promotions may be
            // combined.
            CB_Activity_DiscountMoney.Checked = SysConfig.Promotion.Enabled;
            // 0 lets birthday and custom offers stack, 1 keeps only the birthday offer, and
            // anything else keeps only the custom offer.
            switch (SysConfig.Promotion.BirthdayAndCustom)
            {
                case 0:
                    RB_Activity_BirthdayAndCustom0.Checked = true;
                    break;
                case 1:
                    RB_Activity_BirthdayAndCustom1.Checked = true;
                    break;
                default:
                    RB_Activity_BirthdayAndCustom2.Checked = true;
                    break;
            }

            // If this changes Checked, CB_Sys_AutoClearLog_CheckedChanged fires as well. The
            // Enabled line below still runs, which covers the case where the stored value equals
            // the designer default and no event fires.
            CB_Sys_AutoClearLog.Checked = SysConfig.Misc.AutoClearLog;
            // Text is set directly, so a stored day count outside the 5/10/30 list still shows.
            // The box is usable only while auto clear is on.
            CB_Sys_ClearLogBeforeDays.Text = SysConfig.Misc.ClearLogBeforeDays.ToString();
            CB_Sys_ClearLogBeforeDays.Enabled = SysConfig.Misc.AutoClearLog;
            // The path is shown as stored. Empty is allowed here, and the save handler stores it
            // trimmed.
            TB_Sys_DBBakPath.Text = SysConfig.Misc.BackupPath;
            CB_Sys_ShowGarmeRixMessage.Checked = SysConfig.Misc.ShowGarmeRixMessage;
            CB_Sys_AutoUpdate.Checked = SysConfig.Misc.AutoUpdate;

            // EmailConfig is a separate object from SysConfig and gets its own Flush in the save
            // handler.
            CB_Email_Enabled.Checked = EmailConfig.Enabled;
            TB_Email_SMTP.Text = EmailConfig.SMTP;
            TB_Email_From.Text = EmailConfig.From;
            TB_Email_Pwd.Text = EmailConfig.Pwd;
            TB_Email_To.Text = EmailConfig.To;

            // The printer list holds the installed printers only; a stored printer that is no
            // longer installed leaves the box empty, and the next save stores no printer.
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                // Items are appended on each call. LoadParams runs only from the Load handler, so
                // the list is filled once per form instance.
                CB_Print_Printer.Items.Add(printer);
            }
            CB_Print_Printer.SelectedItem = SysConfig.Printing.Printer;
            CB_Print_Enabled.Checked = SysConfig.Printing.Enabled;
            TB_Print_Title.Text = SysConfig.Printing.Title;
            TB_Print_Footer.Text = SysConfig.Printing.Footer;
            // Pages and paper width set Text directly, so values outside the drop-down lists still
            // appear.
            CB_Print_Pages.Text = SysConfig.Printing.Pages.ToString();
            CB_Print_GaugeWidth.Text = SysConfig.Printing.GaugeWidth.ToString();
            CB_Print_PrintBalance.Checked = SysConfig.Printing.PrintBalance;
            CB_Print_PrintAdPoint.Checked = SysConfig.Printing.PrintAdPoint;
            CB_Print_PrintRemark.Checked = SysConfig.Printing.PrintRemark;
            CB_Print_PrintChange.Checked = SysConfig.Printing.PrintChange;

            CB_Pole_Enabled.Checked = SysConfig.PoleDisplay.Enabled;
            // The serial port name is free text. Nothing validates it before the save handler
            // trims and stores it.
            TB_Pole_Port.Text = SysConfig.PoleDisplay.Port;
            CB_Pole_Buad.Text = SysConfig.PoleDisplay.Buad.ToString();
        }

        /// <summary>
        /// Runs once, before the form is first shown, after InitializeComponent has created every
        /// control.
        /// </summary>
        private void FormAdvancedParams_Load(object sender, EventArgs e)
        {
            LoadParams();
        }

        /// <summary>
        /// Reads every control into SysConfig and persists it, then confirms and writes a system
        /// log entry.
        /// </summary>
        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            // On failure the validator has already reset the bad field and shown a message.
            // SysConfig stays untouched because no assignment below has run.
            if (!ValidateControls())
            {
                return;
            }

            // Each assignment changes the in-memory SysConfig at once. Nothing is stored until
            // Flush below.
            SysConfig.Membership.Point_Number = double.Parse(TB_Point_Number.Text.Trim());
            // Point_Number is a double and Point_Cash a decimal. Both passed IsDecimal on their
            // raw text, while the parse here uses the trimmed text.
            SysConfig.Membership.Point_Cash = decimal.Parse(TB_Point_Cash.Text.Trim());

            SysConfig.Membership.AutoLessenLevel = CB_Member_AutoLessenLevel.Checked;
            SysConfig.Membership.AllowEmptyPassword = cbAllowEmptyPassword.Checked;
            SysConfig.Membership.RequirePassword = CB_Member_EnablePassword.Checked;
            SysConfig.Membership.AllowEditMoney = CB_Member_AllowEditMoneyInfo.Checked;
            SysConfig.Membership.NotAllowInitialMoney = !cbAllowInitialMoney.Checked;
            SysConfig.Membership.NotAllowInitialPoint = !cbAllowInitialPoint.Checked;
            SysConfig.Membership.OnlyPlushCard = CB_Member_IsPlushCard.Checked;
            SysConfig.Membership.AllowCardmianID = CB_Member_AllowCardNumber.Checked;
            // Guarded by IsNumber in ValidateControls, so int.Parse should get digits. A value too
            // large for int would still throw here.
            SysConfig.Membership.ReferPoint = int.Parse(TB_Point_RefererNumber.Text.Trim());
            SysConfig.Membership.AutoRenew = CB_Sys_RechargeTime.Checked;
            SysConfig.Membership.EnableCommission = CB_Member_Commission.Checked;

            SysConfig.Reminding.AutoDisplay = CB_Remind_LoginShow.Checked;
            SysConfig.Reminding.EnableRemindBirthday = CB_Remind_ShowBirthday.Checked;
            SysConfig.Reminding.EnableStockAlarm = CB_Remind_ShowGoods.Checked;
            SysConfig.Reminding.StockThreshold = int.Parse(TB_Remind_GoodsWarningNumber.Text.Trim());

            SysConfig.Payment.AutoClearUp = CB_Order_CompletedClearMem.Checked;
            SysConfig.Payment.AllowFIT = CB_Order_AllowTravelerMem.Checked;
            SysConfig.Payment.AllowGuaDan = CB_Order_AllowEmptyBills.Checked;
            SysConfig.Payment.AllowGuaZhang = CB_Order_AllowNoMoney.Checked;
            SysConfig.Payment.AllowGuaZhangPoint = CB_Order_AllowNoMoneyPoint.Checked;
            SysConfig.Payment.AllowChangeMoney = CB_Order_AllowChangeMoney.Checked;
            // Payment.EnableCommission comes from the consumption checkbox.
            // Membership.EnableCommission above comes from the registration checkbox.
            SysConfig.Payment.EnableCommission = CB_Order_Commission.Checked;
            SysConfig.Payment.AllowChangeMoneyAdPoint = CB_Order_ChangeMoneyRePoint.Checked;

            // The radios are exclusive. DecimalType2, or no selection, stores 2.
            SysConfig.Payment.Decimals = RB_Order_DecimalType0.Checked ? 0 : RB_Order_DecimalType1.Checked ? 1 : 2;
            // This is stored as 1 only when the staff rate radio is checked, otherwise 2, even
            // while commission is off.
            SysConfig.Payment.CommissionType = rdo_StaffMoney.Checked ? 1 : 2;

            // The default is 0 (card balance) when no pay radio is checked. The radios share
            // panel4, so at most one branch matches.
            int stype = 0;
            if (rdoCardMoney.Checked)
            {
                stype = 0;
            }
            else if (rdoCash.Checked)
            {
                stype = 1;
            }
            if (rdoCredit.Checked)
            {
                stype = 2;
            }
            else if (rdoVoucher.Checked)
            {
                stype = 3;
            }
            else if (rdoUnion.Checked)
            {
                stype = 4;
            }
            // For example, with rdoVoucher checked, stype goes 0 → 3 and PayMethod is stored as 3,
            // which LoadParams maps back to rdoVoucher.
            SysConfig.Payment.PayMethod = stype;

            SysConfig.Misc.AutoClearLog = CB_Sys_AutoClearLog.Checked;
            SysConfig.Misc.AutoUpdate = CB_Sys_AutoUpdate.Checked;
            // Trimmed before storing. An empty path is accepted because no validator checks this
            // box.
            SysConfig.Misc.BackupPath = TB_Sys_DBBakPath.Text.Trim();
            // Parsed even while the combo is disabled, because ValidateControls checks it
            // regardless of the auto clear flag.
            SysConfig.Misc.ClearLogBeforeDays = int.Parse(CB_Sys_ClearLogBeforeDays.Text);
            SysConfig.Misc.ShowGarmeRixMessage = CB_Sys_ShowGarmeRixMessage.Checked;

            SysConfig.Misc.PointReferType = RB_Point_RefererType1.Checked ? 0 : 1;
            // Only the box matching the checked radio is parsed, the same box ValidateControls
            // picked. For example, with type 1 and box 1 holding "10", PointReferType is 0 and
            // PointReferPercent is 10, whatever the other box holds.
            SysConfig.Misc.PointReferPercent = int.Parse(RB_Point_RefererType1.Checked ? TB_Point_OrderPercent1.Text : TB_Point_OrderPercent2.Text);

            SysConfig.Promotion.Enabled = CB_Activity_DiscountMoney.Checked;
            // This is the reverse of the BirthdayAndCustom switch in LoadParams: 0 stacks both
            // offers, 1 keeps only the birthday offer, and 2 keeps only the custom offer.
            SysConfig.Promotion.BirthdayAndCustom = RB_Activity_BirthdayAndCustom0.Checked ? 0 : RB_Activity_BirthdayAndCustom1.Checked ? 1 : 2;

            SysConfig.Printing.Enabled = CB_Print_Enabled.Checked;
            // The printer list is a DropDownList, so this is an installed printer name or an empty
            // string.
            SysConfig.Printing.Printer = CB_Print_Printer.Text;
            SysConfig.Printing.Title = TB_Print_Title.Text.Trim();
            SysConfig.Printing.Footer = TB_Print_Footer.Text.Trim();
            SysConfig.Printing.Pages = int.Parse(CB_Print_Pages.Text);
            // GaugeWidth is a float, though the validator only lets whole-number text through,
            // such as "58" or "80".
            SysConfig.Printing.GaugeWidth = float.Parse(CB_Print_GaugeWidth.Text);
            SysConfig.Printing.PrintBalance = CB_Print_PrintBalance.Checked;
            SysConfig.Printing.PrintAdPoint = CB_Print_PrintAdPoint.Checked;
            SysConfig.Printing.PrintRemark = CB_Print_PrintRemark.Checked;
            SysConfig.Printing.PrintChange = CB_Print_PrintChange.Checked;

            SysConfig.PoleDisplay.Enabled = CB_Pole_Enabled.Checked;
            SysConfig.PoleDisplay.Port = TB_Pole_Port.Text.Trim();
            // Validated with IsNumber, so text such as "9600" parses to 9600.
            SysConfig.PoleDisplay.Buad = int.Parse(CB_Pole_Buad.Text);

            EmailConfig.Enabled = CB_Email_Enabled.Checked;
            EmailConfig.SMTP = TB_Email_SMTP.Text.Trim();
            EmailConfig.From = TB_Email_From.Text.Trim();
            // Not trimmed, so spaces at either end of the password are kept.
            EmailConfig.Pwd = TB_Email_Pwd.Text;
            EmailConfig.To = TB_Email_To.Text.Trim();

            // Persists everything assigned above. The success message and the log entry only
            // follow a completed Flush.
            SysConfig.Flush();
            // SysConfig is written first. If its Flush throws, this line never runs and the email
            // settings stay unwritten.
            EmailConfig.Flush();

            CustomMessageBox.Show("保存设置成功！", "系统参数");
            // Records the current login user, a Modify operation and the current time in the
            // system log, through a new SysLogService instance.
            new iMS.AppCore.SysLogService().Add(new Data.Entity.ModelSysLog(LoginUser.Current, "系统参数", Fx.Common.DbOperation.Modify, "修改系统参数成功", DateTime.Now));

        }

        /// <summary>
        /// Opens the backup folder picker at the current path. The dialog result is not checked, so
        /// the box takes whatever SelectedPath holds afterwards.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the picker at the path already in the box, so repeated browsing starts where
            // the user left off.
            this.folderBrowserDialog.SelectedPath = this.TB_Sys_DBBakPath.Text;
            this.folderBrowserDialog.Description = "请选择系统数据备份文件的保存位置\n建议不要将备份文件存放在C盘、桌面和临时文件中.";
            this.folderBrowserDialog.ShowDialog();
            this.TB_Sys_DBBakPath.Text = this.folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Checks the points exchange, the referral points and the chosen referral box, the stock
        /// threshold, the log day count, the receipt copies and paper width and the pole display's
        /// baud rate, in that order, and stops at the first failure. A failed field gets focus and
        /// a message. It is then reset to its default, selected, and the save is refused.
        /// </summary>
        private bool ValidateControls()
        {
            // Uses the same radio test as the save handler, so the box checked here is the one
            // later parsed into PointReferPercent.
            IMNumberTextBox referPercent = RB_Point_RefererType1.Checked ? TB_Point_OrderPercent1 : TB_Point_OrderPercent2;
            // The two exchange fields use IsDecimal because they are stored as double and decimal.
            // Every later field uses IsNumber.
            if (!FormValidate.IsDecimal(this.TB_Point_Number.Text))
            {
                this.TB_Point_Number.Focus();
                CustomMessageBox.Show("请输入正确的积分兑换分数");
                // Resetting to the default does not save it. The method still returns false, so
                // the user has to press save again.
                this.TB_Point_Number.Text = "10";
                this.TB_Point_Number.SelectAll();
                return false;
            }
            else if (!FormValidate.IsDecimal(this.TB_Point_Cash.Text))
            {
                this.TB_Point_Cash.Focus();
                CustomMessageBox.Show("请输入正确的积分兑换金额");
                this.TB_Point_Cash.Text = "5";
                this.TB_Point_Cash.SelectAll();
                return false;
            }
            else if (!FormValidate.IsNumber(this.TB_Point_RefererNumber.Text))
            {
                this.TB_Point_RefererNumber.Focus();
                CustomMessageBox.Show("请输入正确的推荐会员积分");
                this.TB_Point_RefererNumber.Text = "100";
                this.TB_Point_RefererNumber.SelectAll();
                return false;
            }
            else if (!FormValidate.IsNumber(referPercent.Text))
            {
                referPercent.Focus();
                CustomMessageBox.Show("请输入正确的推荐积分数值");
                referPercent.Text = "10";
                referPercent.SelectAll();
                return false;
            }
            else if (!FormValidate.IsNumber(this.TB_Remind_GoodsWarningNumber.Text))
            {
                this.TB_Remind_GoodsWarningNumber.Focus();
                CustomMessageBox.Show("请输入正确的库存商品报警数量");
                this.TB_Remind_GoodsWarningNumber.Text = "0";
                this.TB_Remind_GoodsWarningNumber.SelectAll();
                return false;
            }
            else if (!FormValidate.IsNumber(this.CB_Sys_ClearLogBeforeDays.Text))
            {
                this.CB_Sys_ClearLogBeforeDays.Focus();
                CustomMessageBox.Show("请输入正确的日志自动清除天数");
                // Reset and focus happen even when the combo is disabled because auto clear is
                // off.
                this.CB_Sys_ClearLogBeforeDays.Text = "5";
                this.CB_Sys_ClearLogBeforeDays.SelectAll();
                return false;
            }
            else if (!FormValidate.IsNumber(this.CB_Print_Pages.Text))
            {
                this.CB_Print_Pages.Focus();
                CustomMessageBox.Show("请输入正确的小票打印份数");
                this.CB_Print_Pages.Text = "1";
                this.CB_Print_Pages.SelectAll();
                return false;
            }
            else if (!FormValidate.IsNumber(this.CB_Print_GaugeWidth.Text))
            {
                this.CB_Print_GaugeWidth.Focus();
                CustomMessageBox.Show("请输入正确的小票纸张宽度");
                // 58 is the first entry in the paper width list.
                this.CB_Print_GaugeWidth.Text = "58";
                this.CB_Print_GaugeWidth.SelectAll();
                return false;
            }
            else if (!FormValidate.IsNumber(this.CB_Pole_Buad.Text))
            {
                this.CB_Pole_Buad.Focus();
                CustomMessageBox.Show("请输入正确的客显波特率");
                // 2400 is the first entry in the baud list.
                this.CB_Pole_Buad.Text = "2400";
                this.CB_Pole_Buad.SelectAll();
                return false;
            }
            // Reached only when all nine checks pass, in the order listed in the summary.
            return true;
        }

        private void TB_Point_RefererNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '０' && e.KeyChar <= '９')
            {
                // Full-width digits sit exactly 65248 code points above ASCII digits, so typing
                // '５' (65301) becomes '5' (53). Other keys pass through unchanged. This handler is
                // shared by every points box and the stock threshold box.
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }

        /// <summary>
        /// Both commission basis radios are usable only while member consumption commission is on.
        /// </summary>
        private void CB_Order_Commission_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment gives both radios the same Enabled value. It also runs during
            // LoadParams when the stored flag differs from the unchecked default.
            rdo_GoodsMoney.Enabled = rdo_StaffMoney.Enabled = CB_Order_Commission.Checked;
        }

        /// <summary>
        /// The day count can be edited only while auto clear is checked. LoadParams also sets
        /// Enabled directly, because this event fires only on a change.
        /// </summary>
        private void CB_Sys_AutoClearLog_CheckedChanged(object sender, EventArgs e)
        {
            CB_Sys_ClearLogBeforeDays.Enabled = CB_Sys_AutoClearLog.Checked;
        }


        /// <summary>
        /// Creates every control and stacks the group boxes at fixed vertical offsets. AutoScroll
        /// lets the 594×680 client area reach the save button, which sits lower down. Designer
        /// defaults here are what LoadParams leaves in place for unmapped codes: the stack-both
        /// promotion radio is checked, and the staff-rate commission radio is checked and disabled.
        /// Event wiring for Load, the two clicks, the two CheckedChanged handlers and the shared
        /// KeyPress handler is also set up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.folderBrowserDialog = new global::System.Windows.Forms.FolderBrowserDialog();
            this.textBox_Sys_RecPath = new global::System.Windows.Forms.TextBox();
            this.checkBox_AutoRecord = new global::System.Windows.Forms.CheckBox();
            this.checkBox_AutoPhone = new global::System.Windows.Forms.CheckBox();
            this.ComboBox_Recformat = new global::System.Windows.Forms.ComboBox();
            this.label41 = new global::System.Windows.Forms.Label();
            this.label40 = new global::System.Windows.Forms.Label();
            this.toolTip = new global::System.Windows.Forms.ToolTip(this.components);
            this.CB_Order_ChangeMoneyRePoint = new global::System.Windows.Forms.CheckBox();
            this.CB_Sys_RechargeTime = new global::System.Windows.Forms.CheckBox();
            this.CB_Member_AutoLessenLevel = new global::System.Windows.Forms.CheckBox();
            this.CB_Member_AllowEditMoneyInfo = new global::System.Windows.Forms.CheckBox();
            this.directoryEntry = new global::System.DirectoryServices.DirectoryEntry();
            this.gbOtherSetting = new global::WinApp.Forms.IMGroupBox();
            this.pLine8 = new global::System.Windows.Forms.Panel();
            this.pLine7 = new global::System.Windows.Forms.Panel();
            this.pLine6 = new global::System.Windows.Forms.Panel();
            this.pLine5 = new global::System.Windows.Forms.Panel();
            this.pLine4 = new global::System.Windows.Forms.Panel();
            this.TB_Point_Cash = new global::WinApp.Forms.IMNumberTextBox();
            this.TB_Point_Number = new global::WinApp.Forms.IMNumberTextBox();
            this.label39 = new global::System.Windows.Forms.Label();
            this.button1 = new global::WinApp.Forms.IMButton();
            this.TB_Point_OrderPercent2 = new global::WinApp.Forms.IMNumberTextBox();
            this.TB_Sys_DBBakPath = new global::System.Windows.Forms.TextBox();
            this.TB_Point_OrderPercent1 = new global::WinApp.Forms.IMNumberTextBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.RB_Point_RefererType2 = new global::System.Windows.Forms.RadioButton();
            this.RB_Point_RefererType1 = new global::System.Windows.Forms.RadioButton();
            this.TB_Point_RefererNumber = new global::WinApp.Forms.IMNumberTextBox();
            this.label29 = new global::System.Windows.Forms.Label();
            this.CB_Sys_AutoUpdate = new global::System.Windows.Forms.CheckBox();
            this.CB_Sys_ShowGarmeRixMessage = new global::System.Windows.Forms.CheckBox();
            this.CB_Sys_ClearLogBeforeDays = new global::System.Windows.Forms.ComboBox();
            this.label8 = new global::System.Windows.Forms.Label();
            this.CB_Sys_AutoClearLog = new global::System.Windows.Forms.CheckBox();
            this.gbSpecialOffer = new global::WinApp.Forms.IMGroupBox();
            this.RB_Activity_BirthdayAndCustom2 = new global::System.Windows.Forms.RadioButton();
            this.RB_Activity_BirthdayAndCustom1 = new global::System.Windows.Forms.RadioButton();
            this.RB_Activity_BirthdayAndCustom0 = new global::System.Windows.Forms.RadioButton();
            this.label6 = new global::System.Windows.Forms.Label();
            this.CB_Activity_DiscountMoney = new global::System.Windows.Forms.CheckBox();
            this.gbRemindSetting = new global::WinApp.Forms.IMGroupBox();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.TB_Remind_GoodsWarningNumber = new global::WinApp.Forms.IMNumberTextBox();
            this.label5 = new global::System.Windows.Forms.Label();
            this.CB_Remind_ShowGoods = new global::System.Windows.Forms.CheckBox();
            this.CB_Remind_ShowBirthday = new global::System.Windows.Forms.CheckBox();
            this.CB_Remind_LoginShow = new global::System.Windows.Forms.CheckBox();
            this.gbConsumeSetting = new global::WinApp.Forms.IMGroupBox();
            this.panel5 = new global::System.Windows.Forms.Panel();
            this.rdo_StaffMoney = new global::System.Windows.Forms.RadioButton();
            this.rdo_GoodsMoney = new global::System.Windows.Forms.RadioButton();
            this.panel4 = new global::System.Windows.Forms.Panel();
            this.labDefaultPayType = new global::System.Windows.Forms.Label();
            this.rdoUnion = new global::System.Windows.Forms.RadioButton();
            this.rdoVoucher = new global::System.Windows.Forms.RadioButton();
            this.rdoCredit = new global::System.Windows.Forms.RadioButton();
            this.rdoCash = new global::System.Windows.Forms.RadioButton();
            this.rdoCardMoney = new global::System.Windows.Forms.RadioButton();
            this.label38 = new global::System.Windows.Forms.Label();
            this.RB_Order_DecimalType2 = new global::System.Windows.Forms.RadioButton();
            this.RB_Order_DecimalType1 = new global::System.Windows.Forms.RadioButton();
            this.RB_Order_DecimalType0 = new global::System.Windows.Forms.RadioButton();
            this.CB_Order_AllowNoMoney = new global::System.Windows.Forms.CheckBox();
            this.CB_Order_AllowChangeMoney = new global::System.Windows.Forms.CheckBox();
            this.CB_Order_Commission = new global::System.Windows.Forms.CheckBox();
            this.CB_Order_AllowNoMoneyPoint = new global::System.Windows.Forms.CheckBox();
            this.CB_Order_AllowEmptyBills = new global::System.Windows.Forms.CheckBox();
            this.CB_Order_AllowTravelerMem = new global::System.Windows.Forms.CheckBox();
            this.CB_Order_CompletedClearMem = new global::System.Windows.Forms.CheckBox();
            this.gbMemberSetting = new global::WinApp.Forms.IMGroupBox();
            this.CB_Member_Commission = new global::System.Windows.Forms.CheckBox();
            this.CB_Member_AllowCardNumber = new global::System.Windows.Forms.CheckBox();
            this.CB_Member_IsPlushCard = new global::System.Windows.Forms.CheckBox();
            this.cbAllowInitialPoint = new global::System.Windows.Forms.CheckBox();
            this.CB_Member_EnablePassword = new global::System.Windows.Forms.CheckBox();
            this.cbAllowInitialMoney = new global::System.Windows.Forms.CheckBox();
            this.cbAllowEmptyPassword = new global::System.Windows.Forms.CheckBox();
            this.btnSaveConfig = new global::WinApp.Forms.IMButton();
            this.alButton_Path = new global::WinApp.Forms.IMButton();
            this.gbEmailSetting = new global::WinApp.Forms.IMGroupBox();
            this.CB_Email_Enabled = new global::System.Windows.Forms.CheckBox();
            this.label9 = new global::System.Windows.Forms.Label();
            this.TB_Email_SMTP = new global::System.Windows.Forms.TextBox();
            this.label10 = new global::System.Windows.Forms.Label();
            this.TB_Email_To = new global::System.Windows.Forms.TextBox();
            this.label11 = new global::System.Windows.Forms.Label();
            this.TB_Email_From = new global::System.Windows.Forms.TextBox();
            this.label12 = new global::System.Windows.Forms.Label();
            this.TB_Email_Pwd = new global::System.Windows.Forms.TextBox();
            this.gbPrintSetting = new global::WinApp.Forms.IMGroupBox();
            this.CB_Print_Enabled = new global::System.Windows.Forms.CheckBox();
            this.label13 = new global::System.Windows.Forms.Label();
            this.CB_Print_Printer = new global::System.Windows.Forms.ComboBox();
            this.label14 = new global::System.Windows.Forms.Label();
            this.CB_Print_Pages = new global::System.Windows.Forms.ComboBox();
            this.label15 = new global::System.Windows.Forms.Label();
            this.TB_Print_Title = new global::System.Windows.Forms.TextBox();
            this.label16 = new global::System.Windows.Forms.Label();
            this.CB_Print_GaugeWidth = new global::System.Windows.Forms.ComboBox();
            this.label17 = new global::System.Windows.Forms.Label();
            this.TB_Print_Footer = new global::System.Windows.Forms.TextBox();
            this.CB_Print_PrintBalance = new global::System.Windows.Forms.CheckBox();
            this.CB_Print_PrintAdPoint = new global::System.Windows.Forms.CheckBox();
            this.CB_Print_PrintRemark = new global::System.Windows.Forms.CheckBox();
            this.CB_Print_PrintChange = new global::System.Windows.Forms.CheckBox();
            this.gbPoleDisplay = new global::WinApp.Forms.IMGroupBox();
            this.CB_Pole_Enabled = new global::System.Windows.Forms.CheckBox();
            this.label18 = new global::System.Windows.Forms.Label();
            this.TB_Pole_Port = new global::System.Windows.Forms.TextBox();
            this.label19 = new global::System.Windows.Forms.Label();
            this.CB_Pole_Buad = new global::System.Windows.Forms.ComboBox();
            this.gbOtherSetting.SuspendLayout();
            this.gbSpecialOffer.SuspendLayout();
            this.gbRemindSetting.SuspendLayout();
            this.gbConsumeSetting.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gbMemberSetting.SuspendLayout();
            this.gbEmailSetting.SuspendLayout();
            this.gbPrintSetting.SuspendLayout();
            this.gbPoleDisplay.SuspendLayout();
            base.SuspendLayout();
            this.textBox_Sys_RecPath.Location = new global::System.Drawing.Point(182, 129);
            this.textBox_Sys_RecPath.Name = "textBox_Sys_RecPath";
            this.textBox_Sys_RecPath.Size = new global::System.Drawing.Size(213, 21);
            this.textBox_Sys_RecPath.TabIndex = 19;
            this.checkBox_AutoRecord.AutoSize = true;
            this.checkBox_AutoRecord.Enabled = false;
            this.checkBox_AutoRecord.Location = new global::System.Drawing.Point(63, 67);
            this.checkBox_AutoRecord.Name = "checkBox_AutoRecord";
            this.checkBox_AutoRecord.Size = new global::System.Drawing.Size(96, 16);
            this.checkBox_AutoRecord.TabIndex = 18;
            this.checkBox_AutoRecord.Text = "启用录音功能";
            this.checkBox_AutoRecord.UseVisualStyleBackColor = true;
            this.checkBox_AutoPhone.AutoSize = true;
            this.checkBox_AutoPhone.Location = new global::System.Drawing.Point(63, 34);
            this.checkBox_AutoPhone.Name = "checkBox_AutoPhone";
            this.checkBox_AutoPhone.Size = new global::System.Drawing.Size(120, 16);
            this.checkBox_AutoPhone.TabIndex = 18;
            this.checkBox_AutoPhone.Text = "启用来电弹屏功能";
            this.checkBox_AutoPhone.UseVisualStyleBackColor = true;
            this.ComboBox_Recformat.Enabled = false;
            this.ComboBox_Recformat.FormattingEnabled = true;
            this.ComboBox_Recformat.Location = new global::System.Drawing.Point(183, 96);
            this.ComboBox_Recformat.Name = "ComboBox_Recformat";
            this.ComboBox_Recformat.Size = new global::System.Drawing.Size(213, 20);
            this.ComboBox_Recformat.TabIndex = 17;
            this.label41.AutoSize = true;
            this.label41.Location = new global::System.Drawing.Point(63, 133);
            this.label41.Name = "label41";
            this.label41.Size = new global::System.Drawing.Size(113, 12);
            this.label41.TabIndex = 16;
            this.label41.Text = "录音文件存储路径:";
            this.label40.AutoSize = true;
            this.label40.Location = new global::System.Drawing.Point(63, 100);
            this.label40.Name = "label40";
            this.label40.Size = new global::System.Drawing.Size(113, 12);
            this.label40.TabIndex = 16;
            this.label40.Text = "录音文件压缩格式:";
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = global::System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "温馨提示";
            this.CB_Order_ChangeMoneyRePoint.AutoSize = true;
            this.CB_Order_ChangeMoneyRePoint.Location = new global::System.Drawing.Point(12, 99);
            this.CB_Order_ChangeMoneyRePoint.Name = "CB_Order_ChangeMoneyRePoint";
            this.CB_Order_ChangeMoneyRePoint.Size = new global::System.Drawing.Size(228, 16);
            this.CB_Order_ChangeMoneyRePoint.TabIndex = 5;
            this.CB_Order_ChangeMoneyRePoint.Text = "结账修改支付金额后是否重新计算积分";
            this.toolTip.SetToolTip(this.CB_Order_ChangeMoneyRePoint, "积分=修改后的支付金额/当前等级积分兑换比例");
            this.CB_Order_ChangeMoneyRePoint.UseVisualStyleBackColor = true;
            this.CB_Sys_RechargeTime.AutoSize = true;
            this.CB_Sys_RechargeTime.Location = new global::System.Drawing.Point(12, 110);
            this.CB_Sys_RechargeTime.Name = "CB_Sys_RechargeTime";
            this.CB_Sys_RechargeTime.Size = new global::System.Drawing.Size(156, 16);
            this.CB_Sys_RechargeTime.TabIndex = 38;
            this.CB_Sys_RechargeTime.Text = "充值时是否自动延长一年";
            this.toolTip.SetToolTip(this.CB_Sys_RechargeTime, "注:在充值时间上延长一年的时间");
            this.CB_Sys_RechargeTime.UseVisualStyleBackColor = true;
            this.CB_Member_AutoLessenLevel.AutoSize = true;
            this.CB_Member_AutoLessenLevel.Location = new global::System.Drawing.Point(278, 22);
            this.CB_Member_AutoLessenLevel.Name = "CB_Member_AutoLessenLevel";
            this.CB_Member_AutoLessenLevel.Size = new global::System.Drawing.Size(96, 16);
            this.CB_Member_AutoLessenLevel.TabIndex = 1;
            this.CB_Member_AutoLessenLevel.Text = "允许会员降级";
            this.toolTip.SetToolTip(this.CB_Member_AutoLessenLevel, "当会员兑换礼品、或者手动增、减积分过后,是否重新计算等级!");
            this.CB_Member_AutoLessenLevel.UseVisualStyleBackColor = true;
            this.CB_Member_AllowEditMoneyInfo.AutoSize = true;
            this.CB_Member_AllowEditMoneyInfo.Location = new global::System.Drawing.Point(12, 44);
            this.CB_Member_AllowEditMoneyInfo.Name = "CB_Member_AllowEditMoneyInfo";
            this.CB_Member_AllowEditMoneyInfo.Size = new global::System.Drawing.Size(192, 16);
            this.CB_Member_AllowEditMoneyInfo.TabIndex = 2;
            this.CB_Member_AllowEditMoneyInfo.Text = "修改会员信息允许修改财务信息";
            this.toolTip.SetToolTip(this.CB_Member_AllowEditMoneyInfo, "允许修改会员余额,会造成报表一些小误差!");
            this.CB_Member_AllowEditMoneyInfo.UseVisualStyleBackColor = true;
            this.gbOtherSetting.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.gbOtherSetting.BackColor = global::System.Drawing.Color.Transparent;
            this.gbOtherSetting.BorderColor = global::System.Drawing.Color.FromArgb(127, 157, 185);
            this.gbOtherSetting.Controls.Add(this.pLine8);
            this.gbOtherSetting.Controls.Add(this.pLine7);
            this.gbOtherSetting.Controls.Add(this.pLine6);
            this.gbOtherSetting.Controls.Add(this.pLine5);
            this.gbOtherSetting.Controls.Add(this.pLine4);
            this.gbOtherSetting.Controls.Add(this.TB_Point_Cash);
            this.gbOtherSetting.Controls.Add(this.TB_Point_Number);
            this.gbOtherSetting.Controls.Add(this.label39);
            this.gbOtherSetting.Controls.Add(this.button1);
            this.gbOtherSetting.Controls.Add(this.TB_Point_OrderPercent2);
            this.gbOtherSetting.Controls.Add(this.TB_Sys_DBBakPath);
            this.gbOtherSetting.Controls.Add(this.TB_Point_OrderPercent1);
            this.gbOtherSetting.Controls.Add(this.label7);
            this.gbOtherSetting.Controls.Add(this.RB_Point_RefererType2);
            this.gbOtherSetting.Controls.Add(this.RB_Point_RefererType1);
            this.gbOtherSetting.Controls.Add(this.TB_Point_RefererNumber);
            this.gbOtherSetting.Controls.Add(this.label29);
            this.gbOtherSetting.Controls.Add(this.CB_Sys_AutoUpdate);
            this.gbOtherSetting.Controls.Add(this.CB_Sys_ShowGarmeRixMessage);
            this.gbOtherSetting.Controls.Add(this.CB_Sys_ClearLogBeforeDays);
            this.gbOtherSetting.Controls.Add(this.label8);
            this.gbOtherSetting.Controls.Add(this.CB_Sys_AutoClearLog);
            this.gbOtherSetting.Location = new global::System.Drawing.Point(0, 537);
            this.gbOtherSetting.Name = "gbOtherSetting";
            this.gbOtherSetting.Size = new global::System.Drawing.Size(594, 188);
            this.gbOtherSetting.TabIndex = 32;
            this.gbOtherSetting.TabStop = false;
            this.gbOtherSetting.Text = "其他设置";
            this.pLine8.BackColor = global::System.Drawing.Color.Blue;
            this.pLine8.Location = new global::System.Drawing.Point(228, 136);
            this.pLine8.Margin = new global::System.Windows.Forms.Padding(0);
            this.pLine8.Name = "pLine8";
            this.pLine8.Size = new global::System.Drawing.Size(40, 1);
            this.pLine8.TabIndex = 43;
            this.pLine7.BackColor = global::System.Drawing.Color.Blue;
            this.pLine7.Location = new global::System.Drawing.Point(92, 136);
            this.pLine7.Margin = new global::System.Windows.Forms.Padding(0);
            this.pLine7.Name = "pLine7";
            this.pLine7.Size = new global::System.Drawing.Size(40, 1);
            this.pLine7.TabIndex = 42;
            this.pLine6.BackColor = global::System.Drawing.Color.Blue;
            this.pLine6.Location = new global::System.Drawing.Point(363, 82);
            this.pLine6.Margin = new global::System.Windows.Forms.Padding(0);
            this.pLine6.Name = "pLine6";
            this.pLine6.Size = new global::System.Drawing.Size(40, 1);
            this.pLine6.TabIndex = 41;
            this.pLine5.BackColor = global::System.Drawing.Color.Blue;
            this.pLine5.Location = new global::System.Drawing.Point(92, 82);
            this.pLine5.Margin = new global::System.Windows.Forms.Padding(0);
            this.pLine5.Name = "pLine5";
            this.pLine5.Size = new global::System.Drawing.Size(40, 1);
            this.pLine5.TabIndex = 40;
            this.pLine4.BackColor = global::System.Drawing.Color.Blue;
            this.pLine4.Location = new global::System.Drawing.Point(92, 110);
            this.pLine4.Margin = new global::System.Windows.Forms.Padding(0);
            this.pLine4.Name = "pLine4";
            this.pLine4.Size = new global::System.Drawing.Size(40, 1);
            this.pLine4.TabIndex = 39;
            this.TB_Point_Cash.BackColor = global::System.Drawing.Color.FromArgb(250, 251, 248);
            this.TB_Point_Cash.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.TB_Point_Cash.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Point_Cash.Location = new global::System.Drawing.Point(228, 123);
            this.TB_Point_Cash.Name = "TB_Point_Cash";
            this.TB_Point_Cash.Size = new global::System.Drawing.Size(40, 14);
            this.TB_Point_Cash.TabIndex = 37;
            this.TB_Point_Cash.Text = "0";
            this.TB_Point_Cash.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TB_Point_RefererNumber_KeyPress);
            this.TB_Point_Number.BackColor = global::System.Drawing.Color.FromArgb(250, 251, 248);
            this.TB_Point_Number.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.TB_Point_Number.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Point_Number.Location = new global::System.Drawing.Point(92, 123);
            this.TB_Point_Number.Name = "TB_Point_Number";
            this.TB_Point_Number.Size = new global::System.Drawing.Size(40, 14);
            this.TB_Point_Number.TabIndex = 36;
            this.TB_Point_Number.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TB_Point_RefererNumber_KeyPress);
            this.label39.AutoSize = true;
            this.label39.Location = new global::System.Drawing.Point(10, 125);
            this.label39.Name = "label39";
            this.label39.Size = new global::System.Drawing.Size(281, 12);
            this.label39.TabIndex = 34;
            this.label39.Text = "会员每积达到         分可以兑换现金         元\r\n";
            this.button1.Location = new global::System.Drawing.Point(373, 155);
            this.button1.Name = "button1";
            this.button1.Radius = 4;
            this.button1.Size = new global::System.Drawing.Size(40, 23);
            this.button1.TabIndex = 11;
            this.button1.TabStop = false;
            this.button1.Text = "浏览";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new global::System.EventHandler(this.button1_Click);
            this.TB_Point_OrderPercent2.BackColor = global::System.Drawing.Color.FromArgb(250, 251, 248);
            this.TB_Point_OrderPercent2.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.TB_Point_OrderPercent2.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Point_OrderPercent2.Location = new global::System.Drawing.Point(363, 69);
            this.TB_Point_OrderPercent2.Name = "TB_Point_OrderPercent2";
            this.TB_Point_OrderPercent2.Size = new global::System.Drawing.Size(40, 14);
            this.TB_Point_OrderPercent2.TabIndex = 4;
            this.TB_Point_OrderPercent2.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TB_Point_RefererNumber_KeyPress);
            this.TB_Sys_DBBakPath.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Sys_DBBakPath.ImeMode = global::System.Windows.Forms.ImeMode.On;
            this.TB_Sys_DBBakPath.Location = new global::System.Drawing.Point(120, 155);
            this.TB_Sys_DBBakPath.Name = "TB_Sys_DBBakPath";
            this.TB_Sys_DBBakPath.Size = new global::System.Drawing.Size(247, 21);
            this.TB_Sys_DBBakPath.TabIndex = 10;
            this.TB_Point_OrderPercent1.BackColor = global::System.Drawing.Color.FromArgb(250, 251, 248);
            this.TB_Point_OrderPercent1.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.TB_Point_OrderPercent1.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Point_OrderPercent1.Location = new global::System.Drawing.Point(92, 69);
            this.TB_Point_OrderPercent1.Name = "TB_Point_OrderPercent1";
            this.TB_Point_OrderPercent1.Size = new global::System.Drawing.Size(40, 14);
            this.TB_Point_OrderPercent1.TabIndex = 2;
            this.TB_Point_OrderPercent1.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TB_Point_RefererNumber_KeyPress);
            this.label7.AutoSize = true;
            this.label7.Location = new global::System.Drawing.Point(8, 159);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(107, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "备份文件保存路径:";
            this.RB_Point_RefererType2.AutoSize = true;
            this.RB_Point_RefererType2.Location = new global::System.Drawing.Point(278, 67);
            this.RB_Point_RefererType2.Name = "RB_Point_RefererType2";
            this.RB_Point_RefererType2.Size = new global::System.Drawing.Size(256, 16);
            this.RB_Point_RefererType2.TabIndex = 3;
            this.RB_Point_RefererType2.TabStop = true;
            this.RB_Point_RefererType2.Text = "下线每获得         积分,上线获得1点积分";
            this.RB_Point_RefererType2.UseVisualStyleBackColor = true;
            this.RB_Point_RefererType1.AutoSize = true;
            this.RB_Point_RefererType1.Location = new global::System.Drawing.Point(12, 67);
            this.RB_Point_RefererType1.Name = "RB_Point_RefererType1";
            this.RB_Point_RefererType1.Size = new global::System.Drawing.Size(238, 16);
            this.RB_Point_RefererType1.TabIndex = 1;
            this.RB_Point_RefererType1.TabStop = true;
            this.RB_Point_RefererType1.Text = "下线每消费        元,上线获得1点积分";
            this.RB_Point_RefererType1.UseVisualStyleBackColor = true;
            this.TB_Point_RefererNumber.BackColor = global::System.Drawing.Color.FromArgb(250, 251, 248);
            this.TB_Point_RefererNumber.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.TB_Point_RefererNumber.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Point_RefererNumber.Location = new global::System.Drawing.Point(92, 96);
            this.TB_Point_RefererNumber.Name = "TB_Point_RefererNumber";
            this.TB_Point_RefererNumber.Size = new global::System.Drawing.Size(40, 14);
            this.TB_Point_RefererNumber.TabIndex = 0;
            this.TB_Point_RefererNumber.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TB_Point_RefererNumber_KeyPress);
            this.label29.AutoSize = true;
            this.label29.Location = new global::System.Drawing.Point(10, 98);
            this.label29.Name = "label29";
            this.label29.Size = new global::System.Drawing.Size(167, 12);
            this.label29.TabIndex = 16;
            this.label29.Text = "推荐会员可获         点积分";
            this.CB_Sys_AutoUpdate.AutoSize = true;
            this.CB_Sys_AutoUpdate.Location = new global::System.Drawing.Point(12, 20);
            this.CB_Sys_AutoUpdate.Name = "CB_Sys_AutoUpdate";
            this.CB_Sys_AutoUpdate.Size = new global::System.Drawing.Size(120, 16);
            this.CB_Sys_AutoUpdate.TabIndex = 5;
            this.CB_Sys_AutoUpdate.Text = "启用软件自动更新";
            this.CB_Sys_AutoUpdate.UseVisualStyleBackColor = true;
            this.CB_Sys_ShowGarmeRixMessage.AutoSize = true;
            this.CB_Sys_ShowGarmeRixMessage.Location = new global::System.Drawing.Point(278, 20);
            this.CB_Sys_ShowGarmeRixMessage.Name = "CB_Sys_ShowGarmeRixMessage";
            this.CB_Sys_ShowGarmeRixMessage.Size = new global::System.Drawing.Size(216, 16);
            this.CB_Sys_ShowGarmeRixMessage.TabIndex = 6;
            this.CB_Sys_ShowGarmeRixMessage.Text = "启用自动显示软件右下角提示消息框";
            this.CB_Sys_ShowGarmeRixMessage.UseVisualStyleBackColor = true;
            this.CB_Sys_ShowGarmeRixMessage.Visible = false;
            this.CB_Sys_ClearLogBeforeDays.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.CB_Sys_ClearLogBeforeDays.FormattingEnabled = true;
            this.CB_Sys_ClearLogBeforeDays.Items.AddRange(new object[]
            {
                "5",
                "10",
                "30"
            });
            this.CB_Sys_ClearLogBeforeDays.Location = new global::System.Drawing.Point(85, 39);
            this.CB_Sys_ClearLogBeforeDays.Name = "CB_Sys_ClearLogBeforeDays";
            this.CB_Sys_ClearLogBeforeDays.Size = new global::System.Drawing.Size(40, 20);
            this.CB_Sys_ClearLogBeforeDays.TabIndex = 8;
            this.label8.AutoSize = true;
            this.label8.Location = new global::System.Drawing.Point(28, 43);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(179, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "自动清除         天之前的日志";
            this.CB_Sys_AutoClearLog.AutoSize = true;
            this.CB_Sys_AutoClearLog.Location = new global::System.Drawing.Point(12, 43);
            this.CB_Sys_AutoClearLog.Name = "CB_Sys_AutoClearLog";
            this.CB_Sys_AutoClearLog.Size = new global::System.Drawing.Size(15, 14);
            this.CB_Sys_AutoClearLog.TabIndex = 7;
            this.CB_Sys_AutoClearLog.UseVisualStyleBackColor = true;
            this.CB_Sys_AutoClearLog.CheckedChanged += new global::System.EventHandler(this.CB_Sys_AutoClearLog_CheckedChanged);
            this.gbSpecialOffer.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.gbSpecialOffer.BackColor = global::System.Drawing.Color.Transparent;
            this.gbSpecialOffer.BorderColor = global::System.Drawing.Color.FromArgb(127, 157, 185);
            this.gbSpecialOffer.Controls.Add(this.RB_Activity_BirthdayAndCustom2);
            this.gbSpecialOffer.Controls.Add(this.RB_Activity_BirthdayAndCustom1);
            this.gbSpecialOffer.Controls.Add(this.RB_Activity_BirthdayAndCustom0);
            this.gbSpecialOffer.Controls.Add(this.label6);
            this.gbSpecialOffer.Controls.Add(this.CB_Activity_DiscountMoney);
            this.gbSpecialOffer.Location = new global::System.Drawing.Point(0, 457);
            this.gbSpecialOffer.Name = "gbSpecialOffer";
            this.gbSpecialOffer.Size = new global::System.Drawing.Size(594, 71);
            this.gbSpecialOffer.TabIndex = 31;
            this.gbSpecialOffer.TabStop = false;
            this.gbSpecialOffer.Text = "优惠活动";
            this.RB_Activity_BirthdayAndCustom2.AutoSize = true;
            this.RB_Activity_BirthdayAndCustom2.ForeColor = global::System.Drawing.Color.Blue;
            this.RB_Activity_BirthdayAndCustom2.Location = new global::System.Drawing.Point(395, 46);
            this.RB_Activity_BirthdayAndCustom2.Name = "RB_Activity_BirthdayAndCustom2";
            this.RB_Activity_BirthdayAndCustom2.Size = new global::System.Drawing.Size(118, 16);
            this.RB_Activity_BirthdayAndCustom2.TabIndex = 6;
            this.RB_Activity_BirthdayAndCustom2.Text = "只考虑自定义优惠";
            this.RB_Activity_BirthdayAndCustom2.UseVisualStyleBackColor = true;
            this.RB_Activity_BirthdayAndCustom1.AutoSize = true;
            this.RB_Activity_BirthdayAndCustom1.ForeColor = global::System.Drawing.Color.Blue;
            this.RB_Activity_BirthdayAndCustom1.Location = new global::System.Drawing.Point(282, 46);
            this.RB_Activity_BirthdayAndCustom1.Name = "RB_Activity_BirthdayAndCustom1";
            this.RB_Activity_BirthdayAndCustom1.Size = new global::System.Drawing.Size(106, 16);
            this.RB_Activity_BirthdayAndCustom1.TabIndex = 5;
            this.RB_Activity_BirthdayAndCustom1.Text = "只考虑生日优惠";
            this.RB_Activity_BirthdayAndCustom1.UseVisualStyleBackColor = true;
            this.RB_Activity_BirthdayAndCustom0.AutoSize = true;
            this.RB_Activity_BirthdayAndCustom0.Checked = true;
            this.RB_Activity_BirthdayAndCustom0.ForeColor = global::System.Drawing.Color.Blue;
            this.RB_Activity_BirthdayAndCustom0.Location = new global::System.Drawing.Point(205, 46);
            this.RB_Activity_BirthdayAndCustom0.Name = "RB_Activity_BirthdayAndCustom0";
            this.RB_Activity_BirthdayAndCustom0.Size = new global::System.Drawing.Size(70, 16);
            this.RB_Activity_BirthdayAndCustom0.TabIndex = 4;
            this.RB_Activity_BirthdayAndCustom0.TabStop = true;
            this.RB_Activity_BirthdayAndCustom0.Text = "允许叠加";
            this.RB_Activity_BirthdayAndCustom0.UseVisualStyleBackColor = true;
            this.label6.AutoSize = true;
            this.label6.Location = new global::System.Drawing.Point(12, 48);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(179, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "当生日优惠和自定义优惠冲突时:";
            this.CB_Activity_DiscountMoney.AutoSize = true;
            this.CB_Activity_DiscountMoney.Location = new global::System.Drawing.Point(12, 24);
            this.CB_Activity_DiscountMoney.Name = "CB_Activity_DiscountMoney";
            this.CB_Activity_DiscountMoney.Size = new global::System.Drawing.Size(180, 16);
            this.CB_Activity_DiscountMoney.TabIndex = 0;
            this.CB_Activity_DiscountMoney.Text = "会员折扣与优惠活动是否共享";
            this.CB_Activity_DiscountMoney.UseVisualStyleBackColor = true;
            this.gbRemindSetting.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.gbRemindSetting.BackColor = global::System.Drawing.Color.Transparent;
            this.gbRemindSetting.BorderColor = global::System.Drawing.Color.FromArgb(127, 157, 185);
            this.gbRemindSetting.Controls.Add(this.panel1);
            this.gbRemindSetting.Controls.Add(this.TB_Remind_GoodsWarningNumber);
            this.gbRemindSetting.Controls.Add(this.label5);
            this.gbRemindSetting.Controls.Add(this.CB_Remind_ShowGoods);
            this.gbRemindSetting.Controls.Add(this.CB_Remind_ShowBirthday);
            this.gbRemindSetting.Controls.Add(this.CB_Remind_LoginShow);
            this.gbRemindSetting.Location = new global::System.Drawing.Point(0, 375);
            this.gbRemindSetting.Name = "gbRemindSetting";
            this.gbRemindSetting.Size = new global::System.Drawing.Size(594, 73);
            this.gbRemindSetting.TabIndex = 30;
            this.gbRemindSetting.TabStop = false;
            this.gbRemindSetting.Text = "提醒设置";
            this.panel1.BackColor = global::System.Drawing.Color.Blue;
            this.panel1.Location = new global::System.Drawing.Point(363, 59);
            this.panel1.Margin = new global::System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(40, 1);
            this.panel1.TabIndex = 26;
            this.TB_Remind_GoodsWarningNumber.BackColor = global::System.Drawing.Color.FromArgb(250, 251, 248);
            this.TB_Remind_GoodsWarningNumber.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.TB_Remind_GoodsWarningNumber.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Remind_GoodsWarningNumber.Location = new global::System.Drawing.Point(363, 45);
            this.TB_Remind_GoodsWarningNumber.Name = "TB_Remind_GoodsWarningNumber";
            this.TB_Remind_GoodsWarningNumber.Size = new global::System.Drawing.Size(40, 14);
            this.TB_Remind_GoodsWarningNumber.TabIndex = 4;
            this.TB_Remind_GoodsWarningNumber.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TB_Point_RefererNumber_KeyPress);
            this.label5.AutoSize = true;
            this.label5.Location = new global::System.Drawing.Point(278, 47);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(257, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "库存报警数量:        (即:小于多少件时报警)";
            this.CB_Remind_ShowGoods.AutoSize = true;
            this.CB_Remind_ShowGoods.Location = new global::System.Drawing.Point(12, 45);
            this.CB_Remind_ShowGoods.Name = "CB_Remind_ShowGoods";
            this.CB_Remind_ShowGoods.Size = new global::System.Drawing.Size(192, 16);
            this.CB_Remind_ShowGoods.TabIndex = 2;
            this.CB_Remind_ShowGoods.Text = "在今日提醒中显示库存报警提醒";
            this.CB_Remind_ShowGoods.UseVisualStyleBackColor = true;
            this.CB_Remind_ShowBirthday.AutoSize = true;
            this.CB_Remind_ShowBirthday.Location = new global::System.Drawing.Point(278, 22);
            this.CB_Remind_ShowBirthday.Name = "CB_Remind_ShowBirthday";
            this.CB_Remind_ShowBirthday.Size = new global::System.Drawing.Size(168, 16);
            this.CB_Remind_ShowBirthday.TabIndex = 1;
            this.CB_Remind_ShowBirthday.Text = "在今日提醒中显示生日提醒";
            this.CB_Remind_ShowBirthday.UseVisualStyleBackColor = true;
            this.CB_Remind_LoginShow.AutoSize = true;
            this.CB_Remind_LoginShow.Location = new global::System.Drawing.Point(12, 22);
            this.CB_Remind_LoginShow.Name = "CB_Remind_LoginShow";
            this.CB_Remind_LoginShow.Size = new global::System.Drawing.Size(180, 16);
            this.CB_Remind_LoginShow.TabIndex = 0;
            this.CB_Remind_LoginShow.Text = "登录系统则显示今日提醒窗口";
            this.CB_Remind_LoginShow.UseVisualStyleBackColor = true;
            this.gbConsumeSetting.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.gbConsumeSetting.BackColor = global::System.Drawing.Color.Transparent;
            this.gbConsumeSetting.BorderColor = global::System.Drawing.Color.FromArgb(127, 157, 185);
            this.gbConsumeSetting.Controls.Add(this.panel5);
            this.gbConsumeSetting.Controls.Add(this.panel4);
            this.gbConsumeSetting.Controls.Add(this.label38);
            this.gbConsumeSetting.Controls.Add(this.RB_Order_DecimalType2);
            this.gbConsumeSetting.Controls.Add(this.RB_Order_DecimalType1);
            this.gbConsumeSetting.Controls.Add(this.RB_Order_DecimalType0);
            this.gbConsumeSetting.Controls.Add(this.CB_Order_AllowNoMoney);
            this.gbConsumeSetting.Controls.Add(this.CB_Order_ChangeMoneyRePoint);
            this.gbConsumeSetting.Controls.Add(this.CB_Order_AllowChangeMoney);
            this.gbConsumeSetting.Controls.Add(this.CB_Order_Commission);
            this.gbConsumeSetting.Controls.Add(this.CB_Order_AllowNoMoneyPoint);
            this.gbConsumeSetting.Controls.Add(this.CB_Order_AllowEmptyBills);
            this.gbConsumeSetting.Controls.Add(this.CB_Order_AllowTravelerMem);
            this.gbConsumeSetting.Controls.Add(this.CB_Order_CompletedClearMem);
            this.gbConsumeSetting.Location = new global::System.Drawing.Point(0, 141);
            this.gbConsumeSetting.Name = "gbConsumeSetting";
            this.gbConsumeSetting.Size = new global::System.Drawing.Size(594, 225);
            this.gbConsumeSetting.TabIndex = 29;
            this.gbConsumeSetting.TabStop = false;
            this.gbConsumeSetting.Text = "会员消费";
            this.panel5.Controls.Add(this.rdo_StaffMoney);
            this.panel5.Controls.Add(this.rdo_GoodsMoney);
            this.panel5.Location = new global::System.Drawing.Point(278, 124);
            this.panel5.Name = "panel5";
            this.panel5.Size = new global::System.Drawing.Size(228, 23);
            this.panel5.TabIndex = 45;
            this.rdo_StaffMoney.AutoSize = true;
            this.rdo_StaffMoney.Checked = true;
            this.rdo_StaffMoney.Enabled = false;
            this.rdo_StaffMoney.Location = new global::System.Drawing.Point(0, 2);
            this.rdo_StaffMoney.Name = "rdo_StaffMoney";
            this.rdo_StaffMoney.Size = new global::System.Drawing.Size(106, 16);
            this.rdo_StaffMoney.TabIndex = 0;
            this.rdo_StaffMoney.TabStop = true;
            this.rdo_StaffMoney.Text = "按员工提成比例";
            this.rdo_StaffMoney.UseVisualStyleBackColor = true;
            this.rdo_GoodsMoney.AutoSize = true;
            this.rdo_GoodsMoney.Enabled = false;
            this.rdo_GoodsMoney.Location = new global::System.Drawing.Point(122, 3);
            this.rdo_GoodsMoney.Name = "rdo_GoodsMoney";
            this.rdo_GoodsMoney.Size = new global::System.Drawing.Size(106, 16);
            this.rdo_GoodsMoney.TabIndex = 1;
            this.rdo_GoodsMoney.Text = "按商品提成类型";
            this.rdo_GoodsMoney.UseVisualStyleBackColor = true;
            this.panel4.AutoSize = true;
            this.panel4.Controls.Add(this.labDefaultPayType);
            this.panel4.Controls.Add(this.rdoUnion);
            this.panel4.Controls.Add(this.rdoVoucher);
            this.panel4.Controls.Add(this.rdoCredit);
            this.panel4.Controls.Add(this.rdoCash);
            this.panel4.Controls.Add(this.rdoCardMoney);
            this.panel4.Location = new global::System.Drawing.Point(13, 184);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new global::System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel4.Size = new global::System.Drawing.Size(375, 29);
            this.panel4.TabIndex = 44;
            this.labDefaultPayType.AutoSize = true;
            this.labDefaultPayType.Location = new global::System.Drawing.Point(0, 10);
            this.labDefaultPayType.Name = "labDefaultPayType";
            this.labDefaultPayType.Size = new global::System.Drawing.Size(107, 12);
            this.labDefaultPayType.TabIndex = 23;
            this.labDefaultPayType.Text = "消费默认支付方式:";
            this.rdoUnion.AutoSize = true;
            this.rdoUnion.Location = new global::System.Drawing.Point(316, 10);
            this.rdoUnion.Name = "rdoUnion";
            this.rdoUnion.Size = new global::System.Drawing.Size(46, 16);
            this.rdoUnion.TabIndex = 22;
            this.rdoUnion.TabStop = true;
            this.rdoUnion.Text = "联合";
            this.rdoUnion.UseVisualStyleBackColor = true;
            this.rdoVoucher.AutoSize = true;
            this.rdoVoucher.Location = new global::System.Drawing.Point(257, 10);
            this.rdoVoucher.Name = "rdoVoucher";
            this.rdoVoucher.Size = new global::System.Drawing.Size(58, 16);
            this.rdoVoucher.TabIndex = 21;
            this.rdoVoucher.TabStop = true;
            this.rdoVoucher.Text = "代金券";
            this.rdoVoucher.UseVisualStyleBackColor = true;
            this.rdoCredit.AutoSize = true;
            this.rdoCredit.Location = new global::System.Drawing.Point(210, 10);
            this.rdoCredit.Name = "rdoCredit";
            this.rdoCredit.Size = new global::System.Drawing.Size(46, 16);
            this.rdoCredit.TabIndex = 20;
            this.rdoCredit.TabStop = true;
            this.rdoCredit.Text = "银联";
            this.rdoCredit.UseVisualStyleBackColor = true;
            this.rdoCash.AutoSize = true;
            this.rdoCash.Location = new global::System.Drawing.Point(163, 10);
            this.rdoCash.Name = "rdoCash";
            this.rdoCash.Size = new global::System.Drawing.Size(46, 16);
            this.rdoCash.TabIndex = 19;
            this.rdoCash.TabStop = true;
            this.rdoCash.Text = "现金";
            this.rdoCash.UseVisualStyleBackColor = true;
            this.rdoCardMoney.AutoSize = true;
            this.rdoCardMoney.Location = new global::System.Drawing.Point(116, 10);
            this.rdoCardMoney.Name = "rdoCardMoney";
            this.rdoCardMoney.Size = new global::System.Drawing.Size(46, 16);
            this.rdoCardMoney.TabIndex = 18;
            this.rdoCardMoney.TabStop = true;
            this.rdoCardMoney.Text = "余额";
            this.rdoCardMoney.UseVisualStyleBackColor = true;
            this.label38.AutoSize = true;
            this.label38.Location = new global::System.Drawing.Point(12, 156);
            this.label38.Name = "label38";
            this.label38.Size = new global::System.Drawing.Size(95, 12);
            this.label38.TabIndex = 15;
            this.label38.Text = "金额 小数 设置:";
            this.RB_Order_DecimalType2.AutoSize = true;
            this.RB_Order_DecimalType2.ForeColor = global::System.Drawing.Color.Blue;
            this.RB_Order_DecimalType2.Location = new global::System.Drawing.Point(364, 154);
            this.RB_Order_DecimalType2.Name = "RB_Order_DecimalType2";
            this.RB_Order_DecimalType2.Size = new global::System.Drawing.Size(154, 16);
            this.RB_Order_DecimalType2.TabIndex = 14;
            this.RB_Order_DecimalType2.Text = "保留整数(小数四舍五入)";
            this.RB_Order_DecimalType2.UseVisualStyleBackColor = true;
            this.RB_Order_DecimalType1.AutoSize = true;
            this.RB_Order_DecimalType1.ForeColor = global::System.Drawing.Color.Blue;
            this.RB_Order_DecimalType1.Location = new global::System.Drawing.Point(205, 154);
            this.RB_Order_DecimalType1.Name = "RB_Order_DecimalType1";
            this.RB_Order_DecimalType1.Size = new global::System.Drawing.Size(154, 16);
            this.RB_Order_DecimalType1.TabIndex = 12;
            this.RB_Order_DecimalType1.Text = "保留整数(小数部分舍弃)";
            this.RB_Order_DecimalType1.UseVisualStyleBackColor = true;
            this.RB_Order_DecimalType0.AutoSize = true;
            this.RB_Order_DecimalType0.ForeColor = global::System.Drawing.Color.Blue;
            this.RB_Order_DecimalType0.Location = new global::System.Drawing.Point(108, 154);
            this.RB_Order_DecimalType0.Name = "RB_Order_DecimalType0";
            this.RB_Order_DecimalType0.Size = new global::System.Drawing.Size(94, 16);
            this.RB_Order_DecimalType0.TabIndex = 13;
            this.RB_Order_DecimalType0.Text = "保留两位小数";
            this.RB_Order_DecimalType0.UseVisualStyleBackColor = true;
            this.CB_Order_AllowNoMoney.AutoSize = true;
            this.CB_Order_AllowNoMoney.Location = new global::System.Drawing.Point(278, 50);
            this.CB_Order_AllowNoMoney.Name = "CB_Order_AllowNoMoney";
            this.CB_Order_AllowNoMoney.Size = new global::System.Drawing.Size(156, 16);
            this.CB_Order_AllowNoMoney.TabIndex = 6;
            this.CB_Order_AllowNoMoney.Text = "允许挂账操作(即打白条)";
            this.CB_Order_AllowNoMoney.UseVisualStyleBackColor = true;
            this.CB_Order_AllowChangeMoney.AutoSize = true;
            this.CB_Order_AllowChangeMoney.Location = new global::System.Drawing.Point(12, 74);
            this.CB_Order_AllowChangeMoney.Name = "CB_Order_AllowChangeMoney";
            this.CB_Order_AllowChangeMoney.Size = new global::System.Drawing.Size(156, 16);
            this.CB_Order_AllowChangeMoney.TabIndex = 5;
            this.CB_Order_AllowChangeMoney.Text = "结账时允许修改支付金额";
            this.CB_Order_AllowChangeMoney.UseVisualStyleBackColor = true;
            this.CB_Order_Commission.AutoSize = true;
            this.CB_Order_Commission.Location = new global::System.Drawing.Point(12, 124);
            this.CB_Order_Commission.Name = "CB_Order_Commission";
            this.CB_Order_Commission.Size = new global::System.Drawing.Size(144, 16);
            this.CB_Order_Commission.TabIndex = 4;
            this.CB_Order_Commission.Text = "启用会员消费员工提成";
            this.CB_Order_Commission.UseVisualStyleBackColor = true;
            this.CB_Order_Commission.CheckedChanged += new global::System.EventHandler(this.CB_Order_Commission_CheckedChanged);
            this.CB_Order_AllowNoMoneyPoint.AutoSize = true;
            this.CB_Order_AllowNoMoneyPoint.Location = new global::System.Drawing.Point(278, 76);
            this.CB_Order_AllowNoMoneyPoint.Name = "CB_Order_AllowNoMoneyPoint";
            this.CB_Order_AllowNoMoneyPoint.Size = new global::System.Drawing.Size(204, 16);
            this.CB_Order_AllowNoMoneyPoint.TabIndex = 4;
            this.CB_Order_AllowNoMoneyPoint.Text = "会员挂账(打白条)时允许累计积分";
            this.CB_Order_AllowNoMoneyPoint.UseVisualStyleBackColor = true;
            this.CB_Order_AllowEmptyBills.AutoSize = true;
            this.CB_Order_AllowEmptyBills.Location = new global::System.Drawing.Point(12, 49);
            this.CB_Order_AllowEmptyBills.Name = "CB_Order_AllowEmptyBills";
            this.CB_Order_AllowEmptyBills.Size = new global::System.Drawing.Size(210, 16);
            this.CB_Order_AllowEmptyBills.TabIndex = 2;
            this.CB_Order_AllowEmptyBills.Text = "允许挂单操作(保存订单,稍后支付)";
            this.CB_Order_AllowEmptyBills.UseVisualStyleBackColor = true;
            this.CB_Order_AllowTravelerMem.AutoSize = true;
            this.CB_Order_AllowTravelerMem.Location = new global::System.Drawing.Point(278, 24);
            this.CB_Order_AllowTravelerMem.Name = "CB_Order_AllowTravelerMem";
            this.CB_Order_AllowTravelerMem.Size = new global::System.Drawing.Size(96, 16);
            this.CB_Order_AllowTravelerMem.TabIndex = 1;
            this.CB_Order_AllowTravelerMem.Text = "启用散客消费";
            this.CB_Order_AllowTravelerMem.UseVisualStyleBackColor = true;
            this.CB_Order_CompletedClearMem.AutoSize = true;
            this.CB_Order_CompletedClearMem.Location = new global::System.Drawing.Point(12, 24);
            this.CB_Order_CompletedClearMem.Name = "CB_Order_CompletedClearMem";
            this.CB_Order_CompletedClearMem.Size = new global::System.Drawing.Size(192, 16);
            this.CB_Order_CompletedClearMem.TabIndex = 0;
            this.CB_Order_CompletedClearMem.Text = "消费完毕自动清除界面会员信息";
            this.CB_Order_CompletedClearMem.UseVisualStyleBackColor = true;
            this.gbMemberSetting.BackColor = global::System.Drawing.Color.Transparent;
            this.gbMemberSetting.BorderColor = global::System.Drawing.Color.FromArgb(127, 157, 185);
            this.gbMemberSetting.Controls.Add(this.CB_Member_Commission);
            this.gbMemberSetting.Controls.Add(this.CB_Member_AllowCardNumber);
            this.gbMemberSetting.Controls.Add(this.CB_Member_IsPlushCard);
            this.gbMemberSetting.Controls.Add(this.cbAllowInitialPoint);
            this.gbMemberSetting.Controls.Add(this.CB_Sys_RechargeTime);
            this.gbMemberSetting.Controls.Add(this.CB_Member_EnablePassword);
            this.gbMemberSetting.Controls.Add(this.CB_Member_AutoLessenLevel);
            this.gbMemberSetting.Controls.Add(this.cbAllowInitialMoney);
            this.gbMemberSetting.Controls.Add(this.CB_Member_AllowEditMoneyInfo);
            this.gbMemberSetting.Controls.Add(this.cbAllowEmptyPassword);
            this.gbMemberSetting.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.gbMemberSetting.Font = new global::System.Drawing.Font("SimSun", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            this.gbMemberSetting.Location = new global::System.Drawing.Point(0, 0);
            this.gbMemberSetting.Name = "gbMemberSetting";
            this.gbMemberSetting.Size = new global::System.Drawing.Size(594, 135);
            this.gbMemberSetting.TabIndex = 28;
            this.gbMemberSetting.TabStop = false;
            this.gbMemberSetting.Text = "会员设置";
            this.CB_Member_Commission.AutoSize = true;
            this.CB_Member_Commission.Location = new global::System.Drawing.Point(278, 109);
            this.CB_Member_Commission.Name = "CB_Member_Commission";
            this.CB_Member_Commission.Size = new global::System.Drawing.Size(144, 16);
            this.CB_Member_Commission.TabIndex = 39;
            this.CB_Member_Commission.Text = "启用会员登记员工提成";
            this.CB_Member_Commission.UseVisualStyleBackColor = true;
            this.CB_Member_AllowCardNumber.AutoSize = true;
            this.CB_Member_AllowCardNumber.Location = new global::System.Drawing.Point(278, 88);
            this.CB_Member_AllowCardNumber.Name = "CB_Member_AllowCardNumber";
            this.CB_Member_AllowCardNumber.Size = new global::System.Drawing.Size(156, 16);
            this.CB_Member_AllowCardNumber.TabIndex = 9;
            this.CB_Member_AllowCardNumber.Text = "会员登记是否启用卡面号";
            this.CB_Member_AllowCardNumber.UseVisualStyleBackColor = true;
            this.CB_Member_IsPlushCard.AutoSize = true;
            this.CB_Member_IsPlushCard.Location = new global::System.Drawing.Point(278, 44);
            this.CB_Member_IsPlushCard.Name = "CB_Member_IsPlushCard";
            this.CB_Member_IsPlushCard.Size = new global::System.Drawing.Size(216, 16);
            this.CB_Member_IsPlushCard.TabIndex = 8;
            this.CB_Member_IsPlushCard.Text = "仅刷卡读取会员卡号(禁止手动输入)";
            this.CB_Member_IsPlushCard.UseVisualStyleBackColor = true;
            this.cbAllowInitialPoint.AutoSize = true;
            this.cbAllowInitialPoint.Location = new global::System.Drawing.Point(12, 88);
            this.cbAllowInitialPoint.Name = "cbAllowInitialPoint";
            this.cbAllowInitialPoint.Size = new global::System.Drawing.Size(180, 16);
            this.cbAllowInitialPoint.TabIndex = 7;
            this.cbAllowInitialPoint.Text = "会员登记时允许写入初始积分";
            this.cbAllowInitialPoint.UseVisualStyleBackColor = true;
            this.CB_Member_EnablePassword.AutoSize = true;
            this.CB_Member_EnablePassword.Location = new global::System.Drawing.Point(12, 66);
            this.CB_Member_EnablePassword.Name = "CB_Member_EnablePassword";
            this.CB_Member_EnablePassword.Size = new global::System.Drawing.Size(210, 16);
            this.CB_Member_EnablePassword.TabIndex = 4;
            this.CB_Member_EnablePassword.Text = "消费,转账,兑换时需验证密码";
            this.CB_Member_EnablePassword.UseVisualStyleBackColor = true;
            this.cbAllowInitialMoney.AutoSize = true;
            this.cbAllowInitialMoney.Location = new global::System.Drawing.Point(278, 66);
            this.cbAllowInitialMoney.Name = "cbAllowInitialMoney";
            this.cbAllowInitialMoney.Size = new global::System.Drawing.Size(168, 16);
            this.cbAllowInitialMoney.TabIndex = 3;
            this.cbAllowInitialMoney.Text = "会员登记允许写入账户余额";
            this.cbAllowInitialMoney.UseVisualStyleBackColor = true;
            this.cbAllowEmptyPassword.AutoSize = true;
            this.cbAllowEmptyPassword.Location = new global::System.Drawing.Point(12, 22);
            this.cbAllowEmptyPassword.Name = "cbAllowEmptyPassword";
            this.cbAllowEmptyPassword.Size = new global::System.Drawing.Size(120, 16);
            this.cbAllowEmptyPassword.TabIndex = 0;
            this.cbAllowEmptyPassword.Text = "允许会员密码为空";
            this.cbAllowEmptyPassword.UseVisualStyleBackColor = true;
            this.gbEmailSetting.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.gbEmailSetting.BackColor = global::System.Drawing.Color.Transparent;
            this.gbEmailSetting.BorderColor = global::System.Drawing.Color.FromArgb(127, 157, 185);
            this.gbEmailSetting.Controls.Add(this.TB_Email_Pwd);
            this.gbEmailSetting.Controls.Add(this.label12);
            this.gbEmailSetting.Controls.Add(this.TB_Email_From);
            this.gbEmailSetting.Controls.Add(this.label11);
            this.gbEmailSetting.Controls.Add(this.TB_Email_To);
            this.gbEmailSetting.Controls.Add(this.label10);
            this.gbEmailSetting.Controls.Add(this.TB_Email_SMTP);
            this.gbEmailSetting.Controls.Add(this.label9);
            this.gbEmailSetting.Controls.Add(this.CB_Email_Enabled);
            this.gbEmailSetting.Location = new global::System.Drawing.Point(0, 734);
            this.gbEmailSetting.Name = "gbEmailSetting";
            this.gbEmailSetting.Size = new global::System.Drawing.Size(594, 100);
            this.gbEmailSetting.TabIndex = 33;
            this.gbEmailSetting.TabStop = false;
            this.gbEmailSetting.Text = "邮件备份";
            this.CB_Email_Enabled.AutoSize = true;
            this.CB_Email_Enabled.Location = new global::System.Drawing.Point(12, 22);
            this.CB_Email_Enabled.Name = "CB_Email_Enabled";
            this.CB_Email_Enabled.Size = new global::System.Drawing.Size(180, 16);
            this.CB_Email_Enabled.TabIndex = 0;
            this.CB_Email_Enabled.Text = "退出系统时允许发送备份邮件";
            this.CB_Email_Enabled.UseVisualStyleBackColor = true;
            this.label9.AutoSize = true;
            this.label9.Location = new global::System.Drawing.Point(12, 48);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(71, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "SMTP服务器:";
            this.TB_Email_SMTP.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Email_SMTP.Location = new global::System.Drawing.Point(95, 44);
            this.TB_Email_SMTP.Name = "TB_Email_SMTP";
            this.TB_Email_SMTP.Size = new global::System.Drawing.Size(170, 21);
            this.TB_Email_SMTP.TabIndex = 2;
            this.label10.AutoSize = true;
            this.label10.Location = new global::System.Drawing.Point(278, 48);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(59, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "收件邮箱:";
            this.TB_Email_To.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Email_To.Location = new global::System.Drawing.Point(350, 44);
            this.TB_Email_To.Name = "TB_Email_To";
            this.TB_Email_To.Size = new global::System.Drawing.Size(180, 21);
            this.TB_Email_To.TabIndex = 4;
            this.label11.AutoSize = true;
            this.label11.Location = new global::System.Drawing.Point(12, 74);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(59, 12);
            this.label11.TabIndex = 5;
            this.label11.Text = "发件邮箱:";
            this.TB_Email_From.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Email_From.Location = new global::System.Drawing.Point(95, 70);
            this.TB_Email_From.Name = "TB_Email_From";
            this.TB_Email_From.Size = new global::System.Drawing.Size(170, 21);
            this.TB_Email_From.TabIndex = 6;
            this.toolTip.SetToolTip(this.TB_Email_From, "同时作为SMTP服务器的登录帐号");
            this.label12.AutoSize = true;
            this.label12.Location = new global::System.Drawing.Point(278, 74);
            this.label12.Name = "label12";
            this.label12.Size = new global::System.Drawing.Size(59, 12);
            this.label12.TabIndex = 7;
            this.label12.Text = "登录密码:";
            this.TB_Email_Pwd.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Email_Pwd.Location = new global::System.Drawing.Point(350, 70);
            this.TB_Email_Pwd.Name = "TB_Email_Pwd";
            this.TB_Email_Pwd.PasswordChar = '*';
            this.TB_Email_Pwd.Size = new global::System.Drawing.Size(180, 21);
            this.TB_Email_Pwd.TabIndex = 8;
            this.gbPrintSetting.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.gbPrintSetting.BackColor = global::System.Drawing.Color.Transparent;
            this.gbPrintSetting.BorderColor = global::System.Drawing.Color.FromArgb(127, 157, 185);
            this.gbPrintSetting.Controls.Add(this.CB_Print_PrintChange);
            this.gbPrintSetting.Controls.Add(this.CB_Print_PrintRemark);
            this.gbPrintSetting.Controls.Add(this.CB_Print_PrintAdPoint);
            this.gbPrintSetting.Controls.Add(this.CB_Print_PrintBalance);
            this.gbPrintSetting.Controls.Add(this.TB_Print_Footer);
            this.gbPrintSetting.Controls.Add(this.label17);
            this.gbPrintSetting.Controls.Add(this.CB_Print_GaugeWidth);
            this.gbPrintSetting.Controls.Add(this.label16);
            this.gbPrintSetting.Controls.Add(this.TB_Print_Title);
            this.gbPrintSetting.Controls.Add(this.label15);
            this.gbPrintSetting.Controls.Add(this.CB_Print_Pages);
            this.gbPrintSetting.Controls.Add(this.label14);
            this.gbPrintSetting.Controls.Add(this.CB_Print_Printer);
            this.gbPrintSetting.Controls.Add(this.label13);
            this.gbPrintSetting.Controls.Add(this.CB_Print_Enabled);
            this.gbPrintSetting.Location = new global::System.Drawing.Point(0, 843);
            this.gbPrintSetting.Name = "gbPrintSetting";
            this.gbPrintSetting.Size = new global::System.Drawing.Size(594, 152);
            this.gbPrintSetting.TabIndex = 34;
            this.gbPrintSetting.TabStop = false;
            this.gbPrintSetting.Text = "小票打印";
            this.CB_Print_Enabled.AutoSize = true;
            this.CB_Print_Enabled.Location = new global::System.Drawing.Point(12, 22);
            this.CB_Print_Enabled.Name = "CB_Print_Enabled";
            this.CB_Print_Enabled.Size = new global::System.Drawing.Size(96, 16);
            this.CB_Print_Enabled.TabIndex = 0;
            this.CB_Print_Enabled.Text = "启用小票打印";
            this.CB_Print_Enabled.UseVisualStyleBackColor = true;
            this.label13.AutoSize = true;
            this.label13.Location = new global::System.Drawing.Point(12, 48);
            this.label13.Name = "label13";
            this.label13.Size = new global::System.Drawing.Size(47, 12);
            this.label13.TabIndex = 1;
            this.label13.Text = "打印机:";
            this.CB_Print_Printer.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Print_Printer.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.CB_Print_Printer.FormattingEnabled = true;
            this.CB_Print_Printer.Location = new global::System.Drawing.Point(95, 44);
            this.CB_Print_Printer.Name = "CB_Print_Printer";
            this.CB_Print_Printer.Size = new global::System.Drawing.Size(170, 20);
            this.CB_Print_Printer.TabIndex = 2;
            this.label14.AutoSize = true;
            this.label14.Location = new global::System.Drawing.Point(278, 48);
            this.label14.Name = "label14";
            this.label14.Size = new global::System.Drawing.Size(59, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "打印份数:";
            this.CB_Print_Pages.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.CB_Print_Pages.FormattingEnabled = true;
            this.CB_Print_Pages.Items.AddRange(new object[]
            {
                "1",
                "2",
                "3"
            });
            this.CB_Print_Pages.Location = new global::System.Drawing.Point(350, 44);
            this.CB_Print_Pages.Name = "CB_Print_Pages";
            this.CB_Print_Pages.Size = new global::System.Drawing.Size(40, 20);
            this.CB_Print_Pages.TabIndex = 4;
            this.label15.AutoSize = true;
            this.label15.Location = new global::System.Drawing.Point(12, 74);
            this.label15.Name = "label15";
            this.label15.Size = new global::System.Drawing.Size(59, 12);
            this.label15.TabIndex = 5;
            this.label15.Text = "小票标题:";
            this.TB_Print_Title.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Print_Title.Location = new global::System.Drawing.Point(95, 70);
            this.TB_Print_Title.Name = "TB_Print_Title";
            this.TB_Print_Title.Size = new global::System.Drawing.Size(170, 21);
            this.TB_Print_Title.TabIndex = 6;
            this.toolTip.SetToolTip(this.TB_Print_Title, "多行标题以 | 分隔");
            this.label16.AutoSize = true;
            this.label16.Location = new global::System.Drawing.Point(278, 74);
            this.label16.Name = "label16";
            this.label16.Size = new global::System.Drawing.Size(95, 12);
            this.label16.TabIndex = 7;
            this.label16.Text = "纸张宽度(毫米):";
            this.CB_Print_GaugeWidth.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.CB_Print_GaugeWidth.FormattingEnabled = true;
            this.CB_Print_GaugeWidth.Items.AddRange(new object[]
            {
                "58",
                "76",
                "80"
            });
            this.CB_Print_GaugeWidth.Location = new global::System.Drawing.Point(380, 70);
            this.CB_Print_GaugeWidth.Name = "CB_Print_GaugeWidth";
            this.CB_Print_GaugeWidth.Size = new global::System.Drawing.Size(40, 20);
            this.CB_Print_GaugeWidth.TabIndex = 8;
            this.label17.AutoSize = true;
            this.label17.Location = new global::System.Drawing.Point(12, 100);
            this.label17.Name = "label17";
            this.label17.Size = new global::System.Drawing.Size(59, 12);
            this.label17.TabIndex = 9;
            this.label17.Text = "小票页脚:";
            this.TB_Print_Footer.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Print_Footer.Location = new global::System.Drawing.Point(95, 96);
            this.TB_Print_Footer.Name = "TB_Print_Footer";
            this.TB_Print_Footer.Size = new global::System.Drawing.Size(435, 21);
            this.TB_Print_Footer.TabIndex = 10;
            this.toolTip.SetToolTip(this.TB_Print_Footer, "多行页脚以 | 分隔");
            this.CB_Print_PrintBalance.AutoSize = true;
            this.CB_Print_PrintBalance.Location = new global::System.Drawing.Point(12, 126);
            this.CB_Print_PrintBalance.Name = "CB_Print_PrintBalance";
            this.CB_Print_PrintBalance.Size = new global::System.Drawing.Size(96, 16);
            this.CB_Print_PrintBalance.TabIndex = 11;
            this.CB_Print_PrintBalance.Text = "打印账户余额";
            this.CB_Print_PrintBalance.UseVisualStyleBackColor = true;
            this.CB_Print_PrintAdPoint.AutoSize = true;
            this.CB_Print_PrintAdPoint.Location = new global::System.Drawing.Point(140, 126);
            this.CB_Print_PrintAdPoint.Name = "CB_Print_PrintAdPoint";
            this.CB_Print_PrintAdPoint.Size = new global::System.Drawing.Size(96, 16);
            this.CB_Print_PrintAdPoint.TabIndex = 12;
            this.CB_Print_PrintAdPoint.Text = "打印当前积分";
            this.CB_Print_PrintAdPoint.UseVisualStyleBackColor = true;
            this.CB_Print_PrintRemark.AutoSize = true;
            this.CB_Print_PrintRemark.Location = new global::System.Drawing.Point(268, 126);
            this.CB_Print_PrintRemark.Name = "CB_Print_PrintRemark";
            this.CB_Print_PrintRemark.Size = new global::System.Drawing.Size(72, 16);
            this.CB_Print_PrintRemark.TabIndex = 13;
            this.CB_Print_PrintRemark.Text = "打印备注";
            this.CB_Print_PrintRemark.UseVisualStyleBackColor = true;
            this.CB_Print_PrintChange.AutoSize = true;
            this.CB_Print_PrintChange.Location = new global::System.Drawing.Point(396, 126);
            this.CB_Print_PrintChange.Name = "CB_Print_PrintChange";
            this.CB_Print_PrintChange.Size = new global::System.Drawing.Size(96, 16);
            this.CB_Print_PrintChange.TabIndex = 14;
            this.CB_Print_PrintChange.Text = "打印现金找零";
            this.CB_Print_PrintChange.UseVisualStyleBackColor = true;
            this.gbPoleDisplay.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.gbPoleDisplay.BackColor = global::System.Drawing.Color.Transparent;
            this.gbPoleDisplay.BorderColor = global::System.Drawing.Color.FromArgb(127, 157, 185);
            this.gbPoleDisplay.Controls.Add(this.CB_Pole_Buad);
            this.gbPoleDisplay.Controls.Add(this.label19);
            this.gbPoleDisplay.Controls.Add(this.TB_Pole_Port);
            this.gbPoleDisplay.Controls.Add(this.label18);
            this.gbPoleDisplay.Controls.Add(this.CB_Pole_Enabled);
            this.gbPoleDisplay.Location = new global::System.Drawing.Point(0, 1004);
            this.gbPoleDisplay.Name = "gbPoleDisplay";
            this.gbPoleDisplay.Size = new global::System.Drawing.Size(594, 75);
            this.gbPoleDisplay.TabIndex = 35;
            this.gbPoleDisplay.TabStop = false;
            this.gbPoleDisplay.Text = "客显";
            this.CB_Pole_Enabled.AutoSize = true;
            this.CB_Pole_Enabled.Location = new global::System.Drawing.Point(12, 22);
            this.CB_Pole_Enabled.Name = "CB_Pole_Enabled";
            this.CB_Pole_Enabled.Size = new global::System.Drawing.Size(96, 16);
            this.CB_Pole_Enabled.TabIndex = 0;
            this.CB_Pole_Enabled.Text = "启用客户显示屏";
            this.CB_Pole_Enabled.UseVisualStyleBackColor = true;
            this.label18.AutoSize = true;
            this.label18.Location = new global::System.Drawing.Point(12, 48);
            this.label18.Name = "label18";
            this.label18.Size = new global::System.Drawing.Size(59, 12);
            this.label18.TabIndex = 1;
            this.label18.Text = "串口名称:";
            this.TB_Pole_Port.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.TB_Pole_Port.Location = new global::System.Drawing.Point(95, 44);
            this.TB_Pole_Port.Name = "TB_Pole_Port";
            this.TB_Pole_Port.Size = new global::System.Drawing.Size(170, 21);
            this.TB_Pole_Port.TabIndex = 2;
            this.label19.AutoSize = true;
            this.label19.Location = new global::System.Drawing.Point(278, 48);
            this.label19.Name = "label19";
            this.label19.Size = new global::System.Drawing.Size(47, 12);
            this.label19.TabIndex = 3;
            this.label19.Text = "波特率:";
            this.CB_Pole_Buad.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.CB_Pole_Buad.FormattingEnabled = true;
            this.CB_Pole_Buad.Items.AddRange(new object[]
            {
                "2400",
                "4800",
                "9600",
                "19200"
            });
            this.CB_Pole_Buad.Location = new global::System.Drawing.Point(350, 44);
            this.CB_Pole_Buad.Name = "CB_Pole_Buad";
            this.CB_Pole_Buad.Size = new global::System.Drawing.Size(60, 20);
            this.CB_Pole_Buad.TabIndex = 4;
            this.btnSaveConfig.Location = new global::System.Drawing.Point(222, 1089);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Radius = 4;
            this.btnSaveConfig.Size = new global::System.Drawing.Size(78, 23);
            this.btnSaveConfig.TabIndex = 1;
            this.btnSaveConfig.TabStop = false;
            this.btnSaveConfig.Text = "保存设置(F5)";
            this.btnSaveConfig.UseVisualStyleBackColor = false;
            this.btnSaveConfig.Click += new global::System.EventHandler(this.btnSaveConfig_Click);
            this.alButton_Path.Location = new global::System.Drawing.Point(401, 128);
            this.alButton_Path.Name = "alButton_Path";
            this.alButton_Path.Radius = 4;
            this.alButton_Path.Size = new global::System.Drawing.Size(40, 23);
            this.alButton_Path.TabIndex = 20;
            this.alButton_Path.TabStop = false;
            this.alButton_Path.Text = "浏览";
            this.alButton_Path.UseVisualStyleBackColor = false;
            this.AutoScroll = true;
            base.ClientSize = new global::System.Drawing.Size(594, 680);
            base.Controls.Add(this.gbPoleDisplay);
            base.Controls.Add(this.gbPrintSetting);
            base.Controls.Add(this.gbEmailSetting);
            base.Controls.Add(this.gbOtherSetting);
            base.Controls.Add(this.gbSpecialOffer);
            base.Controls.Add(this.gbRemindSetting);
            base.Controls.Add(this.gbConsumeSetting);
            base.Controls.Add(this.gbMemberSetting);
            base.Controls.Add(this.btnSaveConfig);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormAdvancedParams";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            base.Load += new global::System.EventHandler(this.FormAdvancedParams_Load);
            this.gbOtherSetting.ResumeLayout(false);
            this.gbOtherSetting.PerformLayout();
            this.gbSpecialOffer.ResumeLayout(false);
            this.gbSpecialOffer.PerformLayout();
            this.gbRemindSetting.ResumeLayout(false);
            this.gbRemindSetting.PerformLayout();
            this.gbConsumeSetting.ResumeLayout(false);
            this.gbConsumeSetting.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.gbMemberSetting.ResumeLayout(false);
            this.gbMemberSetting.PerformLayout();
            this.gbEmailSetting.ResumeLayout(false);
            this.gbEmailSetting.PerformLayout();
            this.gbPrintSetting.ResumeLayout(false);
            this.gbPrintSetting.PerformLayout();
            this.gbPoleDisplay.ResumeLayout(false);
            this.gbPoleDisplay.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the components container, which holds the tooltip, only when disposing is true.
        /// The base Form then releases the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
