/*
 * Web routes for outside programs. They count and export XML documents waiting in the
 * Komunikator's outgoing transfer, import XML documents into it, add export notes, print a GLS
 * label and read scales. Every template is the operation name, with GET values in the query string
 * and a POST's single parameter as its bare JSON body. Replies are JSON too, including plain
 * strings.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Response;
using WMS.WebService.Komunikator;

namespace WMS.WebService.Interfaces
{
    /// <summary>
    /// Contract for outside programs (ExternalApi): the Komunikator's ERP transfer queue and the
    /// scales. No client of it is in the project, so every operation keeps WCF's default address:
    /// the operation name, with the parameters of a GET in the query string and the one parameter
    /// of a POST as its body.
    /// </summary>
    [ServiceContract]
    public interface IExternalApi
    {
        /// <summary>
        /// The count is returned as a string, so the JSON reply is a quoted value such as "3", not
        /// a number.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CountXmlDocumentInTransferOut")]
        string CountXmlDocumentInTransferOut();

        /// <summary>
        /// With JSON as the response format, a byte[] is written as an array of numbers, one per
        /// byte. The Str route below returns a string instead.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ExportXmlDocumentToErp")]
        byte[] ExportXmlDocumentToErp();

        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ExportStrXmlDocumentToErp")]
        string ExportStrXmlDocumentToErp();

        /// <summary>
        /// This route takes no body and returns nothing, so a successful call gets an empty reply.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GlsPrintLabel")]
        void GlsPrintLabel();

        /// <summary>
        /// The body must be a JSON array of byte values, the same form in which
        /// ExportXmlDocumentToErp writes its bytes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ImportXmlDocumentToKomunikator")]
        string ImportXmlDocumentToKomunikator(byte[] xmlDocument);

        /// <summary>
        /// Here and in the V2 route, the XML travels as one JSON string. Quotes and backslashes
        /// inside the XML must therefore be escaped in the request.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ImportStrXmlDocumentToKomunikator")]
        string ImportStrXmlDocumentToKomunikator(string xmlDocument);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ImportStrXmlDocumentToKomunikatorV2")]
        string ImportStrXmlDocumentToKomunikatorV2(string xmlDocument);

        /// <summary>
        /// The note object is the whole body, and the reply is a string rather than a flag.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "InsertDocumentExportNote")]
        string InsertDocumentExportNote(DocumentExportNote documentExportNote);

        /// <summary>
        /// Unlike the other replies, this returns a bare JSON array rather than a response wrapper.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetScaleDevicesForWorker?workerId={workerId}")]
        List<ResponseScaleDevice> GetScaleDevicesForWorker(string workerId);

        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetScaleWeight?scale_id={scale_id}")]
        ResponseScaleWeight GetScaleWeight(string scale_id);

        /// <summary>
        /// Both values come from the query string, and a missing one binds as null.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetConversionProductToWeight?scale_id={scale_id}&warehouse_id={warehouse_id}")]
        ResponseConversionWeightToProduct GetConversionProductToWeight(string scale_id, string warehouse_id);

        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetScaleWeight_DGT20ModTCP?scale_id={scale_id}")]
        ResponseScaleWeight GetScaleWeight_DGT20ModTCP(string scale_id);
    }
}
