/*
 * Holds one location for the handheld as public fields with no behaviour.
 */
namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One location as the handheld sees it: codes, type, usage, zones, weight and blocking flags.
    /// </summary>
    public class ResponseLocation
    {
        public string aisle;
        public string barcode;
        public string block_code;
        public bool block_manual_select;
        /// <summary>
        /// blockade, root_blockade and has_descendants are ints, not bools like
        /// block_manual_select, so they are compared numerically.
        /// </summary>
        public int blockade;
        public string code;
        public int has_descendants;
        public int id;
        public int id_location_root;
        public int id_location_type;
        public int id_location_usage_type;
        /// <summary>
        /// Zone ids, zone colours and weight are nullable, so a location without a zone leaves them
        /// null.
        /// </summary>
        public int? id_location_zone_1;
        public int? id_location_zone_2;
        public int? location_zone_1_color;
        public string location_zone_1_name;
        public int? location_zone_2_color;
        public string location_zone_2_name;
        public string name;
        public int root_blockade;
        public bool sync_with_erp;
        public int? weight;
    }
}
