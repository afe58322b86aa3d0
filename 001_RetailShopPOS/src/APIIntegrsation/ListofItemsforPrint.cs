namespace APIIntegrsation
{
    /// <summary>
    /// One line of the online order slip: an ordered item or, with isadon, one of its add-ons.
    /// </summary>
    public class ListofItemsforPrint
    {
        public string Category { get; set; }
        public string Name { get; set; }
        public string Qty { get; set; }
        public string Size { get; set; }
        public string Price { get; set; }
        public bool isadon { get; set; }
    }
}
