namespace RetailShop_Pos
{
    /// <summary>
    /// AddProduct imports this namespace; no type of it is used.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
