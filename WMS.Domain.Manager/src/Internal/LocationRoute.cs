/*
 * Describes one location's place on a titled route: the route title id and text, the route entry
 * id, and the location id with its barcode and warehouse name. It also carries a status and an
 * optional weight and weight step. Properties only read and write their private fields, and the
 * two weight fields are nullable, so a location with no assigned weight reads as null rather than
 * zero.
 */
namespace WMS.Domain.Manager.Internal
{
    public class LocationRoute
    {
        private int locationRouteTitleId;
        public int LocationRouteTitleId
        {
            get { return locationRouteTitleId; }
            set { locationRouteTitleId = value; }
        }
        private string locationRouteTitleTitle;
        public string LocationRouteTitleTitle
        {
            get { return locationRouteTitleTitle; }
            set { locationRouteTitleTitle = value; }
        }
        private int locationRouteId;
        public int LocationRouteId
        {
            get { return locationRouteId; }
            set { locationRouteId = value; }
        }
        private int? locationRouteWeight;
        public int? LocationRouteWeight
        {
            get { return locationRouteWeight; }
            set { locationRouteWeight = value; }
        }
        private int? locationRouteWeightStep;
        public int? LocationRouteWeightStep
        {
            get { return locationRouteWeightStep; }
            set { locationRouteWeightStep = value; }
        }
        private int locationId;
        public int LocationId
        {
            get { return locationId; }
            set { locationId = value; }
        }
        private string barcode;
        public string Barcode
        {
            get { return barcode; }
            set { barcode = value; }
        }
        private string warehouseName;
        public string WarehouseName
        {
            get { return warehouseName; }
            set { warehouseName = value; }
        }
        /// <summary>
        /// Status is a bare int, and this class defines no meaning or range for its values.
        /// </summary>
        private int status;
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
