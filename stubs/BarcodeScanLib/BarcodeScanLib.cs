// Stands in for BarcodeScanLib, a barcode-scanner library that AddProduct imports without using
// any of its types.
namespace BarcodeScanLib
{
    internal static class NamespaceMarker
    {
    }
}
