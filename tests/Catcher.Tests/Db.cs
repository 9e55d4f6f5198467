using System.Collections.Generic;
using System.Linq;
using MySqlConnector;

namespace Catcher.Tests
{
    /// <summary>Reads the local MariaDB that the stub server's connection 1 names.</summary>
    static class Db
    {
        /// <summary>Each row's columns joined by '|'; the one parameter is ?t.</summary>
        public static List<string> Rows(string sql, string t)
        {
            using (var conn = new MySqlConnection("Server=127.0.0.1;User ID=catcher;Password=catcher;Database=catcher"))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("?t", t);
                conn.Open();
                var rows = new List<string>();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => reader[i].ToString())));
                return rows;
            }
        }
    }
}
