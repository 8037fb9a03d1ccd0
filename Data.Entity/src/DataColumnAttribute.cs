using System;

namespace Data.Entity
{
    /// <summary>[DataColumn("X")] on a property: column name when it differs from the property name.</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class DataColumnAttribute : Attribute
    {
        public DataColumnAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }
}
