/*
 * Describes one package type. It holds an integer Id, a string PackageTypeId, a code, a name, a
 * delivery carrier setting id and a delivery carrier id (both kept as strings), and a SelectedType
 * flag. Each property reads and writes its own field without conversion, so string ids are neither
 * parsed nor checked here.
 */
namespace WMS.Domain.Manager.Internal
{
    public class PackageTypes
    {
        #region Stored fields
        int id;
        string packageTypeId;
        string code;
        string deliveryCarrierSettingId;
        string deliveryCarrierId;
        string name;
        bool selectedType;
        #endregion

        #region Getters/Setters
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string PackageTypeId
        {
            get { return packageTypeId; }
            set { packageTypeId = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string DeliveryCarrierSettingId
        {
            get { return deliveryCarrierSettingId; }
            set { deliveryCarrierSettingId = value; }
        }
        public string DeliveryCarrierId
        {
            get { return deliveryCarrierId; }
            set { deliveryCarrierId = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Each instance holds its own flag; marking one type selected does not clear the flag on
        /// any other.
        /// </summary>
        public bool SelectedType
        { 
            get { return selectedType;  } 
            set { selectedType = value; } 
        }

        #endregion
    }
}
