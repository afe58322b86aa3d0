// Stand-in for System.Data.SqlClient that hands each call on to MySqlConnector (MariaDB).
using System;
using System.Data;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlDataAdapter
    {
        public SqlDataAdapter()
        {
        }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection connection)
        {
            SelectCommand = new SqlCommand(selectCommandText, connection);
        }

        public SqlCommand SelectCommand { get; set; }

        // The DataSet's table is named "Table", as with SQL Server.
        public int Fill(DataSet dataSet)
        {
            using (var a = new MySqlDataAdapter(SelectCommand.Prepared()))
            {
                return a.Fill(dataSet);
            }
        }

        public int Fill(DataTable dataTable)
        {
            using (var a = new MySqlDataAdapter(SelectCommand.Prepared()))
            {
                return a.Fill(dataTable);
            }
        }
    }
}
