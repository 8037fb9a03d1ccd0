/*
 * A money text box that shows a formatted "￥0.00" while it does not have focus and a plain number
 * while it is being edited. Value reads either form, because NumberInput.Parse strips the ￥ sign.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// 金额输入框：平时显示“￥0.00”格式；获得焦点时去掉“￥”以便输入，离开时重新格式化。
    /// 只能键入数字和一个小数点（全角数字自动转半角）
    /// </summary>
    public class IMoneyTextBox : TextBox
    {
        public IMoneyTextBox()
        {
            this.Text = Format(0m);
        }

        /// <summary>
        /// 当前金额；去掉“￥”后解析，为空或不能解析时为 0
        /// </summary>
        public decimal Value
        {
            get { return NumberInput.Parse(this.Text); }
        }

        private static string Format(decimal money)
        {
            // Invariant culture keeps "." as the decimal separator, matching the key filter and
            // Parse. For example, 12.5 gives "￥12.50".
            return "￥" + money.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 进入时：0 清空，其他金额去掉“￥”并全选
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            decimal value = this.Value;
            // Zero becomes empty so the user need not delete "0.00" before typing; 8 shows as
            // "8.00".
            this.Text = value == 0m ? "" : value.ToString("0.00", CultureInfo.InvariantCulture);
            this.SelectAll();
            base.OnEnter(e);
        }

        /// <summary>
        /// 离开时恢复“￥0.00”格式
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            // Text that cannot be parsed is reformatted as "￥0.00" when the box loses focus.
            this.Text = Format(this.Value);
            base.OnLeave(e);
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
