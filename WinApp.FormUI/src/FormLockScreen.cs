/*
 * Blocks the screen until the current operator's password is entered. The entry is DES-encrypted
 * and compared with the stored ciphertext in LoginUser.Current, which must not be null. Closing is
 * cancelled only for user-initiated closes before unlock; application exit and other close reasons
 * still go through.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fx.Common.Security;
using WinApp.Forms;

namespace WinApp.FormUI
{
    /// <summary>
    /// 锁屏：输入当前操作员的密码后解锁
    /// </summary>
    public class FormLockScreen : IMForm
    {
        private bool unlocked;

        public FormLockScreen()
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(FormLockScreen_FormClosing);
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            if (DESEncrypt.Encrypt(txtPassword.Text) != (LoginUser.Current.Password ?? ""))
            {
                CustomMessageBox.Show("密码错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtPassword.SelectAll();
                return;
            }
            // The flag must be set before Close so that the FormClosing handler lets this close
            // through.
            unlocked = true;
            this.Close();
        }

        private void FormLockScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!unlocked && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        private Label label1;
        private TextBox txtPassword;
        private IMButton btnUnlock;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtPassword = new TextBox();
            this.btnUnlock = new IMButton();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 25);
            this.label1.Text = "系统已锁定,请输入操作员密码解锁:";
            this.txtPassword.Location = new Point(30, 55);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(160, 21);
            this.btnUnlock.Location = new Point(200, 53);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Radius = 4;
            this.btnUnlock.Size = new Size(75, 25);
            this.btnUnlock.Text = "解 锁";
            this.btnUnlock.Click += new EventHandler(this.btnUnlock_Click);
            this.AcceptButton = this.btnUnlock;
            this.ClientSize = new Size(310, 100);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnUnlock);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormLockScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "锁屏";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
