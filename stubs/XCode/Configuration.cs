// Stand-in for the XCode ORM (XCode.Configuration): the table and column metadata that entities reach through
// Meta.Table.FindByName, Meta.Fields and the nested "_" field lists, read from BindTable/BindColumn/BindIndex and
// System.ComponentModel's DataObjectField. Written from this project's callers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace XCode.Configuration
{
    /// <summary>One mapped column: its property name and its column name.</summary>
    public class Field
    {
        internal Field(PropertyInfo property, BindColumnAttribute column, DataObjectFieldAttribute dataObject)
        {
            Property = property;
            Column = column;
            Name = property.Name;
            ColumnName = String.IsNullOrEmpty(column.Name) ? property.Name : column.Name;
            Type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            PrimaryKey = dataObject != null && dataObject.PrimaryKey;
            IsIdentity = dataObject != null && dataObject.IsIdentity;
        }

        public String Name { get; private set; }
        public String ColumnName { get; private set; }

        internal PropertyInfo Property { get; private set; }
        internal BindColumnAttribute Column { get; private set; }
        internal Type Type { get; private set; }
        internal Boolean PrimaryKey { get; private set; }
        internal Boolean IsIdentity { get; private set; }
    }

    /// <summary>The mapped table of one entity type.</summary>
    public class TableItem
    {
        static readonly ConcurrentDictionary<Type, TableItem> _cache = new ConcurrentDictionary<Type, TableItem>();

        internal static TableItem Get(Type type) { return _cache.GetOrAdd(type, t => new TableItem(t)); }

        TableItem(Type type)
        {
            var table = type.GetCustomAttribute<BindTableAttribute>(true);
            TableName = table != null && !String.IsNullOrEmpty(table.Name) ? table.Name : type.Name;
            ConnName = table != null ? table.ConnName : null;
            Indexes = type.GetCustomAttributes<BindIndexAttribute>(true).ToArray();

            var fields = new List<Field>();
            // Most-derived first, so a property redeclared with "new" is taken once.
            foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var column = p.GetCustomAttribute<BindColumnAttribute>(true);
                if (column == null || p.GetIndexParameters().Length > 0 || fields.Any(f => f.Name == p.Name)) continue;
                fields.Add(new Field(p, column, p.GetCustomAttribute<DataObjectFieldAttribute>(true)));
            }
            Fields = fields.OrderBy(f => f.Column.Order).ToList();
            Identity = Fields.FirstOrDefault(f => f.IsIdentity);
            PrimaryKeys = Identity != null ? new List<Field> { Identity } : Fields.Where(f => f.PrimaryKey).ToList();
        }

        internal String TableName { get; private set; }
        internal String ConnName { get; private set; }
        internal List<Field> Fields { get; private set; }
        internal Field Identity { get; private set; }
        internal List<Field> PrimaryKeys { get; private set; }
        internal BindIndexAttribute[] Indexes { get; private set; }

        /// <summary>The field with this property or column name (case ignored), or null.</summary>
        public Field FindByName(String name)
        {
            if (String.IsNullOrEmpty(name)) return null;
            return Fields.FirstOrDefault(f => String.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? Fields.FirstOrDefault(f => String.Equals(f.ColumnName, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
