using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Result flag of an operation. The package list and the device setting stay null unless the
    /// operation fills them.
    /// </summary>
    public class ResponseBoolean
    {
        public bool boolVal;
        public List<ResponsePackage> createdPackages;
        public ResponseMobileDeviceSetting mobile_device_setting;
    }
}
