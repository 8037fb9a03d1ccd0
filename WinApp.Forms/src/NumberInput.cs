/*
 * Key filtering and parsing shared by the numeric text boxes. FilterKey rewrites full-width
 * characters and rejects other keys by setting Handled; Parse turns display text back into a
 * decimal.
 */
using System.Globalization;
using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// IMNumberTextBox 与 IMoneyTextBox 共用的按键过滤和数值解析
    /// </summary>
    internal static class NumberInput
    {
        /// <summary>
        /// 全角数字和全角句点转成半角；只放行数字、一个小数点和控制键（退格、Ctrl+C/V/X 等）
        /// </summary>
        public static void FilterKey(TextBox box, KeyPressEventArgs e)
        {
            // A key that an earlier handler already marked as handled is left untouched.
            if (e.Handled)
            {
                return;
            }
            if (e.KeyChar >= '０' && e.KeyChar <= '９')
            {
                // 65248 (0xFEE0) is the distance from the full-width digits to ASCII; for example,
                // '５' U+FF15 minus it gives '5' U+0035.
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
            else if (e.KeyChar == '．' || e.KeyChar == '。')
            {
                e.KeyChar = '.';
            }
            char c = e.KeyChar;
            if (char.IsControl(c) || (c >= '0' && c <= '9'))
            {
                return;
            }
            if (c == '.')
            {
                // 选中的部分会被替换，所以只看选区之外是否已有小数点
                string rest = box.Text.Remove(box.SelectionStart, box.SelectionLength);
                // For example, with text "1.5" and ".5" selected, rest is "1", so the new decimal
                // point is allowed.
                if (rest.IndexOf('.') < 0)
                {
                    return;
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// 去掉货币符号、千分位和空白后按不变区域解析，不能解析时为 0
        /// </summary>
        public static decimal Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0m;
            }
            // Commas are dropped first, so "1,234.50" and "￥1,234.50" both give 1234.50.
            // NumberStyles.Number still allows a leading sign, so pasted "-3" gives -3.
            string s = text.Replace("￥", "").Replace("¥", "").Replace(",", "").Trim();
            decimal value;
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
        }
    }
}
