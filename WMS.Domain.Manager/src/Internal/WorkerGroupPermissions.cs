namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// One permission of a worker group; the value is in the field that fits its type.
    /// </summary>
    public class WorkerGroupPermissions
    {
        public bool? Bit_value { get; set; }
        public int Id_permission_type { get; set; }
        public int Id_worker_group { get; set; }
        public int Id { get; set; }
        public int Int_value { get; set; }
        public string String_value { get; set; }
        public decimal Decimal_value { get; set; }
    }
}
