// Stand-in for the ESBasic library (oraycn ESBasic): CbGeneric<T> and FileHelper.GetFileToOpen, the members iMS calls.
using System.Windows.Forms;

namespace ESBasic
{
    public delegate void CbGeneric<T>(T obj);
}

namespace ESBasic.Helpers
{
    public static class FileHelper
    {
        /// <summary>
        /// 打开文件对话框,返回所选文件的路径,取消时返回null
        /// </summary>
        public static string GetFileToOpen(string title)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Title = title })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
