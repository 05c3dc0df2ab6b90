/*
 * Carries a product id, product code, barcode and worker ERP id as four lower-case properties over
 * private fields, with no validation or formatting.
 */
namespace WMS.Domain.Manager.Internal
{
    public class ProductBarcodeXml
    {
        #region Stored fields
        private int _product_id;
        private string _barcode;
        private string _code;
        private string _worker_erp_id;
        #endregion
        #region Getters/Setters
        public int product_id
        {
            get { return _product_id; }
            set { _product_id = value; }
        }
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        /// <summary>
        /// Held as a string, unlike the int product_id, so any text is accepted.
        /// </summary>
        public string worker_erp_id
        {
            get { return _worker_erp_id; }
            set { _worker_erp_id = value; }
        }

        #endregion
    }
}
