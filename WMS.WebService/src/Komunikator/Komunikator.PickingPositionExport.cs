namespace WMS.WebService.Komunikator
{
    /// <summary>
    /// The order line fields that the ERP export of a confirmed order (confirmPickingHead) fills.
    /// </summary>
    public partial class PickingPosition
    {
        public int? position_num { get; set; }
        public string erp_code { get; set; }
        public decimal? qty_required { get; set; }
        public decimal? qty_confirmed { get; set; }
        public string lot { get; set; }
        public string lot_erp_opis { get; set; }
        public decimal? qty_processing { get; set; }
        public decimal? qty_confirmed_partially { get; set; }
        public string pallet_type { get; set; }
        public string business_partner_product_code { get; set; }
        public decimal? retail_price { get; set; }
        public decimal? retail_price_without_vat { get; set; }
        public decimal? retail_price_withPDV { get; set; }
        public SelectedUnitOfMeasure selected_unit_of_measure { get; set; }
    }

    /// <summary>
    /// The unit of measure an order line was ordered in, with its factor to the product's unit.
    /// </summary>
    public class SelectedUnitOfMeasure
    {
        public decimal? conversion_factor { get; set; }
        public string selected_code { get; set; }
        public string bar_code { get; set; }
    }
}
