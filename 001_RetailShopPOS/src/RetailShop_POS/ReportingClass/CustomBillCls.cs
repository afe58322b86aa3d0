/*
 * Runs reporting and print stored procedures against the database and returns each result as a
 * DataSet. Every method follows the same path: it builds a connection from the shared
 * connection-string helper, opens it, binds the caller's values as parameters, and lets a
 * SqlDataAdapter fill a new DataSet with one table per result set. The methods share no state and
 * need no call order, because each one opens and disposes its own connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace RetailShop_POS.ReportingClass
{
   class CustomBillCls
    {
        public DataSet SaledItems(DateTime dt1, DateTime dt2)
        {
            using (SqlConnection con = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                // The connection is opened here, so Fill leaves it open. The using block closes it
                // when the DataSet is returned, and also if Fill throws.
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_Saled_Items_ForReport", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@FromDate", dt1);
                    cmd.Parameters.AddWithValue("@Todate", dt2);


                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
            }
        }
        public DataSet CustmsaledItem(string BillNo)
        {
            using (SqlConnection con = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_SlectSaledItems_ForPrint", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@bilno", BillNo);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
            }

        }
        public DataSet CustmsaledItembaseonBilNoandCompnayName(string storeprocedure,string BillNo,string companyName,
            string dbparameter1,string dbparameter2)
        {
            using (SqlConnection con = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(storeprocedure, con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue(dbparameter1, BillNo);
                    cmd.Parameters.AddWithValue(dbparameter2, companyName);


                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
            }

        }
        /// <summary>
        /// Runs whatever procedure the caller names, with no parameters. It only works for
        /// procedures whose parameters all have defaults.
        /// </summary>
        public DataSet withoutparameter(string storeprocedure)
        {
            using (SqlConnection con = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(storeprocedure, con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                  

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
            }

        }


        public DataSet CustomBillDetils(string BillNo)
        {
            using (SqlConnection con = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_CustmbillVatandAmount_ForPrint", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Billno", BillNo);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
            }

        }
        public DataSet CustomerLedger(DateTime dt1,DateTime dt2,string CID)
        {
            using (SqlConnection con = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Search_Customer_Ledger_forPrint", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@fromBilDate", dt1);
                    cmd.Parameters.AddWithValue("@EndBilDate", dt2);
                    cmd.Parameters.AddWithValue("@CID", CID);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
            }
        }  
    }
}
