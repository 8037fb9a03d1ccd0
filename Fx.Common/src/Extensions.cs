/*
 * Formats dates and money amounts for display, printing and Access SQL, and wraps a few string
 * checks. The date methods use fixed patterns; only FormatAccess passes the invariant culture, so
 * the others take their time separator from the current culture.
 */
using System;
using System.Globalization;

namespace Fx.Common
{
    /// <summary>
    /// 日期格式
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// 显示用的完整时间
        /// </summary>
        public static string Format(this DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string FormatShort(this DateTime time)
        {
            return time.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 写入Access日期常量 #...# 中的时间
        /// </summary>
        public static string FormatAccess(this DateTime time)
        {
            // In a custom format '/' stands for the culture's date separator, so the invariant
            // culture is needed to keep it a slash inside #...#.
            return time.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string FormatAsPrinting(this DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm");
        }

        public static string FormatShortAsPrinting(this DateTime time)
        {
            return time.ToString("yyyy-MM-dd");
        }
    }

    /// <summary>
    /// 金额与字符串的扩展
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 金额显示，如 ￥410.00
        /// </summary>
        public static string Format(this decimal money)
        {
            // Always two decimals: 410 gives ￥410.00 and 3.456 gives ￥3.46.
            return "￥" + money.ToString("0.00");
        }

        public static string FormatAsPrinting(this decimal money)
        {
            return money.ToString("0.00");
        }

        public static bool IsNullOrEmptry(this string text)
        {
            return string.IsNullOrEmpty(text);
        }

        /// <summary>
        /// 是否整数
        /// </summary>
        public static bool IsNumber(this string text)
        {
            // Same rule as FormValidate.IsNumber: digits only, with no sign or point.
            return FormValidate.IsNumber(text);
        }
    }
}
