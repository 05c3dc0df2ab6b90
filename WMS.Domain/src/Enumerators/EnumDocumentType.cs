/*
 * Numbers each document type, then gives many of those numbers further names. The picking variants
 * sit ten above their base types: ISSUE 1 becomes ISSUE_PICKING 11, and STOCK_TRANSFER 5 becomes
 * 15. Later blocks step by tens, with picking orders from 30, material cutting at 50 and one type
 * each at 60 through 100. Numbers left out, such as 8 to 10, 14 or 22 to 29, can still be cast to
 * this type but match no name.
 */
namespace WMS.Domain.Enumerators {
    public enum EnumDocumentType {
        /// <summary>
        /// ALL is zero, so default(EnumDocumentType) and any unset field of this type read as ALL.
        /// </summary>
        ALL                                     = 0,

        ISSUE                                   = 1,
        RECEIVE                                 = 2,
        WAREHOUSE_MOVE                          = 3,
        WAREHOUSE_INVENTORY                     = 4,
        STOCK_TRANSFER                          = 5,
        RECEIVE_FROM_PRODUCTION                 = 6,
        WEIGHING_SCALE                          = 7,
        ISSUE_PICKING                           = 11,
        RECEIVE_PICKING                         = 12,
        WAREHOUSE_MOVE_PICKING                  = 13,
        STOCK_TRANSFER_PICKING                  = 15,      
        ISSUE_PICKING_BATCH                     = 16,
        RECEIVE_PICKING_BATCH                   = 17,
        CARGO_LIST_PICKING                      = 18,
        SHIPPING_LIST_PICKING                   = 19,
        ISSUE_PICKING_WORK_ORDER                = 20,
        RECEIVE_PICKING_WORK_ORDER              = 21,
        

        PICKING_ORDER                           = 30,
        PICKING_ORDER_ISSUE                     = 31,
        PICKING_ORDER_RECEIVE                   = 32,
        PICKING_ORDER_WAREHOUSE_MOVE            = 33,

        /// <summary>
        /// The work-order block puts its general type last, at 36, while the order block above puts
        /// its general type first, at 30.
        /// </summary>
        PICKING_WORK_ORDER_ISSUE                = 34,
        PICKING_WORK_ORDER_RECEIVE              = 35,
        PICKING_WORK_ORDER                      = 36,

        SIMPLE_PRODUCTION_MATERIAL_CUTTING      = 50,

        PROOF_OF_DELIVERY                       = 60,

        ROUTING_STRATEGY                        = 70,

        PICKING_SEARCH                          = 80,

        SIGNATURE                               = 90,

        REFUND                                  = 100,

        /// <summary>
        /// Further names the Manager and the web service use. Each stands for the type it is set
        /// to and carries that type's number.
        /// </summary>
        Receive                                 = RECEIVE,
        /// <summary>
        /// Aliases share numbers with their base, so ToString or Enum.GetName on 2 may return
        /// RECEIVE, Receive or Delivery, and parsing any of those names gives 2.
        /// </summary>
        Delivery                                = RECEIVE,
        WarehouseMove                           = WAREHOUSE_MOVE,
        WAREHOUSE_DOCUMENT                      = WAREHOUSE_MOVE,
        ProformaInvoice                         = ISSUE,
        PickingIssue                            = ISSUE_PICKING,
        /// <summary>
        /// A switch cannot have case labels for both an alias and its base, such as PICKING and
        /// ISSUE_PICKING, because both are 11 and C# rejects duplicate case values.
        /// </summary>
        PICKING                                 = ISSUE_PICKING,
        COMPACT_ISSUE                           = ISSUE_PICKING,
        WHOLESALE_ISSUE                         = ISSUE_PICKING_BATCH,
        RECEIPT                                 = RECEIVE_PICKING,
        CORRECTIVE_RECEIPT                      = RECEIVE_PICKING_BATCH,
        CargoList                               = CARGO_LIST_PICKING,
        RECEIVING_CARGO_LIST                    = CARGO_LIST_PICKING,
        /// <summary>
        /// Four names map to 18 here and four map to 19 below, so a test such as type == CargoList
        /// is also true for a PickingList or FRDocument value.
        /// </summary>
        PickingList                             = CARGO_LIST_PICKING,
        FRDocument                              = CARGO_LIST_PICKING,
        ShippingList                            = SHIPPING_LIST_PICKING,
        SHIPPING_CARGO_LIST                     = SHIPPING_LIST_PICKING,
        GOODS_RECIEVED_NOTE                     = SHIPPING_LIST_PICKING,
        IRDocument                              = SHIPPING_LIST_PICKING,
        STORNACIJA_ZALOGE                       = PICKING_ORDER_ISSUE,
        RAZLAGA_ZALOGE                          = PICKING_ORDER_RECEIVE,
        VRACILO_ZALOGE                          = PICKING_ORDER_WAREHOUSE_MOVE,
        SimpleProduction                        = SIMPLE_PRODUCTION_MATERIAL_CUTTING,
        GOODS_TAKEOVER_DOCUMENT                 = PROOF_OF_DELIVERY,

        /// <summary>
        /// Issue kinds of their own, numbered apart from every type above.
        /// </summary>
        IZD_ISSUE_FROM_WAREHOUSE_BY_N2_VALUE            = 110,
        IZD_ISSUE_FROM_WAREHOUSE_BY_NIVELACIJA_VALUE    = 111
    }
}
