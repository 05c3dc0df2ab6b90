/*
 * Location record whose id, barcode, weight and root location id are get/set properties over
 * private fields, with no checks or derived values.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseLocationInventory
    {
        private int id;
        private string barcode;
        /// <summary>
        /// Weight is an int, so it holds whole numbers only.
        /// </summary>
        private int weight;
        private int locationRootId;

        public int Id
        {
            get => id;
            set => id = value;
        }

        public string Barcode
        {
            get => barcode;
            set => barcode = value;
        }

        public int Weight
        {
            get => weight;
            set => weight = value;
        }

        public int LocationRootId
        {
            get => locationRootId;
            set => locationRootId = value;
        }
    }
}
