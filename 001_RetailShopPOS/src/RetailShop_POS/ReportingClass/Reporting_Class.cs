/*
 * Declares an empty class with no fields or methods in the reporting namespace.
 */
using RestSharp;
using System.Data.SqlClient;


namespace RetailShop_POS.ReportingClass
{
    class Reporting_Class
    {
    }
}
