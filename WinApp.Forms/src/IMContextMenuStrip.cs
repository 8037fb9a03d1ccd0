using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// 右键/下拉菜单（如消费记录的“导出”菜单），即普通 ContextMenuStrip
    /// </summary>
    public class IMContextMenuStrip : ContextMenuStrip
    {
    }
}
