/*
 * Holds one additional delivery service entry in eight plain properties. Each property reads and
 * writes its own private field with no checks, so any value, including a null string, is stored as
 * given. DocumentDeliveryServices keeps a list of these objects.
 */
namespace WMS.Domain.Android.Internal
{
    public class AdditionalServices
    {
        private string serviceId;
        /// <summary>
        /// Non-nullable here, so an unset carrier reads as 0, while
        /// DocumentDeliveryServices.IdDeliveryCarrier is int? and can be null.
        /// </summary>
        private int idDeliveryCarrier;
        private string deliveryCarrierName;
        private string description;
        /// <summary>
        /// IsEnabled and IsDefault are set separately and neither is derived from the other, so any
        /// combination of the two flags can be stored.
        /// </summary>
        private bool isEnabled;
        private bool isDefault;
        private string selectedPackagesForPR;
        /// <summary>
        /// Plain int that reads 0 until it is set.
        /// </summary>
        private int upn;

        public string ServiceId
        {
            get
            {
                return serviceId;
            }

            set
            {
                serviceId = value;
            }
        }
        public int IdDeliveryCarrier
        {
            get
            {
                return idDeliveryCarrier;
            }

            set
            {
                idDeliveryCarrier = value;
            }
        }

        public string DeliveryCarrierName
        {
            get
            {
                return deliveryCarrierName;
            }

            set
            {
                deliveryCarrierName = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }
        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }

            set
            {
                isEnabled = value;
            }
        }

        public bool IsDefault
        {
            get
            {
                return isDefault;
            }

            set
            {
                isDefault = value;
            }
        }

        public string SelectedPackagesForPR
        {
            get
            {
                return selectedPackagesForPR;
            }

            set
            {
                selectedPackagesForPR = value;
            }
        }
        public int UPN
        {
            get
            {
                return upn;
            }

            set
            {
                upn = value;
            }
        }
    }
}
