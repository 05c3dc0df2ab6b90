using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Settings for importing picking orders from a file: file type, encoding, layout and the file columns bound to fields.
    /// </summary>
    public class PickingImportSetting
    {
        public string decimalDelimiter { get; set; }
        public PickingImportSetting.IMPORT_FILE_ENCODING encoding { get; set; }
        public string name { get; set; }
        public int startWithRow { get; set; }
        public string delimiter { get; set; }
        public string fixedFieldMask { get; set; }
        public string dateFormat { get; set; }
        public string ignoreText { get; set; }
        public string erpDocumentNumberInFormat { get; set; }
        public string erpDocumentNumberOutFormat { get; set; }
        public bool saveFileNameInCustomField1 { get; set; }
        public bool saveFileNameInCustomField2 { get; set; }
        public PickingImportSetting.IMPORT_FILE_TYPES importFileType { get; set; }
        public int id { get; set; }
        public List<PickingImportSetting.ColumnBindPair> bindColumnList { get; set; }
        public int customerId { get; set; }
        public int locationId { get; set; }
        public int? customerDepartmentId { get; set; }
        public int documentErpSettingId { get; set; }
        public string xmlTable { get; set; }
        public WMS.Domain.IFC.CARGO_ERP_ORDER_LINK_TYPE erpOrderLinkType { get; set; }

        public enum IMPORT_FILE_TYPES
        {
            EXCEL = 0,
            TEXT_FILE = 1,
            XML_FILE = 2,
            XML = XML_FILE
        }

        public enum IMPORT_FILE_ENCODING
        {
            Windows1250 = 0,
            UTF8 = 1
        }

        /// <summary>
        /// One bound column: the key of the field (PRODUCT_CODE, DETAIL_AMOUNT, ...) and the index
        /// of the file column that holds it.
        /// </summary>
        public class ColumnBindPair
        {
            public int columnIndex { get; set; }
            public string columnKey { get; set; }
        }

        public static System.Text.Encoding getFileEncoding(IMPORT_FILE_ENCODING encoding)
        {
            switch (encoding)
            {
                case IMPORT_FILE_ENCODING.UTF8:
                    return System.Text.Encoding.UTF8;
                default:
                    return System.Text.Encoding.GetEncoding(1250);
            }
        }

        /// <summary>
        /// Keys of all bound columns; empty when nothing is bound.
        /// </summary>
        public List<string> getBindColumnKeys()
        {
            List<string> keys = new List<string>();
            if (bindColumnList != null)
            {
                foreach (ColumnBindPair pair in bindColumnList)
                {
                    keys.Add(pair.columnKey);
                }
            }
            return keys;
        }

        /// <summary>
        /// File column index bound to the key, or -1 when the key is not bound.
        /// </summary>
        public int getBindColumnIndex(string columnKey)
        {
            if (bindColumnList != null)
            {
                foreach (ColumnBindPair pair in bindColumnList)
                {
                    if (pair.columnKey == columnKey)
                    {
                        return pair.columnIndex;
                    }
                }
            }
            return -1;
        }
    }
}
