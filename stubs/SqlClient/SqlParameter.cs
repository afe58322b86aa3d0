// Stand-in for System.Data.SqlClient that hands each call on to MySqlConnector (MariaDB).
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlParameter
    {
        public string ParameterName { get; set; }
        public SqlDbType? SqlDbType { get; set; }
        public object Value { get; set; }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        // A fresh MySqlParameter is built at each execution, so Value may change until then.
        internal MySqlParameter ToMySql()
        {
            var p = new MySqlParameter();
            p.ParameterName = ParameterName;
            // Only Image and VarBinary are mapped, so any other SqlDbType is dropped and the type
            // follows the value. A null Value is sent as DBNull, unlike the real SqlClient, which
            // omits it.
            if (SqlDbType == System.Data.SqlDbType.Image)
                p.MySqlDbType = MySqlDbType.LongBlob;
            else if (SqlDbType == System.Data.SqlDbType.VarBinary)
                p.MySqlDbType = MySqlDbType.VarBinary;
            p.Value = Value ?? DBNull.Value;
            return p;
        }
    }

    public class SqlParameterCollection
    {
        internal readonly List<SqlParameter> Items = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter parameter)
        {
            Items.Add(parameter);
            return parameter;
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }

        // Finds a parameter by name, with or without its leading '@'.
        internal SqlParameter Find(string name)
        {
            foreach (var p in Items)
            {
                if (string.Equals(p.ParameterName.TrimStart('@'), name.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
                    return p;
            }
            return null;
        }
    }
}
