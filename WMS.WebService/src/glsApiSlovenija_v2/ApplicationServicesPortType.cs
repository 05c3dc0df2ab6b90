// The service contract of the GLS Slovenia SOAP proxy (Reference.cs, Reference.Client.cs), with the
// response messages that the proxy names and no file declares; written from the proxy.
namespace WMS.WebService.glsApiSlovenija_v2 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://connect.gls-slovenia.com/soap/ApplicationServices", ConfigurationName="glsApiSlovenija_v2.ApplicationServicesPortType")]
    public interface ApplicationServicesPortType {
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        printlabelResponse printlabel(printlabelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<printlabelResponse> printlabelAsync(printlabelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        deletelabelsResponse deletelabels(deletelabelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<deletelabelsResponse> deletelabelsAsync(deletelabelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        getglshashResponse getglshash(getglshashRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<getglshashResponse> getglshashAsync(getglshashRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        preparelabelsResponse preparelabels(preparelabelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<preparelabelsResponse> preparelabelsAsync(preparelabelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        preparelabels_xmlResponse preparelabels_xml(preparelabels_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<preparelabels_xmlResponse> preparelabels_xmlAsync(preparelabels_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        deletelabels_xmlResponse deletelabels_xml(deletelabels_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<deletelabels_xmlResponse> deletelabels_xmlAsync(deletelabels_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        deletelabels_gzipped_xmlResponse deletelabels_gzipped_xml(deletelabels_gzipped_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<deletelabels_gzipped_xmlResponse> deletelabels_gzipped_xmlAsync(deletelabels_gzipped_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        preparelabels_gzipped_xmlResponse preparelabels_gzipped_xml(preparelabels_gzipped_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<preparelabels_gzipped_xmlResponse> preparelabels_gzipped_xmlAsync(preparelabels_gzipped_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        getprintedlabels_xmlResponse getprintedlabels_xml(getprintedlabels_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<getprintedlabels_xmlResponse> getprintedlabels_xmlAsync(getprintedlabels_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        getprintedlabels_gzipped_xmlResponse getprintedlabels_gzipped_xml(getprintedlabels_gzipped_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<getprintedlabels_gzipped_xmlResponse> getprintedlabels_gzipped_xmlAsync(getprintedlabels_gzipped_xmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        getprintedlabels_zipped_pdfsResponse getprintedlabels_zipped_pdfs(getprintedlabels_zipped_pdfsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<getprintedlabels_zipped_pdfsResponse> getprintedlabels_zipped_pdfsAsync(getprintedlabels_zipped_pdfsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        modifycodResponse modifycod(modifycodRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        System.Threading.Tasks.Task<modifycodResponse> modifycodAsync(modifycodRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="printlabelResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class printlabelResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public printlabel_result @return;
        
        public printlabelResponse() {
        }
        
        public printlabelResponse(printlabel_result @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabelsResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class deletelabelsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public printlabel_result @return;
        
        public deletelabelsResponse() {
        }
        
        public deletelabelsResponse(printlabel_result @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getglshashResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getglshashResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public getglshashResponse() {
        }
        
        public getglshashResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabelsResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class preparelabelsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public PrepareReturn[] @return;
        
        public preparelabelsResponse() {
        }
        
        public preparelabelsResponse(PrepareReturn[] @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabels_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class preparelabels_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public preparelabels_xmlResponse() {
        }
        
        public preparelabels_xmlResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabels_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class deletelabels_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public deletelabels_xmlResponse() {
        }
        
        public deletelabels_xmlResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabels_gzipped_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class deletelabels_gzipped_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] @return;
        
        public deletelabels_gzipped_xmlResponse() {
        }
        
        public deletelabels_gzipped_xmlResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabels_gzipped_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class preparelabels_gzipped_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] @return;
        
        public preparelabels_gzipped_xmlResponse() {
        }
        
        public preparelabels_gzipped_xmlResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getprintedlabels_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public getprintedlabels_xmlResponse() {
        }
        
        public getprintedlabels_xmlResponse(string @return) {
            this.@return = @return;
        }
    }
}
