/*
 * Mutable record for one additional service under a delivery carrier: a service id string, the
 * carrier's numeric id and name, a description, two flags, a package selection string and an int
 * UPN. Each value is a plain get/set property with no checks.
 */
namespace WMS.Domain.Manager.Internal
{
    public class AdditionalServices
    {
        private string serviceId;
        private int idDeliveryCarrier;
        private string deliveryCarrierName;
        private string description;
        private bool isEnabled;
        private bool isDefault;
        private string selectedPackagesForPR;
        private int upn;

        public string ServiceId { get => serviceId; set => serviceId = value; }
        public int IdDeliveryCarrier { get => idDeliveryCarrier; set => idDeliveryCarrier = value; }
        public string DeliveryCarrierName { get => deliveryCarrierName; set => deliveryCarrierName = value; }
        public string Description { get => description; set => description = value; }
        /// <summary>
        /// IsEnabled and IsDefault are independent, so an entry can be default and disabled at the
        /// same time.
        /// </summary>
        public bool IsEnabled { get => isEnabled; set => isEnabled = value; }
        public bool IsDefault { get => isDefault; set => isDefault = value; }
        public string SelectedPackagesForPR { get => selectedPackagesForPR; set => selectedPackagesForPR = value; }
        public int UPN { get => upn; set => upn = value; }
    }
}
