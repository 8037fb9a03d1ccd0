/*
 * Checks the entered account and password against the stored user. On success it records that user
 * through LoginUser.Enter and closes with DialogResult.OK. Cancel closes without setting a result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using Fx.Common.Security;
using iMS.AppCore;
using WinApp.Forms;

namespace WinApp.FormUI
{
    /// <summary>
    /// 操作员登录
    /// </summary>
    public class FormLogin : FormSkin
    {
        public FormLogin()
        {
            InitializeComponent();
            this.Icon = WinApp.OEM.License.AppIcon;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The account is trimmed but the password is not. An unknown account and a wrong
            // password produce the same message.
            ModelUser user = new UserService().GetModel(txtAccount.Text.Trim());
            // 密码以DES密文保存，比较密文
            if (user == null || DESEncrypt.Encrypt(txtPassword.Text) != (user.Password ?? ""))
            {
                CustomMessageBox.Show("用户名或密码错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtPassword.Focus();
                txtPassword.SelectAll();
                return;
            }
            // LoginUser.Enter runs before the form closes, so the current operator is already set
            // by the time the caller sees OK.
            LoginUser.Enter(user);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private Label label1;
        private Label label2;
        private TextBox txtAccount;
        private TextBox txtPassword;
        private IMButton btnLogin;
        private IMButton btnCancel;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtAccount = new TextBox();
            this.txtPassword = new TextBox();
            this.btnLogin = new IMButton();
            this.btnCancel = new IMButton();
            this.SuspendLayout();
            this.label1.Location = new Point(30, 30);
            this.label1.Size = new Size(60, 20);
            this.label1.Text = "操作员:";
            this.label2.Location = new Point(30, 65);
            this.label2.Size = new Size(60, 20);
            this.label2.Text = "密  码:";
            this.txtAccount.Location = new Point(95, 27);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new Size(160, 21);
            this.txtAccount.Text = "admin";
            this.txtPassword.Location = new Point(95, 62);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(160, 21);
            this.btnLogin.Location = new Point(95, 105);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Radius = 4;
            this.btnLogin.Size = new Size(75, 25);
            this.btnLogin.Text = "登 录";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnCancel.Location = new Point(180, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 4;
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "退 出";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 155);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = WinApp.OEM.License.VersionName + " 会员管理系统 - 登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
