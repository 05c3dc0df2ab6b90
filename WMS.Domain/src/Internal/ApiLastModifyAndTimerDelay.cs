/*
 * Holds last-modify timestamps as strings, one per entity kind, plus an ERP number.
 * TransferInTimerDelay holds a matching int delay for each of those entities. GetDateTime turns
 * stored text into a DateTime and DateToString writes one back in the same fixed invariant format.
 * Text that cannot be parsed becomes IFC.MIN_SQL_DATE_TIME instead of throwing, so callers must
 * compare against that value to detect a bad date.
 */
using System;
using System.Globalization;
using WMS.Domain.Enumerators;

namespace WMS.Domain.Internal
{
    public class ApiLastModifyAndTimerDelay
    {
        public string Subject;
        public string ItemType;
        public string Item;
        public string ItemActiveOnly;
        public string ItemSerial;
        public string Warehouse;
        public string Stock;
        public string DocType;
        public string DocOrder;
        public string DocPurchaseOrder;
        public string DeliveryMethod;
        public string PaymentMethod;
        public string ProjectWorkOrder;
        public string Analytic;
        public string MeasurementUnit;
        public string CustomerContact;
        public string WorkOrder;
        public string CostCenter;
        public string CostUnit;
        public string Dispatch;
        public string InternalDocument;
        public string WarehouseMoveOrder;
        public string ServiceOrder;
        public string RefundOrder;
        public string ReturnOrder;
        public int Erp;

        /// <summary>
        /// Not created by this class, so it is null until a caller assigns it.
        /// </summary>
        public TransferInTimerDelay TransferInTimerDelay;




        /// <summary>
        /// Defaults to the exact format, so loosely formatted text yields the minimum date rather
        /// than a best guess.
        /// </summary>
        public static DateTime GetDateTime(string dateValue)
        {
            return GetDateTime(dateValue, true);
        }

        public static DateTime GetDateTime(string dateValue, bool exactFormat)
        {
            

            if (exactFormat)
            {
                var format = "yyyy-MM-ddTHH:mm:ss";
                // The pattern has no fractional seconds or zone, so text carrying either, or a
                // null input, fails the match and falls to the minimum date.
                if (DateTime.TryParseExact(dateValue, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                {
                    return date;
                }
                else
                {
                    // Sentinel for unparsable text; a stored value that really equals this minimum
                    // cannot be told apart from a failure.
                    return IFC.MIN_SQL_DATE_TIME;
                }
            }
            else
            {
                //attempt to parse non-exact dates, just in case
                if (DateTime.TryParse(dateValue, out DateTime date))
                {
                    // Unlike the exact branch, TryParse uses the current culture, so the same text
                    // may parse differently on servers with other regional settings.
                    return date;
                }
                else
                {
                    return IFC.MIN_SQL_DATE_TIME;
                }
            }
        }


        /// <summary>
        /// Uses invariant culture for separators and calendar, matching the
        /// invariant parse above.
        /// </summary>
        public static string DateToString(DateTime date)
        {
            // Same pattern as GetDateTime's exact branch, so output parses back, but sub-second
            // digits and the DateTime Kind are lost on the way.
            var format = "yyyy-MM-ddTHH:mm:ss";
            return date.ToString(format, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// One int delay per entity, named to match the string fields of ApiLastModifyAndTimerDelay;
    /// the unit is not set here.
    /// </summary>
    public class TransferInTimerDelay
    {
        public int subjectDelay;
        public int itemTypeDelay;
        public int itemDelay;
        public int itemActiveOnlyDelay;
        public int itemSerialDelay;
        public int warehouseDelay;
        public int stockDelay;
        public int docTypeDelay;
        public int docOrderDelay;
        public int docPurchaseOrderDelay;
        public int deliveryMethodDelay;
        public int paymentMethodDelay;
        public int projectWorkOrderDelay;
        public int analyticDelay;
        public int measurementUnitDelay;
        public int customerContactDelay;
        public int workOrderDelay;
        public int costCenterDelay;
        public int costUnitDelay;
        public int dispatchDelay;
        public int internalDocumentDelay;
        public int warehouseMoveOrderDelay;
        public int serviceOrderDelay;
        public int refundOrderDelay;
        public int returnOrderDelay;
    }
}
