// Stands in for DevExpress.Xpo's XpoDefault and IDataLayer: a data layer is one SQLite file opened through Mono.Data.Sqlite.
using System;
using System.Data.Common;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo
{
    /// <summary>
    /// The store a session reads and writes.
    /// </summary>
    public interface IDataLayer
    {
    }

    public static class XpoDefault
    {
        /// <summary>
        /// The layer of Session.DefaultSession and of sessions made without one.
        /// </summary>
        public static IDataLayer DataLayer { get; set; }

        /// <summary>
        /// Takes "XpoProvider=SQLite;Data Source=&lt;path&gt;". Other providers are not served.
        /// </summary>
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new ArgumentException("No connection string was given to the data layer.", "connectionString");
            }
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object provider;
            builder.TryGetValue("XpoProvider", out provider);
            if (!"SQLite".Equals(provider as string, StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException(string.Format(
                    "This XPO stand-in stores only in SQLite; the provider '{0}' is not served.", provider));
            }
            object path;
            if (!builder.TryGetValue("Data Source", out path) || string.IsNullOrEmpty(path as string))
            {
                throw new ArgumentException("The SQLite connection string names no Data Source.", "connectionString");
            }
            return new SQLiteDataLayer((string)path);
        }
    }
}
