/*
 * Pair of int counts, Transfer_in and Transfer_out, each 0 after the empty constructor until
 * assigned.
 */
namespace WMS.Domain.Manager.Internal
{
    public class TransferTablesAmountData
    {
        private int _transfer_in;

        public int Transfer_in
        {
            get { return _transfer_in; }
            set { _transfer_in = value; }
        }
        private int _transfer_out;

        public int Transfer_out
        {
            get { return _transfer_out; }
            set { _transfer_out = value; }
        }




        public TransferTablesAmountData()
        {

        }
    }
}
