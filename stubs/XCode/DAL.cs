// Stand-in for the XCode ORM (XCode.DataAccessLayer): DAL.Create(name) over the named connection string of the
// config, Select/Execute, transactions and Db.DbType, written from this project's callers. The data lives in
// SQLite through Mono.Data.Sqlite; the project's T-SQL text is translated on the way (SqlTranslator).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;
using XCode.Configuration;

namespace XCode.DataAccessLayer
{
    /// <summary>Database kinds named by BindTable; SQLite is what the stand-in really runs on.</summary>
    public enum DatabaseType { SqlServer, Access, SQLite }

    /// <summary>The database behind a DAL.</summary>
    public interface IDatabase { DatabaseType DbType { get; } }

    /// <summary>One database, named by a connection string of the config. One connection, used under a lock.</summary>
    public class DAL : IDatabase
    {
        static readonly Dictionary<String, DAL> _dals = new Dictionary<String, DAL>(StringComparer.OrdinalIgnoreCase);

        readonly String _connStr;
        readonly Object _lock = new Object();
        readonly HashSet<String> _tables = new HashSet<String>(StringComparer.OrdinalIgnoreCase);
        SqliteConnection _conn;
        SqliteTransaction _tx;
        Int32 _version;

        DAL(String connStr) { _connStr = connStr; }

        /// <summary>
        /// The DAL of the connection string with this name; a name the config lacks (the entities also name
        /// "GalbeTra" and "GBLab") uses the program's "MelteLio" connection.
        /// </summary>
        public static DAL Create(String connName)
        {
            lock (_dals)
            {
                DAL dal;
                if (_dals.TryGetValue(connName ?? "MelteLio", out dal)) return dal;
                var cs = ConfigurationManager.ConnectionStrings[connName ?? "MelteLio"] ?? ConfigurationManager.ConnectionStrings["MelteLio"];
                if (cs == null) throw new InvalidOperationException("The config has no connection string named '" + connName + "' or 'MelteLio'.");
                if (!_dals.TryGetValue(cs.Name, out dal)) _dals[cs.Name] = dal = new DAL(cs.ConnectionString);
                return _dals[connName ?? "MelteLio"] = dal;
            }
        }

        public IDatabase Db { get { return this; } }

        public DatabaseType DbType { get { return DatabaseType.SQLite; } }

        /// <summary>Rises on every write, so caches know when to reload.</summary>
        internal Int32 Version { get { return _version; } }

        /// <summary>Runs a query (or a batch of them); each result table takes the next given name. A column's type is that of its values.</summary>
        public DataSet Select(String sql, params String[] tableNames)
        {
            var ds = new DataSet();
            foreach (var result in Query(sql, null, true))
            {
                var n = ds.Tables.Count;
                var dt = new DataTable(tableNames != null && n < tableNames.Length ? tableNames[n] : n == 0 ? "Table" : "Table" + n);
                for (var c = 0; c < result.Names.Length; c++)
                {
                    var types = result.Rows.Select(r => r[c]).Where(v => v != DBNull.Value).Select(v => v.GetType()).Distinct().ToList();
                    var name = result.Names[c];
                    for (var i = 1; dt.Columns.Contains(name); i++) name = result.Names[c] + i;
                    dt.Columns.Add(name, types.Count == 1 ? types[0] : typeof(Object));
                }
                foreach (var row in result.Rows) dt.Rows.Add(row);
                ds.Tables.Add(dt);
            }
            return ds;
        }

        /// <summary>Runs a statement that changes data; returns the rows affected.</summary>
        public Int32 Execute(String sql, params String[] tableNames) { return Execute(sql, (Object[])null); }

        public void BeginTransaction(IsolationLevel level)
        {
            // The lock is held until Commit or Rollback, so other threads wait instead of joining the transaction.
            Monitor.Enter(_lock);
            try { _tx = Open().BeginTransaction(level); }
            catch { Monitor.Exit(_lock); throw; }
        }

        public void Commit() { EndTransaction(true); }

        public void Rollback() { EndTransaction(false); }

        void EndTransaction(Boolean commit)
        {
            try
            {
                if (commit) _tx.Commit(); else _tx.Rollback();
                _version++;
            }
            finally
            {
                _tx = null;
                Monitor.Exit(_lock);
            }
        }

        internal Int32 Execute(String sql, Object[] values)
        {
            return Run(sql, values, cmd => { _version++; return cmd.ExecuteNonQuery(); });
        }

        /// <summary>Inserts a row and returns the id SQLite gave it.</summary>
        internal Int64 InsertAndGetId(String sql, Object[] values)
        {
            return Run(sql, values, cmd =>
            {
                _version++;
                cmd.ExecuteNonQuery();
                cmd.CommandText = "select last_insert_rowid()";
                cmd.Parameters.Clear();
                return Convert.ToInt64(cmd.ExecuteScalar());
            });
        }

        /// <summary>The column names and rows of one query result.</summary>
        internal class Result
        {
            public String[] Names;
            public List<Object[]> Rows = new List<Object[]>();
        }

        /// <summary>Runs a query; returns its first result, or all results of a batch.</summary>
        internal List<Result> Query(String sql, Object[] values, Boolean all = false)
        {
            return Run(sql, values, cmd =>
            {
                var results = new List<Result>();
                using (var reader = cmd.ExecuteReader())
                {
                    do
                    {
                        var result = new Result { Names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray() };
                        while (reader.Read())
                        {
                            var row = new Object[result.Names.Length];
                            for (var c = 0; c < row.Length; c++) row[c] = ReadValue(reader, c);
                            result.Rows.Add(row);
                        }
                        results.Add(result);
                    } while (all && reader.NextResult());
                }
                return results;
            });
        }

        T Run<T>(String sql, Object[] values, Func<SqliteCommand, T> action)
        {
            lock (_lock)
            {
                using (var cmd = Open().CreateCommand())
                {
                    cmd.CommandText = SqlTranslator.Translate(sql);
                    cmd.Transaction = _tx;
                    for (var i = 0; values != null && i < values.Length; i++) cmd.Parameters.Add(new SqliteParameter("@p" + i, ToDb(values[i])));
                    return action(cmd);
                }
            }
        }

        SqliteConnection Open()
        {
            if (_conn != null) return _conn;
            var cs = new SqliteConnectionStringBuilder(_connStr);
            if (cs.DataSource.Contains("|DataDirectory|"))
            {
                var dir = AppDomain.CurrentDomain.GetData("DataDirectory") as String;
                if (String.IsNullOrEmpty(dir)) dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                cs.DataSource = Path.Combine(dir, cs.DataSource.Replace("|DataDirectory|", "").TrimStart('/', '\\'));
            }
            var folder = Path.GetDirectoryName(Path.GetFullPath(cs.DataSource));
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            var isNew = !File.Exists(cs.DataSource);
            var conn = new SqliteConnection(cs.ConnectionString);
            conn.Open();
            _conn = conn;
            // As XCode does, the tables of all entity classes of this database exist before the first statement runs.
            foreach (var table in EntityTables().Where(t => Create(t.ConnName) == this)) EnsureTable(table);
            // A new database gets the initial data of the SQL file of its name beside it (App_Data/MelteLio.sql).
            var seed = Path.ChangeExtension(cs.DataSource, ".sql");
            if (isNew && File.Exists(seed)) using (var cmd = conn.CreateCommand()) { cmd.CommandText = File.ReadAllText(seed); cmd.ExecuteNonQuery(); }
            return conn;
        }

        static IEnumerable<TableItem> EntityTables()
        {
            var self = typeof(DAL).Assembly;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm != self && !asm.GetReferencedAssemblies().Any(a => a.Name == self.GetName().Name)) continue;
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                {
                    if (t.IsAbstract || t.IsGenericTypeDefinition || !IsEntity(t)) continue;
                    yield return TableItem.Get(t);
                }
            }
        }

        static Boolean IsEntity(Type t)
        {
            for (var b = t.BaseType; b != null; b = b.BaseType)
                if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(Entity<>)) return t.GetConstructor(Type.EmptyTypes) != null;
            return false;
        }

        /// <summary>Creates the entity's table when missing (identity -> INTEGER PRIMARY KEY AUTOINCREMENT), adds missing columns and the indexes.</summary>
        internal void EnsureTable(TableItem table)
        {
            lock (_lock)
            {
                if (_tables.Contains(table.TableName)) return;
                var conn = Open();
                var existing = new HashSet<String>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = conn.CreateCommand())
                {
                    cmd.Transaction = _tx;
                    cmd.CommandText = "PRAGMA table_info([" + table.TableName + "])";
                    using (var r = cmd.ExecuteReader()) while (r.Read()) existing.Add(r.GetString(1));
                    var sql = new StringBuilder();
                    if (existing.Count == 0)
                    {
                        var cols = table.Fields.Select(f => ColumnSql(f, true)).ToList();
                        var keys = table.Identity == null ? table.PrimaryKeys : new List<Field>();
                        if (keys.Count > 0) cols.Add("PRIMARY KEY (" + String.Join(", ", keys.Select(k => "[" + k.ColumnName + "]")) + ")");
                        sql.Append("CREATE TABLE [" + table.TableName + "] (" + String.Join(", ", cols) + ");");
                    }
                    else
                    {
                        foreach (var f in table.Fields.Where(f => !existing.Contains(f.ColumnName) && !f.IsIdentity))
                            sql.Append("ALTER TABLE [" + table.TableName + "] ADD COLUMN " + ColumnSql(f, false) + ";");
                    }
                    foreach (var ix in table.Indexes)
                    {
                        var cols = ix.Columns.Split(',').Select(c => table.FindByName(c.Trim())).ToList();
                        if (cols.Any(c => c == null) || cols.All(c => c.IsIdentity)) continue;
                        sql.Append("CREATE " + (ix.Unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS [" + ix.Name + "] ON [" + table.TableName + "] (" + String.Join(", ", cols.Select(c => "[" + c.ColumnName + "]")) + ");");
                    }
                    if (sql.Length > 0)
                    {
                        cmd.CommandText = sql.ToString();
                        cmd.ExecuteNonQuery();
                    }
                }
                _tables.Add(table.TableName);
            }
        }

        static String ColumnSql(Field f, Boolean create)
        {
            if (f.IsIdentity) return "[" + f.ColumnName + "] INTEGER PRIMARY KEY AUTOINCREMENT";
            var type = Regex.Replace(f.Column.RawType ?? "", @"\(\s*max\s*\)", "", RegexOptions.IgnoreCase).Trim();
            if (type.Length == 0) type = RawTypeOf(f.Type);
            var sql = "[" + f.ColumnName + "] " + type;
            if (Regex.IsMatch(type, "char|text", RegexOptions.IgnoreCase)) sql += " COLLATE NOCASE";
            var def = f.Column.DefaultValue;
            if (def == null) return sql;
            if (String.Equals(def, "getdate()", StringComparison.OrdinalIgnoreCase))
                return create ? sql + " DEFAULT (datetime('now','localtime'))" : sql;
            if (String.Equals(def, "newid()", StringComparison.OrdinalIgnoreCase))
                return create ? sql + " DEFAULT (" + NewId + ")" : sql;
            Decimal number;
            if (Decimal.TryParse(def, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number)) return sql + " DEFAULT " + def;
            return sql + " DEFAULT '" + def.Replace("'", "''") + "'";
        }

        const String NewId = "lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))";

        static String RawTypeOf(Type t)
        {
            if (t == typeof(Int32) || t == typeof(Int64) || t.IsEnum) return "int";
            if (t == typeof(DateTime)) return "datetime";
            if (t == typeof(Boolean)) return "bit";
            if (t == typeof(Decimal)) return "decimal";
            if (t == typeof(Double) || t == typeof(Single)) return "float";
            if (t == typeof(Guid)) return "uniqueidentifier";
            return "nvarchar";
        }

        /// <summary>Values as SQLite stores them: dates as sortable text, Guids as text, booleans as 1/0.</summary>
        static Object ToDb(Object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            if (value is Guid) return value.ToString();
            if (value is Boolean) return (Boolean)value ? 1 : 0;
            if (value is Enum) return Convert.ToInt32(value);
            return value;
        }

        /// <summary>A column's value, typed by its declared type where the text allows it, else as stored.</summary>
        static Object ReadValue(SqliteDataReader reader, Int32 i)
        {
            if (reader.IsDBNull(i)) return DBNull.Value;
            try { return reader.GetValue(i); }
            catch (FormatException) { return reader.GetString(i); }
            catch (InvalidCastException) { return reader.GetString(i); }
        }
    }
}
