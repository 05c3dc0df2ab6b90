namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Printer known to the system, with its address and print settings.
    /// </summary>
    public class Printer
    {
        public string Printer_name { get; set; }
        public int Printer_id { get; set; }
        public bool Is_default { get; set; }
    }
}
