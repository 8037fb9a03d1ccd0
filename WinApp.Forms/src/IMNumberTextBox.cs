/*
 * A text box whose key presses pass through NumberInput.FilterKey after the other handlers, and
 * whose Value parses the current text with NumberInput.Parse.
 */
using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// 数字输入框：只能键入数字和一个小数点（全角数字自动转半角），不能键入负号
    /// </summary>
    public class IMNumberTextBox : TextBox
    {
        /// <summary>
        /// 当前数值；为空或不能解析（如粘贴进的非数字）时为 0
        /// </summary>
        public decimal Value
        {
            get { return NumberInput.Parse(this.Text); }
        }

        /// <summary>
        /// 先让窗体挂的 KeyPress 处理（如全角转半角），再过滤非数字键
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            NumberInput.FilterKey(this, e);
        }
    }
}
