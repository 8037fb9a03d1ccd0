/*
 * Dialog that lets the logged-in user change their password. Clicking the change button checks
 * that the new password and its confirmation match, encrypts the old entry and compares it with
 * the current user's stored password, then asks the user service to save the encrypted new
 * password. Success or failure of the save is shown to the user and written to the system log;
 * only a successful save closes the form.
 */
namespace WinApp.FormUI.Sys
{
    using Data.Entity;
    using Fx.Common;
    using Fx.Common.Security;
    using iMS.AppCore;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WinApp.Forms;

    public class FormChangePassword : FormSkin
    {
        private IContainer components = null;
        private Label label1;
        private System.Windows.Forms.TextBox textBox_OldPwd;
        private System.Windows.Forms.TextBox textBox_NewPwd;
        private Label label2;
        private System.Windows.Forms.TextBox textBox_RePwd;
        private Label label3;
        private IMButton Button_Change;
        private IMButton Button_Close;

        public FormChangePassword()
        {
            this.InitializeComponent();
        }

        private void Button_Change_Click(object sender, EventArgs e)
        {
            // Checked first, so a mismatch stops before any encryption or service call; two empty
            // fields count as a match.
            if (this.textBox_NewPwd.Text != this.textBox_RePwd.Text)
            {
                CustomMessageBox.Show("两次密码输入不一致");
            }
            else
            {
                // The old password is compared in encrypted form against the value held for the
                // current user.
                string str = DESEncrypt.Encrypt(this.textBox_OldPwd.Text);
                if (str != LoginUser.Current.Password)
                {
                    CustomMessageBox.Show("旧密码输入错误.");
                }
                else
                {
                    string str2 = DESEncrypt.Encrypt(this.textBox_NewPwd.Text);
                    SysLogService service = new SysLogService();
                    if (new UserService().ChangePwd(LoginUser.Current.ID, str2))
                    {
                        // Keeps the in-memory user in step with the database, so a second change
                        // in the same session checks against the new password.
                        LoginUser.Current.Password = str2;
                        CustomMessageBox.Show("密码已成功修改,请牢记您的新密码.");
                        service.Add(new ModelSysLog(LoginUser.Current, "修改密码", DbOperation.Update, "修改操作员密码成功", DateTime.Now));
                        base.Close();
                    }
                    else
                    {
                        CustomMessageBox.Show("修改失败,请重试.");
                        service.Add(new ModelSysLog(LoginUser.Current, "修改密码", DbOperation.Update, "修改操作员密码失败", DateTime.Now));
                    }
                }
            }
        }

        private void Button_Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Releases the designer container, if one was created, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox_OldPwd = new System.Windows.Forms.TextBox();
            this.textBox_NewPwd = new System.Windows.Forms.TextBox();
            this.label2 = new Label();
            this.textBox_RePwd = new System.Windows.Forms.TextBox();
            this.label3 = new Label();
            this.Button_Change = new IMButton();
            this.Button_Close = new IMButton();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(0x25, 0x38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "输入旧密码:";
            this.textBox_OldPwd.Location = new System.Drawing.Point(0x76, 0x34);
            this.textBox_OldPwd.Name = "textBox_OldPwd";
            this.textBox_OldPwd.PasswordChar = '*';
            this.textBox_OldPwd.Size = new System.Drawing.Size(100, 0x15);
            this.textBox_OldPwd.TabIndex = 1;
            this.textBox_NewPwd.Location = new System.Drawing.Point(0x76, 0x58);
            this.textBox_NewPwd.Name = "textBox_NewPwd";
            this.textBox_NewPwd.PasswordChar = '*';
            this.textBox_NewPwd.Size = new System.Drawing.Size(100, 0x15);
            this.textBox_NewPwd.TabIndex = 3;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(0x3d, 0x5c);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x2f, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "新密码:";
            this.textBox_RePwd.Location = new System.Drawing.Point(0x76, 0x7b);
            this.textBox_RePwd.Name = "textBox_RePwd";
            this.textBox_RePwd.PasswordChar = '*';
            this.textBox_RePwd.Size = new System.Drawing.Size(100, 0x15);
            this.textBox_RePwd.TabIndex = 5;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(0x31, 0x7f);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x3b, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "确认密码:";
            this.Button_Change.BackColor = System.Drawing.Color.Transparent;
            this.Button_Change.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Button_Change.Location = new System.Drawing.Point(0x36, 0xa5);
            this.Button_Change.Name = "Button_Change";
            this.Button_Change.Size = new System.Drawing.Size(0x4b, 0x17);
            this.Button_Change.TabIndex = 6;
            this.Button_Change.Text = "修   改";
            this.Button_Change.UseVisualStyleBackColor = false;
            this.Button_Change.Click += new EventHandler(this.Button_Change_Click);
            this.Button_Close.BackColor = System.Drawing.Color.Transparent;
            this.Button_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Button_Close.Location = new System.Drawing.Point(0x92, 0xa5);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(0x4b, 0x17);
            this.Button_Close.TabIndex = 7;
            this.Button_Close.Text = "关闭(Esc)";
            this.Button_Close.UseVisualStyleBackColor = false;
            this.Button_Close.Click += new EventHandler(this.Button_Close_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.ClientSize = new System.Drawing.Size(0x112, 0xc5);
            base.Controls.Add(this.Button_Close);
            base.Controls.Add(this.Button_Change);
            base.Controls.Add(this.textBox_RePwd);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.textBox_NewPwd);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textBox_OldPwd);
            base.Controls.Add(this.label1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "OperatorModifyPwd";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "修改密码";
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.textBox_OldPwd, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.textBox_NewPwd, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.textBox_RePwd, 0);
            base.Controls.SetChildIndex(this.Button_Change, 0);
            base.Controls.SetChildIndex(this.Button_Close, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
