namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Filter setting of a document setting; the value is in the field that fits its type.
    /// </summary>
    public class FilterSetting
    {
        public int id_document_erp_setting { get; set; }
        public int id_filter_setting { get; set; }
        public bool is_enabled { get; set; }
        public int? int_value { get; set; }
        public string string_value { get; set; }
        public decimal? decimal_value { get; set; }
        public bool? boolean_value { get; set; }
        public string json_value { get; set; }
        public int id { get; set; }
    }
}
