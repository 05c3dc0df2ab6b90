/*
 * Holds one label print request: whether to print and how many labels, the product as an object
 * and as flat code, name and barcode, a serial, and the document, picking head and printer ids.
 */
namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Label print request for a product, serial or document.
    /// </summary>
    public class PrintLabel
    {
        public bool Print { get; set; }
        public Product Product { get; set; }
        public decimal? Amount_in_pack { get; set; }
        public decimal? Ordered_amount { get; set; }
        public int Label_amount { get; set; }
        public int? Id_document_head { get; set; }
        public string Erp_head { get; set; }
        public int? Id_printer { get; set; }
        public int? Id_product { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Barcode { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// The due date is kept as text here, unlike the DateTime? used for serial due dates in the
        /// other classes.
        /// </summary>
        public string Serial_due_date { get; set; }
        public int? Id { get; set; }
        public int? Id_picking_head { get; set; }
        public int Is_printed { get; set; }
    }
}
