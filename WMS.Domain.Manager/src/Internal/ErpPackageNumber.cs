/*
 * Links a document head id to several text values: an ERP head number, a courier package number, a
 * canceled courier package number and two more strings. Each is a lower-case property over a
 * private field. Nothing ties the current and canceled numbers together, so both can hold values
 * at once.
 */
namespace WMS.Domain.Manager.Internal
{
    public class ErpPackageNumber
    {
        #region Stored fields
        private int _document_head_id;
        private string _courier_package_number;
        /// <summary>
        /// Kept apart from _courier_package_number; setting either one leaves the other as it was.
        /// </summary>
        private string _canceled_courier_package_number;
        private string _erp_head_number;
        private string _gls_spain_codexp;
        private string _gls_spain_uid;
        #endregion

        #region Getters/Setters
        public int document_head_id
        {
            get { return _document_head_id; }
            set { _document_head_id = value; }
        }
        public string erp_head_number
        {
            get { return _erp_head_number; }
            set { _erp_head_number = value; }
        }
        public string courier_package_number
        {
            get { return _courier_package_number; }
            set { _courier_package_number = value; }
        }
        public string canceled_courier_package_number
        {
            get { return _canceled_courier_package_number; }
            set { _canceled_courier_package_number = value; }
        }
        public string gls_spain_codexp
        {
            get { return _gls_spain_codexp; }
            set { _gls_spain_codexp = value; }
        }
        public string gls_spain_uid
        {
            get { return _gls_spain_uid; }
            set { _gls_spain_uid = value; }
        }
        #endregion
    }
}
