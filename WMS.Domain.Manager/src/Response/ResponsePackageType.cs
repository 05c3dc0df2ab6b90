/*
 * Data holder for a package type with a numeric id, a string type code, a name, a weight and two
 * delivery codes; each property passes straight to its field.
 */
namespace WMS.Domain.Manager.Response
{
    public class ResponsePackageType
    {
        private int _id;
        private string _id_package_type;
        private string _name;
        /// <summary>
        /// Weight is kept as text, so no numeric parsing, unit or range check happens here.
        /// </summary>
        private string _weight;
        private string _deliveryMethodCode;
        private string _deliveryCarrierPackageTypesCode;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Id_package_type
        {
            get { return _id_package_type; }
            set { _id_package_type = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        public string Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        public string DeliveryCarrierPackageTypesCode
        {
            get { return _deliveryCarrierPackageTypesCode; }
            set { _deliveryCarrierPackageTypesCode = value; }
        }

        public string DeliveryMethodCode
        {
            get { return _deliveryMethodCode; }
            set { _deliveryMethodCode = value; }
        }
    }
}
