/*
 * Holds the predicates, projections and job types that DbCommPosition needs, for use as LINQ
 * delegates over document position lines, SSCC stock rows and response positions. The single
 * shared instance of it has no state, and delegates bound to its methods are cached in static
 * fields the first time they are needed. The other small nested classes each carry one captured
 * value, such as a location, a stock row, a serial set or a product amount, into their predicate
 * methods. The two label jobs decide whether to print package labels automatically. Each reads a
 * document setting, checks that the document is fully processed, excludes some delivery carriers,
 * runs the label check and then sends the labels, clearing printLabel whenever a step stops the
 * print.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Internal;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Callback shape that takes the number of items processed so far and the total count.
        /// </summary>
        internal delegate void JobProgressCallback(int processed, int total);

        /// <summary>
        /// A line counts as delegated when any of its picks is delegated. Null Picks count as none.
        /// </summary>
        internal static bool IsDelegatedLinePositionView(global::WMS.Domain.Android.Internal.DocumentPositionViewLine line)
        {
            return line.Picks != null && line.Picks.Any(p => p.Is_Delegated);
        }

        private sealed partial class it
        {
            /// <summary>
            /// Shared instance whose methods are bound into the cached static delegates below. The
            /// class holds no per-call data, so one instance serves every caller.
            /// </summary>
            internal static readonly it dmh = new it();
            /// <summary>
            /// Lazily filled cache for a delegate over dte. ebq assigns it on first use through ??=
            /// and reuses it afterwards. dnp and dnq do the same for dtf and dtg.
            /// </summary>
            internal static Func<global::WMS.Domain.Android.Internal.DocumentPositionViewLine, decimal> dno;
            internal static Func<global::WMS.Domain.Android.Internal.DocumentPositionViewLine, decimal> dnp;
            internal static Func<global::WMS.Domain.Android.Internal.DocumentPositionViewLine, bool> dnq;

            /// <summary>
            /// True when the line is picking-related (a non-empty Picking_Head or bookkeeping type
            /// 1) and its filled quantity differs from the ordered one. For example, Picks filled 3
            /// and 2 give 5; against an ordered 6 the result is true. Null Picks fall back to
            /// Qty_Already_OnDoc, but an empty Picks list sums to 0 with no fallback.
            /// </summary>
            internal bool dsr(global::WMS.Domain.Android.Internal.DocumentPositionViewLine line)
            {
                return (!string.IsNullOrEmpty(line.Picking_Head) || line.Id_Bookkeeping_Type == 1) &&
                       (line.Picks?.Sum(p => p.Qty_Filled) ?? line.Qty_Already_OnDoc) != line.Qty_Ordered_Normalized;
            }
            internal bool dst(global::WMS.Domain.Android.Response.ResponseDocumentPosition p) { return p.contains_delegated_details; }
            internal IEnumerable<int> dsu(global::WMS.Domain.Android.Response.ResponseDocumentPosition pos) { return pos.delegatedSerials; }
            internal bool dsv(global::WMS.Domain.Android.Internal.StockContentForSSCC stock) { return stock.id_product_serial.HasValue; }
            /// <summary>
            /// Applies the same test as IsDelegatedLinePositionView: a null Picks list counts as
            /// not delegated.
            /// </summary>
            internal bool dsw(global::WMS.Domain.Android.Internal.DocumentPositionViewLine l) { return l.Picks != null && l.Picks.Any(p => p.Is_Delegated); }
            internal IEnumerable<global::WMS.Domain.Android.Internal.DocumentPositionViewLine.ProductPick> dsy(global::WMS.Domain.Android.Internal.DocumentPositionViewLine l) { return l.Picks; }
            /// <summary>
            /// dsz requires both the delegated flag and a serial, so dta, which reads .Value, only
            /// gets picks that carry a serial. On a null serial, dta throws
            /// InvalidOperationException.
            /// </summary>
            internal bool dsz(global::WMS.Domain.Android.Internal.DocumentPositionViewLine.ProductPick p) { return p.Is_Delegated && p.Delegated_Id_Product_Serial.HasValue; }
            internal int dta(global::WMS.Domain.Android.Internal.DocumentPositionViewLine.ProductPick p) { return p.Delegated_Id_Product_Serial.Value; }
            internal bool dtb(global::WMS.Domain.Android.Internal.StockContentForSSCC s) { return s.id_product_serial.HasValue; }
            /// <summary>
            /// Reads .Value, so a line with no Id_Order_Position throws here. kl.ebp filters those
            /// lines out by requiring HasValue.
            /// </summary>
            internal int dtd(global::WMS.Domain.Android.Internal.DocumentPositionViewLine l) { return l.Id_Order_Position.Value; }
            /// <summary>
            /// Quantities are summed by absolute value, so an ordered -5 counts as 5.
            /// </summary>
            internal decimal dte(global::WMS.Domain.Android.Internal.DocumentPositionViewLine x) { return Math.Abs(x.Qty_Ordered_Normalized); }
            internal decimal dtf(global::WMS.Domain.Android.Internal.DocumentPositionViewLine x) { return Math.Abs(x.Qty_Already_OnDoc); }
            internal bool dtg(global::WMS.Domain.Android.Internal.DocumentPositionViewLine x) { return DbCommPosition.IsDelegatedLinePositionView(x); }
            /// <summary>
            /// Collapses a group summary into its remaining open amount. For example, Ordered 8 and
            /// Already 2 give Remaining 6.
            /// </summary>
            internal (int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) dth((int Id_Order_Position, decimal Ordered, decimal Already, bool HasPreferredLocation, bool HasDelegatedDetails) x) { return (x.Id_Order_Position, x.HasPreferredLocation, x.HasDelegatedDetails, x.Ordered - x.Already); }
            /// <summary>
            /// dti/dtn, dtj/dtp, dtk/dtq and dtl/dtr are identical pairs. dtm and dts lift the id
            /// to int? for callers that need a nullable key.
            /// </summary>
            internal bool dti((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return !x.HasDelegatedDetails; }
            internal bool dtj((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return x.HasPreferredLocation; }
            internal decimal dtk((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return x.Remaining; }
            internal int dtl((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return x.Id_Order_Position; }
            internal int? dtm((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return x.Id_Order_Position; }
            internal bool dtn((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return !x.HasDelegatedDetails; }
            /// <summary>
            /// Strictly positive, so a fully or over-filled position with Remaining 0 or less is
            /// dropped.
            /// </summary>
            internal bool dto((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return x.Remaining > 0M; }
            internal bool dtp((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return x.HasPreferredLocation; }
            internal decimal dtq((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return x.Remaining; }
            internal int dtr((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return x.Id_Order_Position; }
            internal int? dts((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x) { return x.Id_Order_Position; }
        }

        /// <summary>
        /// Matches a grouped product by id when the stock amount is strictly greater. Stock 10
        /// against an amount of 10 returns false.
        /// </summary>
        private sealed class jx
        {
            public (int ProductId, decimal AmountOnStock) stockContent;

            internal bool ean((int ProductId, decimal Amount) groupedProduct)
            {
                return stockContent.ProductId == groupedProduct.ProductId && stockContent.AmountOnStock > groupedProduct.Amount;
            }
        }

        /// <summary>
        /// Shared state for LabelJob. printLabel is read as the initial decision and written back
        /// whenever a check stops the print. success is only logged.
        /// </summary>
        private sealed class LabelJobData
        {
            public int? pickingPositionId;
            public global::WMS.Domain.Android.Request.RequestDocumentPosition fulfilledPosition;
            public string connectionString;
            public int documentHeadId;
            public bool positionIsOutOfStock;
            public DbCommPosition owner;
            public int? deliveryCarrierId;
            public bool printLabel;
            public int userId;
            public bool success;
            /// <summary>
            /// A stock-row predicate field with the same signature as eav.
            /// </summary>
            public Predicate<global::WMS.Domain.Android.Response.ResponseStockForProduct> eat;

            /// <summary>
            /// Lifted nullable comparison. With pickingPositionId null, every position with a
            /// non-null id passes, while a position whose id is also null fails.
            /// </summary>
            internal bool eau(global::WMS.Domain.Android.Response.ResponseDocumentPosition x)
            {
                return x.id_picking_position != pickingPositionId;
            }

            /// <summary>
            /// Reads fulfilledPosition.serial, so fulfilledPosition must be set before this
            /// predicate runs.
            /// </summary>
            internal bool eav(global::WMS.Domain.Android.Response.ResponseStockForProduct x)
            {
                return x.serial == fulfilledPosition.serial;
            }
        }

        /// <summary>
        /// Runs the automatic label decision over a position list that the caller supplies.
        /// Exceptions from any call are not caught here.
        /// </summary>
        private sealed class LabelJob
        {
            public List<global::WMS.Domain.Android.Response.ResponseDocumentPosition> documentPositionList;
            public LabelJobData data;

            internal void Run()
            {
                global::WMS.Domain.Response.ResponseDocumentSetting documentSetting = CommonFunctions.GetDocumentSetting(null, data.connectionString, null, data.documentHeadId, false, WMS.Domain.IFC.DOCUMENT_SETTING.AUTOMATICALLY_PRINT_LABEL_WHEN_100_PERCENT_PROCESSED);
                // A missing setting or an Int_value other than 1 skips everything: printLabel
                // stays unchanged and nothing is logged.
                if (((documentSetting != null) ? documentSetting.Int_value : null) == 1)
                {
                    // Both conditions must hold. An out-of-stock position, or a document that is
                    // not fully processed, clears printLabel and logs through the else branch.
                    if (!data.positionIsOutOfStock && data.owner.isExpectedAmountProcessed(documentPositionList, data.documentHeadId, data.connectionString))
                    {
                        // The condition is true when the carrier id is 2, 3, 19 or 20. A null id
                        // or any other id keeps printLabel. Unlike the refactored job, processing
                        // continues to the log line below.
                        if (data.deliveryCarrierId.HasValue && (!(data.deliveryCarrierId != 3 && data.deliveryCarrierId != 20 && data.deliveryCarrierId != 2) || data.deliveryCarrierId == 19))
                        {
                            data.printLabel = false;
                        }
                        if (data.printLabel)
                        {
                            if (CommonFunctions.GenerateLabelCheck(data.connectionString, data.documentHeadId.ToString()))
                            {
                                // Labels are sent one copy each. The ssccNotPrinted list is
                                // created fresh and is not read after the call.
                                int printQuantity = 1;
                                List<string> ssccNotPrinted = new List<string>();
                                External.PackageDeliveryMethods packageDeliveryMethods = new External.PackageDeliveryMethods();
                                if (!packageDeliveryMethods.checkAndSendPackageLabels(data.connectionString, data.documentHeadId, data.userId, ssccNotPrinted, printQuantity))
                                    data.printLabel = false;
                            }
                            else
                            {
                                data.printLabel = false;
                            }
                        }
                        // Logs success as it stands in data, since this method never assigns it.
                        Serilog.Log.Information(string.Format("AutomaticallyConfirmDocumentHead -> zaključek avtomatskega izpolnjevanja dokumenta, Document ID: {0}, uporabnik: {1}, rezultat: {2} ", data.documentHeadId, data.userId, data.success));
                    }
                    else
                    {
                        Serilog.Log.Information(string.Format("AutomaticallyConfirmDocumentHead -> zaključek avtomatskega izpolnjevanja dokumenta, Document ID: {0}, uporabnik: {1}, rezultat: {2} - dokument ni 100% izpolnjen ", data.documentHeadId, data.userId, data.success));
                        data.printLabel = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same label decision as LabelJob with early returns, in a different order. The
        /// out-of-stock check runs before any connection opens, and positions are loaded here
        /// rather than passed in.
        /// </summary>
        private sealed class RefactoredLabelJob
        {
            public int? pickingPositionId;
            public string connectionString;
            public int documentHeadId;
            public bool positionIsOutOfStock;
            public bool printLabel;
            public int? deliveryCarrierId;
            public int userId;
            public DbCommPosition owner;

            internal bool ebb(global::WMS.Domain.Android.Internal.DocumentPositionViewLine p)
            {
                // Reads pickingPositionId.Value, so this predicate throws
                // InvalidOperationException if the job has no picking position id.
                return p.Id_Order_Position.HasValue && p.Id_Order_Position.Value == pickingPositionId.Value;
            }

            internal void Run()
            {
                // Any exception ends the job; it is logged and printLabel is cleared.
                try
                {
                    // This is the same gate on setting 1099 as in LabelJob.Run. Any value other than 1
                    // leaves printLabel as it was.
                    global::WMS.Domain.Response.ResponseDocumentSetting documentSetting = CommonFunctions.GetDocumentSetting(null, connectionString, null, documentHeadId, false, WMS.Domain.IFC.DOCUMENT_SETTING.AUTOMATICALLY_PRINT_LABEL_WHEN_100_PERCENT_PROCESSED);
                    if ((documentSetting != null ? documentSetting.Int_value : null) != 1)
                        return;

                    // Returning here skips opening the SQL connection entirely.
                    if (positionIsOutOfStock)
                    {
                        printLabel = false;
                        return;
                    }

                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        connection.Open();
                        // The command starts with empty text and is handed to both GetDocumentType
                        // and getPickingPositionsIssueRefactored on the one open connection.
                        using (SqlCommand sqlCommand = new SqlCommand("", connection))
                        {
                            int documentType = DocumentHeadMethods.GetDocumentType(sqlCommand, documentHeadId);
                            // Positions are loaded through a new DbCommPosition, while the amount
                            // check below runs on owner.
                            DbCommPosition dbCommPosition = new DbCommPosition();
                            // The stored document type integer is cast directly to
                            // EnumDocumentType.
                            var documentPositionList = dbCommPosition.getPickingPositionsIssueRefactored(sqlCommand, null, documentHeadId, (global::WMS.Domain.Enumerators.EnumDocumentType)documentType);
                            if (!owner.isExpectedAmountProcessedRefactored(documentPositionList, documentHeadId, connectionString))
                            {
                                printLabel = false;
                                return;
                            }

                            // Excludes the same carriers as LabelJob, ids 2, 3, 19 and 20, but
                            // returns at once instead of continuing to log.
                            if (deliveryCarrierId.HasValue && (!(deliveryCarrierId != 3 && deliveryCarrierId != 20 && deliveryCarrierId != 2) || deliveryCarrierId == 19))
                            {
                                printLabel = false;
                                return;
                            }

                            if (!CommonFunctions.GenerateLabelCheck(connectionString, documentHeadId.ToString()))
                            {
                                printLabel = false;
                                return;
                            }

                            // A false result from checkAndSendPackageLabels only clears
                            // printLabel; ssccNotPrinted is not read afterwards.
                            int printQuantity = 1;
                            List<string> ssccNotPrinted = new List<string>();
                            External.PackageDeliveryMethods packageDeliveryMethods = new External.PackageDeliveryMethods();
                            if (!packageDeliveryMethods.checkAndSendPackageLabels(connectionString, documentHeadId, userId, ssccNotPrinted, printQuantity))
                                printLabel = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The failure is logged with the exception, and printLabel is cleared below so
                    // a failed job never reports a print.
                    Serilog.Log.Error(ex, string.Format("AutomaticallyConfirmDocumentHead -> label job failed, Document ID: {0}, uporabnik: {1}", documentHeadId, userId));
                    printLabel = false;
                }
            }
        }

        /// <summary>
        /// Filters response positions by destination location.
        /// </summary>
        private sealed class kf
        {
            public int? idLocationTo;
            public Func<global::WMS.Domain.Android.Response.ResponseDocumentPosition, bool> ebf;

            /// <summary>
            /// Nullable equality, so a position with no destination matches when idLocationTo is
            /// also null.
            /// </summary>
            internal bool ebg(global::WMS.Domain.Android.Response.ResponseDocumentPosition p)
            {
                return p.destination_location_id == idLocationTo;
            }
        }

        /// <summary>
        /// Filters stock rows to the serials in delegatedSerials with a HashSet lookup.
        /// </summary>
        private sealed class kh
        {
            public HashSet<int> delegatedSerials;

            /// <summary>
            /// Reads id_product_serial.Value, so rows without a serial throw. dsv and dtb test
            /// exactly that HasValue condition.
            /// </summary>
            internal bool ebh(global::WMS.Domain.Android.Internal.StockContentForSSCC stock)
            {
                return delegatedSerials.Contains(stock.id_product_serial.Value);
            }
        }

        /// <summary>
        /// Finds open response positions that the captured stock row could fill.
        /// </summary>
        private sealed class ki
        {
            public global::WMS.Domain.Android.Internal.StockContentForSSCC currentStock;

            /// <summary>
            /// Matches product and navigated location, requires the position to be under-filled,
            /// and requires the open remainder to hold the whole SSCC. For example, expected 10 and
            /// sum 4 leave 6, so an SSCC of 5 matches and one of 7 does not.
            /// </summary>
            internal bool ebi(global::WMS.Domain.Android.Response.ResponseDocumentPosition position)
            {
                return position.product_id == currentStock.id_product &&
                                    position.id_location_navigated == currentStock.id_location &&
                                    position.expected_amount > position.sum_amount &&
                                    (position.expected_amount - position.sum_amount) >= currentStock.amount_on_sscc;
            }

            /// <summary>
            /// The same match as ebi without the SSCC amount check, so any under-filled matching
            /// position passes.
            /// </summary>
            internal bool ebj(global::WMS.Domain.Android.Response.ResponseDocumentPosition position)
            {
                return position.product_id == currentStock.id_product &&
                                    position.id_location_navigated == currentStock.id_location &&
                                    position.expected_amount > position.sum_amount;
            }
        }

        private sealed class kj
        {
            public int? idLocationTo;
            public Func<global::WMS.Domain.Android.Internal.DocumentPositionViewLine, bool> ebk;

            /// <summary>
            /// A line with no destination never matches. idLocationTo.Value throws if the captured
            /// location is null.
            /// </summary>
            internal bool ebl(global::WMS.Domain.Android.Internal.DocumentPositionViewLine p)
            {
                return p.Destination_Id_Location_To.HasValue && p.Destination_Id_Location_To.Value == idLocationTo.Value;
            }
        }

        /// <summary>
        /// Same serial filter as kh, over the view-line stock rows. id_product_serial must have a
        /// value.
        /// </summary>
        private sealed class kk
        {
            public HashSet<int> delegatedSerials;

            internal bool ebm(global::WMS.Domain.Android.Internal.StockContentForSSCC s)
            {
                return delegatedSerials.Contains(s.id_product_serial.Value);
            }
        }

        /// <summary>
        /// Groups view lines for one stock row by order position and picks positions the SSCC can
        /// fill.
        /// </summary>
        private sealed class kl
        {
            public global::WMS.Domain.Android.Internal.StockContentForSSCC currentStock;
            public Func<global::WMS.Domain.Android.Internal.DocumentPositionViewLine, bool> ebo;

            internal bool ebp(global::WMS.Domain.Android.Internal.DocumentPositionViewLine l)
            {
                // Keeps only non-null lines for the captured product that have an order position,
                // which the later dtd grouping key relies on.
                return l != null && l.Id_Product.HasValue && l.Id_Product.Value == currentStock.id_product && l.Id_Order_Position.HasValue;
            }

            /// <summary>
            /// Builds one summary per order position. Ordered and Already are sums of absolute
            /// quantities. HasPreferredLocation is true if any line's source is the stock row's
            /// location, and HasDelegatedDetails is true if any line is delegated.
            /// </summary>
            internal (int Id_Order_Position, decimal Ordered, decimal Already, bool HasPreferredLocation, bool HasDelegatedDetails) ebq(IGrouping<int, global::WMS.Domain.Android.Internal.DocumentPositionViewLine> g)
            {
                return (
                    g.Key,
                    g.Sum(it.dno ?? (it.dno = new Func<global::WMS.Domain.Android.Internal.DocumentPositionViewLine, decimal>(it.dmh.dte))),
                    g.Sum(it.dnp ?? (it.dnp = new Func<global::WMS.Domain.Android.Internal.DocumentPositionViewLine, decimal>(it.dmh.dtf))),
                    g.Any(ebo ?? (ebo = new Func<global::WMS.Domain.Android.Internal.DocumentPositionViewLine, bool>(ebr))),
                    g.Any(it.dnq ?? (it.dnq = new Func<global::WMS.Domain.Android.Internal.DocumentPositionViewLine, bool>(it.dmh.dtg))));
            }

            internal bool ebr(global::WMS.Domain.Android.Internal.DocumentPositionViewLine x)
            {
                return x.Source_Id_Location_From.HasValue && x.Source_Id_Location_From.Value == currentStock.id_location;
            }

            /// <summary>
            /// The SSCC must fit in what remains. Remaining 6 accepts an SSCC of 6 but rejects 7,
            /// and Remaining 0 rejects everything.
            /// </summary>
            internal bool ebs((int Id_Order_Position, bool HasPreferredLocation, bool HasDelegatedDetails, decimal Remaining) x)
            {
                return x.Remaining > 0M && x.Remaining >= currentStock.amount_on_sscc;
            }
        }

        /// <summary>
        /// Same strict greater-than product match as jx.ean.
        /// </summary>
        private sealed class kn
        {
            public (int ProductId, decimal AmountOnStock) stockContent;

            internal bool ebu((int ProductId, decimal Amount) groupedProduct)
            {
                return stockContent.ProductId == groupedProduct.ProductId && stockContent.AmountOnStock > groupedProduct.Amount;
            }
        }

        private sealed class kq
        {
            public (int ProductId, decimal AmountOnSscc) sscc;

            /// <summary>
            /// Compares an int? with an int, so a remaining entry whose ProductId is null never
            /// matches.
            /// </summary>
            internal bool eca((int? ProductId, decimal Remaining) r)
            {
                return r.ProductId == sscc.ProductId;
            }
        }
    }
}
