/*
 * Records one stock amount change: the stock id, the product and location ids, and the amount
 * before and after. The difference is not computed here, so for Old_Amount 10 and New_Amount 7 the
 * caller works out the change of -3 itself.
 */
namespace WMS.Domain.Manager.Internal
{
    public class StockChangedAmount
    {

        private int _product_id;
        public int Product_id
        {
            get { return _product_id; }
            set { _product_id = value; }
        }

        private int _location_id;
        public int Location_id
        {
            get { return _location_id; }
            set { _location_id = value; }
        }

        private decimal _new_Amount;

        public decimal New_Amount
        {
            get { return _new_Amount; }
            set { _new_Amount = value; }
        }

        private decimal _old_Amount;

        public decimal Old_Amount
        {
            get { return _old_Amount; }
            set { _old_Amount = value; }
        }

        private int _id_stock;

        public int Id_stock
        {
            get { return _id_stock; }
            set { _id_stock = value; }
        }

    }

}
