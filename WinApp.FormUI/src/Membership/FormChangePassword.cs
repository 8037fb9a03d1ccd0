using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using Fx.Common;
using iMS.AppCore;

namespace WinApp.FormUI.Membership
{
    /// <summary>
    /// 修改会员密码:新密码两次输入一致后保存为"-"+MD5(密码),空密码保存为空
    /// </summary>
    public class FormChangePassword : Form
    {
        public int CurrentMemID { get; set; }
        private readonly TextBox txtPassword = new TextBox { Name = "txtPassword", PasswordChar = '*', Location = new Point(110, 20), Width = 150 };
        private readonly TextBox txtConfirm = new TextBox { Name = "txtConfirm", PasswordChar = '*', Location = new Point(110, 50), Width = 150 };
        private readonly Button btnSave = new Button { Name = "btnSave", Text = "保存", Location = new Point(110, 85) };

        public FormChangePassword()
        {
            Text = "修改会员密码";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 125);
            Controls.Add(new Label { Text = "新密码:", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(new Label { Text = "确认新密码:", Location = new Point(20, 53), AutoSize = true });
            Controls.AddRange(new Control[] { txtPassword, txtConfirm, btnSave });
            // Pressing Enter triggers Save.
            AcceptButton = btnSave;
            btnSave.Click += btnSave_Click;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A mismatch is rejected before the empty-password rule is checked.
            if (txtPassword.Text != txtConfirm.Text)
            {
                CustomMessageBox.Show("两次输入的密码不一致!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // An empty password is accepted only when AllowEmptyPassword is set.
            if (txtPassword.Text == "" && !SysConfig.Membership.AllowEmptyPassword)
            {
                CustomMessageBox.Show("会员密码不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // An empty password is stored as an empty string; any other password is stored as "-"
            // followed by its MD5 hash. This keeps "no password" distinct from every hashed value.
            string pwd = txtPassword.Text == "" ? "" : "-" + Fx.Common.Security.DESEncrypt.MD5(txtPassword.Text);
            // CurrentMemID must be set by the caller, since it defaults to 0.
            if (new MemberService().UpdateMemPwd(CurrentMemID, pwd))
            {
                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "修改会员密码", DbOperation.Update, "会员编号:" + CurrentMemID, DateTime.Now));
                CustomMessageBox.Show("会员密码修改成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            else
            {
                // On failure the form stays open so the user can retry.
                CustomMessageBox.Show("会员密码修改失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
