namespace melneDex.Moodels
{
    /// <summary>
    /// What a scanned code turned out to be: a known barcode, or a weighing-scale label whose
    /// product code and weight were read out of it.
    /// </summary>
    public class BarcodereturnValues
    {
        public bool isbarcodeexisit { get; set; }
        public bool isweighingproduct { get; set; }
        public string Barcode { get; set; }
        public string weight { get; set; }
    }
}
