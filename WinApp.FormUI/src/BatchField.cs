/*
 * An immutable description of one import column. It pairs the template's column title with the
 * table field name and a type name, plus a default value that is null unless one is given.
 */
namespace WinApp.FormUI
{
    /// <summary>
    /// 批量导入的字段:模板中的标题、表中的字段名、类型(string、int、decimal、DateTime、TinyInt)和默认值
    /// </summary>
    class BatchField
    {
        public BatchField(string text, string fieldName, string fieldType, object defaultValue = null)
        {
            FiledText = text;
            FieldName = fieldName;
            FieldType = fieldType;
            DefaultValue = defaultValue;
        }

        public string FiledText { get; private set; }
        public string FieldName { get; private set; }
        public string FieldType { get; private set; }
        public object DefaultValue { get; private set; }
    }
}
