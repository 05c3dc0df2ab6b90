/*
 * Represents one warehouse location as a flat response object: identity and parent link, codes and
 * barcode, status and blockade flags, group and zone references with their names, position and
 * size, and several usage flags. Each property reads and writes one backing field with no
 * validation, and the only behaviour is ToString. Nullable members stay null until set, while
 * plain int and bool members default to 0 and false.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseLocation
    {
        /// <summary>
        /// Fields without an access modifier are private by default, the same as the explicitly
        /// private ones below; all are reached only through the properties.
        /// </summary>
        int childId;
        int parentId;
        string name;
        int? weight;
        string barcode;
        string alternate_code;
        string location_description;
        string code;
        int? _id_location_type;
        bool _sync_with_erp;
        bool _blockade;
        /// <summary>
        /// Status and group ids are nullable so that null separates no value from the id 0; the
        /// paired texts such as _localised_status and _location_group_name are stored separately
        /// and are not looked up from the ids here.
        /// </summary>
        int? _id_status;
        string _localised_status;

        int? _id_location_group;
        string _location_group_name;
        /// <summary>
        /// A plain int, so an unset location reads 0 rather than null.
        /// </summary>
        private int _usage_type;

        /// <summary>
        /// Position, size, orientation and load capacity are nullable decimals, so an unmeasured
        /// location keeps null instead of 0 and any arithmetic on them has to handle the missing
        /// case first.
        /// </summary>
        private decimal? location_x;
        private decimal? location_y;
        private decimal? location_z;

        private decimal? width;
        private decimal? depth;
        private decimal? height;

        private decimal? orientation;

        private decimal? load_capacity;

        private DateTime? change_datetime;

        private string note;
        private bool bad_label;

        private bool block_use_of_different_lots_for_each_product;
        /// <summary>
        /// Each zone is kept as an id and a name set independently, so one can be filled while the
        /// other stays null.
        /// </summary>
        private int? id_location_zone_1;
        private string name_location_zone_1;
        private int? id_location_zone_2;
        private string name_location_zone_2;

        private bool block_manual_select;

        /// <summary>
        /// Returns the name field as the text form, so anything that formats this object as text,
        /// such as a list control or string interpolation, shows the location name; when Name was
        /// never set this returns null.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        public int ChildId { get => childId; set => childId = value; }
        public int ParentId { get => parentId; set => parentId = value; }
        public string Name { get => name; set => name = value; }
        public int? Weight { get => weight; set => weight = value; }
        public string Barcode { get => barcode; set => barcode = value; }
        public string Alternate_code { get => alternate_code; set => alternate_code = value; }
        public string Code { get => code; set => code = value; }
        public string Location_description { get => location_description; set => location_description = value; }
        public int? Id_location_type { get => _id_location_type; set => _id_location_type = value; }
        public bool Sync_with_erp { get => _sync_with_erp; set => _sync_with_erp = value; }
        public bool Blockade { get => _blockade; set => _blockade = value; }
        public int? Id_status { get => _id_status; set => _id_status = value; }
        public string Localised_status { get => _localised_status; set => _localised_status = value; }
        
        public int? Id_location_group { get => _id_location_group; set => _id_location_group = value; }
        public string Location_group_name { get => _location_group_name; set => _location_group_name = value; }
        public int Usage_type { get => _usage_type; set => _usage_type = value; }


        public decimal? Location_x { get => location_x; set => location_x = value; }
        public decimal? Location_y { get => location_y; set => location_y = value; }
        public decimal? Location_z { get => location_z; set => location_z = value; }


        public decimal? Width { get => width; set => width = value; }
        public decimal? Depth { get => depth; set => depth = value; }
        public decimal? Height { get => height; set => height = value; }

        public decimal? Orientation { get => orientation; set => orientation = value; }

        public decimal? Load_capacity { get => load_capacity; set => load_capacity = value; }
        
        public DateTime? Change_datetime { get => change_datetime; set => change_datetime = value; }
        
        public string Note { get => note; set => note = value; }
        public bool Bad_label { get => bad_label; set => bad_label = value; }

        public bool Block_use_of_different_lots_for_each_product { get => block_use_of_different_lots_for_each_product; set => block_use_of_different_lots_for_each_product = value; }
        public int? Id_location_zone_1 { get => id_location_zone_1; set => id_location_zone_1 = value; }
        public string Name_location_zone_1 { get => name_location_zone_1; set => name_location_zone_1 = value; }
        public int? Id_location_zone_2 { get => id_location_zone_2; set => id_location_zone_2 = value; }
        public string Name_location_zone_2 { get => name_location_zone_2; set => name_location_zone_2 = value; }
        public bool Block_manual_select { get => block_manual_select; set => block_manual_select = value; }
    }
}
