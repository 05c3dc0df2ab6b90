/*
 * Flat stock overview row plus a list wrapper for such rows. The due date is kept as a string and
 * exposed as a nullable DateTime through serialDueDateDt, which parses or writes the yyyy-MM-dd
 * pattern.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace WMS.Domain.Manager.Response
{
	public class ResponseStockOverview
	{
		public string warehouseBarcode;
		public string warehouseName;
		public string locationBarcode;
		public string product_default_barcode;
		public string locationName;
		public string productCode;
		public string productName;
		public string serial;
		/// <summary>
		/// The Obsolete attribute points callers to serialDueDateDt, which reads and writes this
		/// same string.
		/// </summary>
		[Obsolete("Uporabi serialDueDateDt")]
		public string serialDueDate;
		public bool dueDateAcceptable;
		public string serialLot;
		/// <summary>
		/// Pack amounts are strings here, unlike the computed decimals in ResponseStock.
		/// </summary>
		public string amountInPack;
		public string amountInPack2;
		public decimal amount;


		public DateTime? serialDueDateDt
		{
			get
			{
				// Null or empty gives null; other text must match yyyy-MM-dd under the invariant
				// culture, or ParseExact throws FormatException.
				if (string.IsNullOrEmpty(serialDueDate))
					return null;
				else
					return DateTime.ParseExact(serialDueDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
			}
			set
			{
				// No value clears the string; otherwise only the date part is written.
				if (!value.HasValue)
				{
					serialDueDate = null;
				}
				else
				{
					serialDueDate = value.Value.ToString("yyyy-MM-dd");
				}
			}
		}
	}

	public class ResponseStockOverviewList
	{
		public List<ResponseStockOverview> overviewList;

		/// <summary>
		/// Starts with an empty list so callers can add rows without a null check.
		/// </summary>
		public ResponseStockOverviewList()
		{
			overviewList = new List<ResponseStockOverview>();
		}
	}
}
