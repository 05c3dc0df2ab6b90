namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// What a scanned code turned out to be: a product or a location.
    /// </summary>
    public class ResponseProductOrLocation
    {
        public int id_product;
        public string location_barcode;
        public string product_code;
        public string scanned_content;
        public int scanned_object;
    }
}
