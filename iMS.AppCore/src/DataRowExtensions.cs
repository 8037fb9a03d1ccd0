/*
 * Maps DataRow values onto model properties by reflection. Convert matches each public instance
 * property to a column, by its DataColumnAttribute name or else by its own name. ConvertAll
 * applies Convert to every row of a collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Data.Entity;
using System.Reflection;

namespace iMS.AppCore
{
    static class DataRowExtensions
    {
        public static T Convert<T>(this DataRow row)
            where T : BaseModel, new()
        {
            var model = new T();
            foreach (var p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                string name = p.Name;
                var attrs = p.GetCustomAttributes(typeof(DataColumnAttribute), false);
                // When a property carries DataColumnAttribute, only the first one found is used.
                if (attrs.Length > 0)
                    name = (attrs[0] as DataColumnAttribute).Name;

                if (row.Table.Columns.Contains(name))
                {
                    // DBNull values, missing columns and values that fail conversion leave the
                    // property at the value set by the model's constructor. The catch works per
                    // property, so one bad column does not stop the others.
                    if (row[name] != DBNull.Value) {
                        try
                        {
                            // Enum properties are built from the raw value with Enum.ToObject.
                            // Other properties go through Convert.ChangeType, so a string column
                            // holding "12" can fill an int property.
                            p.SetValue(model, p.PropertyType.IsEnum ? Enum.ToObject(p.PropertyType, row[name]) : System.Convert.ChangeType(row[name], p.PropertyType), null);
                        }
                        catch
                        {}
                    }
                }
            }
            return model;
        }

        public static List<T> ConvertAll<T>(this DataRowCollection rows)
            where T : BaseModel, new()
        {
            // A null or empty collection gives a new empty list rather than null.
            if (rows == null || rows.Count == 0)
                return new List<T>();

            return rows.Cast<DataRow>().ToList().ConvertAll<T>(r => r.Convert<T>());
        }
    }
}
