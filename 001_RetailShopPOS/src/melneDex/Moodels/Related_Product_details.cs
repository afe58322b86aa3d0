namespace melneDex.Moodels
{
    /// <summary>
    /// What the related-items dialog hands back: whether it was confirmed, the barcodes of the
    /// related products chosen, and whether the scanned product itself goes on the bill too.
    /// </summary>
    public class Related_Product_details
    {
        public bool isDone { get; set; }
        public int count { get; set; }
        public bool isaddbaseproincart { get; set; }
        public string[] addpro_barcodelist { get; set; }
    }
}
