using System;

namespace Data.Entity
{
    /// <summary>[DataTable("X")] on a model class: table name used by EntityMapping (falls back to the class name).</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class DataTableAttribute : Attribute
    {
        public DataTableAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }
}
