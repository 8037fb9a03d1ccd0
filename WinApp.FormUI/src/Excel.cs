/*
 * Opens a document by handing its path to the operating system with the "Open" verb, so the
 * program registered for that file type starts in a normal window.
 */
using System.Windows.Forms ;
using System.Diagnostics ;

namespace WinApp.FormUI
{
	public class Excel
    {
        public static void Open(string filePath)
        {
            try
            {

                System.Diagnostics.ProcessStartInfo stinfo =
                    new System.Diagnostics.ProcessStartInfo();

                stinfo.FileName = filePath;

                stinfo.Verb = "Open";

                stinfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;

                System.Diagnostics.Process Thisproc = new System.Diagnostics.Process();

                Thisproc.StartInfo = stinfo;
                Thisproc.Start();
            }
            catch
            {
                // Any exception from Start lands here, whatever its cause, and is reported as
                // Excel not being installed; nothing is rethrown and the caller gets no result.
                CustomMessageBox.Show("你的计算机中未安装Excel,不能打开该文档!", "Excel文件", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

        }
    }
}
