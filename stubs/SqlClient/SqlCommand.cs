// Stand-in for SQL Server's client (System.Data.SqlClient) that hands the work to
// MySqlConnector against MariaDB.
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand
    {
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();

        public SqlCommand()
        {
            CommandTimeout = 30;
            CommandType = CommandType.Text;
        }

        public SqlCommand(string cmdText, SqlConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public int CommandTimeout { get; set; }
        public SqlConnection Connection { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public SqlParameterCollection Parameters { get { return parameters; } }

        public int ExecuteNonQuery()
        {
            MySqlCommand cmd = Build();
            try
            {
                int n = cmd.ExecuteNonQuery();
                // Real SqlClient fills output parameters itself; here their values are copied back
                // by position, which pairs each SqlParameter with the MySqlParameter that Build
                // added in the same order.
                for (int i = 0; i < parameters.Items.Count; i++)
                    if (parameters.Items[i].Direction != ParameterDirection.Input)
                        parameters.Items[i].SetOutputValue(cmd.Parameters[i].Value);
                return n;
            }
            catch (MySqlException e) { throw SqlException.From(e); }
        }

        public SqlDataReader ExecuteReader()
        {
            MySqlCommand cmd = Build();
            try { return new SqlDataReader(cmd.ExecuteReader()); }
            catch (MySqlException e) { throw SqlException.From(e); }
        }

        private MySqlCommand Build()
        {
            if (Connection == null)
                throw new InvalidOperationException("ExecuteNonQuery/ExecuteReader: Connection property has not been initialized.");
            var cmd = new MySqlCommand(CommandType == CommandType.Text ? Translate(CommandText) : CommandText, Connection.Inner);
            cmd.CommandType = CommandType;
            cmd.CommandTimeout = CommandTimeout;
            // MySqlConnector matches "@p_x" to procedure parameter "p_x" (the '@' is dropped).
            foreach (SqlParameter p in parameters.Items)
                cmd.Parameters.Add(new MySqlParameter(p.ParameterName, p.Value ?? DBNull.Value) { Direction = p.Direction });
            return cmd;
        }

        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+)TOP\s*\(?\s*(\d+)\s*\)?\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex AsBit = new Regex(@"\bAS\s+BIT\s*\)", RegexOptions.IgnoreCase);

        /// <summary>The only T-SQL in the DAL's text commands MariaDB (in MSSQL mode) cannot take:
        /// SELECT TOP n ... becomes SELECT ... LIMIT n, and CAST(... AS BIT) becomes CAST(... AS UNSIGNED).</summary>
        internal static string Translate(string sql)
        {
            if (sql == null) return null;
            sql = AsBit.Replace(sql, "AS UNSIGNED)");
            // Unlike SqlClient, which sends the text unchanged, TOP is rewritten only at the very
            // start of the text: "SELECT TOP (5) a FROM t" becomes "SELECT a FROM t LIMIT 5".
            Match m = Top.Match(sql);
            if (m.Success)
                sql = m.Groups[1].Value + m.Groups[3].Value.TrimEnd() + " LIMIT " + m.Groups[2].Value;
            return sql;
        }
    }
}
