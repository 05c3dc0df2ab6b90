/*
 * Model of a stock transfer export. ExportStockTransfer fills every value as text except amount,
 * with dates formatted as "yyyy-MM-dd HH:mm:ss" and the due date as "yyyy-MM-dd".
 */
using System.Collections.Generic;

namespace WMS.WebService.Komunikator
{
    /// <summary>
    /// Vrsta medlocacijskega premika.
    /// </summary>
    public class StockTransferList
    {
        public string date;
        public List<StockTransfer> stockTransfer;
    }

    /// <summary>
    /// Medlokacijski premik.
    /// </summary>
    public class StockTransfer
    {
        public string warehouseCode;
        public string locationFromCode;
        public string locationToCode;
        public string productCode;
        public string productSerial;
        /// <summary>
        /// Stays null when the serial has no due date, so the export omits that element.
        /// </summary>
        public string productSerialDueDate;
        public string productSerialLot;
        public decimal amount;
        public string userId;
        public string changeDt;
    }
}
