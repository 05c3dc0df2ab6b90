/*
 * Requests printing of a list of labels for a worker. The request carries an optional head,
 * product and pack amount, a printer name and an SSCC flag.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Request
{
    public class RequestPrintLabelList
    {
        public int workerId;

        public int? headId;
        public int? productId;
        public string name;
        public string barcode;
        public decimal? amountInPack;
        public string printerName;
        public bool isSscc;

        public List<RequestPrintLabel> labelList;

        /// <summary>
        /// Creates labelList as an empty list, so labels can be added without a null check.
        /// </summary>
        public RequestPrintLabelList()
        {
            labelList = new List<RequestPrintLabel>();
        }
    }
}
