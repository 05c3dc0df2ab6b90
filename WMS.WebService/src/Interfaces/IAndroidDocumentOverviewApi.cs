/*
 * WCF REST contract that returns the document heads matching a search text, exchanged as bare
 * JSON.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Response;

namespace WMS.WebService.Interfaces
{
    [ServiceContract]
	public interface IAndroidDocumentOverviewApi
	{
		/// <summary>
		/// The whole search text is one path segment, so a raw '/' inside it adds a segment and the
		/// URL no longer matches.
		/// </summary>
		[OperationContract]
        [WebGet(UriTemplate = "document_heads/{search_string}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentHeadList GetDocumentHeadsByFilter(string search_string);
	}
}
