/*
 * Summarises one route title for selection: its id, title and status, the warehouse's id and name,
 * and a weight step, each behind a plain get/set property.
 */
namespace WMS.Domain.Manager.Internal
{
    public class LocationRoutePathSelector
    {
        private int locationRouteTitleId;
        public int LocationRouteTitleId
        {
            get { return locationRouteTitleId; }
            set { locationRouteTitleId = value; }
        }
        private string warehouseName;
        public string WarehouseName
        {
            get { return warehouseName; }
            set { warehouseName = value; }
        }
        private string title;
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        private int status;
        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        private int warehouseId;
        public int WarehouseId
        {
            get { return warehouseId; }
            set { warehouseId = value; }
        }

         /// <summary>
         /// Unlike LocationRoute, the weight step here is a non-nullable int, so a step that was
         /// never set reads as zero rather than null.
         /// </summary>
         private int weightStep;
    public int WeightStep
    {
      get { return weightStep; }
      set { weightStep = value; }
    }
    }
}
