// Stand-in for System.Data.SqlClient that hands each call on to MySqlConnector (MariaDB).
using System;
using System.Data;
using System.Diagnostics;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlCommand : IDisposable
    {
        private readonly MySqlCommand inner = new MySqlCommand();

        public SqlCommand()
        {
            CommandType = CommandType.Text;
            Parameters = new SqlParameterCollection();
        }

        public SqlCommand(string commandText) : this()
        {
            CommandText = commandText;
        }

        public SqlCommand(string commandText, SqlConnection connection) : this(commandText)
        {
            Connection = connection;
        }

        public CommandType CommandType { get; set; }
        public string CommandText { get; set; }
        public SqlConnection Connection { get; set; }
        public SqlTransaction Transaction { get; set; }
        public SqlParameterCollection Parameters { get; private set; }

        // Copies this command's state onto the MySqlCommand just before it runs.
        internal MySqlCommand Prepared()
        {
            inner.Connection = Connection == null ? null : Connection.Inner;
            inner.Transaction = Transaction == null ? null : Transaction.Inner;
            inner.CommandType = CommandType;
            // Only stored procedure names are rewritten here, which the real SqlCommand never
            // does, and Text statements go through unchanged.
            inner.CommandText = CommandType == CommandType.StoredProcedure ? ProcedureName(CommandText) : CommandText;
            inner.Parameters.Clear();
            foreach (var p in Parameters.Items)
                inner.Parameters.Add(p.ToMySql());
            return inner;
        }

        // "[dbo].[USP_X]", "dbo.USP_X" and "[USP_X]" all become "USP_X".
        private static string ProcedureName(string name)
        {
            name = name.Trim().Replace("[", "").Replace("]", "");
            if (name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase))
                name = name.Substring(4);
            // MariaDB names are at most 64 characters; a longer procedure is created cut to 64.
            return name.Length > 64 ? name.Substring(0, 64) : name;
        }

        public int ExecuteNonQuery()
        {
            // The real SqlCommand sends BACKUP DATABASE to the server. Here the dump path comes
            // only from the @BackupPath parameter, and the database comes from the connection
            // rather than from the statement.
            if (CommandType == CommandType.Text && CommandText != null
                && CommandText.TrimStart().StartsWith("BACKUP DATABASE", StringComparison.OrdinalIgnoreCase))
            {
                Backup();
                return -1;
            }
            return Prepared().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return Prepared().ExecuteScalar();
        }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(Prepared().ExecuteReader());
        }

        public void Dispose()
        {
            inner.Dispose();
        }

        // BACKUP DATABASE [db] TO DISK = @BackupPath: a mariadb-dump of the connection's database.
        private void Backup()
        {
            var b = new MySqlConnectionStringBuilder(Connection.ConnectionString);
            var path = Convert.ToString(Parameters.Find("@BackupPath").Value).Replace('\\', '/');
            var psi = new ProcessStartInfo("mariadb-dump");
            psi.Arguments = "--host=" + b.Server + " --port=" + b.Port + " --user=" + b.UserID
                + " --routines --result-file=\"" + path + "\" " + Connection.Database;
            psi.EnvironmentVariables["MYSQL_PWD"] = b.Password;
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            using (var p = Process.Start(psi))
            {
                var err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new Exception("mariadb-dump failed: " + err);
            }
        }
    }
}
