/*
 * Four auto-properties hold a file name, a size as text, and used and available space as decimals.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DatabaseSpaceData
    {
        public string _fileName { get; set; }
        public string _fileSize { get; set; }
        public decimal _usedSpace { get; set; }
        public decimal _availableSpace { get; set; }
    }
}
