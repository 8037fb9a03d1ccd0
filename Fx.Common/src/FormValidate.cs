/*
 * Checks text input: unsigned integers and mobile numbers by regular expression, decimals and
 * dates by the framework's TryParse under the current culture.
 */
using System;
using System.Text.RegularExpressions;

namespace Fx.Common
{
    /// <summary>
    /// 输入验证
    /// </summary>
    public static class FormValidate
    {
        /// <summary>
        /// 是否整数
        /// </summary>
        public static bool IsNumber(string text)
        {
            // Needs one or more digits and nothing else, so "-5", "1.0" and "" are all false.
            return text != null && Regex.IsMatch(text, @"^\d+$");
        }

        /// <summary>
        /// 是否数值，可为负数
        /// </summary>
        public static bool IsDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value);
        }

        public static bool IsDateTime(string text)
        {
            DateTime value;
            return DateTime.TryParse(text, out value);
        }
    }

    public static class StringPlus
    {
        /// <summary>
        /// 是否手机号码
        /// </summary>
        public static bool IsMobileNumber(string text)
        {
            // Exactly eleven digits, the first of them 1.
            return text != null && Regex.IsMatch(text, @"^1\d{10}$");
        }
    }
}
