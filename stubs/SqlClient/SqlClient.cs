// Stand-in for SQL Server and its client System.Data.SqlClient, which can't be had here:
// the SQL runs on SQLite (Microsoft.Data.Sqlite); the connection string names the file ("Data Source=Blog.db").
// It does the two SQL Server things SQLite lacks: @@identity, and an insert with no column list
// that leaves out the identity column. Reader columns are found whatever their case.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : SqliteConnection
    {
        public SqlConnection(string connectionString) : base(connectionString) { }
    }

    public class SqlParameter : SqliteParameter
    {
        public SqlParameter(string parameterName, object value) : base(parameterName, value) { }
    }

    public class SqlCommand : SqliteCommand
    {
        public SqlCommand(string sql, SqlConnection connection) : base(sql, connection) { }

        public override object ExecuteScalar()
        {
            ToSqlite();
            return base.ExecuteScalar();
        }

        public new SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            ToSqlite();
            return new SqlDataReader(base.ExecuteReader(behavior));
        }

        private void ToSqlite()
        {
            string sql = Regex.Replace(CommandText, "@@identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            CommandText = Regex.Replace(sql, @"insert\s+into\s+(\w+)\s+values", m =>
            {
                SqliteCommand columns = new SqliteCommand("select group_concat(name) from pragma_table_info(@table) where not (pk and type like 'integer')", Connection);
                columns.Parameters.AddWithValue("@table", m.Groups[1].Value);
                return "insert into " + m.Groups[1].Value + "(" + columns.ExecuteScalar() + ") values";
            }, RegexOptions.IgnoreCase);
        }
    }

    public class SqlDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal SqlDataReader(SqliteDataReader reader) { this.reader = reader; }

        public object this[string name] => reader[name];

        public bool Read() => reader.Read();

        public void Close() => reader.Close();

        public void Dispose() => reader.Dispose();
    }
}
