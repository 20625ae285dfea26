// Stand-in for SQL Server's client (System.Data.SqlClient) that hands the work to
// MySqlConnector against MariaDB.
using System.Data.Common;

namespace System.Data.SqlClient
{
    /// <summary>Every database error (server error, failed connect, timeout) surfaces as this type.
    /// The MySqlConnector exception is kept as InnerException.</summary>
    public sealed class SqlException : DbException
    {
        internal SqlException(string message, Exception inner) : base(message, inner) { }

        internal static SqlException From(MySqlConnector.MySqlException e)
        {
            return new SqlException(e.Message, e);
        }
    }
}
