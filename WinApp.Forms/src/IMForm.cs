using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// 窗体基类（界面的 FormSkin 及照片选择、充次窗口由此派生），外观即普通 Form
    /// </summary>
    public class IMForm : Form
    {
    }
}
