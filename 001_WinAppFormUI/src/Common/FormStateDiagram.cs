using System.Drawing;
using System.Windows.Forms;

namespace WinApp.FormUI.Common
{
    /// <summary>
    /// 后台任务进行中的状态提示窗口
    /// </summary>
    public class FormStateDiagram : Form
    {
        private Label lblState;

        public FormStateDiagram()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 提示文字
        /// </summary>
        public string LabText
        {
            set { this.lblState.Text = value; }
        }

        private void InitializeComponent()
        {
            this.lblState = new Label();
            this.SuspendLayout();
            this.lblState.Dock = DockStyle.Fill;
            this.lblState.Name = "lblState";
            this.lblState.TextAlign = ContentAlignment.MiddleCenter;
            this.ClientSize = new Size(300, 80);
            this.ControlBox = false;
            this.Controls.Add(this.lblState);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormStateDiagram";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请稍候";
            this.ResumeLayout(false);
        }
    }
}
