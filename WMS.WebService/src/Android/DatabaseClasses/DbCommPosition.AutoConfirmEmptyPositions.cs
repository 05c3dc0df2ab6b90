using System;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Internal;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Product types (product_type.id) that the stock bookings single out: Pharma products
        /// are kept in lots.
        /// </summary>
        internal enum ProductType
        {
            Pharma = 2
        }

        /// <summary>
        /// Document setting types of the receipt and issue bookings (IFC.DOCUMENT_SETTING).
        /// </summary>
        internal enum DocumentSettingsField
        {
            DontCreateStockLineIfNoStockWithSameLotAndSerialOnSourceLocation = WMS.Domain.IFC.DOCUMENT_SETTING.ALLOW_ISSUE_LOT_NOT_ON_STOCK,
            SaveExpeditionPalletWithExpirationDate = 3091
        }

        /// <summary>
        /// Document types (EnumDocumentType) that the order booking singles out.
        /// </summary>
        internal enum DocumentType
        {
            Refund = WMS.Domain.Enumerators.EnumDocumentType.REFUND
        }

        /// <summary>
        /// An issue line is prepared when what is on the document reaches what was ordered: at or
        /// above a positive ordered amount, at or below a negative (return) one. The amount on the
        /// document is the sum of the line's picks, or Qty_Already_OnDoc when it has no picks.
        /// </summary>
        private static bool isIssuePositionPrepared(DocumentPositionViewLine line)
        {
            decimal onDocument = line.Picks?.Sum(p => p.Qty_Filled) ?? line.Qty_Already_OnDoc;
            return line.Qty_Ordered_Normalized < 0 ? onDocument <= line.Qty_Ordered_Normalized : onDocument >= line.Qty_Ordered_Normalized;
        }

        /// <summary>
        /// Confirms the empty positions of an automatically confirmed document. Its body is not
        /// in the source: it throws NotImplementedException, and its caller runs it in a
        /// background task.
        /// </summary>
        internal void AutomaticallyConfirmEmptyDocumentPositionRefactored(int? documentHeadId, int? userId, SqlCommand command, string connectionString, byte confirm, int? pickingPositionId)
        {
            throw new NotImplementedException();
        }
    }
}
