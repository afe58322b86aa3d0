/*
 * Reads the Sr and Licencekey columns from sheet1 of an Excel workbook through the ACE OLEDB
 * provider and streams them into the LicenceKeys table of the SQL Server database from
 * DbConfigClass.connectDb(). Any failure is caught and shown in a message box.
 */
using System;
using System.Data.OleDb;

namespace melneDex.GernalClasses
{
    class ImportProductListFromExcelToSQL
    {
        public void importexcel(string excelpath)
        {
            string sqlqur = "LicenceKeys";
            string selqry = "select Sr,Licencekey from [sheet1$]";

            try
            {
                using (OleDbConnection cn = new OleDbConnection(
                    string.Format(
                        "provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=Excel 8.0;",
                        excelpath)))
                using (OleDbCommand cmd = new OleDbCommand(selqry, cn))
                {
                    cn.Open();
                    OleDbDataReader rdr = cmd.ExecuteReader();
                    var c = new System.Data.SqlClient.SqlBulkCopy(InvenToryComputer.Moodels.DbConfigClass.connectDb());
                    c.DestinationTableName = sqlqur;
                    // With no column mappings set, SqlBulkCopy matches columns by position, so the
                    // table's first two columns must match Sr and then Licencekey.
                    c.WriteToServer(rdr);

                    cn.Close();
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("" + ex);
            }
        }

    }
}
