// Stand-in for the XCode ORM: Entity<T> with its static finders, Meta, the instance writes, the indexer and the
// change marks (Dirtys), EntityBase and EntityList<T>, as this project's generated entities and their callers use
// them. Written from those callers; the SQL runs on SQLite through DAL.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace XCode
{
    /// <summary>The non-generic base of all entities.</summary>
    [Serializable]
    public abstract class EntityBase
    {
        public abstract Int32 Insert();
        public abstract Int32 Update();
        public abstract Int32 Save();
        public abstract Int32 Delete();
    }

    /// <summary>An entity class over one table; TEntity is the class itself.</summary>
    [Serializable]
    public class Entity<TEntity> : EntityBase where TEntity : Entity<TEntity>, new()
    {
        [NonSerialized] DirtyCollection _dirtys;
        [NonSerialized] Dictionary<String, Object> _extends;

        #region Meta
        /// <summary>The entity's table, connection and caches.</summary>
        public static class Meta
        {
            static readonly EntityCache<TEntity> _cache = new EntityCache<TEntity>();
            static readonly SingleEntityCache<TEntity> _singleCache = new SingleEntityCache<TEntity>();
            static Int32 _count, _countVersion = -1;

            public static TableItem Table { get { return TableItem.Get(typeof(TEntity)); } }

            public static String ConnName { get { return Table.ConnName; } }

            public static List<Field> Fields { get { return Table.Fields; } }

            public static List<String> FieldNames { get { return Table.Fields.Select(f => f.Name).ToList(); } }

            public static EntitySession Session { get { return new EntitySession(DBO); } }

            /// <summary>The entity's DAL; the table exists once this returns.</summary>
            public static DAL DBO
            {
                get
                {
                    var dal = DAL.Create(ConnName);
                    dal.EnsureTable(Table);
                    return dal;
                }
            }

            /// <summary>The row count, read again after any write.</summary>
            public static Int32 Count
            {
                get
                {
                    var dal = DBO;
                    var version = dal.Version;
                    if (version != _countVersion)
                    {
                        _count = Convert.ToInt32(dal.Select("select count(*) from [" + Table.TableName + "]").Tables[0].Rows[0][0]);
                        _countVersion = version;
                    }
                    return _count;
                }
            }

            public static EntityCache<TEntity> Cache { get { return _cache; } }

            public static SingleEntityCache<TEntity> SingleCache { get { return _singleCache; } }
        }
        #endregion

        #region Finders
        /// <summary>All rows.</summary>
        public static EntityList<TEntity> FindAll() { return FindAll(null, null, null, 0, 0); }

        /// <summary>A whole select statement (run as given), else a where clause.</summary>
        public static EntityList<TEntity> FindAll(String sqlOrWhere)
        {
            if (IsSelect(sqlOrWhere)) return Load(sqlOrWhere, null);
            return FindAll(sqlOrWhere, null, null, 0, 0);
        }

        static Boolean IsSelect(String sql) { return sql != null && Regex.IsMatch(sql, @"^\s*select\b", RegexOptions.IgnoreCase); }

        /// <summary>Rows by where clause and order; maximumRows 0 means all rows from startRowIndex on.</summary>
        public static EntityList<TEntity> FindAll(String where, String order, String selects = null, Int64 startRowIndex = 0, Int64 maximumRows = 0)
        {
            var sql = new StringBuilder("select " + (String.IsNullOrWhiteSpace(selects) ? "*" : selects) + " from [" + Meta.Table.TableName + "]");
            if (!String.IsNullOrWhiteSpace(where)) sql.Append(" where " + where);
            if (!String.IsNullOrWhiteSpace(order)) sql.Append(" order by " + order);
            if (maximumRows > 0 || startRowIndex > 0) sql.Append(" limit " + (maximumRows > 0 ? maximumRows : -1) + " offset " + startRowIndex);
            return Load(sql.ToString(), null);
        }

        /// <summary>Rows whose field equals the value.</summary>
        public static EntityList<TEntity> FindAll(Field field, Object value)
        {
            return Load("select * from [" + Meta.Table.TableName + "] where [" + field.ColumnName + "] = @p0", new[] { value });
        }

        public static TEntity Find(Field field, Object value) { return FindAll(field, value).FirstOrDefault(); }

        public static TEntity Find(String name, Object value) { return Find(Meta.Table.FindByName(name), value); }

        /// <summary>The first row of a where clause (or of a whole select statement).</summary>
        public static TEntity Find(String whereClause)
        {
            if (IsSelect(whereClause)) return FindAll(whereClause).FirstOrDefault();
            return FindAll(whereClause, null, null, 0, 1).FirstOrDefault();
        }

        /// <summary>One page (pageIndex from 1; 0 is read as 1) with the page count and the row count.</summary>
        public static EntityList<TEntity> FindAllByPage(String where, String order, String selects, Int32 pageIndex, Int32 pageSize, out Int32 pageCount, out Int32 rowCount)
        {
            var sql = "select count(*) from [" + Meta.Table.TableName + "]" + (String.IsNullOrWhiteSpace(where) ? "" : " where " + where);
            rowCount = Convert.ToInt32(Meta.DBO.Select(sql).Tables[0].Rows[0][0]);
            if (pageSize <= 0) pageSize = Math.Max(rowCount, 1);
            pageCount = (rowCount + pageSize - 1) / pageSize;
            return FindAll(where, order, selects, (Math.Max(pageIndex, 1) - 1) * (Int64)pageSize, pageSize);
        }

        /// <summary>A where clause: each key word (split at spaces) must occur in one of the text fields (all of them when none are given).</summary>
        public static WhereExpression SearchWhereByKeys(String keys, Field[] fields = null, Object reserved = null)
        {
            var exp = new WhereExpression();
            SearchWhereByKeys(exp.Builder, keys, fields);
            return exp;
        }

        public static void SearchWhereByKeys(StringBuilder builder, String keys, Field[] fields = null)
        {
            if (String.IsNullOrWhiteSpace(keys)) return;
            var columns = (fields ?? Meta.Table.Fields.Where(f => f.Type == typeof(String)).ToArray()).Select(f => f.ColumnName).ToList();
            if (columns.Count == 0) return;
            foreach (var key in keys.Split(new[] { ' ', '\u3000' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (builder.Length > 0) builder.Append(" And ");
                var like = " Like '%" + key.Replace("'", "''") + "%'";
                builder.Append("(" + String.Join(" Or ", columns.Select(c => "[" + c + "]" + like)) + ")");
            }
        }

        /// <summary>Runs a select and makes an entity of each row; columns that are no field stay readable through the indexer.</summary>
        static EntityList<TEntity> Load(String sql, Object[] values)
        {
            var result = Meta.DBO.Query(sql, values)[0];
            var table = Meta.Table;
            var fields = result.Names.Select(n => table.FindByName(n)).ToArray();
            var list = new EntityList<TEntity>();
            foreach (var row in result.Rows)
            {
                var entity = new TEntity();
                for (var i = 0; i < result.Names.Length; i++)
                {
                    if (fields[i] != null) entity[fields[i].Name] = ToType(row[i], fields[i].Property.PropertyType);
                    else entity.Extends[result.Names[i]] = row[i] == DBNull.Value ? null : row[i];
                }
                entity.Dirtys.Clear();
                list.Add(entity);
            }
            return list;
        }

        internal static Object ToType(Object value, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (value == null || value == DBNull.Value) return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
            type = underlying ?? type;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(Guid))
            {
                Guid g;
                return value is Byte[] ? new Guid((Byte[])value) : Guid.TryParse(value.ToString(), out g) ? g : Guid.Empty;
            }
            if (type.IsEnum) return Enum.ToObject(type, Convert.ToInt64(value));
            if (type == typeof(Boolean) && value is String) return value.ToString() == "1" || String.Equals(value.ToString(), "true", StringComparison.OrdinalIgnoreCase);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Static writes
        public static Int32 Insert(TEntity entity) { return entity.Insert(); }

        public static Int32 Update(TEntity entity) { return entity.Update(); }

        public static Int32 Save(TEntity entity) { return entity.Save(); }

        /// <summary>Deletes the rows of a where clause.</summary>
        public static Int32 Delete(String whereClause)
        {
            return Meta.DBO.Execute("delete from [" + Meta.Table.TableName + "]" + (String.IsNullOrWhiteSpace(whereClause) ? "" : " where " + whereClause), (Object[])null);
        }
        #endregion

        #region Instance writes
        /// <summary>Inserts the changed fields and those without a database default; the new identity is set on the entity.</summary>
        public override Int32 Insert()
        {
            Valid(true);
            var table = Meta.Table;
            var fields = table.Fields.Where(f => !f.IsIdentity && (Dirtys[f.Name] || Dirtys[f.ColumnName] || f.Column.DefaultValue == null)).ToList();
            var sql = fields.Count == 0 ? "insert into [" + table.TableName + "] default values"
                : "insert into [" + table.TableName + "] (" + String.Join(", ", fields.Select(f => "[" + f.ColumnName + "]")) + ") values ("
                  + String.Join(", ", fields.Select((f, i) => "@p" + i)) + ")";
            var id = Meta.DBO.InsertAndGetId(sql, fields.Select(f => this[f.Name]).ToArray());
            if (table.Identity != null) this[table.Identity.Name] = ToType(id, table.Identity.Type);
            Dirtys.Clear();
            return 1;
        }

        /// <summary>Writes the changed fields of the row with this key.</summary>
        public override Int32 Update()
        {
            Valid(false);
            var table = Meta.Table;
            var fields = table.Fields.Where(f => (Dirtys[f.Name] || Dirtys[f.ColumnName]) && !table.PrimaryKeys.Contains(f)).ToList();
            if (fields.Count == 0) return 0;
            var values = fields.Concat(table.PrimaryKeys).Select(f => this[f.Name]).ToArray();
            var sql = "update [" + table.TableName + "] set " + String.Join(", ", fields.Select((f, i) => "[" + f.ColumnName + "] = @p" + i)) + KeyWhere(fields.Count);
            var rows = Meta.DBO.Execute(sql, values);
            Dirtys.Clear();
            return rows;
        }

        /// <summary>Inserts a new row (identity 0, or no row with this key yet), else updates it.</summary>
        public override Int32 Save()
        {
            var table = Meta.Table;
            Boolean isNew;
            if (table.Identity != null)
                isNew = Convert.ToInt64(this[table.Identity.Name]) == 0;
            else
                isNew = Meta.DBO.Query("select 1 from [" + table.TableName + "]" + KeyWhere(0), KeyValues())[0].Rows.Count == 0;
            return isNew ? Insert() : Update();
        }

        public override Int32 Delete()
        {
            return Meta.DBO.Execute("delete from [" + Meta.Table.TableName + "]" + KeyWhere(0), KeyValues());
        }

        String KeyWhere(Int32 first)
        {
            var keys = Meta.Table.PrimaryKeys;
            if (keys.Count == 0) throw new InvalidOperationException(Meta.Table.TableName + " has no key.");
            return " where " + String.Join(" and ", keys.Select((k, i) => "[" + k.ColumnName + "] = @p" + (first + i)));
        }

        Object[] KeyValues() { return Meta.Table.PrimaryKeys.Select(k => this[k.Name]).ToArray(); }

        /// <summary>Checks the data before a write; entities override it and throw to refuse.</summary>
        public virtual void Valid(Boolean isNew) { }
        #endregion

        #region Fields by name
        /// <summary>A field's value by name; other names hold the extra columns a select returned.</summary>
        public virtual Object this[String name]
        {
            get
            {
                var field = Meta.Table.FindByName(name);
                if (field != null) return field.Property.GetValue(this, null);
                Object value;
                return _extends != null && _extends.TryGetValue(name, out value) ? value : null;
            }
            set
            {
                var field = Meta.Table.FindByName(name);
                if (field != null) field.Property.SetValue(this, ToType(value, field.Property.PropertyType), null);
                else Extends[name] = value;
            }
        }

        Dictionary<String, Object> Extends { get { return _extends ?? (_extends = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase)); } }

        /// <summary>Changed fields (and loaded relations) by name.</summary>
        protected DirtyCollection Dirtys { get { return _dirtys ?? (_dirtys = new DirtyCollection()); } }

        /// <summary>Asked before a field changes; the change goes ahead.</summary>
        protected virtual Boolean OnPropertyChanging(String fieldName, Object newValue) { return true; }

        /// <summary>Marks the field as changed, for the next write.</summary>
        protected virtual void OnPropertyChanged(String fieldName) { Dirtys[fieldName] = true; }
        #endregion
    }

    /// <summary>Names marked on an entity: changed fields, or relations already loaded. A name not marked reads false.</summary>
    public class DirtyCollection : IEnumerable<String>
    {
        readonly Dictionary<String, Boolean> _items = new Dictionary<String, Boolean>();

        public Boolean this[String name]
        {
            get { Boolean value; return _items.TryGetValue(name, out value) && value; }
            set { _items[name] = value; }
        }

        public Boolean ContainsKey(String name) { return _items.ContainsKey(name); }

        public Boolean Contains(String name) { return _items.ContainsKey(name); }

        public void Add(String name, Boolean value) { _items[name] = value; }

        internal void Clear() { _items.Clear(); }

        public IEnumerator<String> GetEnumerator() { return _items.Keys.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A list of entities, with finders by field value.</summary>
    public class EntityList<T> : List<T> where T : Entity<T>, new()
    {
        public T Find(Field field, Object value) { return FindAll(field, value).FirstOrDefault(); }

        public T Find(String name, Object value) { return Find(Entity<T>.Meta.Table.FindByName(name), value); }

        /// <summary>The entities whose field equals the value (text compared ignoring case, as the database does).</summary>
        public EntityList<T> FindAll(Field field, Object value)
        {
            var list = new EntityList<T>();
            if (value != null && !field.Type.IsInstanceOfType(value)) value = Entity<T>.ToType(value, field.Type);
            list.AddRange(this.Where(e =>
            {
                var v = e[field.Name];
                return v is String && value is String ? String.Equals((String)v, (String)value, StringComparison.OrdinalIgnoreCase) : Equals(v, value);
            }));
            return list;
        }
    }

    /// <summary>Where-clause text; converts to String.</summary>
    public class Expression
    {
        public static implicit operator String(Expression expression) { return expression == null ? null : expression.ToString(); }
    }

    /// <summary>A where clause built in Builder.</summary>
    public class WhereExpression : Expression
    {
        readonly StringBuilder _builder = new StringBuilder();

        public StringBuilder Builder { get { return _builder; } }

        public override String ToString() { return _builder.ToString(); }
    }

    /// <summary>What Meta.Session offers: the DAL and Execute.</summary>
    public class EntitySession
    {
        internal EntitySession(DAL dal) { Dal = dal; }

        public DAL Dal { get; private set; }

        public Int32 Execute(String sql) { return Dal.Execute(sql); }
    }
}
