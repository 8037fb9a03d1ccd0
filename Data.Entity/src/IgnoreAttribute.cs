using System;

namespace Data.Entity
{
    /// <summary>[Ignore]: property is not a column (skipped by EntityMapping for read, insert and update).</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class IgnoreAttribute : Attribute { }
}
