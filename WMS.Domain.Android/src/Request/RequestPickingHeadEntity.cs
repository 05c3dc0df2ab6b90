/*
 * Holds a picking head sent with a route plan as public fields only, with the customer flattened
 * into strings and the positions in a nested list.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// Picking head sent with a route plan, with its customer, payment and positions.
    /// </summary>
    public class RequestPickingHeadEntity
    {
        public string customerAddress;
        public string customerCity;
        public string customerContact;
        public string customerCountry;
        public string customerCountryCode;
        public string customerEmail;
        public string customerErpCode;
        public string customerName;
        public string customerPhone;
        public string customerPostalCode;
        public string erpHeadNumber;
        public string note;
        public bool paymentCashOnDelivery;
        public string paymentMethodName;
        /// <summary>
        /// Nullable, so a missing sum stays distinct from zero, while paymentCashOnDelivery is a
        /// plain bool that defaults to false.
        /// </summary>
        public decimal? paymentSumAmount;
        public int pickingHeadId;
        public List<RequestPickingPositionEntity> pickingPositionList;
        public int status;
    }
}
