/*
 * Carries one customer record for import: an ERP code, name, address fields, contact data, tax
 * number, a payer customer id, several optional integer attributes and a region. Strings are
 * stored as given, with no trimming, validation or check against the optional ids. Every field is
 * a string or a nullable integer, so any field left unset is null.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class ImportCustomer
    {
        /// <summary>
        /// Free text; nothing here prevents empty codes or the same code on several imported
        /// records.
        /// </summary>
        private string _erpCode;
        private string _name;
        private string _address;
        private string _city;
        private string _postalCode;
        /// <summary>
        /// Country and country code are separate strings that can disagree; neither is derived from
        /// the other.
        /// </summary>
        private string _country;
        private string _countryCode;
        private string _contact;
        private string _phone;
        private string _email;
        private string _taxNumber;
        /// <summary>
        /// int? and System.Nullable&lt;int&gt; are the same type, so the mixed spellings in these
        /// fields and properties change nothing, and each one can be null.
        /// </summary>
        private int? _idCustomerPayer;
        private System.Nullable<int> _supplier;
        private System.Nullable<int> _buyer;
        private System.Nullable<int> _department;
        /// <summary>
        /// A nullable percentage with no range check, so values below 0 or above 100 are stored as
        /// given.
        /// </summary>
        private System.Nullable<int> _minSerialDueDatePercent;
        private int? _idStatus;
        private int? _languageId;
        private System.Nullable<int> _invoicingMethod;
        private string _region;

        public string ErpCode { get => _erpCode; set => _erpCode = value; }
        public string Name { get => _name; set => _name = value; }
        public string Address { get => _address; set => _address = value; }
        public string City { get => _city; set => _city = value; }
        public string PostalCode { get => _postalCode; set => _postalCode = value; }
        public string Country { get => _country; set => _country = value; }
        public string CountryCode { get => _countryCode; set => _countryCode = value; }
        public string Contact { get => _contact; set => _contact = value; }
        public string Phone { get => _phone; set => _phone = value; }
        public string Email { get => _email; set => _email = value; }
        public string TaxNumber { get => _taxNumber; set => _taxNumber = value; }
        public System.Nullable<int> IdCustomerPayer { get => _idCustomerPayer; set => _idCustomerPayer = value; }
        public System.Nullable<int> Supplier { get => _supplier; set => _supplier = value; }
        public System.Nullable<int> Buyer { get => _buyer; set => _buyer = value; }
        public System.Nullable<int> Department { get => _department; set => _department = value; }
        public System.Nullable<int> MinSerialDueDatePercent { get => _minSerialDueDatePercent; set => _minSerialDueDatePercent = value; }
        public System.Nullable<int> IdStatus { get => _idStatus; set => _idStatus = value; }
        public System.Nullable<int> LanguageId { get => _languageId; set => _languageId = value; }
        public System.Nullable<int> InvoicingMethod { get => _invoicingMethod; set => _invoicingMethod = value; }
        public string Region { get => _region; set => _region = value; }
    }
}
