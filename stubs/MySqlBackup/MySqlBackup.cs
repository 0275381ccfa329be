// Stands in for MySqlBackup.NET (class MySqlBackup, MySql.Data flavour), which NuGet does not
// serve for MySql.Data. Only what DAL/CtrlBase.BackUpDataBase calls is here: the constructor
// taking a MySqlCommand, ExportToFile and Dispose. The dump is written through the command's
// connection (which must be open): for each base table its SHOW CREATE TABLE statement, then one
// INSERT per row.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace MySql.Data.MySqlClient
{
    public class MySqlBackup : IDisposable
    {
        public MySqlCommand Command { get; set; }

        public MySqlBackup(MySqlCommand cmd)
        {
            Command = cmd;
        }

        /// <summary>
        /// Writes the whole current database of the command's connection to the file as SQL.
        /// </summary>
        public void ExportToFile(string filePath)
        {
            string folder = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            using (var writer = new StreamWriter(filePath, false, new UTF8Encoding(false)))
            {
                Export(writer);
            }
        }

        private void Export(TextWriter writer)
        {
            MySqlConnection connection = Command.Connection;
            string database = connection.Database;

            writer.WriteLine("-- Dump of database `{0}`, {1:yyyy-MM-dd HH:mm:ss}", database, DateTime.Now);
            writer.WriteLine("/*!40101 SET NAMES utf8mb4 */;");
            writer.WriteLine("/*!40014 SET FOREIGN_KEY_CHECKS=0 */;");
            writer.WriteLine();

            var tables = new List<string>();
            // Only base tables are listed, so the dump holds no views, stored routines, triggers
            // or events. MySqlBackup.NET exports those too by default.
            Command.CommandText = "SHOW FULL TABLES WHERE Table_type = 'BASE TABLE'";
            Command.Parameters.Clear();
            using (MySqlDataReader reader = Command.ExecuteReader())
            {
                while (reader.Read())
                    tables.Add(reader.GetString(0));
            }

            foreach (string table in tables)
            {
                string quotedTable = QuoteIdentifier(table);

                Command.CommandText = "SHOW CREATE TABLE " + quotedTable;
                string createTable;
                using (MySqlDataReader reader = Command.ExecuteReader())
                {
                    reader.Read();
                    createTable = reader.GetString(1);
                }

                writer.WriteLine("DROP TABLE IF EXISTS {0};", quotedTable);
                writer.WriteLine(createTable + ";");
                writer.WriteLine();

                Command.CommandText = "SELECT * FROM " + quotedTable;
                using (MySqlDataReader reader = Command.ExecuteReader())
                {
                    var columns = new string[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                        columns[i] = QuoteIdentifier(reader.GetName(i));
                    string insertHead = string.Format("INSERT INTO {0} ({1}) VALUES (", quotedTable, string.Join(",", columns));

                    // Each row is written as its own INSERT statement. MySqlBackup.NET by default
                    // groups many rows into one multi-row INSERT, up to a maximum SQL length.
                    while (reader.Read())
                    {
                        var sb = new StringBuilder(insertHead);
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (i > 0) sb.Append(',');
                            sb.Append(ToSqlLiteral(reader.GetValue(i)));
                        }
                        sb.Append(");");
                        writer.WriteLine(sb.ToString());
                    }
                }
                writer.WriteLine();
            }

            writer.WriteLine("/*!40014 SET FOREIGN_KEY_CHECKS=1 */;");
        }

        private static string QuoteIdentifier(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        private static string ToSqlLiteral(object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            if (value is byte[] bytes)
            {
                if (bytes.Length == 0) return "''";
                var hex = new StringBuilder("0x", 2 + bytes.Length * 2);
                foreach (byte b in bytes) hex.Append(b.ToString("X2"));
                return hex.ToString();
            }
            if (value is bool boolean)
                return boolean ? "1" : "0";
            if (value is DateTime date)
                return "'" + date.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
            if (value is TimeSpan time)
                return "'" + time.ToString("c", CultureInfo.InvariantCulture) + "'";
            if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is decimal || value is float || value is double)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (value is MySql.Data.Types.MySqlDateTime mysqlDate)
                return mysqlDate.IsValidDateTime
                    ? "'" + mysqlDate.GetDateTime().ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'"
                    : "'0000-00-00 00:00:00'";

            return "'" + EscapeString(Convert.ToString(value, CultureInfo.InvariantCulture)) + "'";
        }

        private static string EscapeString(string text)
        {
            var sb = new StringBuilder(text.Length + 8);
            foreach (char c in text)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '\0': sb.Append("\\0"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\x1a': sb.Append("\\Z"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        public void Dispose()
        {
        }
    }
}
