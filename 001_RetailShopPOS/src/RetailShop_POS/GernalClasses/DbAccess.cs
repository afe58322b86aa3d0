/*
 * Runs SQL Server stored procedures and returns either one value as a string or the whole result
 * set as a DataTable. Each method takes the same path: it builds a fresh SqlConnection from the
 * string DbConfigClass.connectDb() returns, opens it, and creates a SqlCommand of type
 * StoredProcedure. It then binds each value to its named parameter with AddWithValue, executes the
 * command and disposes both objects. Nothing is kept between calls, so the methods can be called
 * in any order. Only the two parameterised scalar methods catch exceptions; all the others let
 * connection and execution errors reach the caller.
 */
using System;
using System.Windows.Forms;
using InvenToryComputer.Moodels;
using System.Data.SqlClient;
using System.Data;
using FoxLearn.License;
using System.Data.OleDb;
using System.Windows.Forms.DataVisualization.Charting;
using RetailShop_POS.GernalClasses;
namespace RetailShop_POS.GernalClasses
{
    /// <summary>
    /// Holds no fields. Argument order differs between methods: some take every parameter name
    /// before the values, others take the values first. Each call must match its method's signature
    /// exactly, or values land in the wrong parameters.
    /// </summary>
    public static class DbAccess
    {



        //===============Return single string with one paramtere======================
        public static string ReturnStringoneparameter(string Storeprocedure, string parameter, string dbparameter)
        {
            // Starts empty so that a failure anywhere in the try block also returns "".
            // Convert.ToString turns a null result (no row) or DBNull into "" as well, so callers
            // cannot tell failure, no row and NULL apart.
            string result = "";
            try
            {
                // The using blocks dispose the command and the connection even when an exception
                // is thrown, before control reaches the empty catch.
                using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
                {
                    conn.Open();
                    using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                    {
                        // With StoredProcedure the command text is treated as a procedure name, so
                        // parameters are matched by name rather than by position.
                        da.CommandType = CommandType.StoredProcedure;
                        // Here the value comes second and the name third, so
                        // ReturnStringoneparameter("p", "42", "@Id") sends '42' as @Id.
                        // AddWithValue infers the type from the .NET string, so the value goes as
                        // nvarchar.
                        da.Parameters.AddWithValue(dbparameter, parameter);
                        // ExecuteScalar reads only the first column of the first row; any other
                        // rows or columns the procedure returns are discarded.
                        result = Convert.ToString(da.ExecuteScalar());

                    }
                }
            }
            catch { }
            // Reached both after success and after any swallowed exception, when result still
            // holds the initial "".
            return result;
        }
        //===============Return single string with two paramtere======================
        public static string ReturnStringwithTwoparameter(string Storeprocedure, string parameter1, string parametr2, string dbparameter1, string dbpara2)
        {
            // Same empty-string fallback as ReturnStringoneparameter: an exception, no row and
            // NULL all yield "".
            string result = "";
            try
            {
                using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
                {
                    conn.Open();
                    using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                    {
                        da.CommandType = CommandType.StoredProcedure;
                        // Values pair with names by position: parameter1 goes to dbparameter1 and
                        // parametr2 to dbpara2, both sent as strings.
                        da.Parameters.AddWithValue(dbparameter1, parameter1);
                        da.Parameters.AddWithValue(dbpara2, parametr2);

                        result = Convert.ToString(da.ExecuteScalar());

                    }
                }
            }
            catch { }
            return result;
        }
        //===============Return single string without paramtere======================
        public static string Scalerrun(string Storeprocedure)
        {
            // Unlike the two methods above, there is no try block, so a failure to open or execute
            // throws to the caller. A null or DBNull scalar still becomes "".
            string result;
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    result = Convert.ToString(da.ExecuteScalar());

                }
            }
            return result;
        }
        //===============Return DataTabole==================================================
        public static DataTable withoutperameter(string Storeprocedure)
        {
            // The returned table has the columns of the procedure's first result set. When the
            // procedure returns no rows, the table has those columns and zero rows.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    // DataTable.Load consumes only the first result set, so any later result sets
                    // from the procedure are ignored.
                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;

        }
        //===============Return DataTabole with one Date paramtere==================================================
        public static DataTable DTwithondateperameter(string Storeprocedure, DateTime parameter, string dbaparameter)
        {
            // The single DateTime is the only input, bound under the name passed in dbaparameter.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    // AddWithValue maps a .NET DateTime to the SQL datetime type, whose range is
                    // narrower than .NET's. A value such as DateTime.MinValue fails when the
                    // command executes instead of being sent.
                    da.Parameters.AddWithValue(dbaparameter, parameter);
                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;

        }
        //===============Return DataTabole with one Date and one string paramtere==================================================
        public static DataTable withondatonestringeperameter(string Storeprocedure, DateTime parameter, string para1, string dbaparameter1, string dbaparameter2)
        {
            // The DateTime parameter is bound to dbaparameter1 and the string para1 to
            // dbaparameter2. Swapping the two name arguments would send each value to the other
            // parameter.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbaparameter1, parameter);
                    da.Parameters.AddWithValue(dbaparameter2, para1);
                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;

        }
        //===============Return DataTabole with one Date and Two string paramtere==================================================
        public static DataTable OnedateTwostring(string Storeprocedure, DateTime parameter1, string para2, string para3, string dbaparameter1, string dbaparameter2, string dbaparameter3)
        {
            // Values come before names: parameter1 (a DateTime) goes to dbaparameter1, para2 to
            // dbaparameter2 and para3 to dbaparameter3.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbaparameter1, parameter1);
                    da.Parameters.AddWithValue(dbaparameter2, para2);
                    da.Parameters.AddWithValue(dbaparameter3, para3);
                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;

        }

        //===============Return DataTabole single string paramtere==================================================
        public static DataTable Oneperameter(string Storeprocedure, string parameter, string dbparametr)
        {
            // The value comes before the name, as in ReturnStringoneparameter, but the whole first
            // result set is returned rather than one value.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbparametr, parameter);
                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;

        }
        //===============Return DataTabole Date paramtere==================================================
        public static DataTable OneDateperameter(string Storeprocedure, DateTime parameter, string dbparametr)
        {
            // Same body as DTwithondateperameter, so the two give identical results for the same
            // arguments.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbparametr, parameter);
                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;

        }
        //===============Return DataTabole with two string paramtere==================================================
        public static DataTable Withtwoparamtere(string Storeprocedure, string dbpara1, string dbpara2, string para1, string para2)
        {
            // Here both names come before both values, so Withtwoparamtere("p", "@A", "@B", "x",
            // "y") sends @A = 'x' and @B = 'y'.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);


                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;

        }
        //===============Return DataTabole with two Dates paramtere==================================================
        public static DataTable WithtwoparamtereDates(string Storeprocedure,DateTime para1, DateTime para2, string dbpara1, string dbpara2)
        {
            // Reverses the order used by Withtwoparamtere: both DateTime values come first, then
            // their names, with para1 going to dbpara1 and para2 to dbpara2.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);


                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;

        }

        //===============Return DataTabole with Two Dates and One string paramtere==================================================
        public static DataTable WithtwoDatesandOnestring(string Storeprocedure, DateTime para1, DateTime para2,string para3, string dbpara1, string dbpara2,string dbpara3)
        {
            // Values come first, then names: para1 and para2 (DateTime) go to dbpara1 and dbpara2,
            // and the string para3 goes to dbpara3.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);
                    da.Parameters.AddWithValue(dbpara3, para3);


                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;

        }

        //============================Comman SP Return Data for Five PAremeter==========================================
        public static DataTable WithFiveparameters(string Storeprocedure, string dbpara1, string dbpara2, string dbpara3, string dbpara4, string dbpara5, string para1, string para2, string para3, string para4, string para5)
        {
            // All five names come before all five values, and they pair by index, dbparaN with
            // paraN. Every value is sent as nvarchar, so numbers or dates passed here reach the
            // procedure as text.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);
                    da.Parameters.AddWithValue(dbpara3, para3);
                    da.Parameters.AddWithValue(dbpara4, para4);
                    da.Parameters.AddWithValue(dbpara5, para5);


                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;



        }
        //============================Comman SP Return Data for Four PAremeter==========================================
        public static DataTable WithFourparameters(string Storeprocedure, string dbpara1, string dbpara2, string dbpara3, string dbpara4,  string para1, string para2, string para3, string para4)
        {
            // Four names, then four string values, paired by index as in WithFiveparameters.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);
                    da.Parameters.AddWithValue(dbpara3, para3);
                    da.Parameters.AddWithValue(dbpara4, para4);
                 


                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;



        }
        //============================Comman SP Return Data for Two Date and Two String==========================================
        public static DataTable WithTwoDateandtwostringparameters(string Storeprocedure, string dbpara1, string dbpara2, string dbpara3, string dbpara4, DateTime para1, DateTime para2, string para3, string para4)
        {
            // Names come first. para1 and para2 are DateTime values and go to dbpara1 and dbpara2,
            // then the strings para3 and para4 go to dbpara3 and dbpara4.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);
                    da.Parameters.AddWithValue(dbpara3, para3);
                    da.Parameters.AddWithValue(dbpara4, para4);



                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;



        }

        //============================Comman SP Return Data for Three PAremeter==========================================
        public static DataTable WithThreeparamtere(string Storeprocedure, string dbpara1, string dbpara2, string dbpara3,string para1,string para2,string para3)
        {
            // Three names, then three string values, paired by index. An empty string is sent as
            // an empty nvarchar, not as NULL.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);
                    da.Parameters.AddWithValue(dbpara3, para3);
                    


                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;



        }
        public static DataTable WithFourparamtereOneDatethreestring(string Storeprocedure, string dbpara1, string dbpara2, string dbpara3,DateTime para1, string para2, string para3)
        {
            // Binds three parameters, names first: the DateTime para1 goes to dbpara1, and the
            // strings para2 and para3 go to dbpara2 and dbpara3.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);
                    da.Parameters.AddWithValue(dbpara3, para3);



                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;



        }
        public static DataTable WithonestringTwoDatestwotime(string Storeprocedure, string dbpara1, string dbpara2, string dbpara3, string dbpara4, string dbpara5, string para1, DateTime para2, DateTime para3, DateTime para4, DateTime para5)
        {
            // Five names, then one string and four DateTime values. para1 goes to dbpara1 as a
            // string, and para2 to para5 go to dbpara2 to dbpara5 as datetime, each with its time
            // of day included.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);
                    da.Parameters.AddWithValue(dbpara3, para3);
                    da.Parameters.AddWithValue(dbpara4, para4);
                    da.Parameters.AddWithValue(dbpara5, para5);
                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;



        }
        public static DataTable WithsavenpratwostringTwoDatestwotime(string Storeprocedure, string dbpara1, string dbpara2, string dbpara3, string dbpara4, string dbpara5, string dbpara6, DateTime para1, DateTime para2, string para3, string para4, DateTime para5, DateTime para6)
        {
            // Six names, then values in the order DateTime, DateTime, string, string, DateTime,
            // DateTime, each paired with the name at the same index.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);
                    da.Parameters.AddWithValue(dbpara3, para3);
                    da.Parameters.AddWithValue(dbpara4, para4);
                    da.Parameters.AddWithValue(dbpara5, para5);
                    da.Parameters.AddWithValue(dbpara6, para6);
                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;



        }
        public static DataTable withfourDatetimeparameters(string Storeprocedure, string dbpara1, string dbpara2, string dbpara3, string dbpara4, DateTime para1, DateTime para2, DateTime para3, DateTime para4)
        {
            // Four names, then four DateTime values paired by index. All four share the datetime
            // range limit described for DTwithondateperameter.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand da = new SqlCommand(Storeprocedure, conn))
                {
                    da.CommandType = CommandType.StoredProcedure;
                    da.Parameters.AddWithValue(dbpara1, para1);
                    da.Parameters.AddWithValue(dbpara2, para2);
                    da.Parameters.AddWithValue(dbpara3, para3);
                    da.Parameters.AddWithValue(dbpara4, para4);
                    SqlDataReader rdr = da.ExecuteReader();
                    dt.Load(rdr);
                }
            }
            return dt;



        }



    }
}
