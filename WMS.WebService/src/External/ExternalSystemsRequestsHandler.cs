using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using WMS.Domain;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.External
{
    /// <summary>
    /// Drives the devices of a warehouse when a scanner finds a location: Pricer electronic
    /// labels, pick-to-light and Jungheinrich trucks, each switched on per document type by its
    /// document setting (IFC.DOCUMENT_SETTING). Each device is reached at the address in the
    /// hidden general setting &lt;DEVICE&gt;_URL, with Basic authentication from &lt;DEVICE&gt;_USERNAME
    /// and &lt;DEVICE&gt;_PASSWORD when a username is set.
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
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                // The Pricer flashes the label only when the flash was asked for (see
                // DocumentPositionDetailMethods.TriggerExternalDevices).
                if (IsEnabled(command, documentErpSettingId, IFC.DOCUMENT_SETTING.PRICER_ENABLED) && pricerFlash == true)
                {
                    var flash = new
                    {
                        configuration = new
                        {
                            duration = Convert.ToInt32(CommonFunctions.GetGeneralSettingHiddenEntry(command, "PRICER_FLASHING_DURATION").String_value),
                            flashType = CommonFunctions.GetGeneralSettingHiddenEntry(command, IFC.GeneralSettingHidden.PRICER_FLASH_TYPE_VALUE).Int_value,
                            realTime = true
                        },
                        itemIds = new List<string> { pricerSearchTag }
                    };
                    Post(command, "PRICER", "core/v1/flash/items", flash);
                }
                if (IsEnabled(command, documentErpSettingId, IFC.DOCUMENT_SETTING.PICKTOLIGHT_ENABLED))
                    Post(command, "PICKTOLIGHT", "", new { locationId, productId, amount = pickToLightAmount });
                if (IsEnabled(command, documentErpSettingId, IFC.DOCUMENT_SETTING.JUNGHEINRICH_ENABLED))
                    Post(command, "JUNGHEINRICH", "", new { idLocationRoot, locationId, productId });
            }
        }

        private static bool IsEnabled(SqlCommand command, int documentErpSettingId, int settingType)
        {
            return CommonFunctions.GetDocumentSetting(command, null, documentErpSettingId, null, false, settingType)?.Int_value == 1;
        }

        // A device that answers with an error status throws, so the scanner is told.
        private static void Post(SqlCommand command, string device, string route, object body)
        {
            string url = CommonFunctions.GetGeneralSettingHiddenEntry(command, device + "_URL").String_value;
            string username = CommonFunctions.GetGeneralSettingHiddenEntry(command, device + "_USERNAME")?.String_value;
            string password = CommonFunctions.GetGeneralSettingHiddenEntry(command, device + "_PASSWORD")?.String_value;
            using (HttpClient client = new HttpClient { BaseAddress = new Uri(url) })
            {
                if (!string.IsNullOrEmpty(username))
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password)));
                client.PostAsync(route, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
            }
        }
    }
}
