namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// The unit of measure a position was ordered in, with its factor to the product's unit.
    /// </summary>
    public class UnitOfMeasure
    {
        public decimal? Conversion_factor { get; set; }
        public string Default_unit_of_measure_code { get; set; }
        public string Bar_code { get; set; }
    }
}
