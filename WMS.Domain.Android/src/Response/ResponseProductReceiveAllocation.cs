/*
 * Holds one received detail allocated to a picking position, linking the document position, its
 * detail and the picking position detail.
 */
namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One received detail allocated to a picking position, with locations and worker.
    /// </summary>
    public class ResponseProductReceiveAllocation
    {
        public decimal detail_amount;
        public int id_document_position;
        public int id_document_position_detail;
        public int id_picking_position_detail;
        public int id_product;
        public int id_product_serial;
        public int id_product_type;
        /// <summary>
        /// id_sscc and both location ids are nullable, while id_product_serial is a plain int that
        /// defaults to 0.
        /// </summary>
        public int? id_sscc;
        public string location_from_barcode;
        public int? location_from_id;
        public string location_from_name;
        public string location_to_barcode;
        public int? location_to_id;
        public string location_to_name;
        public string worker_name;
    }
}
