namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Request for a transfer from the ERP.
    /// </summary>
    public class TransferRequest
    {
        public string Prim_code { get; set; }
        public bool Warehouse_stock { get; set; }
        public string Item { get; set; }
        public string Subject { get; set; }
        public bool? Stock { get; set; }
        public string Doc_order { get; set; }
    }
}
