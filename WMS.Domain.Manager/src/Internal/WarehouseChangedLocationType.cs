namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Change of the location type of a location.
    /// </summary>
    public class WarehouseChangedLocationType
    {
        public int Id_Product { get; set; }
        public int Old_Location_Id { get; set; }
        public int New_Location_Id { get; set; }
    }
}
