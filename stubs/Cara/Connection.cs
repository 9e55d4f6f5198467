// Stand-in for the Cara database library (its maker's, not served by any registry):
// a connection that runs SQL with ?name parameters, handed on to MySqlConnector.
using System;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Cara
{
    public interface InterfaceConnection
    {
        /// <summary>Binds the values, in order, to the ?name parameters of sql and executes it.</summary>
        int Update(string sql, params object[] values);
    }

    public static class ConnectionFactory
    {
        public static InterfaceConnection Create(string name, string host, string user, string password, int port, string catalog, string type, int timeout)
        {
            if (type != "mysql")
                throw new NotSupportedException(type);
            var builder = new MySqlConnectionStringBuilder
            {
                Server = host,
                Port = (uint)port,
                UserID = user,
                Password = password,
                Database = catalog,
                DefaultCommandTimeout = (uint)timeout,
                CharacterSet = "utf8mb4"
            };
            return new MySqlDatabase(builder.ConnectionString);
        }
    }

    class MySqlDatabase : InterfaceConnection
    {
        static readonly Regex parameterName = new Regex(@"\?(\w+)");
        readonly string connectionString;

        public MySqlDatabase(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public int Update(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(connectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                var names = parameterName.Matches(sql);
                for (int i = 0; i < names.Count; i++)
                    cmd.Parameters.AddWithValue("?" + names[i].Groups[1].Value, values[i]);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
