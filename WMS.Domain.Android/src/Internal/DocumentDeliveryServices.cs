/*
 * Groups the delivery choices for one document head: an optional carrier id, a package type, the
 * list of AdditionalServices on offer and a list of checked service strings. Every property passes
 * straight through to its field with no checks.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Internal
{
    public class DocumentDeliveryServices
    {
        private int documentHeadId;
        /// <summary>
        /// Nullable, so a missing carrier (null) can be told apart from a carrier id of 0.
        /// </summary>
        private int? idDeliveryCarrier;
        private int packageType;

        /// <summary>
        /// Neither list is created here, so both start as null and must be assigned before items
        /// are added.
        /// </summary>
        private List<AdditionalServices> services;
        private List<string> checkedServices;

        public int DocumentHeadId
        {
            get
            {
                return documentHeadId;
            }

            set
            {
                documentHeadId = value;
            }
        }

        public int? IdDeliveryCarrier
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

        public int PackageType
        {
            get
            {
                return packageType;
            }

            set
            {
                packageType = value;
            }
        }

        public List<AdditionalServices> Services
        {
            get
            {
                return services;
            }

            set
            {
                services = value;
            }
        }

        public List<string> CheckedServices
        {
            get
            {
                return checkedServices;
            }

            set
            {
                checkedServices = value;
            }
        }
    }
}
