/*
 * Holds one extra barcode for a product: its id, the product id, the barcode text, an IsDefault
 * flag and AmountInPack as a decimal. Each property reads and writes its own private field with no
 * checks.
 */
namespace WMS.Domain.Manager.Internal
{
    public class ProductAlternativeBarcode
    {
        private int _id;
        private int _id_product;
        private string _barcode;
        private bool _isDefault;
        private decimal _amountInPack;

        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public int Id_product
        {
            get
            {
                return _id_product;
            }

            set
            {
                _id_product = value;
            }
        }

        public string Barcode
        {
            get
            {
                return _barcode;
            }

            set
            {
                _barcode = value;
            }
        }

        /// <summary>
        /// Each instance carries its own flag; nothing here stops several barcodes of the same
        /// product from all being marked default.
        /// </summary>
        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }

            set
            {
                _isDefault = value;
            }
        }

        /// <summary>
        /// Decimal, so fractional pack amounts are allowed; it reads 0 when never set.
        /// </summary>
        public decimal AmountInPack
        {
            get
            {
                return _amountInPack;
            }

            set
            {
                _amountInPack = value;
            }
        }
    }
}
