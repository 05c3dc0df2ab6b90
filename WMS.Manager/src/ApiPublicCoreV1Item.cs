/*
 * Holds one item record with no logic; links reuse ApiPublicCoreV1Link, and extra attributes go in
 * a string-to-string properties map.
 */
using System.Collections.Generic;

namespace WMS.Manager {
    public class ApiPublicCoreV1Item {
        public string department { get; set; }
        public string itemGroup { get; set; }
        public string itemId { get; set; }
        public string itemName { get; set; }
        public string lastUpdated { get; set; }
        public List<ApiPublicCoreV1Link> links { get; set; }
        public string presentation { get; set; }
        /// <summary>
        /// Price is kept as a string, so no numeric parsing happens here.
        /// </summary>
        public string price { get; set; }
        public Dictionary<string, string> properties { get; set; }
        public List<string> sics { get; set; }
        public string validFrom { get; set; }
    }
}
