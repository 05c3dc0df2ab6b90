/*
 * Pairs an item id with a barcode, display position and facings.
 */
namespace WMS.Manager {
    public class ApiPublicCoreV1Link {
        public string barcode { get; set; }
        public int displayPosition { get; set; }
        public string facings { get; set; }
        public string itemId { get; set; }
    }
}
