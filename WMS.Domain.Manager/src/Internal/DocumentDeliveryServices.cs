/*
 * Carries the delivery choices for one document head: an optional carrier id, an integer package
 * type, a Services list and a CheckedServices list of AdditionalServices.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    public class DocumentDeliveryServices
    {
        #region Stored fields
        int documentHeadId;
        int? idDeliveryCarrier;
        int packageType;
        /// <summary>
        /// Both lists start as null. Nothing here creates them or keeps CheckedServices within
        /// Services, so callers that add items must create the lists first.
        /// </summary>
        List<AdditionalServices> services;
        List<AdditionalServices> checkedServices;
        #endregion

        #region Getters/Setters
        public int DocumentHeadId { get => documentHeadId; set => documentHeadId = value; }
        /// <summary>
        /// Nullable, so an unset carrier stays null rather than 0.
        /// </summary>
        public int? IdDeliveryCarrier { get => idDeliveryCarrier; set => idDeliveryCarrier = value; }
        public int PackageType { get => packageType; set => packageType = value; }
        public List<AdditionalServices> Services { get => services; set => services = value; }
        public List<AdditionalServices> CheckedServices { get => checkedServices; set => checkedServices = value; }
        #endregion
    }
}
