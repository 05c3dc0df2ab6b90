namespace WMS.WebService.pplApiCzech {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://myapi.ppl.cz/v1")]
    public partial class MyApiPackageOut {
        
        private System.Nullable<AccessPointType> accessPointTypeField;
        
        private bool accessPointTypeFieldSpecified;
        
        private System.Nullable<System.DateTime> backDateField;
        
        private bool backDateFieldSpecified;
        
        private string backPackNumberField;
        
        private System.Nullable<bool> backPackNumberActiveField;
        
        private bool backPackNumberActiveFieldSpecified;
        
        private string backedDocField;
        
        private System.Nullable<System.DateTime> delivDateField;
        
        private bool delivDateFieldSpecified;
        
        private string delivPersonField;
        
        private bool deliveryToKtmField;
        
        private bool deliveryToKtmFieldSpecified;
        
        private string depInCodeField;
        
        private string depInNameField;
        
        private string depOutCodeField;
        
        private string depOutNameField;
        
        private string depoCodeField;
        
        private System.Nullable<System.DateTime> hubDateField;
        
        private bool hubDateFieldSpecified;
        
        private System.Nullable<System.DateTime> loadDateField;
        
        private bool loadDateFieldSpecified;
        
        private System.Nullable<System.DateTime> notDelivDateField;
        
        private bool notDelivDateFieldSpecified;
        
        private string noteField;
        
        private System.Nullable<System.DateTime> outDepDateField;
        
        private bool outDepDateFieldSpecified;
        
        private string packNumberField;
        
        private string packProductTypeField;
        
        private MyApiPackageSet packageSetField;
        
        private MyApiPackageOutStatus[] packageStatusesField;
        
        private MyApiPackageExtNum[] packagesExtNumsField;
        
        private MyApiPackageOutService[] packagesServicesField;
        
        private PalletInfoOut palletInfoField;
        
        private PaymentInfoOut paymentInfoField;
        
        private MyApiPackageInRecipient recipientField;
        
        private MyApiPackageInSender senderField;
        
        private SpecDeliveryInfo specDeliveryField;
        
        private System.Nullable<System.DateTime> takeDateField;
        
        private bool takeDateFieldSpecified;
        
        private System.Nullable<decimal> weightField;
        
        private bool weightFieldSpecified;
        
        private System.Nullable<decimal> weightVolField;
        
        private bool weightVolFieldSpecified;
        
        private System.Nullable<System.DateTime> weightedDateField;
        
        private bool weightedDateFieldSpecified;

        private MyApiFlag[] flagsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AccessPointType> AccessPointType {
            get {
                return this.accessPointTypeField;
            }
            set {
                this.accessPointTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccessPointTypeSpecified {
            get {
                return this.accessPointTypeFieldSpecified;
            }
            set {
                this.accessPointTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> BackDate {
            get {
                return this.backDateField;
            }
            set {
                this.backDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackDateSpecified {
            get {
                return this.backDateFieldSpecified;
            }
            set {
                this.backDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BackPackNumber {
            get {
                return this.backPackNumberField;
            }
            set {
                this.backPackNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> BackPackNumberActive {
            get {
                return this.backPackNumberActiveField;
            }
            set {
                this.backPackNumberActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackPackNumberActiveSpecified {
            get {
                return this.backPackNumberActiveFieldSpecified;
            }
            set {
                this.backPackNumberActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BackedDoc {
            get {
                return this.backedDocField;
            }
            set {
                this.backedDocField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DelivDate {
            get {
                return this.delivDateField;
            }
            set {
                this.delivDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DelivDateSpecified {
            get {
                return this.delivDateFieldSpecified;
            }
            set {
                this.delivDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DelivPerson {
            get {
                return this.delivPersonField;
            }
            set {
                this.delivPersonField = value;
            }
        }
        
        /// <remarks/>
        public bool DeliveryToKtm {
            get {
                return this.deliveryToKtmField;
            }
            set {
                this.deliveryToKtmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliveryToKtmSpecified {
            get {
                return this.deliveryToKtmFieldSpecified;
            }
            set {
                this.deliveryToKtmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DepInCode {
            get {
                return this.depInCodeField;
            }
            set {
                this.depInCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DepInName {
            get {
                return this.depInNameField;
            }
            set {
                this.depInNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DepOutCode {
            get {
                return this.depOutCodeField;
            }
            set {
                this.depOutCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DepOutName {
            get {
                return this.depOutNameField;
            }
            set {
                this.depOutNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DepoCode {
            get {
                return this.depoCodeField;
            }
            set {
                this.depoCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> HubDate {
            get {
                return this.hubDateField;
            }
            set {
                this.hubDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HubDateSpecified {
            get {
                return this.hubDateFieldSpecified;
            }
            set {
                this.hubDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LoadDate {
            get {
                return this.loadDateField;
            }
            set {
                this.loadDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoadDateSpecified {
            get {
                return this.loadDateFieldSpecified;
            }
            set {
                this.loadDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> NotDelivDate {
            get {
                return this.notDelivDateField;
            }
            set {
                this.notDelivDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotDelivDateSpecified {
            get {
                return this.notDelivDateFieldSpecified;
            }
            set {
                this.notDelivDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> OutDepDate {
            get {
                return this.outDepDateField;
            }
            set {
                this.outDepDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutDepDateSpecified {
            get {
                return this.outDepDateFieldSpecified;
            }
            set {
                this.outDepDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PackNumber {
            get {
                return this.packNumberField;
            }
            set {
                this.packNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PackProductType {
            get {
                return this.packProductTypeField;
            }
            set {
                this.packProductTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MyApiPackageSet PackageSet {
            get {
                return this.packageSetField;
            }
            set {
                this.packageSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public MyApiPackageOutStatus[] PackageStatuses {
            get {
                return this.packageStatusesField;
            }
            set {
                this.packageStatusesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public MyApiPackageExtNum[] PackagesExtNums {
            get {
                return this.packagesExtNumsField;
            }
            set {
                this.packagesExtNumsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public MyApiPackageOutService[] PackagesServices {
            get {
                return this.packagesServicesField;
            }
            set {
                this.packagesServicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PalletInfoOut PalletInfo {
            get {
                return this.palletInfoField;
            }
            set {
                this.palletInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PaymentInfoOut PaymentInfo {
            get {
                return this.paymentInfoField;
            }
            set {
                this.paymentInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MyApiPackageInRecipient Recipient {
            get {
                return this.recipientField;
            }
            set {
                this.recipientField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MyApiPackageInSender Sender {
            get {
                return this.senderField;
            }
            set {
                this.senderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SpecDeliveryInfo SpecDelivery {
            get {
                return this.specDeliveryField;
            }
            set {
                this.specDeliveryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TakeDate {
            get {
                return this.takeDateField;
            }
            set {
                this.takeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TakeDateSpecified {
            get {
                return this.takeDateFieldSpecified;
            }
            set {
                this.takeDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> WeightVol {
            get {
                return this.weightVolField;
            }
            set {
                this.weightVolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeightVolSpecified {
            get {
                return this.weightVolFieldSpecified;
            }
            set {
                this.weightVolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> WeightedDate {
            get {
                return this.weightedDateField;
            }
            set {
                this.weightedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeightedDateSpecified {
            get {
                return this.weightedDateFieldSpecified;
            }
            set {
                this.weightedDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public MyApiFlag[] Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://myapi.ppl.cz/v1")]
    public partial class MyApiPackageSet {
        
        private string masterPackNumberField;
        
        private System.Nullable<int> packageInSetNrField;
        
        private bool packageInSetNrFieldSpecified;
        
        private System.Nullable<int> packagesInSetField;
        
        private bool packagesInSetFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MasterPackNumber {
            get {
                return this.masterPackNumberField;
            }
            set {
                this.masterPackNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PackageInSetNr {
            get {
                return this.packageInSetNrField;
            }
            set {
                this.packageInSetNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageInSetNrSpecified {
            get {
                return this.packageInSetNrFieldSpecified;
            }
            set {
                this.packageInSetNrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PackagesInSet {
            get {
                return this.packagesInSetField;
            }
            set {
                this.packagesInSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackagesInSetSpecified {
            get {
                return this.packagesInSetFieldSpecified;
            }
            set {
                this.packagesInSetFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://myapi.ppl.cz/v1")]
    public partial class MyApiPackageExtNum {
        
        private string codeField;
        
        private string extNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ExtNumber {
            get {
                return this.extNumberField;
            }
            set {
                this.extNumberField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://myapi.ppl.cz/v1")]
    public partial class MyApiPackageInRecipient {
        
        private string cityField;
        
        private string contactField;
        
        private string countryField;
        
        private string emailField;
        
        private string nameField;
        
        private string name2Field;
        
        private string phoneField;
        
        private string streetField;
        
        private string zipCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name2 {
            get {
                return this.name2Field;
            }
            set {
                this.name2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
    }
}
