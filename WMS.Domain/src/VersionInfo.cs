namespace WMS.Domain
{
    /// <summary>
    /// Class represents installed version info.
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// Gets or sets company name.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Gets or sets product name.
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets installed version.
        /// </summary>
        public string InstalledVersion { get; set; }
    }
}
