// Stand-in for System.Data.SqlClient that hands each call on to MySqlConnector (MariaDB).
using System;
using System.Data;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlBulkCopy
    {
        private readonly string connectionString;

        public SqlBulkCopy(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public string DestinationTableName { get; set; }

        // Inserts each row of the reader; source column i goes to the table's column i.
        public void WriteToServer(IDataReader reader)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                var columns = new string[reader.FieldCount];
                using (var cmd = new MySqlCommand("SELECT * FROM " + DestinationTableName + " LIMIT 0", conn.Inner))
                using (var r = cmd.ExecuteReader())
                {
                    for (int i = 0; i < columns.Length; i++)
                        columns[i] = "`" + r.GetName(i).Replace("`", "``") + "`";
                }
                var names = new string[columns.Length];
                for (int i = 0; i < names.Length; i++)
                    names[i] = "@p" + i;
                var sql = "INSERT INTO " + DestinationTableName + " (" + string.Join(", ", columns)
                    + ") VALUES (" + string.Join(", ", names) + ")";
                // Each row is sent as its own INSERT, while the real SqlBulkCopy streams rows in
                // bulk. Target column names are the table's first FieldCount columns.
                while (reader.Read())
                {
                    using (var cmd = new MySqlCommand(sql, conn.Inner))
                    {
                        for (int i = 0; i < names.Length; i++)
                            cmd.Parameters.AddWithValue(names[i], reader.GetValue(i));
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
