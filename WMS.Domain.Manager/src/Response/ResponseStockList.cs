/*
 * Wraps a list of ResponseStock rows in one object; the list starts null until set.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Response
{
	public class ResponseStockList
	{
		private List<ResponseStock> stockList;		

		public List<ResponseStock> StockList
		{
			get { return stockList; }
			set { stockList = value; }
		}
	}
}
