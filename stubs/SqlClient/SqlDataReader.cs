// Stand-in for SQL Server's client (System.Data.SqlClient) that hands the work to
// MySqlConnector against MariaDB.
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader : IDisposable
    {
        private readonly MySqlDataReader inner;

        internal SqlDataReader(MySqlDataReader inner) { this.inner = inner; }

        public bool HasRows { get { return inner.HasRows; } }

        public bool Read()
        {
            try { return inner.Read(); }
            catch (MySqlException e) { throw SqlException.From(e); }
        }

        public void Close()
        {
            try { inner.Close(); }
            catch (MySqlException e) { throw SqlException.From(e); }
        }

        public void Dispose() { Close(); }

        public bool IsDBNull(int i) { return inner.IsDBNull(i); }
        public string GetString(int i) { return inner.GetString(i); }
        public DateTime GetDateTime(int i) { return inner.GetDateTime(i); }
        public int GetInt32(int i) { return inner.GetInt32(i); }

        /// <summary>CHAR(36) ids come back as Guid from MySqlConnector.</summary>
        public Guid GetGuid(int i) { return inner.GetGuid(i); }

        /// <summary>The CAST(... AS UNSIGNED) the stand-in makes of AS BIT reads as nonzero = true.</summary>
        public bool GetBoolean(int i) { return inner.GetBoolean(i); }
    }
}
