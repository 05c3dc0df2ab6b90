using System;
using WMS.Domain;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.External
{
    /// <summary>
    /// Drives the devices of a warehouse when a scanner finds a location: Pricer electronic
    /// labels, pick-to-light and Jungheinrich trucks, each switched on per document type by its
    /// document setting (IFC.DOCUMENT_SETTING). The first commit names no address for these
    /// systems, so a device that is switched on throws NotImplementedException.
    /// </summary>
    public class ExternalSystemsRequestsHandler
    {
        private bool? pricerFlash;
        private string pricerSearchTag;

        public void setPricerFlash(bool? pricerFlash)
        {
            this.pricerFlash = pricerFlash;
        }

        public void setPricerSearchTag(string pricerSearchTag)
        {
            this.pricerSearchTag = pricerSearchTag;
        }

        public void TriggerExternalActions(string connectionString, int documentErpSettingId, int idLocationRoot, int locationId, int? productId, int? pickToLightAmount)
        {
            foreach (int settingType in new[] { IFC.DOCUMENT_SETTING.PRICER_ENABLED, IFC.DOCUMENT_SETTING.PICKTOLIGHT_ENABLED, IFC.DOCUMENT_SETTING.JUNGHEINRICH_ENABLED })
            {
                if (CommonFunctions.GetDocumentSetting(null, connectionString, documentErpSettingId, null, false, settingType)?.Int_value == 1)
                {
                    throw new NotImplementedException();
                }
            }
        }
    }
}
