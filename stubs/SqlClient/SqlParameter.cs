// Stand-in for SQL Server's client (System.Data.SqlClient) that hands the work to
// MySqlConnector against MariaDB.
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    public sealed class SqlParameter
    {
        public SqlParameter()
        {
            SqlDbType = SqlDbType.NVarChar;
            Direction = ParameterDirection.Input;
        }

        public string ParameterName { get; set; }
        /// <summary>Decides the CLR type an output value is given back as.</summary>
        public SqlDbType SqlDbType { get; set; }
        /// <summary>Output strings longer than a positive Size are cut to it, as SqlClient does.</summary>
        public int Size { get; set; }
        /// <summary>Kept only; input values are sent by their CLR type.</summary>
        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        /// <summary>null (parameter "not supplied" in SqlClient) is sent as SQL NULL, like DBNull.Value.</summary>
        public object Value { get; set; }

        /// <summary>Turns a value MySqlConnector gave back into the CLR type SqlClient gives for SqlDbType.</summary>
        internal void SetOutputValue(object v)
        {
            if (v == null || v is DBNull) { Value = DBNull.Value; return; }
            switch (SqlDbType)
            {
                case SqlDbType.UniqueIdentifier:
                    if (!(v is Guid)) v = new Guid(AsString(v));
                    break;
                case SqlDbType.Int: v = Convert.ToInt32(v is byte[] ? AsString(v) : v); break;
                case SqlDbType.Bit: v = Convert.ToBoolean(v is byte[] || v is string ? (object)long.Parse(AsString(v)) : v); break;
                case SqlDbType.DateTime: v = Convert.ToDateTime(v is byte[] ? AsString(v) : v); break;
                case SqlDbType.VarBinary: if (v is string) v = Text.Encoding.UTF8.GetBytes((string)v); break;
                case SqlDbType.NVarChar:
                    string s = AsString(v);
                    v = Size > 0 && s.Length > Size ? s.Substring(0, Size) : s;
                    break;
            }
            Value = v;
        }

        private static string AsString(object v)
        {
            return v is byte[] ? Text.Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, Globalization.CultureInfo.InvariantCulture);
        }
    }

    public sealed class SqlParameterCollection
    {
        internal readonly List<SqlParameter> Items = new List<SqlParameter>();

        internal SqlParameterCollection() { }

        public SqlParameter Add(SqlParameter value)
        {
            if (value == null) throw new ArgumentNullException("value");
            Items.Add(value);
            return value;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size)
        {
            return Add(new SqlParameter { ParameterName = parameterName, SqlDbType = sqlDbType, Size = size });
        }

        public SqlParameter this[string parameterName]
        {
            get
            {
                foreach (SqlParameter p in Items)
                    if (string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
                        return p;
                throw new IndexOutOfRangeException("An SqlParameter with ParameterName '" + parameterName + "' is not contained by this SqlParameterCollection.");
            }
        }
    }
}
