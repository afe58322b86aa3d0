/*
 * Fetches report data for a date range by running one stored procedure with the from and to dates.
 * It returns whatever result sets the procedure produces, one table each, as a DataSet. The
 * connection is opened and disposed within the call, so nothing is kept between calls.
 */
using System;
using System.Data.SqlClient;
using System.Data;


namespace RetailShop_POS.ReportingClass
{
   class ProfitlossDb
    {
        public DataSet profitlos(DateTime fromdate,DateTime todate)
        {

            using (SqlConnection con = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {

                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_profitandlossdatewise_forPrint", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Fromdate", fromdate);
                    cmd.Parameters.AddWithValue("@Todate", todate);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds;

                }
            }
        }
    }
}
