/*
 * Describes one row of a document position as shown on the terminal. The row holds ids for the
 * order position, document position, product and warehouse, a set of quantity columns, optional
 * original product values and display flags. It also holds a list of ProductPick entries that
 * break the row down by location, serial and SSCC. The types only carry data, and
 * ProductPick.Due_Date_Acceptable is the one computed member.
 */
using System;
using System.Collections.Generic;

namespace WMS.Domain.Android.Internal
{
    public sealed class DocumentPositionViewLine
    {
        public string Picking_Head { get; set; }
        public int? Id_Order_Position { get; set; }
        public int? Id_Document_Position { get; set; }
        public int? Id_Product { get; set; }
        public string Product_Code { get; set; }
        public string Product_Name { get; set; }
        public int Product_Type { get; set; }
        public int? Due_Date_Expiration_Length_Issue { get; set; }
        /// <summary>
        /// The quantity columns are plain settable decimals, and nothing here keeps them consistent
        /// with each other. The code that fills the row decides how Qty_OnDoc_After or Qty_Missing
        /// relate to the other columns.
        /// </summary>
        public decimal Qty_Ordered_Normalized { get; set; }
        public decimal Qty_Ordered_Abs { get; set; }
        public decimal Qty_Ordered_Total_For_Position { get; set; }
        public decimal Qty_Already_OnDoc { get; set; }
        public decimal Qty_Allocated_Now { get; set; }
        public decimal Qty_OnDoc_After { get; set; }
        public decimal Qty_Missing { get; set; }
        public decimal Document_Position_Sum_All_Locations { get; set; }

        public int? Id_Warehouse { get; set; }
        public string Warehouse_Code { get; set; }
        public string Warehouse_Name { get; set; }

        public int? Source_Id_Location_From { get; set; }
        public int? Destination_Id_Location_To { get; set; }

        /// <summary>
        /// All four _Original members can be null and stay null unless they are set.
        /// </summary>
        public int? Id_Product_Original { get; set; }
        public string Product_Code_Original { get; set; }
        public string Product_Name_Original { get; set; }
        public int? Product_Type_Original { get; set; }

        public decimal Product_Component_Amount { get; set; }

        public bool Product_Header_View_For_Components { get; set; }

        /// <summary>
        /// Starts at -1, so a row whose producer never sets this value reads -1 rather than the int
        /// default of 0.
        /// </summary>
        public int Id_Bookkeeping_Type { get; set; } = -1;

        /// <summary>
        /// A nullable bool, so it has three states: true, false, or null when unset.
        /// </summary>
        public bool? Header_Group_Completable { get; set; }

        public string Product_Type_Short_Code { get; set; }
        public decimal Hard_Reservation { get; set; }

        // true = prejem (destinacijno skladišče), false = izdaja / picking
        public bool Is_Receive { get; set; }

        // pakiranja (nivo 1, nivo 2) — prikaz npr. 1 NAB = 20 KOS
        public decimal? Amount_In_Pack_1 { get; set; }
        public decimal? Amount_In_Pack_2 { get; set; }

        // Android: opomba glave (v1 detail linije) in interna opomba glave (v2)
        public string Note { get; set; }
        public string Internal_Note { get; set; }
        /// <summary>
        /// Null when no deviation value is set. The bool on the next line is stored separately and
        /// is not derived from this value.
        /// </summary>
        public int? Product_Allowed_Quantity_Deviation { get; set; }
        public bool Product_Is_Within_Allowed_Quantity_Deviation { get; set; }
        public string LineText { get; set; }

        /// <summary>
        /// Ali je linija prikazana v Android terminalu. Precompute iz ProductQuantity.Visible_On_Terminal (1=vidno, 0/None=skrito).
        /// </summary>
        public bool Visible_On_Terminal { get; set; } = true;

        /// <summary>
        /// Starts as an empty list, so Add can be called on a new row at once. It is null only if
        /// it is explicitly set to null.
        /// </summary>
        public List<ProductPick> Picks { get; set; } = new List<ProductPick>();

        /// <summary>
        /// One pick entry under the row. It holds the location and warehouse, an optional serial
        /// with its dates and lot, an optional SSCC, delegation ids and the quantity columns for
        /// that pick.
        /// </summary>
        public sealed class ProductPick
        {   
            public int? Source_Id_Stock_From { get; set; }
            public int? Id_Picking_Position_Detail { get; set; }
            public int? Id_Document_Position_Detail { get; set; }
            /// <summary>
            /// Id_Location is the only non-nullable id in the pick, so an unset location reads 0
            /// instead of null.
            /// </summary>
            public int Id_Location { get; set; }
            public string Location_Code { get; set; }
            public string Location_Name { get; set; }
            public int? Location_Usage_Type { get; set; }
            public int? Location_Type { get; set; }
            public int? Id_Warehouse { get; set; }
            public string Warehouse_Code { get; set; }
            public string Warehouse_Name { get; set; }
            public int? Id_Product_Serial { get; set; }
            public string Serial { get; set; }
            public DateTime? Serial_Due_Date { get; set; }
            public string Serial_Lot { get; set; }
            public int? Delegated_Id_Product_Serial { get; set; }
            public int? Delegated_Id_Location_From { get; set; }
            public int? Delegated_Id_Location_To { get; set; }
            /// <summary>
            /// Stored as its own flag and not derived from whether the Delegated_ ids are set.
            /// </summary>
            public bool Is_Delegated { get; set; }
            public int? Id_Sscc { get; set; }
            public string Sscc_Code { get; set; }
            public decimal Qty_Filled { get; set; }
            public decimal Qty_Still_To_Fill { get; set; }
            public decimal Qty_Ordered_On_Parent_Position { get; set; }
            public decimal Qty_Ordered_On_Detail { get; set; }
            public decimal Qty_Ordered_On_Pick { get; set; }
            public bool Is_Reservation_Capped { get; set; }
            public decimal? Stock_Reservation_Allowed_Overshoot_Amount { get; set; }

            public bool Fragile { get; set; }
            public bool Is_Sample { get; set; }
            public string Production_Line { get; set; }
            public DateTime? Insert_Dt { get; set; }
            public string Description { get; set; }
            public string Note { get; set; }
            public bool Quarantine { get; set; }
            public decimal? Cleanliness { get; set; }
            public DateTime? Manufacture_Date { get; set; }
            public bool Customer_DueDate_Acceptable { get; set; }
            public bool Product_DueDate_Acceptable { get; set; }
            /// <summary>
            /// A separate flag that does not feed into Due_Date_Acceptable.
            /// </summary>
            public bool Bad_Serial_Due_Date { get; set; }
            /// <summary>
            /// Computed on each read as the AND of the two flags, and it has no setter. For
            /// example, Customer true and Product false gives false; only both flags true gives
            /// true.
            /// </summary>
            public bool Due_Date_Acceptable { get { return Customer_DueDate_Acceptable && Product_DueDate_Acceptable; } }

            /// <summary>
            /// Explicitly false, which matches the bool default.
            /// </summary>
            public bool IsServicePick { get; set; } = false;
        }
    }


}
