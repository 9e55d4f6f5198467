/*
 * Saves a record into a MySQL table. saveRecord gets the connection settings for a connection id
 * from the server, opens a connection, and inserts the non-empty, non-primary-key fields with an
 * INSERT ... SET statement whose values are passed as parameters. It reports success as an empty
 * string and failure as a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Catcher.Entity;
using Guodao;

namespace Catcher.Proxy
{
    public class mysql
    {
        static Connection getConnstr(int connid)
        {
            string url = Config.Url.getConnStr + connid;
            var s = Net.Http.getJSONString(url);
            return Guodao.IO.Stream.ToObject(s, typeof(Connection)) as Connection;

        }

        static Cara.InterfaceConnection getConnection(int connid)
        {
            var c = getConnstr(connid);
            if (Guodao.common.IsNotEmpty(c))
                return Cara.ConnectionFactory.Create(c.name, c.host, c.user, c.password, c.port, c.catalog, "mysql", 3600);
            else
                return null;
        }

        static Field getPrimaryKey(List<Field> fields)
        {
            // Returns the first field flagged as primary key, or null when none is.
            return fields.FirstOrDefault(f => f.primarykey);
        }

        static string quoteName(string name)
        {
            // Each dot-separated part is wrapped in backticks, and backticks inside it are
            // doubled, so db.t`x becomes `db`.`t``x`.
            return string.Join(".", name.Split('.').Select(n => "`" + n.Replace("`", "``") + "`"));
        }

        public static string saveRecord(int connid, string tablename, List<Field> fields)
        {
            try
            {
                var conn = getConnection(connid);
                if (conn == null)
                    return "不能创建数据连接";

                var properties = fields.Filter(f => Guodao.common.IsNotEmpty(f.content) && f.primarykey == false);
                var names = properties.Map(f => f.name);
                var assignments = names.Map(f => quoteName(f) + "=?" + f);
                var values = properties.Map(f => f.content.ToString().Trim()).ToArray();
                // Fields a and b give "insert into `tbl` set `a`=?a,`b`=?b", with the values array
                // in the same order as the names.
                var sql = "insert into " + quoteName(tablename) + " set " + assignments.Join(",");
                conn.Update(sql, values);

                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }



        }
    }
}
