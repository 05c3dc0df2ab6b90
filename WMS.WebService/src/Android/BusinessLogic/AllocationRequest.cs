/*
 * Carries one line's allocation inputs: the product and its original, quantities expected and
 * already on the document, an optional explicit quantity, pack sizes, warehouse, delegated
 * locations and notes. Qty_Need works out from these how much is still to be allocated.
 */
namespace WMS.WebService.Android.BusinessLogic
{
	public sealed class AllocationRequest
	{
		public string Picking_Head { get; set; }
		public int? Id_Order_Position { get; set; }
		public int? Id_Document_Position { get; set; }
		public int? Picking_Position_Detail_Id { get; set; }
		public int? Location_Usage_Type { get; set; }
		public int? Id_Product { get; set; }
		public string Product_Code { get; set; }
		public string Product_Name { get; set; }
		public int Product_Type { get; set; }
		public int? Id_Product_Original { get; set; }
		public string Product_Code_Original { get; set; }
		public string Product_Name_Original { get; set; }
		public int? Product_Type_Original { get; set; }
		public int? Due_Date_Expiration_Length_Issue { get; set; }
		public int Id_Bookkeeping_Type { get; set; }
		public int? Source_Id_Location_From_Seed { get; set; }
		public decimal Qty_Expected_Per_Line { get; set; }
		public decimal Qty_Already_On_Doc { get; set; }
		public decimal? Qty_To_Allocate { get; set; }
		public decimal Qty_Expected_Per_Position_Sum { get; set; }
		public int? Delegated_Id_Product_Serial { get; set; }
		public int? Delegated_Id_Location_From { get; set; }
		public int? Delegated_Id_Location_To { get; set; }
		public bool Is_Delegated { get; set; }
		/// <summary>
		/// Only code in the same assembly can set this value; outside callers can read it but not
		/// write it.
		/// </summary>
		public decimal Product_Component_Amount { get; internal set; }
		public decimal Hard_Reservation { get; set; }
		public bool Is_Receive { get; set; }
		public decimal? Amount_In_Pack_1 { get; set; }
		public decimal? Amount_In_Pack_2 { get; set; }
		public int? Id_Warehouse { get; set; }
		public string Warehouse_Code { get; set; }
		public string Warehouse_Name { get; set; }
		public string Note { get; set; }
		public string Internal_Note { get; set; }
		public int? Product_Allowed_Quantity_Deviation { get; set; }

		/// <summary>
		/// An explicit Qty_To_Allocate always wins, even when it is zero. Otherwise this returns
		/// expected minus already on the document, floored at zero. For example, 10 expected and 4
		/// present gives 6, while 10 expected and 12 present gives 0.
		/// </summary>
		public decimal Qty_Need()
		{
			if (Qty_To_Allocate.HasValue) return Qty_To_Allocate.Value;
			decimal diff = Qty_Expected_Per_Line - Qty_Already_On_Doc;
			return diff > 0 ? diff : 0;
		}

		/// <summary>
		/// Defaults to true, so a request shows on the terminal unless something clears this flag.
		/// </summary>
		public bool Visible_On_Terminal { get; set; } = true;
	}
}
