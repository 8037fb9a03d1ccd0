/*
 * Shows a fixed-size window whose message text can be set from any thread. The window has no
 * control box, so it is closed only by the code that shows it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinApp.FormUI.Common
{
    /// <summary>
    /// 进度提示窗口:后台任务运行时显示LabText,任务完成后由调用方关闭
    /// </summary>
    public class FormStateDiagram : Form
    {
        private readonly Label label = new Label { Name = "label", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public FormStateDiagram()
        {
            this.Text = "请稍候";
            this.ClientSize = new Size(320, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(label);
        }

        public string LabText
        {
            get { return label.Text; }
            set
            {
                if (label.InvokeRequired)
                {
                    // BeginInvoke posts the update to the UI thread without waiting, so reading
                    // LabText right afterwards may still return the old text.
                    label.BeginInvoke(new MethodInvoker(() => label.Text = value));
                }
                else
                {
                    label.Text = value;
                }
            }
        }
    }
}
