/*
 * Wraps a single string property named _1, with no other members.
 */
namespace APIIntegrsation
{
    public class _1100
    {
        public string _1
        {
            get;
            set;
        }
    }
}
