// Stand-in for the XCode ORM: the mapping attributes the generated entities carry (BindTable, BindColumn,
// BindIndex, BindRelation), written from this project's callers. The stand-in builds its tables from them.
using System;
using XCode.DataAccessLayer;

namespace XCode
{
    /// <summary>Maps an entity class to a table and names the connection it lives in.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class BindTableAttribute : Attribute
    {
        public BindTableAttribute(String name) { Name = name; }

        public String Name { get; private set; }
        public String Description { get; set; }
        public String ConnName { get; set; }
        public DatabaseType DbType { get; set; }
    }

    /// <summary>Maps a property to a column: order, name, description, default value (T-SQL text), raw type, length, scale, nullable.</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class BindColumnAttribute : Attribute
    {
        public BindColumnAttribute(Int32 order, String name, String description, String defaultValue, String rawType, Int32 precision, Int32 scale, Boolean nullable)
        {
            Order = order;
            Name = name;
            DefaultValue = defaultValue;
            RawType = rawType;
        }

        internal Int32 Order { get; private set; }
        internal String Name { get; private set; }
        internal String DefaultValue { get; private set; }
        internal String RawType { get; private set; }
    }

    /// <summary>An index of the table: name, unique, comma-separated column names.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class BindIndexAttribute : Attribute
    {
        public BindIndexAttribute(String name, Boolean unique, String columns)
        {
            Name = name;
            Unique = unique;
            Columns = columns;
        }

        internal String Name { get; private set; }
        internal Boolean Unique { get; private set; }
        internal String Columns { get; private set; }
    }

    /// <summary>Documents a relation of a column to another table's column; the stand-in only carries it.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class BindRelationAttribute : Attribute
    {
        public BindRelationAttribute(String column, Boolean unique, String relationTable, String relationColumn) { }
    }
}
