/*
 * Carries one detail line of a cargo document as public fields: product, optional serial and stock
 * ids, amount, lot notes and scanned codes.
 */
namespace WMS.Domain.Android.Internal
{
    public class CargoDocumentDetails
    {
        public int position_id;
        public int detail_id;
        public int id_product;
        public int? id_product_serial;
        public int id_product_type;

        public int? id_stock_from;
        public int? id_stock_to;
        public decimal amount;
        public string serial;

        public string lot_note;
        public string lot_date_note;

        public string scanned_product_code;
        public string scanned_barcode_full;
    }

}
