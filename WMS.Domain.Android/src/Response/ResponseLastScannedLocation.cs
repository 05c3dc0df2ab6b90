namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// The location scanned last.
    /// </summary>
    public class ResponseLastScannedLocation
    {
        public string Barcode;
        public int LocationId;
        public int Weight;
    }
}
