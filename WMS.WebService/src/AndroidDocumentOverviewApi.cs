/*
 * Serves the document-head search for Android clients: it builds an AuthHeader from the shared
 * header, runs the filtered query against that header's connection string, and logs then rethrows
 * any failure.
 */
using System;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Interfaces;
using WMS.WebService.SupportClasses;

namespace WMS.WebService
{
    public class AndroidDocumentOverviewApi : IAndroidDocumentOverviewApi
    {
        /// <summary>
        /// Filled in by the owner of this instance before a call; its connectionString decides
        /// which database the query runs against.
        /// </summary>
        public AuthHeaderDomain header = new AuthHeaderDomain();
        public bool ShowAllMessages = true;

        public ResponseDocumentHeadList GetDocumentHeadsByFilter(string search_string)
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                return DocumentHeadMethods.GetDocumentHeadsByFilter(search_string, false, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetDocumentHeadsByFilter", header, ShowAllMessages);
                throw ex;
            }
        }
    }
}
