using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Descriptions, notes and barcodes of a product.
    /// </summary>
    public class ResponseProductInfo
    {
        public List<ResponseProductBarcode> productBarcodeList;
        public bool productCertificateIsRequired;
        public string productDescription;
        public string productNote;
        public string productTechnicalDescription;
    }
}
