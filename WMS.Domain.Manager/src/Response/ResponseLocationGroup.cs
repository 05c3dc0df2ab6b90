/*
 * Represents a location as shown inside a location group, adding a selection flag, source and
 * target warehouse flags, and the group's id and name to the location data. Properties only store
 * and return their fields with no checks.
 */
namespace WMS.Domain.Manager.Response
{
    public class ResponseLocationGroup
    {
        /// <summary>
        /// Set to false explicitly, which matches the bool default; it is the only field here given
        /// an initial value.
        /// </summary>
        bool selectedLocation = false;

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
        int? _id_status;
        string _localised_status;
        /// <summary>
        /// Source and target warehouse flags are independent, so a location can carry both, either
        /// or neither.
        /// </summary>
        bool _source_warehouse;
        bool _target_warehouse;

        /// <summary>
        /// The group id is held as a string, unlike the int ids of the location itself, so it is
        /// kept as text and not parsed as a number.
        /// </summary>
        string groupId;
        string groupName;

        public bool SelectedLocation { get => selectedLocation; set => selectedLocation = value; }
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
        /// <summary>
        /// Spelled Localised_Status with a capital S, unlike Localised_status on ResponseLocation,
        /// so code copying between the two classes has to map this name by hand.
        /// </summary>
        public string Localised_Status { get => _localised_status; set => _localised_status = value; }
        public bool Source_warehouse { get => _source_warehouse; set => _source_warehouse = value; }
        public bool Target_warehouse { get => _target_warehouse; set => _target_warehouse = value; }
        public string GroupId { get => groupId; set => groupId = value; }
        public string GroupName { get => groupName; set => groupName = value; }


    }
}
