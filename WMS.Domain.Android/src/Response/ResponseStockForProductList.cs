using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Serials in stock for a product.
    /// </summary>
    public class ResponseStockForProductList
    {
        public List<ResponseStockForProduct> stockList;

        /// <summary>
        /// Starts with an empty list so callers can add without a null check.
        /// </summary>
        public ResponseStockForProductList()
        {
            stockList = new List<ResponseStockForProduct>();
        }
    }
}
