/*
 * Defines two int-backed enums with explicit values, so casts to and from integers stay stable.
 */
using System.Windows.Forms;
using System.Resources;

namespace WinApp.FormUI
{
    public enum TextAlign
    {
        Left = 0,  //左对齐
        Right = 1,  //右对齐
        Middle = 2  //居中
    }
    /// <summary>
    /// 通用消费中支持被操作对象的类型
    /// </summary>
    public enum CustomTarget
    {
        /// <summary>
        /// All is the zero value, so an unassigned CustomTarget field defaults to it.
        /// </summary>
        All=0,
        Commodity=1,
        Member=2
    }
}
