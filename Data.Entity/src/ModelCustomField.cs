/*
 * Defines one user-added field for member cards or goods in table CustomField. Field holds the
 * physical column name, and FieldType chooses how it is edited.
 */
using System;
using Data.Entity.Enum;

namespace Data.Entity
{
    [DataTable("CustomField")]
    public class ModelCustomField : BaseModel
    {
        public ModelCustomField() { }
        public ModelCustomField(CustomFieldType type, string fieldName, string field, string fieldType, string info, int length)
        {
            // Length is stored as given, and no check against FieldType is made here.
            Type = type; FieldName = fieldName; Field = field; FieldType = fieldType; Info = info; Length = length;
        }
        public CustomFieldType Type { get; set; }
        public string FieldName { get; set; }        // caption
        public string Field { get; set; }            // column name "C_xxx"
        public string FieldType { get; set; }        // "varchar" | "date" | "select"
        public string Info { get; set; }             // options for "select"
        public int Length { get; set; }
    }
}
