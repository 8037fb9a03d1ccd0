/*
 * Shows a dialog that lets the user choose how to leave the application: quit at once, back up the
 * database and clear old logs before quitting, back up and email the copy before quitting, or keep
 * working. Pressing the confirm button reads the Tag of the checked radio button and branches on
 * it. The email choice runs on a BackgroundWorker: DoWork calls LocalBackup, which stores the
 * copy's full path in a field, then MailBackup attaches that file. A successful send ends the
 * process, and any other outcome lets the completion handler re-enable the controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Fx.Common;
using Fx.DbHelper;
using iMS.AppCore;
using WinApp;
using WinApp.Forms;
using System.Runtime.InteropServices;
using System.DirectoryServices;
using System.Net.Mail;
using System.IO;
using System.Net;

namespace WinApp.FormUI
{
    public class FormExit : FormSkin
    {
        public FormExit()
        {
            InitializeComponent();
            // MailBackup runs on the worker thread and sets Enabled and Visible on this form's
            // controls directly. Setting this static flag turns off the cross-thread check for
            // every control in the process, so those calls do not throw.
            Control.CheckForIllegalCrossThreadCalls = false;
            // This runs after InitializeComponent has checked ridBakData by default, so the
            // "BakData" branch runs: back up, clear logs and exit without showing choices.
            if (!AppConfig.isNormal)
            {
                //直接退出系统
                btnYes_Click(null, null);
            }
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            object tag = null;

            // Only radio buttons placed directly on the form are scanned. If several were checked,
            // the last one in the control order would win. Each Tag matches a case label below.
            foreach (var radioButton in Controls.Cast<Control>().OfType<RadioButton>().Where(radioButton => radioButton.Checked)) tag = radioButton.Tag;
            // With no checked radio button, or one with an empty Tag, the click does nothing and
            // the form stays open.
            if (tag==null||string.IsNullOrEmpty(tag.ToString()))
            {
                return;
            }

            switch (tag.ToString())
            {
              
                case "Exit":
                    // Quits without backing up or clearing logs.
                    Application.ExitThread();
                    Application.Exit();
                    break;
                case "BakData":
                    // The returned flag is ignored here, so a skipped or failed backup still leads
                    // to log clearing and exit.
                    LocalBackup();
                    ClearLog();
                    Application.ExitThread();
                    Application.Exit();
                    break;
                // Unlike BakData, this closes only this form rather than ending the application,
                // so whatever showed the dialog keeps running.
                case "Relogin":
                    LocalBackup();
                    ClearLog();
                    this.Close();
                    break;
                case "Mail":
                    // Connectivity is checked before the worker starts. When offline, only a
                    // message appears and the form stays open.
                    if (Win32.InternetGetConnectedState(0, 0))
                    {
                        label3.Visible = true;
                        // RunWorkerAsync throws InvalidOperationException if the worker is already
                        // running, so a repeated click while a send is underway is ignored.
                        if (!backgroundWorker.IsBusy)
                        {
                            backgroundWorker.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        CustomMessageBox.Show("尚未连接互联网,无法发送备份数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "Continue":
                    // Only closes the dialog and leaves the application running.
                    this.Close();
                    break;
                default:
                    break;
            }

       }

        /// <summary>
        /// Written by LocalBackup and read by MailBackup. In the Mail path both run in order inside
        /// one DoWork call, so the attachment is the copy made in that same run.
        /// </summary>
        string fileName = "";
        /// <summary>
        /// 备份数据
        /// </summary>
        private bool LocalBackup()
        {
            bool flag = false;
            if (AppConfig.Sys_ExitAutoDBBak)
            {
                // This local shadows the field. The name is VersionName, an underscore, a 14-digit
                // timestamp from yyyyMMddhhmmss, then ".bak".
                string fileName = WinApp.OEM.License.VersionName+"_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".bak";
                try
                {
                    // With no backup path configured nothing is copied, nothing is logged and
                    // false is returned.
                    if (!string.IsNullOrEmpty(SysConfig.Misc.BackupPath))
                    {
                        if (!Directory.Exists(SysConfig.Misc.BackupPath))
                        {
                            Directory.CreateDirectory(SysConfig.Misc.BackupPath);
                        }
                        // The overwrite flag lets a copy replace an existing file of the same name
                        // instead of throwing.
                        File.Copy(DBConstConfig.DBPath + DBConstConfig.DBFile, Path.Combine(SysConfig.Misc.BackupPath, fileName), true);
                        // The full path is kept for MailBackup to attach. It stays "" when no copy
                        // was made.
                        this.fileName = Path.Combine(SysConfig.Misc.BackupPath, fileName);
                        flag = true;
                    }
                }
                catch (Exception exception)
                {
                    // A failed copy is only logged, and false is returned. The calling exit paths
                    // still clear logs and quit.
                    ErrorLog.Add("退出系统时自动备份数据库失败", exception.Message, exception.StackTrace);
                    
                }
            }
            return flag;
        }

        //清除日志
        private void ClearLog()
        {
            // Log clearing runs only when enabled in settings, with the day count taken from the
            // same settings.
            if (SysConfig.Misc.AutoClearLog)
            {
                var service = new SysLogService();
                service.ClearLogBeforeDays(SysConfig.Misc.ClearLogBeforeDays);
            }
        }

    
        //邮件发送
        private void MailBackup()
        {
            // The inputs are disabled so no second run can start while the send is in progress.
            // RunWorkerCompleted enables them again.
            this.btnYes.Enabled = false;
            this.btnClose.Enabled = false;
            rdiContinue.Enabled = false;
            ridBakData.Enabled = false;
            ridMail.Enabled = false;
            rdiExit.Enabled = false;

            if (EmailConfig.Enabled)
            {
                string title, content;
                SmtpClient smtpClient;
                MailMessage mailMessage;
                // Subject and body are the same text: the current date in the culture's short
                // format, followed by a fixed suffix.
                title = DateTime.Now.ToShortDateString() + "数据备份";
                content = DateTime.Now.ToShortDateString() + "数据备份";
                // The sender address also serves as the SMTP user name, with the configured
                // password.
                smtpClient = new SmtpClient(EmailConfig.SMTP)
                {
                    UseDefaultCredentials = false,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    Credentials = new NetworkCredential(EmailConfig.From, EmailConfig.Pwd)
                };

                // MailAddress throws on an empty or malformed address. Because this line is
                // outside the try, that exception ends DoWork and arrives in RunWorkerCompleted as
                // e.Error, and the controls are then re-enabled.
                mailMessage = new MailMessage(new MailAddress(EmailConfig.From), new MailAddress(EmailConfig.To))
                {
                    Subject = title,
                    SubjectEncoding = Encoding.UTF8,
                    Body = content,
                    BodyEncoding = Encoding.UTF8,
                    IsBodyHtml = true
                };

                // When reached from DoWork, LocalBackup has just returned true, so the field holds
                // a path here.
                if (this.fileName != "")
                {
                    mailMessage.Attachments.Add(new Attachment(this.fileName));
                }

                try
                {
                    label3.Visible = true;
                    // The value is in milliseconds: 99999999 ms is about 27.8 hours, so the send
                    // effectively never times out.
                    smtpClient.Timeout = 99999999;
                    // Send blocks the worker thread, not the UI thread, until the message is
                    // delivered or an exception is thrown.
                    smtpClient.Send(mailMessage);

                    CustomMessageBox.Show("邮件已发成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // On success the process ends here, so RunWorkerCompleted never runs.
                    Environment.Exit(0);
                }
                catch (Exception exception)
                {
                    // Returning ends DoWork, so RunWorkerCompleted re-enables the inputs and the
                    // user can retry.
                    CustomMessageBox.Show("备份数据邮件发送失败...." + exception.Message + " 请重试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Reached only when EmailConfig.Enabled is false, because the enabled branch either
            // exits or returns.
            CustomMessageBox.Show("备份邮件地址未设置,请在系统参数中先设置要备份的邮件地址和登录密码后重试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
     



        /// <summary>
        /// Cancel closes the dialog with no backup, log clearing or exit.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        private void FormExit_Load(object sender, EventArgs e)
        {
            this.Icon = WinApp.OEM.License.AppIcon;
        }

        /// <summary>
        /// Runs on a thread-pool thread, started from the Mail case of btnYes_Click.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Mail is attempted only when a local copy was made in this run. If auto-backup is off
            // or the backup path is empty, the worker ends without sending anything.
            if (LocalBackup())
            {
                MailBackup();
            }
        }

        /// <summary>
        /// Runs after a failed send, a disabled mail setting or a skipped backup, restoring the
        /// controls so the user can choose again.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.btnYes.Enabled = true;
            this.btnClose.Enabled = true;
            rdiContinue.Enabled = true;
            ridBakData.Enabled = true;
            ridMail.Enabled = true;
            rdiExit.Enabled = true;
            label1.Visible = false;
            label3.Visible = false;
        }

        private IContainer components = null;
        private WinApp.Forms.IMButton btnYes;
        private WinApp.Forms.IMButton btnClose;
        private RadioButton rdiExit;
        private RadioButton ridBakData;
        private RadioButton ridMail;
        private RadioButton rdiContinue;
        private Label label1;
        private Label label2;
        private Label label3;
        private GroupBox groupBox1;
        private BackgroundWorker backgroundWorker;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog. rdiExit is hidden, and ridBakData starts checked, so the default
        /// choice is backup then exit. This default is also what the constructor acts on when
        /// AppConfig.isNormal is false. The radio buttons share the form as their container, so
        /// checking one clears the others. Each SetChildIndex call moves a control to index 0 in
        /// turn, which leaves them in reverse order in Controls, and btnYes_Click scans them in
        /// that order. label2 lives inside groupBox1, not directly on the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnYes = new WinApp.Forms.IMButton();
            this.btnClose = new WinApp.Forms.IMButton();
            this.rdiExit = new RadioButton();
            this.ridBakData = new RadioButton();
            this.ridMail = new RadioButton();
            this.rdiContinue = new RadioButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.backgroundWorker = new BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.Location = new Point(66, 242);
            this.btnYes.Name = "btnYes";
            this.btnYes.Radius = 4;
            this.btnYes.Size = new Size(75, 23);
            this.btnYes.TabIndex = 4;
            this.btnYes.TabStop = false;
            this.btnYes.Text = "确 定";
            this.btnYes.UseVisualStyleBackColor = false;
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(147, 242);
            this.btnClose.Name = "btnClose";
            this.btnClose.Radius = 4;
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "取 消";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // rdiExit
            // 
            this.rdiExit.AutoSize = true;
            this.rdiExit.BackColor = Color.Transparent;
            this.rdiExit.Location = new Point(58, 71);
            this.rdiExit.Name = "rdiExit";
            this.rdiExit.Size = new Size(95, 16);
            this.rdiExit.TabIndex = 6;
            this.rdiExit.Tag = "Exit";
            this.rdiExit.Text = "直接退出系统";
            this.rdiExit.UseVisualStyleBackColor = false;
            this.rdiExit.Visible = false;
            // 
            // ridBakData
            // 
            this.ridBakData.AutoSize = true;
            this.ridBakData.BackColor = Color.Transparent;
            this.ridBakData.Checked = true;
            this.ridBakData.Location = new Point(58, 113);
            this.ridBakData.Name = "ridBakData";
            this.ridBakData.Size = new Size(155, 16);
            this.ridBakData.TabIndex = 7;
            this.ridBakData.TabStop = true;
            this.ridBakData.Tag = "BakData";
            this.ridBakData.Text = "本地备份数据后退出系统";
            this.ridBakData.UseVisualStyleBackColor = false;
            // 
            // ridMail
            // 
            this.ridMail.AutoSize = true;
            this.ridMail.BackColor = Color.Transparent;
            this.ridMail.Location = new Point(58, 134);
            this.ridMail.Name = "ridMail";
            this.ridMail.Size = new Size(191, 16);
            this.ridMail.TabIndex = 8;
            this.ridMail.Tag = "Mail";
            this.ridMail.Text = "本地备份并邮件发送后退出系统";
            this.ridMail.UseVisualStyleBackColor = false;
            // 
            // rdiContinue
            // 
            this.rdiContinue.AutoSize = true;
            this.rdiContinue.BackColor = Color.Transparent;
            this.rdiContinue.Location = new Point(58, 92);
            this.rdiContinue.Name = "rdiContinue";
            this.rdiContinue.Size = new Size(113, 16);
            this.rdiContinue.TabIndex = 9;
            this.rdiContinue.Tag = "Continue";
            this.rdiContinue.Text = "点错了,继续使用";
            this.rdiContinue.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(84, 184);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 12);
            this.label1.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.FromArgb(192, 0, 0);
            this.label2.Location = new Point(8, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(245, 32);
            this.label2.TabIndex = 11;
            this.label2.Text = "邮件设置：系统设置-其他设置-数据库管理\r\n备份目录:系统全局设置-系统设置-其他设置";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = Color.Olive;
            this.label3.Location = new Point(58, 159);
            this.label3.Name = "label3";
            this.label3.Size = new Size(185, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "发送需要一点时间,请耐心等待...\r\n";
            this.label3.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(12, 181);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(260, 52);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "提示";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // FormExit
            // 
            this.ClientSize = new Size(288, 280);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rdiContinue);
            this.Controls.Add(this.ridMail);
            this.Controls.Add(this.ridBakData);
            this.Controls.Add(this.rdiExit);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnYes);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "数据备份提示";
            this.Load += new EventHandler(this.FormExit_Load);
            this.Controls.SetChildIndex(this.btnYes, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.rdiExit, 0);
            this.Controls.SetChildIndex(this.ridBakData, 0);
            this.Controls.SetChildIndex(this.ridMail, 0);
            this.Controls.SetChildIndex(this.rdiContinue, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
