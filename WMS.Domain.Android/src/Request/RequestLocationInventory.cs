/*
 * Request carrying a barcode, weight, picking route id and root location id. Each value sits in a
 * private field behind a plain get/set property, so serializers that use public members see the
 * capitalized property names.
 */
namespace WMS.Domain.Android.Request
{
    public class RequestLocationInventory
	{
		private string barcode;
        /// <summary>
        /// An int, so the weight carries no fractional part.
        /// </summary>
        private int weight;
        private int idWarehousePickingRoute;
        private int idLocationRoot;

        public string Barcode
		{
			get { return barcode; }
			set { barcode = value; }
		}
        public int Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        public int IdWarehousePickingRoute
        {
            get { return idWarehousePickingRoute; }
            set { idWarehousePickingRoute = value; }
        }
        public int IdLocationRoot
        {
            get { return idLocationRoot; }
            set { idLocationRoot = value; }
        }
        
    }
}
