// Stand-in for System.Data.SqlClient that hands each call on to MySqlConnector (MariaDB).
using System;
using System.Data;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Inner;
        internal readonly string ConnectionString;

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
            Inner = new MySqlConnection(connectionString);
        }

        public ConnectionState State { get { return Inner.State; } }

        public string Database { get { return Inner.Database; } }

        public void Open()
        {
            Inner.Open();
            // MSSQL mode lets MariaDB read [bracketed] names.
            using (var cmd = new MySqlCommand("SET SESSION sql_mode='MSSQL'", Inner))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }

        /// <summary>
        /// The transaction name is ignored here, whereas the real SqlConnection hands it to SQL
        /// Server as the transaction's name.
        /// </summary>
        public SqlTransaction BeginTransaction(string transactionName)
        {
            return new SqlTransaction(Inner.BeginTransaction());
        }

        public SqlCommand CreateCommand()
        {
            return new SqlCommand(null, this);
        }
    }

    public class SqlTransaction
    {
        internal readonly MySqlTransaction Inner;

        internal SqlTransaction(MySqlTransaction inner)
        {
            Inner = inner;
        }
    }
}
