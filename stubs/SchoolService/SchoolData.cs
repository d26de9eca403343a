// Stand-in for the school's web service: its databases, one SQLite file a name the app sends, made from the seed on a
// first start. The app's SQL is SQL Server's and runs as it is, with GETDATE and CONVERT(VARCHAR(n), date, 101) added as
// functions; ISNULL is an operator in SQLite, so a call of it is read as SQLite's IFNULL.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SchoolService
{
    public class SchoolData
    {
        public SchoolData(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
        }

        public string Folder { get; }

        public void CreateDatabases(string seedFolder)
        {
            foreach (var seed in Directory.GetFiles(seedFolder, "*.sql"))
            {
                string file = Path.Combine(Folder, Path.GetFileNameWithoutExtension(seed) + ".db");
                if (File.Exists(file))
                    continue;
                using var connection = new SqliteConnection("Data Source=" + file);
                connection.Open();
                using var command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(seed);
                command.ExecuteNonQuery();
            }
        }

        // Only the databases that exist: a name the service doesn't hold fails.
        public SqliteConnection Open(string dbName)
        {
            if (!Regex.IsMatch(dbName ?? "", "^[A-Za-z0-9_]+$"))
                throw new ArgumentException("no database " + dbName);
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Path.Combine(Folder, dbName + ".db"), Mode = SqliteOpenMode.ReadWrite }.ToString());
            connection.Open();
            connection.CreateFunction("GETDATE", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            connection.CreateFunction("VARCHAR", (long length) => length);
            connection.CreateFunction("CONVERT", (long length, object value, long style) => Convert(length, value, style));
            return connection;
        }

        // CONVERT(VARCHAR(n), value, 101): the date as MM/dd/yyyy, both for the app's MM/dd/yyyy text and GETDATE()'s values.
        static object Convert(long length, object value, long style)
        {
            if (value is null or DBNull)
                return DBNull.Value;
            string text = System.Convert.ToString(value, CultureInfo.InvariantCulture);
            // the invariant culture reads MM/dd/yyyy and yyyy-MM-dd HH:mm:ss alike
            if (style == 101 && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                text = date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            return text.Length > length ? text.Substring(0, (int)length) : text;
        }

        public SqliteCommand Command(SqliteConnection connection, string sql, params (string Name, object Value)[] parameters)
        {
            var command = connection.CreateCommand();
            command.CommandText = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            foreach (var (name, value) in parameters)
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            return command;
        }

        public DataTable Query(string dbName, string sql, params (string Name, object Value)[] parameters)
        {
            using var connection = Open(dbName);
            using var reader = Command(connection, sql, parameters).ExecuteReader();
            var table = new DataTable("Table");
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i) is string n && n != "" ? n : "Column" + (i + 1);
                table.Columns.Add(table.Columns.Contains(name) ? name + (i + 1) : name, typeof(string));
            }
            while (reader.Read())
                table.Rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? (object)DBNull.Value : System.Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture)).ToArray());
            return table;
        }
    }
}
