namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One barcode of a product with its pack amount.
    /// </summary>
    public class ResponseProductBarcode
    {
        public decimal amountInPack;
        public string barcode;
        public int id;
        public int idStatus;
        public bool isDefault;
    }
}
