/*
 * Pairs a product id with a location id, a root location id and a code, all as plain pass-through
 * properties. id_location and id_location_root are separate ints, and nothing here checks how they
 * relate.
 */
namespace WMS.Domain.Manager.Internal
{
    public class ProductDefaultLocation
    {
        #region Stored fields
        private int _id_product;
        private int _id_location;
        private int _id_location_root;
        private string _code;
        #endregion
        #region Getters/Setters
        public int id_product
        {
            get { return _id_product; }
            set { _id_product = value; }
        }
        public int id_location
        {
            get { return _id_location; }
            set { _id_location = value; }
        }
        public int id_location_root
        {
            get { return _id_location_root; }
            set { _id_location_root = value; }
        }
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        #endregion
    }
}
