/*
 * One product stock move between a source and a destination stock and location. Only
 * IdProductSerial is nullable, so an unset IdSscc reads 0.
 */
namespace WMS.Domain.Android.Internal
{
    public class StockChange
    {
       public int IdStockSource { get; set; }
       public int IdStockDestination { get; set; }
       public int IdProduct { get; set; }
       public int IdLocationSource { get; set; }
       public int IdLocationDestination { get; set; }
       public int? IdProductSerial { get; set; }
       public decimal Amount { get; set; }
       public int IdSscc { get; set; }
    }
}
