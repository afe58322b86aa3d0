// Stand-in for the Zen.Barcode library (not served here): draws Code128 by handing on to ZXing.Net.
using System.Drawing;

namespace Zen.Barcode
{
    public abstract class BarcodeDraw
    {
        public abstract Image Draw(string text, int maxBarHeight);
    }

    public class Code128BarcodeDraw : BarcodeDraw
    {
        public override Image Draw(string text, int maxBarHeight)
        {
            var writer = new ZXing.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.CODE_128,
                Options = new ZXing.Common.EncodingOptions { Height = maxBarHeight, Margin = 0, PureBarcode = true }
            };
            return writer.Write(text);
        }
    }

    public static class BarcodeDrawFactory
    {
        public static Code128BarcodeDraw Code128WithChecksum { get; } = new Code128BarcodeDraw();
    }
}
