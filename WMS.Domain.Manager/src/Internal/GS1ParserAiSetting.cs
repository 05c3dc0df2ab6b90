namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// GS1 application identifier setting of the barcode parser.
    /// </summary>
    public class GS1ParserAiSetting
    {
        public string Ai { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
    }
}
