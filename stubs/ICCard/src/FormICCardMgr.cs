// Stand-in for the IC card reader window of WinApp.ICCard: no reader device is attached here, so the card number
// is keyed in where the reader would put it, and 读卡 hands it on as the real window does.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinApp.ICCard
{
    public class FormICCardMgr : Form
    {
        public event Action<string> Completed;
        private readonly TextBox txtCardID = new TextBox { Name = "txtCardID", Location = new Point(80, 20), Width = 160 };
        private readonly Button btnRead = new Button { Name = "btnRead", Text = "读卡", Location = new Point(250, 18) };

        public FormICCardMgr()
        {
            Text = "IC卡读卡";
            ClientSize = new Size(340, 60);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "卡号:", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(txtCardID);
            Controls.Add(btnRead);
            AcceptButton = btnRead;
            btnRead.Click += (s, e) =>
            {
                if (txtCardID.Text.Trim() == "")
                {
                    return;
                }
                if (Completed != null)
                {
                    Completed(txtCardID.Text.Trim());
                }
                Close();
            };
        }
    }
}
