using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;

namespace WinApp.FormUI.VAS
{
    /// <summary>
    /// 短信群发:向选中的会员手机发送同一条短信(经短信通道,试用版不支持发送)
    /// </summary>
    public class FormMessageBulk : Form
    {
        private readonly List<ModelMember> members;
        private readonly ListBox lstMembers = new ListBox { Name = "lstMembers", Location = new Point(10, 30), Size = new Size(200, 220) };
        private readonly TextBox txtContent = new TextBox { Name = "txtContent", Location = new Point(220, 30), Size = new Size(280, 180), Multiline = true };
        private readonly Button btnSend = new Button { Name = "btnSend", Text = "发送", Location = new Point(220, 220) };

        public FormMessageBulk(List<ModelMember> members)
        {
            this.members = members;
            Text = "短信群发";
            ClientSize = new Size(510, 260);
            Controls.Add(new Label { Text = "接收会员:", Location = new Point(10, 10), AutoSize = true });
            Controls.Add(new Label { Text = "短信内容:", Location = new Point(220, 10), AutoSize = true });
            foreach (ModelMember m in members)
            {
                lstMembers.Items.Add(m.Name + " " + m.Mobile);
            }
            Controls.AddRange(new Control[] { lstMembers, txtContent, btnSend });
            btnSend.Click += btnSend_Click;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtContent.Text.Trim() == "")
            {
                CustomMessageBox.Show("请输入短信内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MessageDispatcher dispatcher = new MessageDispatcher();
            foreach (ModelMember m in members)
            {
                if (Fx.Common.StringPlus.IsMobileNumber(m.Mobile))
                {
                    dispatcher.Notify(m.Mobile, txtContent.Text.Trim());
                }
            }
        }
    }
}
