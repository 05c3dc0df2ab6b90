/*
 * Carries one quick-scan request. It holds the document and picking head ids, optional from and to
 * locations, the scanned content with its GTIN, serial, lot, dates and amounts, an optional nested
 * SSCC request and several bool flags. Every property is an expression-bodied pass-through to a
 * private field with no checks, so null and empty strings are kept as given.
 */
using WMS.Domain.Android.Internal;

namespace WMS.Domain.Android.Request
{
    public class RequestQuickScan
    {
        private int documentHeadId;
        private int pickingHeadId;
        private int? locationFromId;
        private int? locationToId;
        private bool isGs1;
        private bool addAmountInPack;
        private string content;
        private string gtin;
        private string serial;
        /// <summary>
        /// SerialDueDate and ManufactureDate are kept as raw strings. Nothing here parses or checks
        /// their format, unlike the yyyy-MM-dd helper properties on the classes in
        /// RequestStockTransfer.cs.
        /// </summary>
        private string serialDueDate;
        private string manufactureDate;
        private bool ignoreDueDateExpired;
        private string serialLot;
        /// <summary>
        /// Gs1Amount and Amount are separate nullable values, and SetAmount is a separate flag. A
        /// request can therefore carry either amount, both or neither, and this class does not
        /// choose between them.
        /// </summary>
        private decimal? gs1Amount;
        private decimal? amount;
        private bool setAmount;
        private string barcodeFull;
        private string productCode;
        /// <summary>
        /// A nested SSCC creation request that stays null unless it is assigned.
        /// </summary>
        private RequestCreateSscc requestReceiveCreateSscc;
        private bool fillExpectedAmount;
        private bool quickModeLocationIsSet;

       
        public int DocumentHeadId { get => documentHeadId; set => documentHeadId = value; }
        public int PickingHeadId { get => pickingHeadId; set => pickingHeadId = value; }
        public int? LocationFromId { get => locationFromId; set => locationFromId = value; }
        public int? LocationToId { get => locationToId; set => locationToId = value; }
        public bool IsGs1 { get => isGs1; set => isGs1 = value; }
        public bool AddAmountInPack { get => addAmountInPack; set => addAmountInPack = value; }
        public string Content { get => content; set => content = value; }
        public string Gtin { get => gtin; set => gtin = value; }
        public string Serial { get => serial; set => serial = value; }
        public string SerialDueDate { get => serialDueDate; set => serialDueDate = value; }
        public string ManufactureDate { get => manufactureDate; set => manufactureDate = value; }
        public bool IgnoreDueDateExpired { get => ignoreDueDateExpired; set => ignoreDueDateExpired = value; }
        public string SerialLot { get => serialLot; set => serialLot = value; }
        public decimal? Gs1Amount { get => gs1Amount; set => gs1Amount = value; }
        public decimal? Amount { get => amount; set => amount = value; }
        public bool SetAmount { get => setAmount; set => setAmount = value; }
        public string BarcodeFull { get => barcodeFull; set => barcodeFull = value; }
        public string ProductCode { get => productCode; set => productCode = value; }
        public RequestCreateSscc RequestReceiveCreateSscc { get => requestReceiveCreateSscc; set => requestReceiveCreateSscc = value; }
        public bool FillExpectedAmount { get => fillExpectedAmount; set => fillExpectedAmount = value; }
        public bool QuickModeLocationIsSet { get => quickModeLocationIsSet; set => quickModeLocationIsSet = value; }
    }
}
