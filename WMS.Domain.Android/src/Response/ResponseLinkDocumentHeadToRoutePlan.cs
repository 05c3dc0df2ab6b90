/*
 * Carries a list of document head ids, an integer error code and an error message.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    public class ResponseLinkDocumentHeadToRoutePlan
    {
        public List<int> documentHeadIdList;

        public int errorCode;

        public string errorMessage;
    }
}
