/*
 * Returns the dbx connection string from app config; a missing entry throws
 * NullReferenceException.
 */
using System.Configuration;
using System.Windows.Forms;


namespace InvenToryComputer.Moodels
{
    class DbConfigClass
    {
        
        public static string connectDb()
        {
            return ConfigurationManager.ConnectionStrings["dbx"].ConnectionString;
        }

   
    }
}
