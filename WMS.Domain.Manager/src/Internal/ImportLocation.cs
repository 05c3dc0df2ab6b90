/*
 * Holds one location's data: codes and names, a parent code, type and status ids, optional
 * position, size and capacity numbers, two zone names, a note and a few flags. Everything is a
 * plain stored value with no checks, so a value never supplied shows as null in the nullable
 * members and as 0 or false in the rest.
 */
namespace WMS.Domain.Manager.Internal
{
    public class ImportLocation
    {
        ///////////////////////////////////////
        // Privatni promene
        ///////////////////////////////////////
        private string _parentCode;
        private string _locationCode;
        private string _name;
        private string _barcode;
        private string _alternate_code;
        /// <summary>
        /// These are non-nullable, so an unset type or status reads as 0 and cannot be told apart
        /// from an explicit 0.
        /// </summary>
        private int _id_location_type;
        private int _id_status;
        /// <summary>
        /// Weight is an int? while the coordinates and dimensions below are decimal?, so fractional
        /// weights cannot be stored here.
        /// </summary>
        private int? _weight;
        private int? _blockade;
        private int? _usage_type;
        /// <summary>
        /// Each coordinate and dimension is nullable, so null means "not given", which is distinct
        /// from a real 0.
        /// </summary>
        private decimal? _x;
        private decimal? _y;
        private decimal? _z;
        private decimal? _width;
        private decimal? _depth;
        private decimal? _height;
        private decimal? _orientation;
        private decimal? _capacity;
        private string _nameZone1;
        private string _nameZone2;
        private string _note;
        /// <summary>
        /// BadLabel is a plain bool defaulting to false, whereas
        /// BlockUseOfDifferentLotsForEachProduct below is an int? and can be null.
        /// </summary>
        private bool _bad_label;
        private int? _block_use_of_different_lots_for_each_product;

        ///////////////////////////////////////
        // Gettery a Settery
        ///////////////////////////////////////
        public string ParentCode { get => _parentCode; set => _parentCode = value; }
        public string LocationCode { get => _locationCode; set => _locationCode = value; }
        public string Name { get => _name; set => _name = value; }
        public string Barcode { get => _barcode; set => _barcode = value; }
        public string Alternate_code { get => _alternate_code; set => _alternate_code = value; }
        public int Id_location_type { get => _id_location_type; set => _id_location_type = value; }
        public int Id_status { get => _id_status; set => _id_status = value; }
        public int? Weight { get => _weight; set => _weight = value; }
        public int? Blockade { get => _blockade; set => _blockade = value; }
        public int? Usage_type { get => _usage_type; set => _usage_type = value; }
        public decimal? X { get => _x; set => _x = value; }
        public decimal? Y { get => _y; set => _y = value; }
        public decimal? Z { get => _z; set => _z = value; }
        public decimal? Width { get => _width; set => _width = value; }
        public decimal? Depth { get => _depth; set => _depth = value; }
        public decimal? Height { get => _height; set => _height = value; }
        public decimal? Orientation { get => _orientation; set => _orientation = value; }
        public decimal? Capacity { get => _capacity; set => _capacity = value; }
        public string NameZone1 { get => _nameZone1; set => _nameZone1 = value; }
        public string NameZone2 { get => _nameZone2; set => _nameZone2 = value; }
        public string Note { get => _note; set => _note = value; }
        public bool BadLabel { get => _bad_label; set => _bad_label = value; }
        public int? BlockUseOfDifferentLotsForEachProduct { get => _block_use_of_different_lots_for_each_product; set => _block_use_of_different_lots_for_each_product = value; }
    }
}
