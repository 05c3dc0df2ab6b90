using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Manager.Request
{
    /// <summary>
    /// Request to save a picking import setting.
    /// </summary>
    public class RequestPickingImportSetting
    {
        public int workerId { get; set; }
        public PickingImportSetting pickingImportSetting { get; set; }
    }
}
