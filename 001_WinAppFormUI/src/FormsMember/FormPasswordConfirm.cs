using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using Fx.Common.Security;
using iMS.AppCore;

namespace WinApp.FormUI.FormsMember
{
    /// <summary>
    /// 会员密码验证：密码正确时以true通知并关闭，错误时以false通知并留在窗口中重试
    /// </summary>
    public class FormPasswordConfirm : Form
    {
        public ModelMember CurrentMember { get; set; }

        /// <summary>
        /// 验证结果
        /// </summary>
        public event Action<bool> Confirmed;

        public FormPasswordConfirm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // 会员密码以 "-"+MD5 保存(批量导入同此)，未加密的旧密码按原文比较
            string pwd = new MemberService().GetMemberPwd(CurrentMember.CardID) ?? "";
            bool correct = pwd.StartsWith("-") ? pwd == "-" + DESEncrypt.MD5(txtPassword.Text) : pwd == txtPassword.Text;
            if (!correct)
            {
                CustomMessageBox.Show("会员密码错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtPassword.SelectAll();
            }
            else
            {
                this.Close();
            }
            if (Confirmed != null)
            {
                Confirmed(correct);
            }
        }

        private Label label1;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 25);
            this.label1.Text = "会员密码:";
            this.txtPassword.Location = new Point(90, 22);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(150, 21);
            this.btnOK.Location = new Point(70, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(160, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(270, 100);
            this.Controls.AddRange(new Control[] { this.label1, this.txtPassword, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPasswordConfirm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "会员密码验证";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
