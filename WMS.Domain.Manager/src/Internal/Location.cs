/*
 * Holds one node of the location tree, tied to its parent through Parent_location_id, with
 * position, size, zone and flag data. Two nested enums give names to stored type and usage
 * numbers. ToString returns name, so a location shows its name wherever it is turned into text.
 */
namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Node of the location tree (warehouse, location) with its type, status, usage and size.
    /// </summary>
    public class Location
    {
        public int location_id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string barcode { get; set; }
        public int? Weight { get; set; }
        public bool sync_with_erp { get; set; }
        public int? Id_location_type { get; set; }
        /// <summary>
        /// Nullable, so a node with no parent holds null.
        /// </summary>
        public int? Parent_location_id { get; set; }
        public int? id_status { get; set; }
        public int? usage_type { get; set; }
        public string alternate_code { get; set; }
        public bool blockade { get; set; }
        public decimal? stock_amount { get; set; }
        public string group_id { get; set; }
        public string group_name { get; set; }
        public decimal? Location_x { get; set; }
        public decimal? Location_y { get; set; }
        public decimal? Location_z { get; set; }
        public decimal? Width { get; set; }
        public decimal? Depth { get; set; }
        public decimal? Height { get; set; }
        public decimal? Orientation { get; set; }
        public decimal? Load_capacity { get; set; }
        public int? Id_location_zone_1 { get; set; }
        public int? Id_location_zone_2 { get; set; }
        public string note { get; set; }
        /// <summary>
        /// These flags are bool? while blockade is a plain bool, so they can be unset and blockade
        /// cannot.
        /// </summary>
        public bool? bad_label { get; set; }
        public bool? block_use_of_different_lots_for_each_product { get; set; }
        public bool? block_manual_select { get; set; }
        public int id_location_source_warehouse { get; set; }
        public int id_location_root_source_warehouse { get; set; }

        /// <summary>
        /// Location kinds as stored in id_location_type (the same numbers as EnumLocationType).
        /// </summary>
        public enum LocationType
        {
            /// <summary>
            /// Only two types have names, so casting any other stored id gives an unnamed value.
            /// </summary>
            NORMAL = 1,
            FLOOR = 2
        }

        /// <summary>
        /// Usage kinds as stored in id_location_usage_type; 0 means unset.
        /// </summary>
        public enum LocationUsageType
        {
            /// <summary>
            /// Only one usage has a name, so 0 and every other number cast to unnamed values.
            /// </summary>
            NormalLocation = 1
        }

        /// <summary>
        /// Returns name unchanged, so a location with a null name converts to null.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
