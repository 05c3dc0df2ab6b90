namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// New value of one general setting.
    /// </summary>
    public class GeneralSettingUpdate
    {
        public string setting { get; set; }
        public object value { get; set; }
    }
}
