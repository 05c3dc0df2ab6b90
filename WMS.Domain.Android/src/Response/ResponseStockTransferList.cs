using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of stock transfer lines.
    /// </summary>
    public class ResponseStockTransferList
    {
        public List<ResponseStockTransfer> stockTransferList;

        /// <summary>
        /// Starts with an empty list so callers can add without a null check.
        /// </summary>
        public ResponseStockTransferList()
        {
            stockTransferList = new List<ResponseStockTransfer>();
        }
    }
}
