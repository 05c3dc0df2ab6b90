/*
 * Holds one label record as settable properties with no logic; each timestamp-like field, such as
 * lastUpdate or lowBatteryDate, is an unparsed string.
 */
using System.Collections.Generic;

namespace WMS.Manager {
    public class ApiPublicCoreV1Label {
        public string barcode { get; set; }
        /// <summary>
        /// Battery state is a free string with no allowed values enforced.
        /// </summary>
        public string batteryState { get; set; }
        public string batteryStateChanged { get; set; }
        public string batteryStateFirstEnteredLow { get; set; }
        public string batteryStateLastConfirmed { get; set; }
        public string firstLinked { get; set; }
        public int hardwareRevision { get; set; }
        public string lastDisplayUpdate { get; set; }
        public string lastLinked { get; set; }
        public string lastOkUpdate { get; set; }
        public string lastTrxList { get; set; }
        public string lastUpdate { get; set; }
        public string linkDepartment { get; set; }
        /// <summary>
        /// Links reuse the ApiPublicCoreV1Link type that ApiPublicCoreV1Item also uses.
        /// </summary>
        public List<ApiPublicCoreV1Link> links { get; set; }
        public string lowBatteryDate { get; set; }
        public string modelName { get; set; }
        public string plLocation { get; set; }
        public string plState { get; set; }
    }
}
