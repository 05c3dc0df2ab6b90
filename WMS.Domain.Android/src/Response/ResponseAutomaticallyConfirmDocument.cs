/*
 * Plain data record, all public fields, for a document confirmation result: flags, an error
 * string, a nullable carrier id, a position sum and a list of position details.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    public class ResponseAutomaticallyConfirmDocument
    {
        public bool boolval;
        public string error;
        public bool labelPrinted;
        public int? deliveryCarrierId;
        public bool documentIsClosed;
        public bool stockIsOnSSCC;
        public decimal positionSumAmount;
        public List<ResponseDocumentPositionDetail> documentPositionDetailList;
    }
}
