namespace melneDex.Moodels
{
	/// <summary>
	/// The answer of RelatedItems_ForPOS: whether the user chose, how many related products to
	/// add (as "PID|id" codes the sale screen's lookup takes), and whether the scanned product
	/// itself stays in the cart.
	/// </summary>
	public class Related_Product_details
	{
		public bool isDone { get; set; }

		public int count { get; set; }

		public bool isaddbaseproincart { get; set; }

		public string[] addpro_barcodelist { get; set; }
	}
}
