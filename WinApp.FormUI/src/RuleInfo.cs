/*
 * Holds one count rule as table, field, comparison sign and value, with table, field and sign each
 * kept as a name and a display text. Each instance gets its own GUID at construction. The
 * constructor takes name before text for each pair, in the order table, field, sign, and value
 * last, while the properties are declared text first.
 */
using System;
using Data.Entity;
using Data.Entity.Enum;

namespace WinApp.FormUI
{
    /// <summary>
    /// 计次规则
    /// </summary>
    public class RuleInfo
    {
        /// <summary>
        /// GUID
        /// </summary>
        public string Guid { get; set; }
        /// <summary>
        /// 表描述
        /// </summary>
        public string TableText { get; set; }
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// 字段描述
        /// </summary>
        public string FieldText { get; set; }
        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 符号描述
        /// </summary>
        public string SignText { get; set; }
        /// <summary>
        /// 符号名
        /// </summary>
        public string SignName { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Arguments come name then text for each pair, the reverse of the property order, so
        /// swapped arguments would show names where texts belong.
        /// </summary>
        public RuleInfo(string tablename, string tabletext, string fieldname, string fieldtext, string signname, string signtext, string value)
        {
            // A new GUID for every rule, so two rules with identical values still have different
            // keys.
            this.Guid = System.Guid.NewGuid().ToString();
            this.TableText = tabletext;
            this.TableName =tablename;
            this.FieldText = fieldtext;
            this.FieldName = fieldname;
            this.SignName = signname;
            this.SignText = signtext;
            this.Value = value;
        }
    }
}
