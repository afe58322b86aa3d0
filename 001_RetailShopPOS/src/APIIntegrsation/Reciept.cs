/*
 * The text sections of a printable receipt, from title and header through items, totals and
 * payments to footer. It is tied to its order by order_id, and Product holds a list of these.
 */
namespace APIIntegrsation
{
    public class Reciept
    {
        public string title { get; set; }
        public string heading { get; set; }
        public string header { get; set; }
        public string info { get; set; }
        public string items { get; set; }
        public string totals { get; set; }
        public string payments { get; set; }
        public string footer { get; set; }
        public string order_id { get; set; }
        public string totals_big { get; set; }
        public string customer { get; set; }
    }
}
