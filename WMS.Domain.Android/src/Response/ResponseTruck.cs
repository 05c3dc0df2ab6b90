/*
 * Holds one truck with its name, registry number and nullable volume and weight limits.
 */
namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One truck.
    /// </summary>
    public class ResponseTruck
    {
        public string description;
        public int id_truck;
        public decimal? maximal_volume;
        public decimal? maximal_weight;
        public string name;
        public string registry_number;
    }
}
