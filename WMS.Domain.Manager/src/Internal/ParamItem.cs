namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Key and value of an error parameter.
    /// </summary>
    public class ParamItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
