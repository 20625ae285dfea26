// Stand-in for SQL Server's client (System.Data.SqlClient) that hands the work to
// MySqlConnector against MariaDB.
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>The connection string is MySqlConnector's (Server=...;Port=...;Database=...;User ID=...;Password=...).</summary>
    public sealed class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();

        public SqlConnection() { }

        public SqlConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set
            {
                if (Inner.State != ConnectionState.Closed)
                    throw new InvalidOperationException("The ConnectionString property can only be set while the connection is closed.");
                Inner.ConnectionString = value;
            }
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Open()
        {
            try
            {
                Inner.Open();
                // [bracketed] names in the DAL's T-SQL text parse under MariaDB's MSSQL mode. Pooled
                // sessions are reset on reuse, so the mode is set on every open.
                using (var cmd = new MySqlCommand("SET SESSION sql_mode = 'MSSQL,STRICT_ALL_TABLES'", Inner))
                    cmd.ExecuteNonQuery();
            }
            catch (MySqlException e) { throw SqlException.From(e); }
        }

        public void Close()
        {
            try { Inner.Close(); }
            catch (MySqlException e) { throw SqlException.From(e); }
        }

        public void Dispose() { Close(); }
    }
}
