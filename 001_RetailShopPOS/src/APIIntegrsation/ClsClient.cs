/*
 * Holds one static HttpClient shared across the whole process, created once.
 */
namespace APIIntegrsation
{
    public static class ClsClient
    {
        public static System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();


    }
}
