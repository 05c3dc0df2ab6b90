/*
 * Holds status codes as int constants, grouped by entity in hundreds: documents 1xx, positions
 * 2xx, stock 3xx, and so on up to SSCC at 13xx. Most groups end their active code in 01 and their
 * inactive or closed code in 09. Products use 702 and ERP documents use 602 instead. Aliases and a
 * nested Document class repeat some codes under other names.
 */
namespace WMS.Domain.Enumerators {
    public class EnumStatus {
        /// <summary>
        /// UNDEFINED is -1, below every group, so it cannot collide with any other status.
        /// </summary>
        public const int UNDEFINED = -1;

        public const int ACTIVE_DOCUMENT = 101;
        public const int IN_MAKING_DOCUMENT = 105;
        public const int REJECTED_DOCUMENT = 108;
        public const int CLOSED_DOCUMENT = 109;
        public const int HISTORY_DOCUMENT = 110;
        public const int ONHOLD_DOCUMENT = 112;

        public const int ACTIVE_POSITION = 201;
        public const int LOCKED_POSITION = 202;

        public const int ACTIVE_STOCK = 301;
        public const int LOCKED_STOCK = 302;
        public const int INACTIVE_STOCK = 309;

        public const int ACTIVE_BARCODE = 401;
        public const int INACTIVE_BARCODE = 409;

        public const int ACTIVE_CUSTOMER = 501;
        public const int INACTIVE_CUSTOMER = 509;

        public const int ENABLED_ERP_DOCUMENT = 601;
        public const int DISABLED_ERP_DOCUMENT = 602;

        public const int ACTIVE_PRODUCT = 701;
        public const int INACTIVE_PRODUCT = 702;

        public const int ACTIVE_LOCATION = 801;
        public const int INACTIVE_LOCATION = 809;

        public const int UNPROCESSED_LOG_EVENT = 901;

        public const int PROCESSED_LOG_EVENT = 909;

        /// <summary>
        /// POD codes jump from 1002 to 1008, and 1003 to 1007 carry no name.
        /// </summary>
        public const int POD_PACKAGES_ON_TRUCK = 1001;
        public const int POD_ROUTE_PREPARED = 1002;


        public const int POD_UNSIGNED_AND_UNDELIVERED = 1008;
        public const int POD_SIGNED_AND_FULLY_DELIVERED = 1009;
        public const int POD_SIGNED_AND_PARTIALLY_DELIVERED = 1010;
        public const int POD_SIGNED_AND_UNDELIVERED = 1011;

        public const int ACTIVE_ROUTE_PLAN = 1101;
        public const int PREPARED_ROUTE_PLAN = 1102;
        public const int IN_MAKING_ROUTE_PLAN = 1105;
        public const int CLOSED_ROUTE_PLAN = 1109;

        public const int ACTIVE_DELIVERY_METHOD = 1201;
        public const int INACTIVE_DELIVERY_METHOD = 1209;

        public const int SSCC_ACTIVE = 1301;
        public const int SSCC_INACTIVE = 1309;

        /// <summary>
        /// Further names the web service uses. Each is the code it is set to; the two phases are
        /// the numbers of EnumInventoryPhase.
        /// </summary>
        public const int ACTIVE = SSCC_ACTIVE;
        /// <summary>
        /// FREE and ACTIVE are both 1301, so a switch on status cannot list both as case labels.
        /// </summary>
        public const int FREE = SSCC_ACTIVE;
        public const int PRODUCT_ACTIVE = ACTIVE_PRODUCT;
        public const int INVENTORY_POSITION_STATUS_ACTIVE = ACTIVE_POSITION;
        /// <summary>
        /// UnClosedDoc is 101, the active code, while NotClosedDoc is 105, the in-making code.
        /// </summary>
        public const int UnClosedDoc = ACTIVE_DOCUMENT;
        public const int NotClosedDoc = IN_MAKING_DOCUMENT;
        /// <summary>
        /// The phase numbers 1 and 2 fall outside the status groups, which all hold -1 or 101 and
        /// up.
        /// </summary>
        public const int INVENTARISATION_PHASE_1 = EnumInventoryPhase.PHASE_1;
        public const int INVENTARISATION_PHASE_2 = EnumInventoryPhase.PHASE_2;

        /// <summary>
        /// Document head codes under short names.
        /// </summary>
        public static class Document {
            /// <summary>
            /// Document.ACTIVE is 101, not the 1301 of the outer ACTIVE, so the class prefix
            /// decides the value.
            /// </summary>
            public const int ACTIVE = ACTIVE_DOCUMENT;
            public const int CLOSED = CLOSED_DOCUMENT;
            public const int REJECTED = REJECTED_DOCUMENT;
        }
    }
}
