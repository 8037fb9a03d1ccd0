/*
 * Runs the login form first, and opens the main form only if that login left LoginUser.Current
 * set. It also offers a helper that centres a form over its owner or, when there is no owner, over
 * the screen's working area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinApp.FormUI
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：登录成功后打开主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormLogin());
            if (LoginUser.Current != null)
            {
                Application.Run(new FormMain());
            }
        }

        /// <summary>
        /// 窗口居中于所属窗口
        /// </summary>
        public static void SetStartPosition(Form form)
        {
            Rectangle area = form.Owner != null ? form.Owner.Bounds : Screen.FromControl(form).WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            // Each coordinate is clamped at 0, so a form larger than its area stays at the edge.
            // For example, an area at Left 0 and 800 wide with a form 1000 wide gives x = 0, not
            // -100.
            form.Location = new Point(Math.Max(area.Left + (area.Width - form.Width) / 2, 0), Math.Max(area.Top + (area.Height - form.Height) / 2, 0));
        }
    }
}
