namespace WMS.WebService.glsApiSlovenija_v2 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_gzipped_xml", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getprintedlabels_gzipped_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string printertemplate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public bool is_autoprint_pdfs;
        
        public getprintedlabels_gzipped_xmlRequest() {
        }
        
        public getprintedlabels_gzipped_xmlRequest(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.data = data;
            this.printertemplate = printertemplate;
            this.is_autoprint_pdfs = is_autoprint_pdfs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_gzipped_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getprintedlabels_gzipped_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] @return;
        
        public getprintedlabels_gzipped_xmlResponse() {
        }
        
        public getprintedlabels_gzipped_xmlResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_zipped_pdfs", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getprintedlabels_zipped_pdfsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string printertemplate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public bool is_autoprint_pdfs;
        
        public getprintedlabels_zipped_pdfsRequest() {
        }
        
        public getprintedlabels_zipped_pdfsRequest(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.data = data;
            this.printertemplate = printertemplate;
            this.is_autoprint_pdfs = is_autoprint_pdfs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_zipped_pdfsResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getprintedlabels_zipped_pdfsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] @return;
        
        public getprintedlabels_zipped_pdfsResponse() {
        }
        
        public getprintedlabels_zipped_pdfsResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="modifycod", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class modifycodRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string pclid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public decimal codamount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string email;
        
        public modifycodRequest() {
        }
        
        public modifycodRequest(string username, string password, string senderid, string pclid, decimal codamount, string email) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.pclid = pclid;
            this.codamount = codamount;
            this.email = email;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="modifycodResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class modifycodResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public WMS.WebService.glsApiSlovenija_v2.standard_result @return;
        
        public modifycodResponse() {
        }
        
        public modifycodResponse(WMS.WebService.glsApiSlovenija_v2.standard_result @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ApplicationServicesPortTypeClient : System.ServiceModel.ClientBase<ApplicationServicesPortType>, ApplicationServicesPortType {
        
        public ApplicationServicesPortTypeClient() {
        }
        
        public ApplicationServicesPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ApplicationServicesPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ApplicationServicesPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ApplicationServicesPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        printlabelResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.printlabel(printlabelRequest request) {
            return base.Channel.printlabel(request);
        }
        
        public printlabel_result printlabel(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, svcData[] services, string printertemplate, bool printit, string timestamp, string hash, bool customlabel, bool is_autoprint_pdfs) {
            printlabelRequest inValue = new printlabelRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            inValue.services = services;
            inValue.printertemplate = printertemplate;
            inValue.printit = printit;
            inValue.timestamp = timestamp;
            inValue.hash = hash;
            inValue.customlabel = customlabel;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            printlabelResponse retVal = ((ApplicationServicesPortType)(this)).printlabel(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<printlabelResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.printlabelAsync(printlabelRequest request) {
            return base.Channel.printlabelAsync(request);
        }
        
        public System.Threading.Tasks.Task<printlabelResponse> printlabelAsync(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, svcData[] services, string printertemplate, bool printit, string timestamp, string hash, bool customlabel, bool is_autoprint_pdfs) {
            printlabelRequest inValue = new printlabelRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            inValue.services = services;
            inValue.printertemplate = printertemplate;
            inValue.printit = printit;
            inValue.timestamp = timestamp;
            inValue.hash = hash;
            inValue.customlabel = customlabel;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            return ((ApplicationServicesPortType)(this)).printlabelAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deletelabelsResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.deletelabels(deletelabelsRequest request) {
            return base.Channel.deletelabels(request);
        }
        
        public printlabel_result deletelabels(string username, string password, string senderid, string[] pclids) {
            deletelabelsRequest inValue = new deletelabelsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.pclids = pclids;
            deletelabelsResponse retVal = ((ApplicationServicesPortType)(this)).deletelabels(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<deletelabelsResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.deletelabelsAsync(deletelabelsRequest request) {
            return base.Channel.deletelabelsAsync(request);
        }
        
        public System.Threading.Tasks.Task<deletelabelsResponse> deletelabelsAsync(string username, string password, string senderid, string[] pclids) {
            deletelabelsRequest inValue = new deletelabelsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.pclids = pclids;
            return ((ApplicationServicesPortType)(this)).deletelabelsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getglshashResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.getglshash(getglshashRequest request) {
            return base.Channel.getglshash(request);
        }
        
        public string getglshash(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref) {
            getglshashRequest inValue = new getglshashRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            getglshashResponse retVal = ((ApplicationServicesPortType)(this)).getglshash(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getglshashResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.getglshashAsync(getglshashRequest request) {
            return base.Channel.getglshashAsync(request);
        }
        
        public System.Threading.Tasks.Task<getglshashResponse> getglshashAsync(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref) {
            getglshashRequest inValue = new getglshashRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            return ((ApplicationServicesPortType)(this)).getglshashAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        preparelabelsResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.preparelabels(preparelabelsRequest request) {
            return base.Channel.preparelabels(request);
        }
        
        public PrepareReturn[] preparelabels(string username, string password, string senderid, string data) {
            preparelabelsRequest inValue = new preparelabelsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            preparelabelsResponse retVal = ((ApplicationServicesPortType)(this)).preparelabels(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<preparelabelsResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.preparelabelsAsync(preparelabelsRequest request) {
            return base.Channel.preparelabelsAsync(request);
        }
        
        public System.Threading.Tasks.Task<preparelabelsResponse> preparelabelsAsync(string username, string password, string senderid, string data) {
            preparelabelsRequest inValue = new preparelabelsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            return ((ApplicationServicesPortType)(this)).preparelabelsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        preparelabels_xmlResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.preparelabels_xml(preparelabels_xmlRequest request) {
            return base.Channel.preparelabels_xml(request);
        }
        
        public string preparelabels_xml(string username, string password, string senderid, string data) {
            preparelabels_xmlRequest inValue = new preparelabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            preparelabels_xmlResponse retVal = ((ApplicationServicesPortType)(this)).preparelabels_xml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<preparelabels_xmlResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.preparelabels_xmlAsync(preparelabels_xmlRequest request) {
            return base.Channel.preparelabels_xmlAsync(request);
        }
        
        public System.Threading.Tasks.Task<preparelabels_xmlResponse> preparelabels_xmlAsync(string username, string password, string senderid, string data) {
            preparelabels_xmlRequest inValue = new preparelabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            return ((ApplicationServicesPortType)(this)).preparelabels_xmlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deletelabels_xmlResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.deletelabels_xml(deletelabels_xmlRequest request) {
            return base.Channel.deletelabels_xml(request);
        }
        
        public string deletelabels_xml(string username, string password, string senderid, string data) {
            deletelabels_xmlRequest inValue = new deletelabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            deletelabels_xmlResponse retVal = ((ApplicationServicesPortType)(this)).deletelabels_xml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<deletelabels_xmlResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.deletelabels_xmlAsync(deletelabels_xmlRequest request) {
            return base.Channel.deletelabels_xmlAsync(request);
        }
        
        public System.Threading.Tasks.Task<deletelabels_xmlResponse> deletelabels_xmlAsync(string username, string password, string senderid, string data) {
            deletelabels_xmlRequest inValue = new deletelabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            return ((ApplicationServicesPortType)(this)).deletelabels_xmlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deletelabels_gzipped_xmlResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.deletelabels_gzipped_xml(deletelabels_gzipped_xmlRequest request) {
            return base.Channel.deletelabels_gzipped_xml(request);
        }
        
        public byte[] deletelabels_gzipped_xml(string username, string password, string senderid, byte[] data) {
            deletelabels_gzipped_xmlRequest inValue = new deletelabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            deletelabels_gzipped_xmlResponse retVal = ((ApplicationServicesPortType)(this)).deletelabels_gzipped_xml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<deletelabels_gzipped_xmlResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.deletelabels_gzipped_xmlAsync(deletelabels_gzipped_xmlRequest request) {
            return base.Channel.deletelabels_gzipped_xmlAsync(request);
        }
        
        public System.Threading.Tasks.Task<deletelabels_gzipped_xmlResponse> deletelabels_gzipped_xmlAsync(string username, string password, string senderid, byte[] data) {
            deletelabels_gzipped_xmlRequest inValue = new deletelabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            return ((ApplicationServicesPortType)(this)).deletelabels_gzipped_xmlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        preparelabels_gzipped_xmlResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.preparelabels_gzipped_xml(preparelabels_gzipped_xmlRequest request) {
            return base.Channel.preparelabels_gzipped_xml(request);
        }
        
        public byte[] preparelabels_gzipped_xml(string username, string password, string senderid, byte[] data) {
            preparelabels_gzipped_xmlRequest inValue = new preparelabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            preparelabels_gzipped_xmlResponse retVal = ((ApplicationServicesPortType)(this)).preparelabels_gzipped_xml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<preparelabels_gzipped_xmlResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.preparelabels_gzipped_xmlAsync(preparelabels_gzipped_xmlRequest request) {
            return base.Channel.preparelabels_gzipped_xmlAsync(request);
        }
        
        public System.Threading.Tasks.Task<preparelabels_gzipped_xmlResponse> preparelabels_gzipped_xmlAsync(string username, string password, string senderid, byte[] data) {
            preparelabels_gzipped_xmlRequest inValue = new preparelabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            return ((ApplicationServicesPortType)(this)).preparelabels_gzipped_xmlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getprintedlabels_xmlResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.getprintedlabels_xml(getprintedlabels_xmlRequest request) {
            return base.Channel.getprintedlabels_xml(request);
        }
        
        public string getprintedlabels_xml(string username, string password, string senderid, string data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_xmlRequest inValue = new getprintedlabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            getprintedlabels_xmlResponse retVal = ((ApplicationServicesPortType)(this)).getprintedlabels_xml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getprintedlabels_xmlResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.getprintedlabels_xmlAsync(getprintedlabels_xmlRequest request) {
            return base.Channel.getprintedlabels_xmlAsync(request);
        }
        
        public System.Threading.Tasks.Task<getprintedlabels_xmlResponse> getprintedlabels_xmlAsync(string username, string password, string senderid, string data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_xmlRequest inValue = new getprintedlabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            return ((ApplicationServicesPortType)(this)).getprintedlabels_xmlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getprintedlabels_gzipped_xmlResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.getprintedlabels_gzipped_xml(getprintedlabels_gzipped_xmlRequest request) {
            return base.Channel.getprintedlabels_gzipped_xml(request);
        }
        
        public byte[] getprintedlabels_gzipped_xml(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_gzipped_xmlRequest inValue = new getprintedlabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            getprintedlabels_gzipped_xmlResponse retVal = ((ApplicationServicesPortType)(this)).getprintedlabels_gzipped_xml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getprintedlabels_gzipped_xmlResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.getprintedlabels_gzipped_xmlAsync(getprintedlabels_gzipped_xmlRequest request) {
            return base.Channel.getprintedlabels_gzipped_xmlAsync(request);
        }
        
        public System.Threading.Tasks.Task<getprintedlabels_gzipped_xmlResponse> getprintedlabels_gzipped_xmlAsync(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_gzipped_xmlRequest inValue = new getprintedlabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            return ((ApplicationServicesPortType)(this)).getprintedlabels_gzipped_xmlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getprintedlabels_zipped_pdfsResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.getprintedlabels_zipped_pdfs(getprintedlabels_zipped_pdfsRequest request) {
            return base.Channel.getprintedlabels_zipped_pdfs(request);
        }
        
        public byte[] getprintedlabels_zipped_pdfs(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_zipped_pdfsRequest inValue = new getprintedlabels_zipped_pdfsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            getprintedlabels_zipped_pdfsResponse retVal = ((ApplicationServicesPortType)(this)).getprintedlabels_zipped_pdfs(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getprintedlabels_zipped_pdfsResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.getprintedlabels_zipped_pdfsAsync(getprintedlabels_zipped_pdfsRequest request) {
            return base.Channel.getprintedlabels_zipped_pdfsAsync(request);
        }
        
        public System.Threading.Tasks.Task<getprintedlabels_zipped_pdfsResponse> getprintedlabels_zipped_pdfsAsync(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_zipped_pdfsRequest inValue = new getprintedlabels_zipped_pdfsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            return ((ApplicationServicesPortType)(this)).getprintedlabels_zipped_pdfsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        modifycodResponse WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.modifycod(modifycodRequest request) {
            return base.Channel.modifycod(request);
        }
        
        public WMS.WebService.glsApiSlovenija_v2.standard_result modifycod(string username, string password, string senderid, string pclid, decimal codamount, string email) {
            modifycodRequest inValue = new modifycodRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.pclid = pclid;
            inValue.codamount = codamount;
            inValue.email = email;
            modifycodResponse retVal = ((ApplicationServicesPortType)(this)).modifycod(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<modifycodResponse> WMS.WebService.glsApiSlovenija_v2.ApplicationServicesPortType.modifycodAsync(modifycodRequest request) {
            return base.Channel.modifycodAsync(request);
        }
        
        public System.Threading.Tasks.Task<modifycodResponse> modifycodAsync(string username, string password, string senderid, string pclid, decimal codamount, string email) {
            modifycodRequest inValue = new modifycodRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.pclid = pclid;
            inValue.codamount = codamount;
            inValue.email = email;
            return ((ApplicationServicesPortType)(this)).modifycodAsync(inValue);
        }
    }
}
