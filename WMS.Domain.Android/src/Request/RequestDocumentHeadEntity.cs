/*
 * Carries a document head uploaded from the device as public fields with no behaviour, so values
 * are set and read directly by whatever builds or serializes it. Contacts and positions hang off
 * the head as nested lists, while the customer is flattened into separate strings rather than an
 * object.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// Document head sent from the device for a route plan, with its customer, locations, contacts
    /// and positions.
    /// </summary>
    public class RequestDocumentHeadEntity
    {
        /// <summary>
        /// Neither list is initialised here, so both stay null until assigned.
        /// </summary>
        public List<RequestCustomerContactEntity> contactList;
        public string courierPackageNumber;
        /// <summary>
        /// Dates travel as strings, so parsing and format belong to the code that fills or reads
        /// this object.
        /// </summary>
        public string createDateTime;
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
        public string deliveryDateTime;
        public int deliveryOrder;
        public string delivery_note;
        public int documentHeadId;
        public List<RequestDocumentPositionEntity> documentPositionList;
        public int? erpColor;
        public string erpHeadNumber;
        public string internal_note;
        public string locationFromCode;
        /// <summary>
        /// Location ids are nullable while their codes and names are plain strings, so a location
        /// can be named with no id.
        /// </summary>
        public int? locationFromId;
        public string locationFromName;
        public string locationToCode;
        public int? locationToId;
        public string locationToName;
        public string note;
        public int numberOfConfirmedPackages;
        public int numberOfPackages;
        public int signatureStatus;
        public int status;
        public int uploadStatus;
        public string wmsHeadNumber;
        public int workerCreateId;
    }
}
