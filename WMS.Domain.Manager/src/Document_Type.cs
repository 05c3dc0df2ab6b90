using WMS.Domain.Enumerators;

namespace WMS.Domain.Manager
{
    public class Document_Type
    {
        /// <summary>
        /// Document type ids, as in EnumDocumentType.
        /// </summary>
        public static class Id
        {
            public const int PICKING_ORDER_WAREHOUSE_MOVE = (int)EnumDocumentType.PICKING_ORDER_WAREHOUSE_MOVE;
        }
    }
}
