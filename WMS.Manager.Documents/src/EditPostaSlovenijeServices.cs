/*
 * Builds a dialog that lets the user choose the carrier's extra services for one document head and
 * saves the choice through an HTTP API. The constructor starts two loads at once: one asks which
 * service codes the document's package type supports and enables those rows, and the other fetches
 * the codes saved earlier and ticks their boxes. The second load waits on a TaskCompletionSource
 * that the first one completes, so ticking always follows enabling. CheckedChanged handlers then
 * keep exclusive services apart by disabling layout items, and they re-enable a row only if its
 * code is in the supported list. On save, fillAdditionalServices turns the ticked boxes into a
 * fresh list and posts it with the document, carrier and package-type ids. The same code strings
 * are written out separately in enableSupportedServices, checkedServices, fillAdditionalServices
 * and the handlers, so they must be kept in step.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Dialog for choosing the carrier's extra services on a document head. Rows start disabled and
    /// are enabled from the server's supported list; CheckedChanged handlers keep exclusive
    /// services apart.
    /// </summary>
    public class EditPostaSlovenijeServices : XtraForm
    {
        /// <summary>
        /// Supplies three ids. document_head_id is used in the saved-services route and the save
        /// request. id_package_type is used in the supported-services route and as PackageType.
        /// id_delivery_carrier_setting is used as IdDeliveryCarrier on the request and on every
        /// service entry.
        /// </summary>
        private DocumentHead _documentHead = null;
        /// <summary>
        /// Read only in the constructor, for the culture and to build the API client.
        /// </summary>
        private WmsSettings _settings = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        /// <summary>
        /// Created in the constructor from the settings and the "/ManagerApi.svc/" path. Its Client
        /// sends all three requests, each with a relative route such as
        /// "document_head/delivery_services/update".
        /// </summary>
        private ApiService apiService = null;
        /// <summary>
        /// Used both for the captions and, through ExceptionDeserializer, for the error messages
        /// shown in the three request methods.
        /// </summary>
        private LocalisedString ls = null;
        /// <summary>
        /// Starts as an empty instance and is replaced by the object that
        /// getCheckedDeliveryServices deserializes. checkedServices reads its CheckedServices list.
        /// </summary>
        private DocumentDeliveryServices _checkedServices = new DocumentDeliveryServices();
        /// <summary>
        /// One list is reused for every save. fillAdditionalServices clears and refills it, and the
        /// request object holds this same list as Services.
        /// </summary>
        List<AdditionalServices> _additionalServices = new List<AdditionalServices>();
        /// <summary>
        /// Stays null until the supported-services response has been parsed. Each exclusive-group
        /// handler calls Contains on it when a box is unticked.
        /// </summary>
        private List<string> _supportedServices;
        /// <summary>
        /// Completed once, in the finally block of getSupportedServices, so a failed or erroring
        /// request still releases getCheckedDeliveryServices. In that case the rows stay disabled
        /// and the saved boxes are still ticked.
        /// </summary>
        private readonly TaskCompletionSource<bool> _supportedLoaded = new TaskCompletionSource<bool>();


        /// <summary>
        /// Both settings and document head are required; settings provides the culture for
        /// localisation and the API base address.
        /// </summary>
        public EditPostaSlovenijeServices(DocumentHead documentHead, WmsSettings settings)
        {
            // Must run first, because localisation and both loads touch controls that only exist
            // after this call.
            InitializeComponent();

            _settings = settings;
            // The culture from the settings selects which resource strings GetString returns for
            // the captions and error texts.
            ls = new LocalisedString(_settings.CInfo);
            _documentHead = documentHead;
            _settings = settings;
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            // Runs after InitializeComponent, so the localised captions overwrite the texts the
            // designer set.
            LocaliseFormControls();
            // Both loads are async void and are not awaited, so they run concurrently after the
            // constructor returns; whichever response arrives second sets the cursor last.
            // _supportedServices stays null until the first request completes.
            getSupportedServices();
            // Checking a box here fires its CheckedChanged handler, which reads _supportedServices
            // on the uncheck path and disables or enables rows; the boxes are ticked only after the
            // supported-services request has finished, so its enabling does not undo the handlers.
            getCheckedDeliveryServices();
        }

        /// <summary>
        /// Localised captions replace the designer texts; missing resource keys would leave
        /// whatever LocalisedString returns.
        /// </summary>
        private void LocaliseFormControls()
        {
            // Every key follows the pattern form name, underscore, control name. A control renamed
            // in the designer needs a matching resource key.
            Text = ls.GetString("EditPostaSlovenijeServices_FormTitle");
            btnSave.Text = ls.GetString("EditPostaSlovenijeServices_btnSave");
            btnCancel.Text = ls.GetString("EditPostaSlovenijeServices_btnCancel");
            ceODKBNWithUPN.Text = ls.GetString("EditPostaSlovenijeServices_ceODKBNWithUPN");
            ceODKWithUPN.Text = ls.GetString("EditPostaSlovenijeServices_ceODKWithUPN");
            // Unlike the other layout items, this one keeps its label visible, so its Text is the
            // caption shown beside the package-count box.
            lciPRSelectedPackages.Text = ls.GetString("EditPostaSlovenijeServices_lciPRSelectedPackages");
            ce1URALJ.Text = ls.GetString("EditPostaSlovenijeServices_ce1URALJ");
            ce8DNI.Text = ls.GetString("EditPostaSlovenijeServices_ce8DNI");
            ceA.Text = ls.GetString("EditPostaSlovenijeServices_ceA");
            ceAR.Text = ls.GetString("EditPostaSlovenijeServices_ceAR");
            ceDO10URE.Text = ls.GetString("EditPostaSlovenijeServices_ceDO10URE");
            ceD1820U.Text = ls.GetString("EditPostaSlovenijeServices_ceD1820U");
            cePO16URI.Text = ls.GetString("EditPostaSlovenijeServices_cePO16URI");
            ceDOB.Text = ls.GetString("EditPostaSlovenijeServices_ceDOB");
            ceJAV.Text = ls.GetString("EditPostaSlovenijeServices_ceJAV");
            ceDVS.Text = ls.GetString("EditPostaSlovenijeServices_ceDVS");
            ceKLIC2.Text = ls.GetString("EditPostaSlovenijeServices_ceKLIC2");
            ceODK.Text = ls.GetString("EditPostaSlovenijeServices_ceODK");
            ceODKBN.Text = ls.GetString("EditPostaSlovenijeServices_ceODKBN");
            ceORB.Text = ls.GetString("EditPostaSlovenijeServices_ceORB");
            ceORBDVS.Text = ls.GetString("EditPostaSlovenijeServices_ceORBDVS");
            ceOS.Text = ls.GetString("EditPostaSlovenijeServices_ceOS");
            ceOSB.Text = ls.GetString("EditPostaSlovenijeServices_ceOSB");
            ceOSBDVS.Text = ls.GetString("EditPostaSlovenijeServices_ceOSBDVS");
            cePOD.Text = ls.GetString("EditPostaSlovenijeServices_cePOD");
            cePODL.Text = ls.GetString("EditPostaSlovenijeServices_cePODL");
            cePNP.Text = ls.GetString("EditPostaSlovenijeServices_cePNP");
            cePPN.Text = ls.GetString("EditPostaSlovenijeServices_cePPN");
            cePR.Text = ls.GetString("EditPostaSlovenijeServices_cePR");
            ceV.Text = ls.GetString("EditPostaSlovenijeServices_ceV");
            ceVPLPG.Text = ls.GetString("EditPostaSlovenijeServices_ceVPLPG");
        }

        /// <summary>
        /// Closes without sending anything, so the server keeps its saved selection. Esc also ends
        /// up here, because the form's CancelButton is btnCancel, whose DialogResult is Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sends the whole selection, so the server receives the complete current set rather than
        /// changes. The dialog closes only on a success status; on failure it stays open so the
        /// user can retry.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // The try covers building the list, serialising and posting. An exception from any of
            // them, including a bad package count in fillAdditionalServices, reaches the catch,
            // which resets the cursor.
            try
            {
                // The busy cursor stays until one of the three exit paths sets it back to Default.
                Cursor = Cursors.AppStarting;

                //Create list of additional services

                fillAdditionalServices();

                // The package type is cast to int here and sent alongside the carrier id.
                DocumentDeliveryServices deliveryServices = new DocumentDeliveryServices()
                {
                    DocumentHeadId = _documentHead.document_head_id,
                    IdDeliveryCarrier = _documentHead.id_delivery_carrier_setting,
                    PackageType = (int)_documentHead.id_package_type,
                    Services = _additionalServices
                };


                // The object is serialized to a JSON string first and then posted as JSON, so the
                // request body is a JSON string literal containing the serialized object; the
                // server endpoint has to expect that form.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("document_head/delivery_services/update", JsonConvert.SerializeObject(deliveryServices));
                // Only a 2xx status counts as saved. Any other status keeps the dialog open with
                // the user's ticks unchanged, so pressing Save again resends the whole set.
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    Cursor = Cursors.Default;
                    // Reached only on success. The dialog is closed by this call, not by a
                    // DialogResult on the save button.
                    this.Close();
                }
                else
                {
                    // The response is parsed into an error detail, and only its eCode field is
                    // shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }


            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // The third argument is only a label that ends up in the error text and names the
                // method that failed.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnSave_Click"));
            }

        }

        #region Add services

        /// <summary>
        /// Asks the server which services apply to this document's package type, then enables just
        /// those rows.
        /// </summary>
        private async void getSupportedServices()
        {
            // Runs once, from the constructor, on the UI thread. Each await resumes on the form's
            // synchronization context, so the control changes after it happen on the UI thread.
            try
            {
                // Both loads set and reset the same form cursor. The cursor therefore shows the
                // busy state only until the first of them finishes.
                Cursor = Cursors.AppStarting;
                // The package type id is inserted into the route path as it stands.
                HttpResponseMessage response = await apiService.Client.GetAsync($"document_head/delivery_services/supported_services/{_documentHead.id_package_type}");
                // On a non-success status the supported list stays null and no row is enabled, but
                // the finally still releases the saved-services load.
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    // The body is expected to be a JSON array of code strings, for example
                    // ["A","PR","DO10.URE"]. Order and duplicates do not matter, because each code
                    // only switches its own row on.
                    _supportedServices = JsonConvert.DeserializeObject<List<string>>(responseData);

                    // The list is stored before rows are enabled, so the handlers fired later by
                    // checkedServices already see it.
                    enableSupportedServices();

                    // Reset here on the success path. The error and catch paths reset the cursor
                    // themselves.
                    Cursor = Cursors.Default;

                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getSupportedServices"));
            }
            finally
            {
                // TrySetResult releases the waiter whether the request succeeded, failed or threw.
                _supportedLoaded.TrySetResult(true);
            }

        }

        /// <summary>
        /// Loads the services saved earlier for this document and ticks their boxes.
        /// </summary>
        private async void getCheckedDeliveryServices()
        {
            try
            {
                // The cursor is set again even if the other load has already set it. Whichever
                // load ends last leaves the cursor as Default.
                Cursor = Cursors.AppStarting;
                // Keyed by the document id rather than the package type, because it fetches this
                // document's own saved selection.
                HttpResponseMessage response = await apiService.Client.GetAsync($"document_head/delivery_services/checked_services/{_documentHead.document_head_id}");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    // Expected to be an object whose CheckedServices entries carry the service
                    // code in DeliveryCarrierName, plus UPN and SelectedPackagesForPR where these
                    // apply.
                    _checkedServices = JsonConvert.DeserializeObject<DocumentDeliveryServices>(responseData);

                    // Waits until getSupportedServices has finished. Any disabling done by
                    // handlers while ticking then comes after, and overrides, the enabling of
                    // supported rows.
                    await _supportedLoaded.Task;
                    // Runs on the UI thread after both responses have arrived. Each tick here
                    // fires that box's CheckedChanged handler just as a user click would.
                    checkedServices();

                    // Cleared only after the boxes are restored, so the busy cursor covers the
                    // whole load.
                    Cursor = Cursors.Default;

                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getCheckedDeliveryservices"));
            }

        }

        /// <summary>
        /// All service rows start disabled in the designer; this turns on only the codes the server
        /// lists for the package type. Unknown codes are ignored. The strings must match the server
        /// codes exactly, including the dots in "D.18-20.U", "DO10.URE" and "PO16.URI", which
        /// differ from the layout item tags.
        /// </summary>
        public void enableSupportedServices()
        {
            // Works only by switching rows on. For the list ["A","PR","DO10.URE"], lciA, lciPR and
            // lciDO10URE become enabled and every other service row keeps the disabled state the
            // designer gave it.
            foreach (var serviceCode in _supportedServices)
            {
                // lciODKWithUPN, lciODKBNWithUPN and lciPRSelectedPackages have no case here. They
                // are enabled only by the ODK, ODKBN and PR handlers.
                switch (serviceCode)
                {
                    case "1URALJ":
                        lci1URALJ.Enabled = true;
                        break;
                    case "8DNI":
                        lci8DNI.Enabled = true;
                        break;
                    case "A":
                        lciA.Enabled = true;
                        break;
                    case "AR":
                        lciAR.Enabled = true;
                        break;
                    case "D.18-20.U":
                        lciD1820U.Enabled = true;
                        break;
                    case "DO10.URE":
                        lciDO10URE.Enabled = true;
                        break;
                    case "DOB":
                        lciDOB.Enabled = true;
                        break;
                    case "DVS":
                        lciDVS.Enabled = true;
                        break;
                    case "JAV":
                        lciJAV.Enabled = true;
                        break;
                    case "KLIC2":
                        lciKLIC2.Enabled = true;
                        break;
                    case "ODK":
                        lciODK.Enabled = true;
                        break;
                    case "ODKBN":
                        lciODKBN.Enabled = true;
                        break;
                    case "ORB":
                        lciORB.Enabled = true;
                        break;
                    case "ORBDVS":
                        lciORBDVS.Enabled = true;
                        break;
                    case "OS":
                        lciOS.Enabled = true;
                        break;
                    case "OSB":
                        lciOSB.Enabled = true;
                        break;
                    case "OSBDVS":
                        lciOSBDVS.Enabled = true;
                        break;
                    case "PNP":
                        lciPNP.Enabled = true;
                        break;
                    case "PO16.URI":
                        lciPO16URI.Enabled = true;
                        break;
                    case "POD":
                        lciPOD.Enabled = true;
                        break;
                    case "PODL":
                        lciPODL.Enabled = true;
                        break;
                    case "PPN":
                        lciPPN.Enabled = true;
                        break;
                    case "PR":
                        lciPR.Enabled = true;
                        break;
                    case "V":
                        lciV.Enabled = true;
                        break;
                    case "VPLPG":
                        lciVPLPG.Enabled = true;
                        break;


                }
            }
        }

        /// <summary>
        /// Restores saved selections by service code, which the server returns in
        /// DeliveryCarrierName. Only sets boxes to checked and never clears them, so it assumes a
        /// freshly opened form.
        /// </summary>
        public void checkedServices()
        {
            // Ticks boxes whatever their rows' Enabled state. A saved code the package type does
            // not list is therefore shown ticked in a disabled row, and the next save sends it
            // again.
            foreach (var serviceCode in _checkedServices.CheckedServices)
            {
                switch (serviceCode.DeliveryCarrierName)
                {
                    case "1URALJ":
                        // Codes outside the exclusive groups have no CheckedChanged handler, so
                        // ticking them changes nothing else on the form.
                        ce1URALJ.Checked = true;
                        break;
                    case "8DNI":
                        ce8DNI.Checked = true;
                        break;
                    case "A":
                        ceA.Checked = true;
                        break;
                    case "AR":
                        ceAR.Checked = true;
                        break;
                    case "D.18-20.U":
                        ceD1820U.Checked = true;
                        break;
                    case "DO10.URE":
                        ceDO10URE.Checked = true;
                        break;
                    case "DOB":
                        ceDOB.Checked = true;
                        break;
                    case "DVS":
                        ceDVS.Checked = true;
                        break;
                    case "JAV":
                        ceJAV.Checked = true;
                        break;
                    case "KLIC2":
                        ceKLIC2.Checked = true;
                        break;
                    case "ODK":
                        // Ticking ODK runs ceODK_CheckedChanged, which disables ODKBN and enables
                        // the UPN row before the next line sets the UPN box.
                        ceODK.Checked = true;
                        // UPN is stored as an integer flag; only the value 1 counts as checked.
                        ceODKWithUPN.Checked = serviceCode.UPN == 1 ? true : false; 
                        break;
                    case "ODKBN":
                        ceODKBN.Checked = true;
                        // Same rule as for ODK: ticking ODKBN disables ODK and enables the ODKBN
                        // UPN row first, then the UPN flag value 1 ticks the sub-box.
                        ceODKBNWithUPN.Checked = serviceCode.UPN == 1 ? true : false; 
                        break;
                    case "ORB":
                        ceORB.Checked = true;
                        break;
                    case "ORBDVS":
                        ceORBDVS.Checked = true;
                        break;
                    case "OS":
                        ceOS.Checked = true;
                        break;
                    case "OSB":
                        ceOSB.Checked = true;
                        break;
                    case "OSBDVS":
                        ceOSBDVS.Checked = true;
                        break;
                    case "PNP":
                        cePNP.Checked = true;
                        break;
                    case "PO16.URI":
                        cePO16URI.Checked = true;
                        break;
                    case "POD":
                        cePOD.Checked = true;
                        break;
                    case "PODL":
                        cePODL.Checked = true;
                        break;
                    case "PPN":
                        cePPN.Checked = true;
                        break;
                    case "PR":
                        // Ticking PR runs cePR_CheckedChanged, which enables the package-count
                        // row. The count read on the next line then lands in an editable box.
                        cePR.Checked = true;
                        // The saved string is "1,2,...,n", so the text after the last comma is n,
                        // the package count; for "1,2,3" this gives "3". A single-package value
                        // "1" has no comma, LastIndexOf returns -1 and the whole string is used.
                        txtPRSelectedPackages.Text = serviceCode.SelectedPackagesForPR.Substring(serviceCode.SelectedPackagesForPR.LastIndexOf(',') + 1);
                        break;
                    case "V":
                        ceV.Checked = true;
                        break;
                    case "VPLPG":
                        ceVPLPG.Checked = true;
                        break;


                }
            }
        }

        //Conditions
        private void ceDO10URE_CheckedChanged(object sender, EventArgs e)
        {
            // DO10.URE, D.18-20.U, PO16.URI and PNP are mutually exclusive: checking one disables
            // the layout items of the other three. The four handlers below mirror each other and
            // must be changed together.
            if (ceDO10URE.Checked)
            {
                // Only Enabled is changed here. The other three boxes keep their Checked values,
                // so a box ticked earlier stays ticked.
                lciPNP.Enabled = false;
                lciPO16URI.Enabled = false;
                lciD1820U.Enabled = false;
            }
            else
            {
                // Re-enables a row only if the package type supports it, so unchecking never
                // unlocks a service that enableSupportedServices left disabled. Throws if
                // _supportedServices is still null.
                if (_supportedServices.Contains("PNP"))
                    lciPNP.Enabled = true;
                if (_supportedServices.Contains("PO16.URI"))
                    lciPO16URI.Enabled = true;
                if (_supportedServices.Contains("D.18-20.U"))
                    lciD1820U.Enabled = true;
            }
        }

        /// <summary>
        /// Same exclusive group as DO10.URE; disables PNP, DO10.URE and PO16.URI while checked.
        /// </summary>
        private void ceD1820U_CheckedChanged(object sender, EventArgs e)
        {
            // Worked case: the package type lists DO10.URE and PNP but not PO16.URI. Ticking
            // D.18-20.U disables PNP, DO10.URE and PO16.URI. Unticking it re-enables PNP and
            // DO10.URE, while PO16.URI stays disabled as enableSupportedServices left it.
            if (ceD1820U.Checked)
            {
                lciPNP.Enabled = false;
                lciDO10URE.Enabled = false;
                lciPO16URI.Enabled = false;
            }
            else
            {
                if (_supportedServices.Contains("PNP"))
                    lciPNP.Enabled = true;
                if (_supportedServices.Contains("DO10.URE"))
                    lciDO10URE.Enabled = true;
                if (_supportedServices.Contains("PO16.URI"))
                    lciPO16URI.Enabled = true;
            }
        }

        /// <summary>
        /// Same exclusive group as DO10.URE; disables PNP, DO10.URE and D.18-20.U while checked.
        /// </summary>
        private void cePO16URI_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the handler above with PO16.URI as the ticked member. The remaining three
            // rows are the ones switched off.
            if (cePO16URI.Checked)
            {
                lciPNP.Enabled = false;
                lciDO10URE.Enabled = false;
                lciD1820U.Enabled = false;
            }
            else
            {
                if (_supportedServices.Contains("PNP"))
                    lciPNP.Enabled = true;
                if (_supportedServices.Contains("DO10.URE"))
                    lciDO10URE.Enabled = true;
                if (_supportedServices.Contains("D.18-20.U"))
                    lciD1820U.Enabled = true;
            }
        }

        /// <summary>
        /// Same exclusive group as DO10.URE; disables DO10.URE, PO16.URI and D.18-20.U while
        /// checked.
        /// </summary>
        private void cePNP_CheckedChanged(object sender, EventArgs e)
        {
            // PNP closes the same four-member group. The lines here disable the three time-window
            // rows.
            if (cePNP.Checked)
            {
                lciDO10URE.Enabled = false;
                lciPO16URI.Enabled = false;
                lciD1820U.Enabled = false;
            }
            else
            {
                if (_supportedServices.Contains("DO10.URE"))
                    lciDO10URE.Enabled = true;
                if (_supportedServices.Contains("PO16.URI"))
                    lciPO16URI.Enabled = true;
                if (_supportedServices.Contains("D.18-20.U"))
                    lciD1820U.Enabled = true;
            }
        }

        /// <summary>
        /// ODK and ODKBN exclude each other, and each has its own UPN option that is only available
        /// while its parent is checked.
        /// </summary>
        private void ceODK_CheckedChanged(object sender, EventArgs e)
        {
            // The UPN sub-box's row is enabled whenever ODK is ticked, because it has no code of
            // its own in the supported list.
            if (ceODK.Checked)
            {
                lciODKBN.Enabled = false;
                // The two UPN rows sit on the same lines as ODK and ODKBN, so only the ticked
                // parent's UPN row is enabled.
                lciODKWithUPN.Enabled = true;
            }
            else
            {
                // Clearing the UPN box when ODK is unchecked keeps a stale UPN flag from being
                // shown or restored on a later check.
                lciODKWithUPN.Enabled = false;
                ceODKWithUPN.Checked = false;
                // Re-enables ODKBN only if the package type lists it, matching the rule used by
                // the exclusive-group handlers.
                if (_supportedServices.Contains("ODKBN"))
                    lciODKBN.Enabled = true;
            }
        }

        /// <summary>
        /// Mirror of ceODK_CheckedChanged for ODKBN.
        /// </summary>
        private void ceODKBN_CheckedChanged(object sender, EventArgs e)
        {
            // When ODKBN is unticked, its UPN box is cleared and disabled in the same way that
            // ceODK_CheckedChanged clears ODK's UPN box.
            if (ceODKBN.Checked)
            {
                lciODK.Enabled = false;
                lciODKBNWithUPN.Enabled = true;
            }
            else
            {
                lciODKBNWithUPN.Enabled = false;
                ceODKBNWithUPN.Checked = false;
                if (_supportedServices.Contains("ODK"))
                    lciODK.Enabled = true;
            }
        }

        /// <summary>
        /// OSB, ORB, DVS, OSBDVS and ORBDVS form one exclusive group: checking any one disables the
        /// other four. All five handlers follow the same pattern.
        /// </summary>
        private void ceOSB_CheckedChanged(object sender, EventArgs e)
        {
            // Worked case: the package type lists OSB, ORB and DVS. Ticking OSB disables ORB, DVS,
            // OSBDVS and ORBDVS. Unticking it re-enables only ORB and DVS.
            if (ceOSB.Checked)
            {
                lciORB.Enabled = false;
                lciDVS.Enabled = false;
                lciOSBDVS.Enabled = false;
                lciORBDVS.Enabled = false;
            }
            else
            {
                // Each Contains check is against the supported list fetched at load time. This
                // list never changes while the dialog is open.
                if (_supportedServices.Contains("ORB"))
                    lciORB.Enabled = true;
                if (_supportedServices.Contains("DVS"))
                    lciDVS.Enabled = true;
                if (_supportedServices.Contains("OSBDVS"))
                    lciOSBDVS.Enabled = true;
                if (_supportedServices.Contains("ORBDVS"))
                    lciORBDVS.Enabled = true;
            }
        }

        /// <summary>
        /// Part of the OSB/ORB/DVS/OSBDVS/ORBDVS exclusive group.
        /// </summary>
        private void ceORB_CheckedChanged(object sender, EventArgs e)
        {
            // Same shape as the OSB handler, with ORB as the ticked member and OSB among the rows
            // that are disabled.
            if (ceORB.Checked)
            {
                lciOSB.Enabled = false;
                lciDVS.Enabled = false;
                lciOSBDVS.Enabled = false;
                lciORBDVS.Enabled = false;
            }
            else
            {
                if (_supportedServices.Contains("OSB"))
                    lciOSB.Enabled = true;
                if (_supportedServices.Contains("DVS"))
                    lciDVS.Enabled = true;
                if (_supportedServices.Contains("OSBDVS"))
                    lciOSBDVS.Enabled = true;
                if (_supportedServices.Contains("ORBDVS"))
                    lciORBDVS.Enabled = true;
            }
        }

        /// <summary>
        /// Part of the OSB/ORB/DVS/OSBDVS/ORBDVS exclusive group.
        /// </summary>
        private void ceDVS_CheckedChanged(object sender, EventArgs e)
        {
            if (ceDVS.Checked)
            {
                lciOSB.Enabled = false;
                lciORB.Enabled = false;
                lciOSBDVS.Enabled = false;
                lciORBDVS.Enabled = false;
            }
            else
            {
                if (_supportedServices.Contains("OSB"))
                    lciOSB.Enabled = true;
                if (_supportedServices.Contains("ORB"))
                    lciORB.Enabled = true;
                if (_supportedServices.Contains("OSBDVS"))
                    lciOSBDVS.Enabled = true;
                if (_supportedServices.Contains("ORBDVS"))
                    lciORBDVS.Enabled = true;
            }
        }

        /// <summary>
        /// Part of the OSB/ORB/DVS/OSBDVS/ORBDVS exclusive group.
        /// </summary>
        private void ceOSBDVS_CheckedChanged(object sender, EventArgs e)
        {
            if (ceOSBDVS.Checked)
            {
                lciOSB.Enabled = false;
                lciORB.Enabled = false;
                lciDVS.Enabled = false;
                lciORBDVS.Enabled = false;
            }
            else
            {
                if (_supportedServices.Contains("OSB"))
                    lciOSB.Enabled = true;
                if (_supportedServices.Contains("ORB"))
                    lciORB.Enabled = true;
                if (_supportedServices.Contains("DVS"))
                    lciDVS.Enabled = true;
                if (_supportedServices.Contains("ORBDVS"))
                    lciORBDVS.Enabled = true;
            }
        }

        /// <summary>
        /// Part of the OSB/ORB/DVS/OSBDVS/ORBDVS exclusive group.
        /// </summary>
        private void ceORBDVS_CheckedChanged(object sender, EventArgs e)
        {
            if (ceORBDVS.Checked)
            {
                lciOSB.Enabled = false;
                lciORB.Enabled = false;
                lciDVS.Enabled = false;
                lciOSBDVS.Enabled = false;
            }
            else
            {
                if (_supportedServices.Contains("OSB"))
                    lciOSB.Enabled = true;
                if (_supportedServices.Contains("ORB"))
                    lciORB.Enabled = true;
                if (_supportedServices.Contains("DVS"))
                    lciDVS.Enabled = true;
                if (_supportedServices.Contains("OSBDVS"))
                    lciOSBDVS.Enabled = true;
            }
        }

        /// <summary>
        /// The package count is editable only while PR is checked.
        /// </summary>
        private void cePR_CheckedChanged(object sender, EventArgs e)
        {
            // The package-count row is controlled only here and never by the supported list.
            if (cePR.Checked)
            {
                lciPRSelectedPackages.Enabled = true;
            }
            else
            {
                // Disabling the row while PR is unticked means fillAdditionalServices reads the
                // count only in the PR branch, where the row is enabled.
                lciPRSelectedPackages.Enabled = false;
                // Resetting to "1" keeps the box parseable, so fillAdditionalServices never meets
                // an empty value after PR is toggled off and on.
                txtPRSelectedPackages.Text = "1";
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch on every save so that a retried save after a failed
        /// request does not send duplicate entries. The ServiceId strings must match the codes used
        /// in enableSupportedServices and checkedServices.
        /// </summary>
        private void fillAdditionalServices ()
        {
            // Entries are added in the fixed order of the if blocks below, not in the order the
            // rows appear on the form.
            _additionalServices.Clear();
            // Each ticked box adds one entry holding its code and the carrier id cast to int.
            // Unticked boxes add nothing, so an all-unticked form sends an empty Services list.
            if (ce1URALJ.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "1URALJ",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ce8DNI.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "8DNI",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceA.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "A",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceAR.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "AR",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            // The time-window codes are written here with their dots, as in the switch statements,
            // not in the undotted form of the layout item tags.
            if (ceDO10URE.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "DO10.URE",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceD1820U.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "D.18-20.U",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (cePO16URI.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "PO16.URI",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceDOB.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "DOB",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceDVS.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "DVS",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceJAV.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "JAV",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceKLIC2.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "KLIC2",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceODK.Checked)
            {
                // The UPN sub-box is turned into the integer flag 1 or 0, the same encoding
                // checkedServices reads back with UPN == 1.
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "ODK",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting,
                    UPN = ceODKWithUPN.Checked ? 1 : 0
                };
                _additionalServices.Add(service);
            }
            if (ceODKBN.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "ODKBN",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting,
                    UPN = ceODKBNWithUPN.Checked ? 1 : 0
                };
                _additionalServices.Add(service);
            }
            if (ceORB.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "ORB",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceORBDVS.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "ORBDVS",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceOS.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "OS",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceOSB.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "OSB",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceOSBDVS.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "OSBDVS",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (cePOD.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "POD",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (cePODL.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "PODL",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (cePNP.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "PNP",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (cePPN.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "PPN",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            // Only PR carries a package list. Its format must match what checkedServices parses
            // when the dialog is opened again.
            if (cePR.Checked)
            {
                // Builds the package list 1..n as "1,2,...,n,"; for n = 3 the loop yields "1,2,3,"
                // and the Substring below trims the trailing comma to "1,2,3". This is the format
                // checkedServices reads back by taking the number after the last comma.
                string packages = "";
                // The mask only admits digits, so the count is a non-negative integer string; an
                // empty box makes int.Parse throw, which the save handler's catch reports.
                for (int i = 1; i <= int.Parse(txtPRSelectedPackages.Text); i++)
                {
                    // int.Parse runs again on each pass, but the text does not change inside the
                    // loop. A count of 0 skips the loop and leaves packages empty, so the
                    // Substring(0, -1) below throws ArgumentOutOfRangeException, which
                    // btnSave_Click's catch reports.
                    packages = packages + i.ToString() + ",";
                }
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "PR",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting,
                    SelectedPackagesForPR = packages.Substring(0, packages.Length-1)
                };
                // Added like the other entries. SelectedPackagesForPR is set only on this one.
                _additionalServices.Add(service);
            }
            if (ceV.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "V",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
            if (ceVPLPG.Checked)
            {
                AdditionalServices service = new AdditionalServices()
                {
                    ServiceId = "VPLPG",
                    IdDeliveryCarrier = (int)_documentHead.id_delivery_carrier_setting
                };
                _additionalServices.Add(service);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Checked by Dispose, which disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton btnSave;
        /// <summary>
        /// Hosts every control on the form. Its items decide placement and, through their Enabled
        /// flags, whether each service can be changed.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciCancelBtn;
        private DevExpress.XtraLayout.LayoutControlItem lciSaveBtn;
        /// <summary>
        /// Each service is a CheckEdit, which holds the Checked state that is saved, inside a
        /// LayoutControlItem, whose Enabled flag the code toggles.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ce1URALJ;
        private DevExpress.XtraLayout.LayoutControlItem lci1URALJ;
        private DevExpress.XtraEditors.CheckEdit ceVPLPG;
        private DevExpress.XtraEditors.CheckEdit ceV;
        private DevExpress.XtraEditors.CheckEdit cePR;
        private DevExpress.XtraEditors.CheckEdit cePPN;
        private DevExpress.XtraEditors.CheckEdit cePODL;
        private DevExpress.XtraEditors.CheckEdit cePOD;
        private DevExpress.XtraEditors.CheckEdit cePO16URI;
        private DevExpress.XtraEditors.CheckEdit cePNP;
        private DevExpress.XtraEditors.CheckEdit ceOSBDVS;
        private DevExpress.XtraEditors.CheckEdit ceOSB;
        private DevExpress.XtraEditors.CheckEdit ceOS;
        private DevExpress.XtraEditors.CheckEdit ceORBDVS;
        private DevExpress.XtraEditors.CheckEdit ceORB;
        private DevExpress.XtraEditors.CheckEdit ceODKBN;
        private DevExpress.XtraEditors.CheckEdit ceODK;
        private DevExpress.XtraEditors.CheckEdit ceKLIC2;
        private DevExpress.XtraEditors.CheckEdit ceJAV;
        private DevExpress.XtraEditors.CheckEdit ceDVS;
        private DevExpress.XtraEditors.CheckEdit ceDOB;
        private DevExpress.XtraEditors.CheckEdit ceDO10URE;
        private DevExpress.XtraEditors.CheckEdit ceD1820U;
        private DevExpress.XtraEditors.CheckEdit ceAR;
        private DevExpress.XtraEditors.CheckEdit ceA;
        private DevExpress.XtraEditors.CheckEdit ce8DNI;
        private DevExpress.XtraLayout.LayoutControlItem lci8DNI;
        private DevExpress.XtraLayout.LayoutControlItem lciA;
        private DevExpress.XtraLayout.LayoutControlItem lciAR;
        private DevExpress.XtraLayout.LayoutControlItem lciD1820U;
        private DevExpress.XtraLayout.LayoutControlItem lciDO10URE;
        private DevExpress.XtraLayout.LayoutControlItem lciDOB;
        private DevExpress.XtraLayout.LayoutControlItem lciDVS;
        private DevExpress.XtraLayout.LayoutControlItem lciJAV;
        private DevExpress.XtraLayout.LayoutControlItem lciKLIC2;
        private DevExpress.XtraLayout.LayoutControlItem lciODK;
        private DevExpress.XtraLayout.LayoutControlItem lciODKBN;
        private DevExpress.XtraLayout.LayoutControlItem lciORB;
        private DevExpress.XtraLayout.LayoutControlItem lciORBDVS;
        private DevExpress.XtraLayout.LayoutControlItem lciOS;
        private DevExpress.XtraLayout.LayoutControlItem lciOSB;
        private DevExpress.XtraLayout.LayoutControlItem lciOSBDVS;
        private DevExpress.XtraLayout.LayoutControlItem lciPNP;
        private DevExpress.XtraLayout.LayoutControlItem lciPO16URI;
        private DevExpress.XtraLayout.LayoutControlItem lciPOD;
        private DevExpress.XtraLayout.LayoutControlItem lciPODL;
        private DevExpress.XtraLayout.LayoutControlItem lciPPN;
        private DevExpress.XtraLayout.LayoutControlItem lciPR;
        private DevExpress.XtraLayout.LayoutControlItem lciV;
        private DevExpress.XtraLayout.LayoutControlItem lciVPLPG;
        /// <summary>
        /// The two UPN sub-options are not sent as services of their own. They only set the UPN
        /// flag on their parent's entry.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ceODKWithUPN;
        private DevExpress.XtraEditors.CheckEdit ceODKBNWithUPN;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciODKBNWithUPN;
        private DevExpress.XtraLayout.LayoutControlItem lciODKWithUPN;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// The only free-text input. Its digits-only mask and default "1" are what
        /// fillAdditionalServices' parsing relies on.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPRSelectedPackages;
        private DevExpress.XtraLayout.LayoutControlItem lciPRSelectedPackages;

        /// <summary>
        /// Releases the components container when disposing from code, then lets the base form
        /// dispose itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called on both paths, so the base form's cleanup runs whether or not the components
            // container existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets every service layout item to Enabled = false, which is the starting
        /// state enableSupportedServices relies on. The package count mask accepts digits only and
        /// defaults to "1".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPostaSlovenijeServices));
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCancelBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSaveBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.ce1URALJ = new DevExpress.XtraEditors.CheckEdit();
            this.lci1URALJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.ce8DNI = new DevExpress.XtraEditors.CheckEdit();
            this.lci8DNI = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceA = new DevExpress.XtraEditors.CheckEdit();
            this.lciA = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceAR = new DevExpress.XtraEditors.CheckEdit();
            this.lciAR = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceD1820U = new DevExpress.XtraEditors.CheckEdit();
            this.lciD1820U = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceDO10URE = new DevExpress.XtraEditors.CheckEdit();
            this.lciDO10URE = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceDOB = new DevExpress.XtraEditors.CheckEdit();
            this.lciDOB = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceDVS = new DevExpress.XtraEditors.CheckEdit();
            this.lciDVS = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceJAV = new DevExpress.XtraEditors.CheckEdit();
            this.lciJAV = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceKLIC2 = new DevExpress.XtraEditors.CheckEdit();
            this.lciKLIC2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceODK = new DevExpress.XtraEditors.CheckEdit();
            this.lciODK = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceODKBN = new DevExpress.XtraEditors.CheckEdit();
            this.lciODKBN = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceORB = new DevExpress.XtraEditors.CheckEdit();
            this.lciORB = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceORBDVS = new DevExpress.XtraEditors.CheckEdit();
            this.lciORBDVS = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceOS = new DevExpress.XtraEditors.CheckEdit();
            this.lciOS = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceOSB = new DevExpress.XtraEditors.CheckEdit();
            this.lciOSB = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceOSBDVS = new DevExpress.XtraEditors.CheckEdit();
            this.lciOSBDVS = new DevExpress.XtraLayout.LayoutControlItem();
            this.cePNP = new DevExpress.XtraEditors.CheckEdit();
            this.lciPNP = new DevExpress.XtraLayout.LayoutControlItem();
            this.cePO16URI = new DevExpress.XtraEditors.CheckEdit();
            this.lciPO16URI = new DevExpress.XtraLayout.LayoutControlItem();
            this.cePOD = new DevExpress.XtraEditors.CheckEdit();
            this.lciPOD = new DevExpress.XtraLayout.LayoutControlItem();
            this.cePODL = new DevExpress.XtraEditors.CheckEdit();
            this.lciPODL = new DevExpress.XtraLayout.LayoutControlItem();
            this.cePPN = new DevExpress.XtraEditors.CheckEdit();
            this.lciPPN = new DevExpress.XtraLayout.LayoutControlItem();
            this.cePR = new DevExpress.XtraEditors.CheckEdit();
            this.lciPR = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceV = new DevExpress.XtraEditors.CheckEdit();
            this.lciV = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceVPLPG = new DevExpress.XtraEditors.CheckEdit();
            this.lciVPLPG = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ceODKBNWithUPN = new DevExpress.XtraEditors.CheckEdit();
            this.lciODKBNWithUPN = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceODKWithUPN = new DevExpress.XtraEditors.CheckEdit();
            this.lciODKWithUPN = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.txtPRSelectedPackages = new DevExpress.XtraEditors.TextEdit();
            this.lciPRSelectedPackages = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancelBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSaveBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce1URALJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci1URALJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce8DNI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci8DNI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceD1820U.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciD1820U)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDO10URE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDO10URE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDOB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceJAV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJAV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceKLIC2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKLIC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceODK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciODK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceODKBN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciODKBN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceORB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciORB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceORBDVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciORBDVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOSB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOSBDVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOSBDVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePNP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPNP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePO16URI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPO16URI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePOD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPOD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePODL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPODL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePPN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceVPLPG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVPLPG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceODKBNWithUPN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciODKBNWithUPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceODKWithUPN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciODKWithUPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPRSelectedPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPRSelectedPackages)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(174, 588);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(160, 22);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ceODKWithUPN);
            this.layoutControl1.Controls.Add(this.ceODKBNWithUPN);
            this.layoutControl1.Controls.Add(this.ceVPLPG);
            this.layoutControl1.Controls.Add(this.ceV);
            this.layoutControl1.Controls.Add(this.cePR);
            this.layoutControl1.Controls.Add(this.cePPN);
            this.layoutControl1.Controls.Add(this.cePODL);
            this.layoutControl1.Controls.Add(this.cePOD);
            this.layoutControl1.Controls.Add(this.cePO16URI);
            this.layoutControl1.Controls.Add(this.cePNP);
            this.layoutControl1.Controls.Add(this.ceOSBDVS);
            this.layoutControl1.Controls.Add(this.ceOSB);
            this.layoutControl1.Controls.Add(this.ceOS);
            this.layoutControl1.Controls.Add(this.ceORBDVS);
            this.layoutControl1.Controls.Add(this.ceORB);
            this.layoutControl1.Controls.Add(this.ceODKBN);
            this.layoutControl1.Controls.Add(this.ceODK);
            this.layoutControl1.Controls.Add(this.ceKLIC2);
            this.layoutControl1.Controls.Add(this.ceJAV);
            this.layoutControl1.Controls.Add(this.ceDVS);
            this.layoutControl1.Controls.Add(this.ceDOB);
            this.layoutControl1.Controls.Add(this.ceDO10URE);
            this.layoutControl1.Controls.Add(this.ceD1820U);
            this.layoutControl1.Controls.Add(this.ceAR);
            this.layoutControl1.Controls.Add(this.ceA);
            this.layoutControl1.Controls.Add(this.ce8DNI);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.ce1URALJ);
            this.layoutControl1.Controls.Add(this.txtPRSelectedPackages);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(55, 147, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(346, 624);
            this.layoutControl1.TabIndex = 9;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 588);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(158, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci1URALJ,
            this.lci8DNI,
            this.lciA,
            this.lciAR,
            this.lciDOB,
            this.lciDVS,
            this.lciJAV,
            this.lciKLIC2,
            this.lciODK,
            this.lciODKBN,
            this.lciORB,
            this.lciORBDVS,
            this.lciOS,
            this.lciOSB,
            this.lciOSBDVS,
            this.lciPOD,
            this.lciPODL,
            this.lciPPN,
            this.lciPR,
            this.lciV,
            this.lciVPLPG,
            this.lciCancelBtn,
            this.lciSaveBtn,
            this.lciDO10URE,
            this.lciD1820U,
            this.lciPO16URI,
            this.lciPNP,
            this.emptySpaceItem1,
            this.lciODKWithUPN,
            this.emptySpaceItem2,
            this.lciODKBNWithUPN,
            this.lciPRSelectedPackages});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(346, 624);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciCancelBtn
            // 
            this.lciCancelBtn.Control = this.btnCancel;
            this.lciCancelBtn.Location = new System.Drawing.Point(0, 576);
            this.lciCancelBtn.Name = "lciCancelBtn";
            this.lciCancelBtn.Size = new System.Drawing.Size(162, 28);
            this.lciCancelBtn.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancelBtn.TextVisible = false;
            // 
            // lciSaveBtn
            // 
            this.lciSaveBtn.Control = this.btnSave;
            this.lciSaveBtn.Location = new System.Drawing.Point(162, 576);
            this.lciSaveBtn.Name = "lciSaveBtn";
            this.lciSaveBtn.Size = new System.Drawing.Size(164, 28);
            this.lciSaveBtn.TextSize = new System.Drawing.Size(0, 0);
            this.lciSaveBtn.TextVisible = false;
            // 
            // ce1URALJ
            // 
            this.ce1URALJ.Location = new System.Drawing.Point(12, 12);
            this.ce1URALJ.Name = "ce1URALJ";
            this.ce1URALJ.Properties.Caption = "1URALJ";
            this.ce1URALJ.Size = new System.Drawing.Size(322, 19);
            this.ce1URALJ.StyleController = this.layoutControl1;
            this.ce1URALJ.TabIndex = 7;
            // 
            // lci1URALJ
            // 
            this.lci1URALJ.Control = this.ce1URALJ;
            this.lci1URALJ.Enabled = false;
            this.lci1URALJ.Location = new System.Drawing.Point(0, 0);
            this.lci1URALJ.Name = "lci1URALJ";
            this.lci1URALJ.Size = new System.Drawing.Size(326, 23);
            this.lci1URALJ.Tag = "1URALJ";
            this.lci1URALJ.TextSize = new System.Drawing.Size(0, 0);
            this.lci1URALJ.TextVisible = false;
            // 
            // ce8DNI
            // 
            this.ce8DNI.Location = new System.Drawing.Point(12, 35);
            this.ce8DNI.Name = "ce8DNI";
            this.ce8DNI.Properties.Caption = "8DNI";
            this.ce8DNI.Size = new System.Drawing.Size(322, 19);
            this.ce8DNI.StyleController = this.layoutControl1;
            this.ce8DNI.TabIndex = 8;
            // 
            // lci8DNI
            // 
            this.lci8DNI.Control = this.ce8DNI;
            this.lci8DNI.Enabled = false;
            this.lci8DNI.Location = new System.Drawing.Point(0, 23);
            this.lci8DNI.Name = "lci8DNI";
            this.lci8DNI.Size = new System.Drawing.Size(326, 23);
            this.lci8DNI.Tag = "8DNI";
            this.lci8DNI.TextSize = new System.Drawing.Size(0, 0);
            this.lci8DNI.TextVisible = false;
            // 
            // ceA
            // 
            this.ceA.Location = new System.Drawing.Point(12, 58);
            this.ceA.Name = "ceA";
            this.ceA.Properties.Caption = "A";
            this.ceA.Size = new System.Drawing.Size(322, 19);
            this.ceA.StyleController = this.layoutControl1;
            this.ceA.TabIndex = 9;
            // 
            // lciA
            // 
            this.lciA.Control = this.ceA;
            this.lciA.Enabled = false;
            this.lciA.Location = new System.Drawing.Point(0, 46);
            this.lciA.Name = "lciA";
            this.lciA.Size = new System.Drawing.Size(326, 23);
            this.lciA.Tag = "A";
            this.lciA.TextSize = new System.Drawing.Size(0, 0);
            this.lciA.TextVisible = false;
            // 
            // ceAR
            // 
            this.ceAR.Location = new System.Drawing.Point(12, 81);
            this.ceAR.Name = "ceAR";
            this.ceAR.Properties.Caption = "AR";
            this.ceAR.Size = new System.Drawing.Size(322, 19);
            this.ceAR.StyleController = this.layoutControl1;
            this.ceAR.TabIndex = 10;
            // 
            // lciAR
            // 
            this.lciAR.Control = this.ceAR;
            this.lciAR.Enabled = false;
            this.lciAR.Location = new System.Drawing.Point(0, 69);
            this.lciAR.Name = "lciAR";
            this.lciAR.Size = new System.Drawing.Size(326, 23);
            this.lciAR.Tag = "AR";
            this.lciAR.TextSize = new System.Drawing.Size(0, 0);
            this.lciAR.TextVisible = false;
            // 
            // ceD1820U
            // 
            this.ceD1820U.Location = new System.Drawing.Point(12, 127);
            this.ceD1820U.Name = "ceD1820U";
            this.ceD1820U.Properties.Caption = "D.18-20.U";
            this.ceD1820U.Size = new System.Drawing.Size(322, 19);
            this.ceD1820U.StyleController = this.layoutControl1;
            this.ceD1820U.TabIndex = 11;
            this.ceD1820U.CheckedChanged += new System.EventHandler(this.ceD1820U_CheckedChanged);
            // 
            // lciD1820U
            // 
            this.lciD1820U.Control = this.ceD1820U;
            this.lciD1820U.Enabled = false;
            this.lciD1820U.Location = new System.Drawing.Point(0, 115);
            this.lciD1820U.Name = "lciD1820U";
            this.lciD1820U.Size = new System.Drawing.Size(326, 23);
            this.lciD1820U.Tag = "D1820U";
            this.lciD1820U.TextSize = new System.Drawing.Size(0, 0);
            this.lciD1820U.TextVisible = false;
            // 
            // ceDO10URE
            // 
            this.ceDO10URE.Location = new System.Drawing.Point(12, 104);
            this.ceDO10URE.Name = "ceDO10URE";
            this.ceDO10URE.Properties.Caption = "DO10.URE";
            this.ceDO10URE.Size = new System.Drawing.Size(322, 19);
            this.ceDO10URE.StyleController = this.layoutControl1;
            this.ceDO10URE.TabIndex = 12;
            this.ceDO10URE.CheckedChanged += new System.EventHandler(this.ceDO10URE_CheckedChanged);
            // 
            // lciDO10URE
            // 
            this.lciDO10URE.Control = this.ceDO10URE;
            this.lciDO10URE.Enabled = false;
            this.lciDO10URE.Location = new System.Drawing.Point(0, 92);
            this.lciDO10URE.Name = "lciDO10URE";
            this.lciDO10URE.Size = new System.Drawing.Size(326, 23);
            this.lciDO10URE.Tag = "DO10URE";
            this.lciDO10URE.TextSize = new System.Drawing.Size(0, 0);
            this.lciDO10URE.TextVisible = false;
            // 
            // ceDOB
            // 
            this.ceDOB.Location = new System.Drawing.Point(12, 173);
            this.ceDOB.Name = "ceDOB";
            this.ceDOB.Properties.Caption = "DOB";
            this.ceDOB.Size = new System.Drawing.Size(322, 19);
            this.ceDOB.StyleController = this.layoutControl1;
            this.ceDOB.TabIndex = 13;
            // 
            // lciDOB
            // 
            this.lciDOB.Control = this.ceDOB;
            this.lciDOB.Enabled = false;
            this.lciDOB.Location = new System.Drawing.Point(0, 161);
            this.lciDOB.Name = "lciDOB";
            this.lciDOB.Size = new System.Drawing.Size(326, 23);
            this.lciDOB.Tag = "DOB";
            this.lciDOB.TextSize = new System.Drawing.Size(0, 0);
            this.lciDOB.TextVisible = false;
            // 
            // ceDVS
            // 
            this.ceDVS.Location = new System.Drawing.Point(12, 196);
            this.ceDVS.Name = "ceDVS";
            this.ceDVS.Properties.Caption = "DVS";
            this.ceDVS.Size = new System.Drawing.Size(322, 19);
            this.ceDVS.StyleController = this.layoutControl1;
            this.ceDVS.TabIndex = 14;
            this.ceDVS.CheckedChanged += new System.EventHandler(this.ceDVS_CheckedChanged);
            // 
            // lciDVS
            // 
            this.lciDVS.Control = this.ceDVS;
            this.lciDVS.Enabled = false;
            this.lciDVS.Location = new System.Drawing.Point(0, 184);
            this.lciDVS.Name = "lciDVS";
            this.lciDVS.Size = new System.Drawing.Size(326, 23);
            this.lciDVS.Tag = "DVS";
            this.lciDVS.TextSize = new System.Drawing.Size(0, 0);
            this.lciDVS.TextVisible = false;
            // 
            // ceJAV
            // 
            this.ceJAV.Location = new System.Drawing.Point(12, 219);
            this.ceJAV.Name = "ceJAV";
            this.ceJAV.Properties.Caption = "JAV";
            this.ceJAV.Size = new System.Drawing.Size(322, 19);
            this.ceJAV.StyleController = this.layoutControl1;
            this.ceJAV.TabIndex = 15;
            // 
            // lciJAV
            // 
            this.lciJAV.Control = this.ceJAV;
            this.lciJAV.Enabled = false;
            this.lciJAV.Location = new System.Drawing.Point(0, 207);
            this.lciJAV.Name = "lciJAV";
            this.lciJAV.Size = new System.Drawing.Size(326, 23);
            this.lciJAV.Tag = "JAV";
            this.lciJAV.TextSize = new System.Drawing.Size(0, 0);
            this.lciJAV.TextVisible = false;
            // 
            // ceKLIC2
            // 
            this.ceKLIC2.Location = new System.Drawing.Point(12, 242);
            this.ceKLIC2.Name = "ceKLIC2";
            this.ceKLIC2.Properties.Caption = "KLIC2";
            this.ceKLIC2.Size = new System.Drawing.Size(322, 19);
            this.ceKLIC2.StyleController = this.layoutControl1;
            this.ceKLIC2.TabIndex = 16;
            // 
            // lciKLIC2
            // 
            this.lciKLIC2.Control = this.ceKLIC2;
            this.lciKLIC2.Enabled = false;
            this.lciKLIC2.Location = new System.Drawing.Point(0, 230);
            this.lciKLIC2.Name = "lciKLIC2";
            this.lciKLIC2.Size = new System.Drawing.Size(326, 23);
            this.lciKLIC2.Tag = "KLIC2";
            this.lciKLIC2.TextSize = new System.Drawing.Size(0, 0);
            this.lciKLIC2.TextVisible = false;
            // 
            // ceODK
            // 
            this.ceODK.Location = new System.Drawing.Point(12, 265);
            this.ceODK.Name = "ceODK";
            this.ceODK.Properties.Caption = "ODK";
            this.ceODK.Size = new System.Drawing.Size(77, 19);
            this.ceODK.StyleController = this.layoutControl1;
            this.ceODK.TabIndex = 17;
            this.ceODK.CheckedChanged += new System.EventHandler(this.ceODK_CheckedChanged);
            // 
            // lciODK
            // 
            this.lciODK.Control = this.ceODK;
            this.lciODK.Enabled = false;
            this.lciODK.Location = new System.Drawing.Point(0, 253);
            this.lciODK.Name = "lciODK";
            this.lciODK.Size = new System.Drawing.Size(81, 23);
            this.lciODK.Tag = "ODK";
            this.lciODK.TextSize = new System.Drawing.Size(0, 0);
            this.lciODK.TextVisible = false;
            // 
            // ceODKBN
            // 
            this.ceODKBN.Location = new System.Drawing.Point(12, 288);
            this.ceODKBN.Name = "ceODKBN";
            this.ceODKBN.Properties.Caption = "ODKBN";
            this.ceODKBN.Size = new System.Drawing.Size(77, 19);
            this.ceODKBN.StyleController = this.layoutControl1;
            this.ceODKBN.TabIndex = 18;
            this.ceODKBN.CheckedChanged += new System.EventHandler(this.ceODKBN_CheckedChanged);
            // 
            // lciODKBN
            // 
            this.lciODKBN.Control = this.ceODKBN;
            this.lciODKBN.Enabled = false;
            this.lciODKBN.Location = new System.Drawing.Point(0, 276);
            this.lciODKBN.Name = "lciODKBN";
            this.lciODKBN.Size = new System.Drawing.Size(81, 23);
            this.lciODKBN.Tag = "ODKBN";
            this.lciODKBN.TextSize = new System.Drawing.Size(0, 0);
            this.lciODKBN.TextVisible = false;
            // 
            // ceORB
            // 
            this.ceORB.Location = new System.Drawing.Point(12, 311);
            this.ceORB.Name = "ceORB";
            this.ceORB.Properties.Caption = "ORB";
            this.ceORB.Size = new System.Drawing.Size(322, 19);
            this.ceORB.StyleController = this.layoutControl1;
            this.ceORB.TabIndex = 19;
            this.ceORB.CheckedChanged += new System.EventHandler(this.ceORB_CheckedChanged);
            // 
            // lciORB
            // 
            this.lciORB.Control = this.ceORB;
            this.lciORB.Enabled = false;
            this.lciORB.Location = new System.Drawing.Point(0, 299);
            this.lciORB.Name = "lciORB";
            this.lciORB.Size = new System.Drawing.Size(326, 23);
            this.lciORB.Tag = "ORB";
            this.lciORB.TextSize = new System.Drawing.Size(0, 0);
            this.lciORB.TextVisible = false;
            // 
            // ceORBDVS
            // 
            this.ceORBDVS.Location = new System.Drawing.Point(12, 334);
            this.ceORBDVS.Name = "ceORBDVS";
            this.ceORBDVS.Properties.Caption = "ORBDVS";
            this.ceORBDVS.Size = new System.Drawing.Size(322, 19);
            this.ceORBDVS.StyleController = this.layoutControl1;
            this.ceORBDVS.TabIndex = 20;
            this.ceORBDVS.CheckedChanged += new System.EventHandler(this.ceORBDVS_CheckedChanged);
            // 
            // lciORBDVS
            // 
            this.lciORBDVS.Control = this.ceORBDVS;
            this.lciORBDVS.Enabled = false;
            this.lciORBDVS.Location = new System.Drawing.Point(0, 322);
            this.lciORBDVS.Name = "lciORBDVS";
            this.lciORBDVS.Size = new System.Drawing.Size(326, 23);
            this.lciORBDVS.Tag = "ORBDVS";
            this.lciORBDVS.TextSize = new System.Drawing.Size(0, 0);
            this.lciORBDVS.TextVisible = false;
            // 
            // ceOS
            // 
            this.ceOS.Location = new System.Drawing.Point(12, 357);
            this.ceOS.Name = "ceOS";
            this.ceOS.Properties.Caption = "OS";
            this.ceOS.Size = new System.Drawing.Size(322, 19);
            this.ceOS.StyleController = this.layoutControl1;
            this.ceOS.TabIndex = 21;
            // 
            // lciOS
            // 
            this.lciOS.Control = this.ceOS;
            this.lciOS.Enabled = false;
            this.lciOS.Location = new System.Drawing.Point(0, 345);
            this.lciOS.Name = "lciOS";
            this.lciOS.Size = new System.Drawing.Size(326, 23);
            this.lciOS.Tag = "OS";
            this.lciOS.TextSize = new System.Drawing.Size(0, 0);
            this.lciOS.TextVisible = false;
            // 
            // ceOSB
            // 
            this.ceOSB.Location = new System.Drawing.Point(12, 380);
            this.ceOSB.Name = "ceOSB";
            this.ceOSB.Properties.Caption = "OSB";
            this.ceOSB.Size = new System.Drawing.Size(322, 19);
            this.ceOSB.StyleController = this.layoutControl1;
            this.ceOSB.TabIndex = 22;
            this.ceOSB.CheckedChanged += new System.EventHandler(this.ceOSB_CheckedChanged);
            // 
            // lciOSB
            // 
            this.lciOSB.Control = this.ceOSB;
            this.lciOSB.Enabled = false;
            this.lciOSB.Location = new System.Drawing.Point(0, 368);
            this.lciOSB.Name = "lciOSB";
            this.lciOSB.Size = new System.Drawing.Size(326, 23);
            this.lciOSB.Tag = "OSB";
            this.lciOSB.TextSize = new System.Drawing.Size(0, 0);
            this.lciOSB.TextVisible = false;
            // 
            // ceOSBDVS
            // 
            this.ceOSBDVS.Location = new System.Drawing.Point(12, 403);
            this.ceOSBDVS.Name = "ceOSBDVS";
            this.ceOSBDVS.Properties.Caption = "OSBDVS";
            this.ceOSBDVS.Size = new System.Drawing.Size(322, 19);
            this.ceOSBDVS.StyleController = this.layoutControl1;
            this.ceOSBDVS.TabIndex = 23;
            this.ceOSBDVS.CheckedChanged += new System.EventHandler(this.ceOSBDVS_CheckedChanged);
            // 
            // lciOSBDVS
            // 
            this.lciOSBDVS.Control = this.ceOSBDVS;
            this.lciOSBDVS.Enabled = false;
            this.lciOSBDVS.Location = new System.Drawing.Point(0, 391);
            this.lciOSBDVS.Name = "lciOSBDVS";
            this.lciOSBDVS.Size = new System.Drawing.Size(326, 23);
            this.lciOSBDVS.Tag = "OSBDVS";
            this.lciOSBDVS.TextSize = new System.Drawing.Size(0, 0);
            this.lciOSBDVS.TextVisible = false;
            // 
            // cePNP
            // 
            this.cePNP.Location = new System.Drawing.Point(12, 472);
            this.cePNP.Name = "cePNP";
            this.cePNP.Properties.Caption = "PNP";
            this.cePNP.Size = new System.Drawing.Size(322, 19);
            this.cePNP.StyleController = this.layoutControl1;
            this.cePNP.TabIndex = 24;
            this.cePNP.CheckedChanged += new System.EventHandler(this.cePNP_CheckedChanged);
            // 
            // lciPNP
            // 
            this.lciPNP.Control = this.cePNP;
            this.lciPNP.Enabled = false;
            this.lciPNP.Location = new System.Drawing.Point(0, 460);
            this.lciPNP.Name = "lciPNP";
            this.lciPNP.Size = new System.Drawing.Size(326, 23);
            this.lciPNP.Tag = "PNP";
            this.lciPNP.TextSize = new System.Drawing.Size(0, 0);
            this.lciPNP.TextVisible = false;
            // 
            // cePO16URI
            // 
            this.cePO16URI.Location = new System.Drawing.Point(12, 150);
            this.cePO16URI.Name = "cePO16URI";
            this.cePO16URI.Properties.Caption = "PO16.URI";
            this.cePO16URI.Size = new System.Drawing.Size(322, 19);
            this.cePO16URI.StyleController = this.layoutControl1;
            this.cePO16URI.TabIndex = 25;
            this.cePO16URI.CheckedChanged += new System.EventHandler(this.cePO16URI_CheckedChanged);
            // 
            // lciPO16URI
            // 
            this.lciPO16URI.Control = this.cePO16URI;
            this.lciPO16URI.Enabled = false;
            this.lciPO16URI.Location = new System.Drawing.Point(0, 138);
            this.lciPO16URI.Name = "lciPO16URI";
            this.lciPO16URI.Size = new System.Drawing.Size(326, 23);
            this.lciPO16URI.Tag = "PO16URI";
            this.lciPO16URI.TextSize = new System.Drawing.Size(0, 0);
            this.lciPO16URI.TextVisible = false;
            // 
            // cePOD
            // 
            this.cePOD.Location = new System.Drawing.Point(12, 426);
            this.cePOD.Name = "cePOD";
            this.cePOD.Properties.Caption = "POD";
            this.cePOD.Size = new System.Drawing.Size(322, 19);
            this.cePOD.StyleController = this.layoutControl1;
            this.cePOD.TabIndex = 26;
            // 
            // lciPOD
            // 
            this.lciPOD.Control = this.cePOD;
            this.lciPOD.Enabled = false;
            this.lciPOD.Location = new System.Drawing.Point(0, 414);
            this.lciPOD.Name = "lciPOD";
            this.lciPOD.Size = new System.Drawing.Size(326, 23);
            this.lciPOD.Tag = "POD";
            this.lciPOD.TextSize = new System.Drawing.Size(0, 0);
            this.lciPOD.TextVisible = false;
            // 
            // cePODL
            // 
            this.cePODL.Location = new System.Drawing.Point(12, 449);
            this.cePODL.Name = "cePODL";
            this.cePODL.Properties.Caption = "PODL";
            this.cePODL.Size = new System.Drawing.Size(322, 19);
            this.cePODL.StyleController = this.layoutControl1;
            this.cePODL.TabIndex = 27;
            // 
            // lciPODL
            // 
            this.lciPODL.Control = this.cePODL;
            this.lciPODL.Enabled = false;
            this.lciPODL.Location = new System.Drawing.Point(0, 437);
            this.lciPODL.Name = "lciPODL";
            this.lciPODL.Size = new System.Drawing.Size(326, 23);
            this.lciPODL.Tag = "PODL";
            this.lciPODL.TextSize = new System.Drawing.Size(0, 0);
            this.lciPODL.TextVisible = false;
            // 
            // cePPN
            // 
            this.cePPN.Location = new System.Drawing.Point(12, 495);
            this.cePPN.Name = "cePPN";
            this.cePPN.Properties.Caption = "PPN";
            this.cePPN.Size = new System.Drawing.Size(322, 19);
            this.cePPN.StyleController = this.layoutControl1;
            this.cePPN.TabIndex = 28;
            // 
            // lciPPN
            // 
            this.lciPPN.Control = this.cePPN;
            this.lciPPN.Enabled = false;
            this.lciPPN.Location = new System.Drawing.Point(0, 483);
            this.lciPPN.Name = "lciPPN";
            this.lciPPN.Size = new System.Drawing.Size(326, 23);
            this.lciPPN.Tag = "PPN";
            this.lciPPN.TextSize = new System.Drawing.Size(0, 0);
            this.lciPPN.TextVisible = false;
            // 
            // cePR
            // 
            this.cePR.Location = new System.Drawing.Point(12, 518);
            this.cePR.Name = "cePR";
            this.cePR.Properties.Caption = "PR";
            this.cePR.Size = new System.Drawing.Size(67, 19);
            this.cePR.StyleController = this.layoutControl1;
            this.cePR.TabIndex = 29;
            this.cePR.CheckedChanged += new System.EventHandler(this.cePR_CheckedChanged);
            // 
            // lciPR
            // 
            this.lciPR.Control = this.cePR;
            this.lciPR.Enabled = false;
            this.lciPR.Location = new System.Drawing.Point(0, 506);
            this.lciPR.Name = "lciPR";
            this.lciPR.Size = new System.Drawing.Size(71, 24);
            this.lciPR.Tag = "PR";
            this.lciPR.TextSize = new System.Drawing.Size(0, 0);
            this.lciPR.TextVisible = false;
            // 
            // ceV
            // 
            this.ceV.Location = new System.Drawing.Point(12, 542);
            this.ceV.Name = "ceV";
            this.ceV.Properties.Caption = "V";
            this.ceV.Size = new System.Drawing.Size(322, 19);
            this.ceV.StyleController = this.layoutControl1;
            this.ceV.TabIndex = 31;
            // 
            // lciV
            // 
            this.lciV.Control = this.ceV;
            this.lciV.Enabled = false;
            this.lciV.Location = new System.Drawing.Point(0, 530);
            this.lciV.Name = "lciV";
            this.lciV.Size = new System.Drawing.Size(326, 23);
            this.lciV.Tag = "V";
            this.lciV.TextSize = new System.Drawing.Size(0, 0);
            this.lciV.TextVisible = false;
            // 
            // ceVPLPG
            // 
            this.ceVPLPG.Location = new System.Drawing.Point(12, 565);
            this.ceVPLPG.Name = "ceVPLPG";
            this.ceVPLPG.Properties.Caption = "VPLPG";
            this.ceVPLPG.Size = new System.Drawing.Size(322, 19);
            this.ceVPLPG.StyleController = this.layoutControl1;
            this.ceVPLPG.TabIndex = 32;
            // 
            // lciVPLPG
            // 
            this.lciVPLPG.Control = this.ceVPLPG;
            this.lciVPLPG.Enabled = false;
            this.lciVPLPG.Location = new System.Drawing.Point(0, 553);
            this.lciVPLPG.Name = "lciVPLPG";
            this.lciVPLPG.Size = new System.Drawing.Size(326, 23);
            this.lciVPLPG.Tag = "VPLPG";
            this.lciVPLPG.TextSize = new System.Drawing.Size(0, 0);
            this.lciVPLPG.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(162, 253);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(164, 23);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ceODKBNWithUPN
            // 
            this.ceODKBNWithUPN.Location = new System.Drawing.Point(93, 288);
            this.ceODKBNWithUPN.Name = "ceODKBNWithUPN";
            this.ceODKBNWithUPN.Properties.Caption = "Z UPN";
            this.ceODKBNWithUPN.Size = new System.Drawing.Size(77, 19);
            this.ceODKBNWithUPN.StyleController = this.layoutControl1;
            this.ceODKBNWithUPN.TabIndex = 33;
            // 
            // lciODKBNWithUPN
            // 
            this.lciODKBNWithUPN.Control = this.ceODKBNWithUPN;
            this.lciODKBNWithUPN.Enabled = false;
            this.lciODKBNWithUPN.Location = new System.Drawing.Point(81, 276);
            this.lciODKBNWithUPN.Name = "lciODKBNWithUPN";
            this.lciODKBNWithUPN.Size = new System.Drawing.Size(81, 23);
            this.lciODKBNWithUPN.TextSize = new System.Drawing.Size(0, 0);
            this.lciODKBNWithUPN.TextVisible = false;
            // 
            // ceODKWithUPN
            // 
            this.ceODKWithUPN.Location = new System.Drawing.Point(93, 265);
            this.ceODKWithUPN.Name = "ceODKWithUPN";
            this.ceODKWithUPN.Properties.Caption = "Z UPN";
            this.ceODKWithUPN.Size = new System.Drawing.Size(77, 19);
            this.ceODKWithUPN.StyleController = this.layoutControl1;
            this.ceODKWithUPN.TabIndex = 34;
            // 
            // lciODKWithUPN
            // 
            this.lciODKWithUPN.Control = this.ceODKWithUPN;
            this.lciODKWithUPN.Enabled = false;
            this.lciODKWithUPN.Location = new System.Drawing.Point(81, 253);
            this.lciODKWithUPN.Name = "lciODKWithUPN";
            this.lciODKWithUPN.Size = new System.Drawing.Size(81, 23);
            this.lciODKWithUPN.TextSize = new System.Drawing.Size(0, 0);
            this.lciODKWithUPN.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(162, 276);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(164, 23);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // txtPRSelectedPackages
            // 
            this.txtPRSelectedPackages.EditValue = "1";
            this.txtPRSelectedPackages.Location = new System.Drawing.Point(184, 518);
            this.txtPRSelectedPackages.Name = "txtPRSelectedPackages";
            this.txtPRSelectedPackages.Properties.Mask.EditMask = "\\d+";
            this.txtPRSelectedPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPRSelectedPackages.Size = new System.Drawing.Size(150, 20);
            this.txtPRSelectedPackages.StyleController = this.layoutControl1;
            this.txtPRSelectedPackages.TabIndex = 35;
            // 
            // lciPRSelectedPackages
            // 
            this.lciPRSelectedPackages.Control = this.txtPRSelectedPackages;
            this.lciPRSelectedPackages.Enabled = false;
            this.lciPRSelectedPackages.Location = new System.Drawing.Point(71, 506);
            this.lciPRSelectedPackages.Name = "lciPRSelectedPackages";
            this.lciPRSelectedPackages.Size = new System.Drawing.Size(255, 24);
            this.lciPRSelectedPackages.Text = "Število paketov s PR";
            this.lciPRSelectedPackages.TextSize = new System.Drawing.Size(98, 13);
            // 
            // EditPostaSlovenijeServices
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(346, 624);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditPostaSlovenijeServices";
            this.Text = "Storitve dostavne službe";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancelBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSaveBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce1URALJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci1URALJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce8DNI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci8DNI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceD1820U.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciD1820U)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDO10URE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDO10URE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDOB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceJAV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJAV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceKLIC2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKLIC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceODK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciODK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceODKBN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciODKBN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceORB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciORB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceORBDVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciORBDVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOSB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOSBDVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOSBDVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePNP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPNP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePO16URI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPO16URI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePOD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePODL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPODL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePPN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceVPLPG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVPLPG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceODKBNWithUPN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciODKBNWithUPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceODKWithUPN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciODKWithUPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPRSelectedPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPRSelectedPackages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
