/*
 * Asks for the current member's password and reports a match through Confirmed(true). Clicking OK,
 * or pressing Enter through AcceptButton, hashes the typed text and compares it with the stored
 * value from MemberService. A mismatch shows a message and keeps the dialog open with the text
 * selected for retyping. CurrentMember must be set before OK is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;

namespace WinApp.FormUI.FormsMember
{
    /// <summary>
    /// 会员密码确认:输入的密码与会员密码相符时以true回报并关闭,不符时提示重输
    /// </summary>
    public class FormPasswordConfirm : Form
    {
        public ModelMember CurrentMember { get; set; }
        public event Action<bool> Confirmed;
        private readonly TextBox txtPassword = new TextBox { Name = "txtPassword", PasswordChar = '*', Location = new Point(90, 20), Width = 150 };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "确定", Location = new Point(90, 55) };

        public FormPasswordConfirm()
        {
            Text = "请输入会员密码";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 95);
            Controls.Add(new Label { Text = "会员密码:", Location = new Point(20, 23), AutoSize = true });
            Controls.AddRange(new Control[] { txtPassword, btnOK });
            AcceptButton = btnOK;
            btnOK.Click += btnOK_Click;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A null stored password is treated as "", so an empty box matches it.
            string stored = new MemberService().GetMemberPwd(CurrentMember.CardID) ?? "";
            // Stored passwords are compared in the form "-" plus the MD5 of the typed text. An
            // empty box stays "" rather than being hashed.
            string input = txtPassword.Text == "" ? "" : "-" + Fx.Common.Security.DESEncrypt.MD5(txtPassword.Text);
            if (stored != input)
            {
                CustomMessageBox.Show("会员密码错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtPassword.SelectAll();
                return;
            }
            // The dialog is closed before Confirmed is raised. A mismatch never raises it, so
            // handlers only ever receive true.
            Close();
            if (Confirmed != null)
            {
                Confirmed(true);
            }
        }
    }
}
