namespace WMS.WebService.glsApiSlovenija_v2 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://connect.gls-slovenia.com/soap/ApplicationServices")]
    public partial class svcData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codeField;
        
        private string infoField;
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                this.RaisePropertyChanged("code");
            }
        }
        
        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("info");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://connect.gls-slovenia.com/soap/ApplicationServices")]
    public partial class standard_result : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool successfullField;
        
        private int errcodeField;
        
        private string errdescField;
        
        public bool successfull {
            get {
                return this.successfullField;
            }
            set {
                this.successfullField = value;
                this.RaisePropertyChanged("successfull");
            }
        }
        
        public int errcode {
            get {
                return this.errcodeField;
            }
            set {
                this.errcodeField = value;
                this.RaisePropertyChanged("errcode");
            }
        }
        
        public string errdesc {
            get {
                return this.errdescField;
            }
            set {
                this.errdescField = value;
                this.RaisePropertyChanged("errdesc");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://connect.gls-slovenia.com/soap/ApplicationServices")]
    public partial class PrepareReturn : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string clientrefField;
        
        private string pclidField;
        
        private string errorField;

        public string clientref {
            get {
                return this.clientrefField;
            }
            set {
                this.clientrefField = value;
                this.RaisePropertyChanged("clientref");
            }
        }
        
        public string pclid {
            get {
                return this.pclidField;
            }
            set {
                this.pclidField = value;
                this.RaisePropertyChanged("pclid");
            }
        }
        
        public string error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
                this.RaisePropertyChanged("error");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://connect.gls-slovenia.com/soap/ApplicationServices")]
    public partial class printlabel_result : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] pclsField;
        
        private string[] pcls_withcheckdigitField;
        
        private string pdfdataField;
        
        private string depoField;
        
        private string driverField;
        
        private bool successfullField;
        
        private int errcodeField;
        
        private string errdescField;

        public string[] pcls {
            get {
                return this.pclsField;
            }
            set {
                this.pclsField = value;
                this.RaisePropertyChanged("pcls");
            }
        }
        
        public string[] pcls_withcheckdigit {
            get {
                return this.pcls_withcheckdigitField;
            }
            set {
                this.pcls_withcheckdigitField = value;
                this.RaisePropertyChanged("pcls_withcheckdigit");
            }
        }
        
        public string pdfdata {
            get {
                return this.pdfdataField;
            }
            set {
                this.pdfdataField = value;
                this.RaisePropertyChanged("pdfdata");
            }
        }
        
        public string depo {
            get {
                return this.depoField;
            }
            set {
                this.depoField = value;
                this.RaisePropertyChanged("depo");
            }
        }
        
        public string driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
                this.RaisePropertyChanged("driver");
            }
        }
        
        public bool successfull {
            get {
                return this.successfullField;
            }
            set {
                this.successfullField = value;
                this.RaisePropertyChanged("successfull");
            }
        }
        
        public int errcode {
            get {
                return this.errcodeField;
            }
            set {
                this.errcodeField = value;
                this.RaisePropertyChanged("errcode");
            }
        }
        
        public string errdesc {
            get {
                return this.errdescField;
            }
            set {
                this.errdescField = value;
                this.RaisePropertyChanged("errdesc");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="printlabel", WrapperNamespace="encoded", IsWrapped=true)]
    public partial class printlabelRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string sender_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string sender_address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string sender_city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string sender_zipcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public string sender_country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=8)]
        public string sender_contact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=9)]
        public string sender_phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=10)]
        public string sender_email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=11)]
        public string consig_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=12)]
        public string consig_address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=13)]
        public string consig_city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=14)]
        public string consig_zipcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=15)]
        public string consig_country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=16)]
        public string consig_contact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=17)]
        public string consig_phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=18)]
        public string consig_email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=19)]
        public int pcount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=20)]
        public string pickupdate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=21)]
        public string content;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=22)]
        public string clientref;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=23)]
        public decimal codamount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=24)]
        public string codref;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=25)]
        public svcData[] services;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=26)]
        public string printertemplate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=27)]
        public bool printit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=28)]
        public string timestamp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=29)]
        public string hash;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=30)]
        public bool customlabel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=31)]
        public bool is_autoprint_pdfs;
        
        public printlabelRequest() {
        }
        
        public printlabelRequest(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, svcData[] services, string printertemplate, bool printit, string timestamp, string hash, bool customlabel, bool is_autoprint_pdfs) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.sender_name = sender_name;
            this.sender_address = sender_address;
            this.sender_city = sender_city;
            this.sender_zipcode = sender_zipcode;
            this.sender_country = sender_country;
            this.sender_contact = sender_contact;
            this.sender_phone = sender_phone;
            this.sender_email = sender_email;
            this.consig_name = consig_name;
            this.consig_address = consig_address;
            this.consig_city = consig_city;
            this.consig_zipcode = consig_zipcode;
            this.consig_country = consig_country;
            this.consig_contact = consig_contact;
            this.consig_phone = consig_phone;
            this.consig_email = consig_email;
            this.pcount = pcount;
            this.pickupdate = pickupdate;
            this.content = content;
            this.clientref = clientref;
            this.codamount = codamount;
            this.codref = codref;
            this.services = services;
            this.printertemplate = printertemplate;
            this.printit = printit;
            this.timestamp = timestamp;
            this.hash = hash;
            this.customlabel = customlabel;
            this.is_autoprint_pdfs = is_autoprint_pdfs;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabels", WrapperNamespace="encoded", IsWrapped=true)]
    public partial class deletelabelsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string[] pclids;
        
        public deletelabelsRequest() {
        }
        
        public deletelabelsRequest(string username, string password, string senderid, string[] pclids) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.pclids = pclids;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getglshash", WrapperNamespace="encoded", IsWrapped=true)]
    public partial class getglshashRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string sender_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string sender_address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string sender_city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string sender_zipcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public string sender_country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=8)]
        public string sender_contact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=9)]
        public string sender_phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=10)]
        public string sender_email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=11)]
        public string consig_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=12)]
        public string consig_address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=13)]
        public string consig_city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=14)]
        public string consig_zipcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=15)]
        public string consig_country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=16)]
        public string consig_contact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=17)]
        public string consig_phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=18)]
        public string consig_email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=19)]
        public int pcount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=20)]
        public string pickupdate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=21)]
        public string content;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=22)]
        public string clientref;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=23)]
        public decimal codamount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=24)]
        public string codref;
        
        public getglshashRequest() {
        }
        
        public getglshashRequest(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.sender_name = sender_name;
            this.sender_address = sender_address;
            this.sender_city = sender_city;
            this.sender_zipcode = sender_zipcode;
            this.sender_country = sender_country;
            this.sender_contact = sender_contact;
            this.sender_phone = sender_phone;
            this.sender_email = sender_email;
            this.consig_name = consig_name;
            this.consig_address = consig_address;
            this.consig_city = consig_city;
            this.consig_zipcode = consig_zipcode;
            this.consig_country = consig_country;
            this.consig_contact = consig_contact;
            this.consig_phone = consig_phone;
            this.consig_email = consig_email;
            this.pcount = pcount;
            this.pickupdate = pickupdate;
            this.content = content;
            this.clientref = clientref;
            this.codamount = codamount;
            this.codref = codref;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabels", WrapperNamespace="encoded", IsWrapped=true)]
    public partial class preparelabelsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string data;
        
        public preparelabelsRequest() {
        }
        
        public preparelabelsRequest(string username, string password, string senderid, string data) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.data = data;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabels_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public partial class preparelabels_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string data;
        
        public preparelabels_xmlRequest() {
        }
        
        public preparelabels_xmlRequest(string username, string password, string senderid, string data) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.data = data;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabels_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public partial class deletelabels_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string data;
        
        public deletelabels_xmlRequest() {
        }
        
        public deletelabels_xmlRequest(string username, string password, string senderid, string data) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.data = data;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabels_gzipped_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public partial class deletelabels_gzipped_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] data;
        
        public deletelabels_gzipped_xmlRequest() {
        }
        
        public deletelabels_gzipped_xmlRequest(string username, string password, string senderid, byte[] data) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.data = data;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabels_gzipped_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public partial class preparelabels_gzipped_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] data;
        
        public preparelabels_gzipped_xmlRequest() {
        }
        
        public preparelabels_gzipped_xmlRequest(string username, string password, string senderid, byte[] data) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.data = data;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public partial class getprintedlabels_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string printertemplate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public bool is_autoprint_pdfs;
        
        public getprintedlabels_xmlRequest() {
        }
        
        public getprintedlabels_xmlRequest(string username, string password, string senderid, string data, string printertemplate, bool is_autoprint_pdfs) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.data = data;
            this.printertemplate = printertemplate;
            this.is_autoprint_pdfs = is_autoprint_pdfs;
        }
    }
}
