/*
 * Holds flash settings as plain values; nothing here checks the color format or the duration
 * range.
 */
namespace WMS.Manager {
    public class ApiPublicCoreV1FlashConfiguration {
        public string color { get; set; }
        public int duration { get; set; }
        public int flashType { get; set; }
        public bool realTime { get; set; }
    }
}
