using System.Drawing;
using System.Windows.Forms;

namespace WinApp.FormUI.Common
{
    /// <summary>
    /// 后台操作(导出等)进行中的状态窗口
    /// </summary>
    public class FormStateDiagram : Form
    {
        private readonly Label lblText = new Label();

        /// <summary>
        /// 显示的状态文字，可在后台线程设置
        /// </summary>
        public string LabText
        {
            set
            {
                if (lblText.InvokeRequired)
                    lblText.BeginInvoke(new MethodInvoker(() => lblText.Text = value));
                else
                    lblText.Text = value;
            }
        }

        public FormStateDiagram()
        {
            lblText.Dock = DockStyle.Fill;
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblText);
            this.ClientSize = new Size(260, 70);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormStateDiagram";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请稍候";
        }
    }
}
