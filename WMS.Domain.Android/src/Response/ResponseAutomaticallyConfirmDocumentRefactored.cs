/*
 * Same fields as ResponseAutomaticallyConfirmDocument, except that the detail list holds
 * DocumentPositionViewLine items from the Internal namespace instead of
 * ResponseDocumentPositionDetail.
 */
using System.Collections.Generic;
using WMS.Domain.Android.Internal;

namespace WMS.Domain.Android.Response
{
    public class ResponseAutomaticallyConfirmDocumentRefactored
    {
        public bool boolval;
        public string error;
        public bool labelPrinted;
        public int? deliveryCarrierId;
        public bool documentIsClosed;
        public bool stockIsOnSSCC;
        public decimal positionSumAmount;
        public List<DocumentPositionViewLine> documentPositionDetailList;
    }
}
