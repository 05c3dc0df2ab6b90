namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Change of the status of a location.
    /// </summary>
    public class WarehouseChangedLocationStatus
    {
        public int Id_Location { get; set; }
        public int New_Location_Status_Id { get; set; }
    }
}
