namespace WMS.Domain.Manager.Manager
{
    /// <summary>
    /// General settings read by name (the name is the general_setting column).
    /// </summary>
    public enum GeneralSettings
    {
        DefaultSocket
    }
}
