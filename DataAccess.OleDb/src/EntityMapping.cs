/*
 * Builds and caches, for each BaseModel type, the table name and the property-to-column list read
 * from its attributes, and uses that mapping to produce an INSERT statement for one entity. A
 * mapping is read by reflection the first time a type is asked for and is then reused. GenerateSql
 * writes every value as a quoted string literal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Data.Entity;

namespace DataAccess.OleDb {
    /// <summary>
    /// Holds one mapped property. Inside this namespace the name PropertyInfo means this class,
    /// which is why the reflection type is written in full below.
    /// </summary>
    internal class PropertyInfo {
        public string PropertyName { get; set; }
        public string ColumnMapping { get; set; }
        public bool Except { get; set; }
    }

    internal class EntityMapping {
        /// <summary>
        /// Keyed by the type's full name. Every access happens inside a lock on this dictionary.
        /// </summary>
        private static readonly Dictionary<string, EntityMapping> store = new Dictionary<string, EntityMapping>();

        private EntityMapping(string table, List<PropertyInfo> properties) {
            Table = table;
            Properties = properties;
        }

        public string Table {
            get;
            private set;
        }

        public List<PropertyInfo> Properties {
            get;
            private set;
        }

        public static EntityMapping GetMapping<T>() where T : BaseModel {
            string key = typeof(T).FullName;
            lock (store) {
                if (!store.ContainsKey(key)) {
                    // The lock keeps the check and the insert together, so concurrent first calls
                    // do not both load and store a mapping for the same key.
                    store[key] = LoadMapping<T>();
                }
                return store[key];
            }
        }

        private static EntityMapping LoadMapping<T>() where T : BaseModel {
            string table = string.Empty;
            List<PropertyInfo> pros = new List<PropertyInfo>();
            Type type = typeof(T);
            object[] attributes = type.GetCustomAttributes(typeof(DataTableAttribute), false);
            if (attributes.Length > 0) {
                table = (attributes[0] as DataTableAttribute).Name;
            }
            // With no DataTableAttribute, or one whose Name is empty, the class name is used as
            // the table name.
            if (string.IsNullOrEmpty(table)) {
                table = type.Name;
            }
            foreach (System.Reflection.PropertyInfo p in type.GetProperties(BindingFlags.Instance | BindingFlags.Public)) {
                // Properties marked Ignore, including through inheritance, get no entry at all.
                if (p.GetCustomAttributes(typeof(IgnoreAttribute), true).Any()) {
                    continue;
                }
                string name = p.Name;
                string column = string.Empty;
                attributes = p.GetCustomAttributes(typeof(DataColumnAttribute), true);
                if (attributes.Length > 0) {
                    column = (attributes[0] as DataColumnAttribute).Name;
                }
                if (string.IsNullOrEmpty(column)) {
                    column = name;
                }
                bool exportExcept = false;
                // Here inherit is false, so only an ExceptAttribute placed directly on the
                // property marks it Except.
                attributes = p.GetCustomAttributes(typeof(ExceptAttribute), false);
                if (attributes.Length > 0) {
                    exportExcept = true;
                }
                pros.Add(new PropertyInfo {
                    PropertyName = name,
                    ColumnMapping = column,
                    Except = exportExcept
                });
            }
            return new EntityMapping(table, pros);
        }

        public static string GenerateSql<T>(T t) where T : BaseModel {
            EntityMapping mapping = GetMapping<T>();
            // Except properties stay in the mapping but are left out of the INSERT.
            List<PropertyInfo> pros = mapping.Properties.FindAll(p => !p.Except);
            // Each column name is bracketed, and each value is converted to a string,
            // single-quoted, with inner quotes doubled. For example, O'Brien becomes 'O''Brien',
            // and a null value becomes ''.
            string result = string.Format("insert into {0}({1}) values ({2})", mapping.Table, string.Join(",", pros.ConvertAll(p => "[" + p.ColumnMapping + "]").ToArray()), string.Join(",", pros.ConvertAll(p => "'" + Convert.ToString(typeof(T).GetProperty(p.PropertyName).GetValue(t, null)).Replace("'", "''") + "'").ToArray()));
            return result;
        }
    }
}
