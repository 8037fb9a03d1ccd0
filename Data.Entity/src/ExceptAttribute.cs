using System;

namespace Data.Entity
{
    /// <summary>[Except]: column is read but left out of generated INSERT/UPDATE (autoincrement ID).</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class ExceptAttribute : Attribute { }
}
