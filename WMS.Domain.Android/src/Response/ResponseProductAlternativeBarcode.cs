/*
 * Alternative barcode for a product, with a default flag and an amount in pack.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseProductAlternativeBarcode
    {
        public int id;
        public int id_product;
        public string barcode;
        public bool isDefault;
        public decimal amountInPack;
    }
}
