/*
 * Requests a move to one location, giving the worker, move type, product and block_export as plain
 * ints.
 */
namespace WMS.Domain.Android.Request
{
    public class RequestStockTransferMoveData
    {
        public int id_worker;
        public int id_location_to;
        public int id_move_type;
        public int id_product;
        public int block_export;
    }
}
