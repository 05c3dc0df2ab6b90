namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Kind of file a warehouse layout is stored as.
    /// </summary>
    public enum LayoutFileType
    {
        SVG = 0,
        KML = 1
    }
}
