// Part of the DevExpress XPO stand-in: the data layer, one SQLite file with a table per persistent class.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace DevExpress.Xpo
{
    internal sealed class SQLiteDataLayer : IDataLayer
    {
        private readonly SqliteConnection m_Connection;
        private readonly HashSet<Type> m_Tables = new HashSet<Type>();
        private SqliteTransaction m_Transaction;
        private int m_TransactionDepth;

        public SQLiteDataLayer(string path)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            m_Connection = new SqliteConnection("Data Source=" + path + ";Version=3");
            m_Connection.Open();
        }

        /// <summary>Locks the layer for a series of reads and writes (sessions may be used from a worker thread).</summary>
        public object SyncRoot
        {
            get { return m_Connection; }
        }

        /// <summary>Creates the class's table, or adds the columns it lacks.</summary>
        public void EnsureTable(XPClassInfo info)
        {
            lock (SyncRoot)
            {
                if (m_Tables.Contains(info.Type))
                {
                    return;
                }
                Execute(string.Format("CREATE TABLE IF NOT EXISTS {0} (\"Oid\" INTEGER PRIMARY KEY)", Quote(info.Table)));
                HashSet<string> existing = new HashSet<string>();
                using (SqliteCommand command = Command("PRAGMA table_info(" + Quote(info.Table) + ")"))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        existing.Add(reader.GetString(1));
                    }
                }
                IEnumerable<KeyValuePair<string, Type>> columns = info.Fields.Select(f => new KeyValuePair<string, Type>(f.Name, f.FieldType))
                    .Concat(info.DelayedProperties.Select(p => new KeyValuePair<string, Type>(p.Name, p.PropertyType)));
                foreach (KeyValuePair<string, Type> column in columns)
                {
                    if (!existing.Contains(column.Key))
                    {
                        Execute(string.Format("ALTER TABLE {0} ADD COLUMN {1} {2}", Quote(info.Table), Quote(column.Key), XPClassInfo.ColumnType(column.Value)));
                    }
                }
                foreach (string column in info.UniqueColumns)
                {
                    Execute(string.Format("CREATE UNIQUE INDEX IF NOT EXISTS {0} ON {1} ({2})", Quote("iu_" + info.Table + "_" + column), Quote(info.Table), Quote(column)));
                }
                m_Tables.Add(info.Type);
            }
        }

        /// <summary>Rows of the class's table (without the delayed columns), all or those whose column equals the value.</summary>
        public List<Dictionary<string, object>> Select(XPClassInfo info, string column, object value)
        {
            EnsureTable(info);
            string columns = string.Join(", ", new[] { "\"Oid\"" }.Concat(info.Fields.Select(f => Quote(f.Name))));
            string sql = string.Format("SELECT {0} FROM {1}", columns, Quote(info.Table));
            if (column != null)
            {
                sql += " WHERE " + Quote(column) + " = @value";
            }
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            lock (SyncRoot)
            {
                using (SqliteCommand command = Command(sql))
                {
                    if (column != null)
                    {
                        command.Parameters.AddWithValue("@value", ToDb(value));
                    }
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Dictionary<string, object> row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                row[reader.GetName(i)] = reader.GetValue(i);
                            }
                            rows.Add(row);
                        }
                    }
                }
            }
            return rows;
        }

        public object SelectValue(XPClassInfo info, string column, int oid)
        {
            EnsureTable(info);
            lock (SyncRoot)
            {
                using (SqliteCommand command = Command(string.Format("SELECT {0} FROM {1} WHERE \"Oid\" = @oid", Quote(column), Quote(info.Table))))
                {
                    command.Parameters.AddWithValue("@oid", oid);
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>Adds a row and returns its Oid: the given one when above 0, otherwise the next free one.</summary>
        public int Insert(XPClassInfo info, int oid)
        {
            EnsureTable(info);
            lock (SyncRoot)
            {
                using (SqliteCommand command = Command(string.Format("INSERT INTO {0} (\"Oid\") VALUES (@oid)", Quote(info.Table))))
                {
                    command.Parameters.AddWithValue("@oid", oid > 0 ? (object)oid : DBNull.Value);
                    command.ExecuteNonQuery();
                }
                using (SqliteCommand command = Command("SELECT last_insert_rowid()"))
                {
                    return Convert.ToInt32(command.ExecuteScalar());
                }
            }
        }

        public void Update(XPClassInfo info, int oid, IList<KeyValuePair<string, object>> values)
        {
            if (values.Count == 0)
            {
                return;
            }
            EnsureTable(info);
            lock (SyncRoot)
            {
                string assignments = string.Join(", ", values.Select((v, i) => Quote(v.Key) + " = @p" + i));
                using (SqliteCommand command = Command(string.Format("UPDATE {0} SET {1} WHERE \"Oid\" = @oid", Quote(info.Table), assignments)))
                {
                    for (int i = 0; i < values.Count; i++)
                    {
                        command.Parameters.AddWithValue("@p" + i, ToDb(values[i].Value));
                    }
                    command.Parameters.AddWithValue("@oid", oid);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The row is removed at once. In XPO, deletes of XPObject rows are deferred by default:
        /// the row is marked in a GCRecord column rather than removed.
        /// </summary>
        public void Delete(XPClassInfo info, int oid)
        {
            EnsureTable(info);
            lock (SyncRoot)
            {
                using (SqliteCommand command = Command(string.Format("DELETE FROM {0} WHERE \"Oid\" = @oid", Quote(info.Table))))
                {
                    command.Parameters.AddWithValue("@oid", oid);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Starts a transaction, or joins the one already open.</summary>
        public void Begin()
        {
            if (m_TransactionDepth++ == 0)
            {
                m_Transaction = m_Connection.BeginTransaction();
            }
        }

        public void End(bool commit)
        {
            if (--m_TransactionDepth > 0)
            {
                return;
            }
            if (commit)
            {
                m_Transaction.Commit();
            }
            else
            {
                m_Transaction.Rollback();
                m_Tables.Clear();
            }
            m_Transaction.Dispose();
            m_Transaction = null;
        }

        /// <summary>A stored value as the field's type (null for NULL).</summary>
        public static object FromDb(object value, Type type)
        {
            if (value == null || value is DBNull)
            {
                return null;
            }
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsEnum)
            {
                return Enum.ToObject(t, Convert.ToInt64(value));
            }
            if (t == typeof(DateTime))
            {
                return new DateTime(Convert.ToInt64(value));
            }
            if (t == typeof(bool))
            {
                return Convert.ToInt64(value) != 0;
            }
            if (t == typeof(Color))
            {
                return Color.FromArgb(Convert.ToInt32(value));
            }
            if (t == typeof(decimal))
            {
                return decimal.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            }
            if (t == typeof(byte[]))
            {
                return (byte[])value;
            }
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        private static object ToDb(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is XPObject)
            {
                return ((XPObject)value).Oid;
            }
            if (value is Enum)
            {
                return Convert.ToInt64(value);
            }
            if (value is bool)
            {
                return (bool)value ? 1L : 0L;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).Ticks;
            }
            if (value is Color)
            {
                return (long)((Color)value).ToArgb();
            }
            if (value is decimal)
            {
                return ((decimal)value).ToString(CultureInfo.InvariantCulture);
            }
            if (value is float)
            {
                return (double)(float)value;
            }
            return value;
        }

        private SqliteCommand Command(string sql)
        {
            SqliteCommand command = m_Connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = m_Transaction;
            return command;
        }

        private void Execute(string sql)
        {
            using (SqliteCommand command = Command(sql))
            {
                command.ExecuteNonQuery();
            }
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
