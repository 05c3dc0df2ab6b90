namespace WMS.WebService.glsApiSlovenija_v2 {
    /// <remarks/>
    //[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    //[System.SerializableAttribute()]
    //[System.Diagnostics.DebuggerStepThroughAttribute()]
    //[System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="glsobject")]
    public partial class printlabel_result {
        
        private bool oKField;
        
        private string reasonField;
        
        private string clearing_dateField;
        
        private string pl_numberField;
        
        private string refidField;
        
        private bool printitField;
        
        private string base64labeldataField;
        
        private string pdfurlField;
        
        private string hash_to_authenticationField;
        
        private string clientrefField;
        
        private string customer_idField;
        
        private string timestampField;
        
        private string hashField;
        
        private int pcountField;
        
        private string pickup_dateField;

        /// <remarks/>
        public bool OK {
            get {
                return this.oKField;
            }
            set {
                this.oKField = value;
            }
        }
        
        /// <remarks/>
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }

        /// <remarks/>
        public string clearing_date {
            get {
                return this.clearing_dateField;
            }
            set {
                this.clearing_dateField = value;
            }
        }
        
        /// <remarks/>
        public string pl_number {
            get {
                return this.pl_numberField;
            }
            set {
                this.pl_numberField = value;
            }
        }
        
        /// <remarks/>
        public string refid {
            get {
                return this.refidField;
            }
            set {
                this.refidField = value;
            }
        }
        
        /// <remarks/>
        public bool printit {
            get {
                return this.printitField;
            }
            set {
                this.printitField = value;
            }
        }
        
        /// <remarks/>
        public string base64labeldata {
            get {
                return this.base64labeldataField;
            }
            set {
                this.base64labeldataField = value;
            }
        }
        
        /// <remarks/>
        public string pdfurl {
            get {
                return this.pdfurlField;
            }
            set {
                this.pdfurlField = value;
            }
        }
        
        /// <remarks/>
        public string hash_to_authentication {
            get {
                return this.hash_to_authenticationField;
            }
            set {
                this.hash_to_authenticationField = value;
            }
        }
        
        /// <remarks/>
        public string clientref {
            get {
                return this.clientrefField;
            }
            set {
                this.clientrefField = value;
            }
        }
        
        /// <remarks/>
        public string customer_id {
            get {
                return this.customer_idField;
            }
            set {
                this.customer_idField = value;
            }
        }
        
        /// <remarks/>
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        public string hash {
            get {
                return this.hashField;
            }
            set {
                this.hashField = value;
            }
        }
        
        /// <remarks/>
        public int pcount {
            get {
                return this.pcountField;
            }
            set {
                this.pcountField = value;
            }
        }
        
        /// <remarks/>
        public string pickup_date {
            get {
                return this.pickup_dateField;
            }
            set {
                this.pickup_dateField = value;
            }
        }
    }
}
