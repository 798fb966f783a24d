// Stands in for DevExpress.Xpo.DB: the auto-create option and the connection-string helpers of the providers.
using System;

namespace DevExpress.Xpo.DB
{
    /// <summary>
    /// This stub has only DatabaseAndSchema; DevExpress's AutoCreateOption also offers None,
    /// SchemaOnly and SchemaAlreadyExists.
    /// </summary>
    public enum AutoCreateOption
    {
        /// <summary>
        /// Creates the database file and the tables of the persistent classes when missing.
        /// </summary>
        DatabaseAndSchema
    }

    public static class ConnectionProviderSql
    {
        /// <summary>
        /// Quotes a value holding separators or quotes so it reads back whole from a connection string.
        /// </summary>
        public static string EscapeConnectionStringArgument(string argument)
        {
            if (argument == null)
            {
                return string.Empty;
            }
            if (argument.IndexOfAny(new[] { ';', '=', '\'', '"' }) < 0 && argument.Trim() == argument)
            {
                return argument;
            }
            return "\"" + argument.Replace("\"", "\"\"") + "\"";
        }

        internal static string Build(string provider, params string[] pairs)
        {
            string result = "XpoProvider=" + provider + ";";
            for (int i = 0; i < pairs.Length; i += 2)
            {
                result += pairs[i] + "=" + EscapeConnectionStringArgument(pairs[i + 1]) + ";";
            }
            return result;
        }
    }

    public static class MSSqlConnectionProvider
    {
        public static string GetConnectionString(string server, string userId, string password, string database)
        {
            return ConnectionProviderSql.Build("MSSqlServer", "Data Source", server, "User ID", userId,
                "Password", password, "Initial Catalog", database, "Persist Security Info", "true");
        }

        public static string GetConnectionString(string server, string database)
        {
            return ConnectionProviderSql.Build("MSSqlServer", "Data Source", server, "Integrated Security", "SSPI",
                "Initial Catalog", database);
        }
    }

    public static class AccessConnectionProvider
    {
        public static string GetConnectionString(string database)
        {
            return ConnectionProviderSql.Build("MSAccess", "Provider", "Microsoft.Jet.OLEDB.4.0", "Data Source", database);
        }
    }

    public static class MySqlConnectionProvider
    {
        public static string GetConnectionString(string server, string userId, string password, string database)
        {
            return ConnectionProviderSql.Build("MySql", "Server", server, "User ID", userId, "Password", password,
                "Database", database);
        }
    }

    public static class DB2ConnectionProvider
    {
        public static string GetConnectionString(string server, string database, string userId, string password)
        {
            return ConnectionProviderSql.Build("DB2", "Server", server, "Database", database, "User ID", userId,
                "Password", password);
        }
    }
}
