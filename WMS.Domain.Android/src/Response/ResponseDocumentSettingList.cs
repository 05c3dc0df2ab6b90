using System.Collections.Generic;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Settings of a document type: plain settings, hidden general settings and final screen
    /// settings.
    /// </summary>
    public class ResponseDocumentSettingList
    {
        public List<FinalScreenSetting> finalScreenSettingList;
        public List<ResponseGeneralSettingHidden> generalSettingHiddenList;
        public List<ResponseDocumentSetting> settingList;

        /// <summary>
        /// Starts with empty lists so callers can add without a null check.
        /// </summary>
        public ResponseDocumentSettingList()
        {
            finalScreenSettingList = new List<FinalScreenSetting>();
            generalSettingHiddenList = new List<ResponseGeneralSettingHidden>();
            settingList = new List<ResponseDocumentSetting>();
        }
    }
}
