/*
 * Groups numeric document types into selector values. The int constants are the selector values.
 * The lists collect raw document type numbers by group. getSelector folds one type number into one
 * selector, and any type it does not list becomes ALL. getSelector does not read the lists: its
 * cases are written out separately, so a change to a group has to be made in both places. Selector
 * values and document type numbers share the same small integers but mean different things.
 */
using System.Collections.Generic;

namespace WMS.Domain.Enumerators
{
    public class EnumDocumentTypeSelector
    {
        /// <summary>
        /// Zero is the fallback getSelector returns for any document type its switch does not list.
        /// </summary>
        public const int ALL = 0;
        public const int ISSUE = 1;
        public const int RECEIVE = 2;
        public const int WAREHOUSE_MOVE = 3;
        public const int WAREHOUSE_INVENTORY = 4;
        public const int STOCK_TRANSFER = 5;
        public const int PICKING_ORDER_RECEIVE = 6;
        public const int PICKING_ORDER_ISSUE = 7;
        public const int PICKING_ORDER_WAREHOUSE_MOVE = 8;
        /// <summary>
        /// This 11 is a selector value, not a document type: getSelector sends document type 11 to
        /// ISSUE (1) and only type 6 to this value.
        /// </summary>
        public const int RECEIVE_FROM_PRODUCTION = 11;
        public const int ISSUE_PICKING_WORK_ORDER = 20;
        public const int RECEIVE_PICKING_WORK_ORDER = 21;
        public const int PICKING_ORDER = 30;
        public const int PROOF_OF_DELIVERY = 60;
        /// <summary>
        /// getSelector never returns 9 or 10; document types 18 and 19 map to PICKING_ORDER_RECEIVE
        /// and PICKING_ORDER_ISSUE instead.
        /// </summary>
        public const int CARGO_LIST = 9;
        public const int SHIPPING_LIST = 10;

        /// <summary>
        /// Further names in use: ALL_DOCUMENTS is ALL, and the work order selectors are the
        /// values getSelector gives for types 20 and 21.
        /// </summary>
        public const int ALL_DOCUMENTS = ALL;
        public const int WORK_ORDER_ISSUE = ISSUE_PICKING_WORK_ORDER;
        public const int WORK_ORDER_RECEIVE = RECEIVE_PICKING_WORK_ORDER;

        /// <summary>
        /// The selector values getSelector returns for the document groups, under the names its
        /// callers switch on.
        /// </summary>
        public static class DocTypeSelectorValue
        {
            /// <summary>
            /// Callers switching on these names get exactly the selector ints above, for example
            /// DOCUMENTS_WORK_ORDER_ISSUE is 20.
            /// </summary>
            public const int DOCUMENTS_ISSUE = ISSUE;
            public const int DOCUMENTS_RECEIVE = RECEIVE;
            public const int DOCUMENTS_WAREHOUSE_MOVE = WAREHOUSE_MOVE;
            public const int DOCUMENTS_WORK_ORDER_ISSUE = ISSUE_PICKING_WORK_ORDER;
            public const int DOCUMENTS_WORK_ORDER_RECEIVE = RECEIVE_PICKING_WORK_ORDER;
        }

        /// <summary>
        /// readonly fixes only the list reference; the contents are one process-wide instance that
        /// every caller shares and can still change.
        /// </summary>
        public static readonly List<int> DOCUMENT_TYPES_RECEIVE = new List<int>()
                { 2, 12, 17, 21 };

        public static readonly List<int> DOCUMENT_TYPES_ISSUE = new List<int>()
                { 1, 11, 16, 20 };

        public static readonly List<int> DOCUMENT_TYPES_WAREHOUSE_MOVE = new List<int>()
                { 3, 13 };

        public static readonly List<int> DOCUMENT_TYPES_WAREHOUSE_INVENTORY = new List<int>()
                { 4 };

        public static readonly List<int> DOCUMENT_TYPES_STOCK_TRANSFER = new List<int>()
                { 5, 15 };

        public static readonly List<int> DOCUMENT_TYPES_CARGO_LIST = new List<int>()
                { 18 };

        public static readonly List<int> DOCUMENT_TYPES_SHIPPING_LIST = new List<int>()
                { 19 };

        /// <summary>
        /// Picking list documents: the cargo list type 18.
        /// </summary>
        public static readonly List<int> DOCUMENT_TYPES_PICKING_LIST_ID = new List<int>()
                { 18 };

        public static readonly List<int> DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION = new List<int>()
                { 6 };

        /// <summary>
        /// Types 31 to 33 are a subset of the six picking order types in
        /// DOCUMENT_TYPES_PICKING_ORDERS, the same three that DOCUMENT_TYPES_PICKING_ORDER lists in
        /// reverse order.
        /// </summary>
        public static readonly List<int> DOCUMENT_TYPES_PICKING_ORDER_DOCUMENTS = new List<int>()
                { 31, 32, 33 };

        public static readonly List<int> DOCUMENT_TYPES_PICKING_DOCUMENTS = new List<int>()
                { 11, 12, 13 };

        public static readonly List<int> DOCUMENT_TYPES_PICKING_ORDERS = new List<int>()
                { 31, 32, 33, 34, 35, 36 };

        public static readonly List<int> DOCUMENT_TYPES_PICKING_ORDER_RECEIVE = new List<int>()
                { 32, 18, 35, 36 };

        public static readonly List<int> DOCUMENT_TYPES_PICKING_ORDER_ISSUE = new List<int>()
                { 31, 19, 34 };

        public static readonly List<int> DOCUMENT_TYPES_PICKING_ORDER_WAREHOUSE_MOVE = new List<int>()
                { 33 };

        public static readonly List<int> DOCUMENT_TYPES_PICKING_ORDER = new List<int>()
                { 33, 32, 31 };

        public static readonly List<int> DOCUMENT_TYPES_PICKING_ORDER_WORK_ORDER_ISSUE = new List<int>()
                { 34 };

        public static readonly List<int> DOCUMENT_TYPES_PICKING_ORDER_WORK_ORDER_RECEIVE = new List<int>()
                { 35, 36 };

        /// <summary>
        /// Type 18 and every picking order type from 31 to 36 are excluded on Android.
        /// </summary>
        public static readonly List<int> DOCUMENT_TYPES_THAT_CAN_NOT_BE_USED_ON_ANDROID = new List<int>()
                { 18, 31, 32, 33, 34, 35, 36 };

        /// <summary>
        /// Compared with the list above, this one drops 31, 32 and 33, so those three picking order
        /// types become usable on Android when orders are allowed.
        /// </summary>
        public static readonly List<int> DOCUMENT_TYPES_THAT_CAN_NOT_BE_USED_ON_ANDROID_IF_ORDERS_ARE_ALLOWED = new List<int>()
                { 18, 34, 35, 36 };

        /// <summary>
        /// Worked cases: 12 gives RECEIVE (2), 36 gives RECEIVE (2), 32 gives PICKING_ORDER_RECEIVE
        /// (6), 11 gives ISSUE (1), and 34, 35 or any negative or unknown value gives ALL (0).
        /// </summary>
        public static int getSelector(int documentType)
        {
            switch (documentType)
            {
                case 2:
                case 12:
                case 17:
                case 36:
                    return RECEIVE;
                case 1:
                case 11:
                case 16:
                    return ISSUE;
                case 3:
                case 13:
                    return WAREHOUSE_MOVE;
                case 4:
                    return WAREHOUSE_INVENTORY;
                case 5:
                case 15:
                    return STOCK_TRANSFER;
                case 18:
                case 32:
                    return PICKING_ORDER_RECEIVE;
                case 19:
                case 31:
                    return PICKING_ORDER_ISSUE;
                case 33:
                    return PICKING_ORDER_WAREHOUSE_MOVE;
                case 6:
                    return RECEIVE_FROM_PRODUCTION;
                case 20:
                    return ISSUE_PICKING_WORK_ORDER;
                case 21:
                    return RECEIVE_PICKING_WORK_ORDER;
                default:
                    return ALL;
            }
        }
    }
}
