/*
 * Loads a sale document and the data around it from the WMS REST API through apiService.Client,
 * and drives the form's print drop-down and report preview. The GET methods set the AppStarting
 * cursor and deserialize the JSON body into form fields (_templateTypes, _documentHead,
 * _proofOfDeliveryList, _packageTypes). On a non-success status or an exception they show a
 * message from ExceptionDeserializer instead. getPrinterTemplateType feeds loadNewReportMenu,
 * whose menu items carry PdfData that DxMenuItem_Click passes to getGeneratedReport for a preview.
 * The menu reads _documentHead and _proofOfDeliveryList, so those should be loaded before it is
 * built for the proof-of-delivery entry to be enabled.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Preview;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public partial class Sale : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaces _templateTypes with the server's list and rebuilds the print menu from it;
        /// returns true only when the request succeeds, and false after a failed status or any
        /// caught exception, leaving the old menu in place.
        /// </summary>
        public async Task<bool> getPrinterTemplateType()
        {
            Cursor = Cursors.AppStarting;

            try
            {
                var response = await apiService.Client.GetAsync("report-editor/print-template-types/get");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    if (_templateTypes == null)
                        _templateTypes = new List<PrintTemplateTypes>();

                    // A body of JSON null gives a null list here, and loadNewReportMenu then
                    // leaves the current drop-down unchanged because it only builds when
                    // _templateTypes is not null.
                    _templateTypes = JsonConvert.DeserializeObject<List<PrintTemplateTypes>>(responseData);

                    await loadNewReportMenu();

                    Cursor = Cursors.Default;
                    return true;
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "getPrinterTemplateTypes"));
            }
            return false;
        }
        /// <summary>
        /// Builds a new popup on each call: a reprint item first, then one submenu per DOCUMENT or
        /// PROOF_OF_DELIVERY template type holding one item per template. Nothing is awaited, so it
        /// always returns true, and it does nothing when _templateTypes is null.
        /// </summary>
        public async Task<bool> loadNewReportMenu()
        {
            if (_templateTypes != null)
            {
                // The reprint item has no Tag, which is how DxMenuItem_Click tells it apart from
                // template items.
                DXMenuItem dxMenuItemReprint = new DXMenuItem(ls.GetString("ReprintLabel"));
                dxMenuItemReprint.Click += DxMenuItem_Click;
                // Reprint is only offered once a courier package number is shown on the form.
                if (string.IsNullOrEmpty(meCourierPackageNumberReadOnly.Text))
                {
                    dxMenuItemReprint.Enabled = false;
                }
                else
                {
                    dxMenuItemReprint.Enabled = true;
                }

                DXPopupMenu dxPopupMenu = new DXPopupMenu();
                dxPopupMenu.Items.Add(dxMenuItemReprint);
                foreach (PrintTemplateTypes printTemplateType in _templateTypes)
                {
                    string templateName = "";
                    bool documentHasPod = false;
                    if (printTemplateType.id == (int)ReportTemplateType.DOCUMENT)
                    {
                        templateName = ls.GetString("TemplateType_DOCUMENT");
                    }
                    else if (printTemplateType.id == (int)ReportTemplateType.PROOF_OF_DELIVERY)
                    {
                        templateName = ls.GetString("TemplateType_PROOF_OF_DELIVERY");
                        // Checks the list filled by getProofOfDelivery; if that has not run or
                        // returned no rows, the proof-of-delivery submenu is disabled further
                        // down.
                        if (_proofOfDeliveryList != null && _proofOfDeliveryList.Count > 0)
                        {
                            documentHasPod = true;
                        }
                    }
                    else
                        continue;

                    DXSubMenuItem dxSubMenuItem = new DXSubMenuItem(templateName);

                    foreach (PrintTemplate printTemplate in printTemplateType.template_list)
                    {
                        if (printTemplate.id == -10)
                        {
                            printTemplate.name = templateName;
                        }

                        bool isDefault = false;
                        if (printTemplate.is_default)
                        {
                            // The name is changed on the PrintTemplate object kept in
                            // _templateTypes, so without this Contains check every rebuild of the
                            // menu would append the default suffix again; e.g. a template named
                            // "Invoice" gets the suffix once, and the next rebuild sees it and
                            // leaves the name as is.
                            if (!printTemplate.name.Contains(ls.GetString("ReportEditor_DEFAULT")))
                                printTemplate.name += " " + ls.GetString("ReportEditor_DEFAULT");
                            isDefault = true;
                        }

                        // The item captures the _documentHead present at build time, so the menu
                        // has to be rebuilt after another document is loaded for a click to print
                        // that document.
                        PdfData pdfData = new PdfData()
                        {
                            Document_head = _documentHead,
                            Print_template = printTemplate
                        };

                        DXMenuItem dxMenuItem = new DXMenuItem(printTemplate.name);
                        dxMenuItem.Tag = pdfData;
                        dxMenuItem.Click += DxMenuItem_Click;
                        if (isDefault)
                        {
                            LabelControl labelControl = new LabelControl();
                            // Default templates are shown in bold, based on the default font of a
                            // fresh LabelControl.
                            dxMenuItem.Appearance.Font = new Font(labelControl.Font, FontStyle.Bold);
                        }
                        dxSubMenuItem.Items.Add(dxMenuItem);
                    }

                    if (printTemplateType.id == (int)ReportTemplateType.PROOF_OF_DELIVERY && !documentHasPod)
                    {
                        dxSubMenuItem.Enabled = false;
                    }

                    dxPopupMenu.Items.Add(dxSubMenuItem);
                }

                btnPrintLabel.DropDownControl = dxPopupMenu;
                // Items[0] is always the reprint item added above, so the button shows its
                // caption.
                btnPrintLabel.Text = dxPopupMenu.Items[0].Caption;
            }
            return true;
        }
        /// <summary>
        /// Handles both the reprint item and template items; it is async void, so the awaited
        /// report fetch runs after the click event has returned.
        /// </summary>
        private async void DxMenuItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            Cursor = Cursors.AppStarting;

            if (item.Tag == null)
            {
                reprintDeliveryLabel(_documentHead.document_head_id);

            }
            else
            {
                PdfData pdfData = (PdfData)item.Tag;

                // Waits for the PDF bytes for the captured document head and template, using the
                // template's own type id.
                byte[] result = await getGeneratedReport(pdfData.Document_head.document_head_id, pdfData.Print_template.id, pdfData.Print_template.print_template_type_id);

                Cursor = Cursors.Default;
                // getGeneratedReport returns an empty array on failure, never null, so an empty
                // result is skipped and no preview is shown after an error.
                if (result != null && result.Length > 0)
                {
                    // The downloaded bytes are loaded into a printing system and shown in a modal
                    // preview; the handler only resumes after the preview is closed.
                    var stream = new MemoryStream(result);

                    DevExpress.XtraPrinting.PrintingSystemBase ps = new DevExpress.XtraPrinting.PrintingSystemBase();
                    ps.LoadDocument(stream);
                    PrintPreviewFormEx preview = new PrintPreviewFormEx();
                    preview.PrintingSystem = ps;
                    preview.ShowDialog();
                }
            }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Requests the rendered report for a document head and template with the language set to
        /// LANG_AUTO. The body is a JSON string holding base64 text, which is first unwrapped from
        /// its quotes by the deserializer and then decoded to bytes.
        /// </summary>
        public async Task<byte[]> getGeneratedReport(int documentHeadId, int printTemplateId, int printTemplateTypeId)
        {
            Cursor = Cursors.AppStarting;
            // Starting with an empty array means every failure path, including a FormatException
            // from bad base64 caught below, returns zero bytes rather than null.
            byte[] pdf = new byte[0];

            try
            {
                var response = await apiService.Client.GetAsync($"report-editor/print-template/get/pdf/{documentHeadId}/{printTemplateId}/{printTemplateTypeId}/{(int)ReportTemplateLanguage.LANG_AUTO}");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    string base64 = JsonConvert.DeserializeObject<string>(responseData);
                    pdf = Convert.FromBase64String(base64);

                    Cursor = Cursors.Default;
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "getGeneratedReport"));
            }
            return pdf;
        }

        #region getDocumentHeadByType
        /// <summary>
        /// Loads the sale document for the current ERP setting, then its proofs of delivery and
        /// delivery methods one after the other, and only then fills the form. It is async void, so
        /// callers cannot await it or observe its errors.
        /// </summary>
        private async void getDocumentHeadByTypeAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync($@"document/type/{_currDocumentErpSetting}/{(int)DOCUMENT_TYPES.SALE}");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    _documentHead = JsonConvert.DeserializeObject<Domain.Manager.Internal.DocumentHead>(responseData);
                    if (_documentHead != null)
                    {
                        // When the document has no payer customer, the receiver is used as the
                        // payer.
                        _documentHead.customer_payer = _documentHead.customer_payer ?? _documentHead.customer_receiver;
                        await getProofOfDelivery(_documentHead.document_head_id);
                        await getDeliveryMethodsAsync(_documentHead.document_head_id);
                    }
                    // Runs even when the server returned no document, so the controls are filled
                    // from a null _documentHead in that case.
                    FillControlsWithDocumentData();
                    Cursor = Cursors.Default;
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "getDocumentHeadByTypeAsync"));
            }
        }
        #endregion

        #region getDocumentHeadId
        /// <summary>
        /// Asks the server for the id of the document next to current_head_id in the direction
        /// given by move and loads that document.
        /// </summary>
        private async void getDocumentHeadId(int current_head_id, DOCUMENT_SELECTOR move)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync($@"document/selector/{current_head_id}/{_currDocumentErpSetting}/{(int)move}");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is parsed as an integer; a value below zero means there is no
                    // document in that direction, and a non-numeric body throws and is reported by
                    // the catch below. The load call is not awaited here, so the cursor is reset
                    // right after starting it.
                    if (Convert.ToInt32(responseData) > -1)
                    { getDocumentHeadAsync(Convert.ToInt32(responseData)); }
                    Cursor = Cursors.Default;
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "getDocumentHeadId"));
            }
        }
        #endregion

        /// <summary>
        /// Stores the proofs of delivery for the document and binds them to the grid; returns true
        /// on success. After a failure _proofOfDeliveryList keeps its previous value.
        /// </summary>
        private async Task<bool> getProofOfDelivery(int current_head_id)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync($@"proof-of-delivery/get/document-head/{current_head_id}");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    List<ResponseProofOfDelivery> proofOfDeliveryList = JsonConvert.DeserializeObject<List<ResponseProofOfDelivery>>(responseData);

                    // A null result is turned into an empty list so the Count checks in
                    // loadNewReportMenu and the grid binding always see a list.
                    if (proofOfDeliveryList == null)
                        proofOfDeliveryList = new List<ResponseProofOfDelivery>();

                    _proofOfDeliveryList = proofOfDeliveryList;

                    gcProofOfDelivery.DataSource = proofOfDeliveryList;

                    gvProofOfDelivery.OptionsView.ColumnAutoWidth = false;
                    gvProofOfDelivery.ClearSelection();
                    // Captions and hidden columns come from the columnCaptions and hiddenColumns
                    // fields and are applied after each rebind.
                    RenameAndHideColumns(gvProofOfDelivery, columnCaptions, hiddenColumns);

                    Cursor = Cursors.Default;
                    return true;
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "getProofOfDelivery"));
            }
            return false;
        }

        /// <summary>
        /// Needs _documentHead to be loaded, since the URL uses its delivery carrier setting id;
        /// any exception is shown through the catch below. The types are sorted by Name before the
        /// combo box is filled.
        /// </summary>
        private async void getPackageTypes()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync($@"delivery-carrier-setting/package-types/posta-slovenije/active/{_documentHead.id_delivery_carrier_setting}");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    _packageTypes = JsonConvert.DeserializeObject<List<Domain.Manager.Internal.PackageTypes>>(responseData);
                    _packageTypes = _packageTypes.OrderBy(o => o.Name).ToList();
                    setPackageTypeValues();
                    Cursor = Cursors.Default;
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "getPackageTypes"));
            }
        }
        /// <summary>
        /// Fills the package type combo box according to the number of packages. One package hides
        /// types listed in packageTypesWithMoreThanOnePackage, more than one hides those in
        /// packageTypesWithMaxOnePackage, and zero or less lists nothing. Hidden types are also
        /// removed from _packageTypes, so after this call its order matches the combo items one to
        /// one.
        /// </summary>
        private void setPackageTypeValues()
        {
            cbePackageType.Properties.Items.Clear();

            if (!string.IsNullOrEmpty(teNumberOfPackages.Text))
            {
                if (_packageTypes != null && _packageTypes.Count > 0)
                {
                    int value = 0;
                    try
                    {
                        // If the text is not a whole number, an error is shown and value stays 0,
                        // so no package type is listed.
                        value = int.Parse(teNumberOfPackages.Text);
                    }
                    catch (Exception ex)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "setPackageTypeValues"));
                    }

                    int selectedIndex = 0;

                    var items = cbePackageType.Properties.Items;
                    items.BeginUpdate();
                    try
                    {
                        int index = 0;
                        // Iterates over a copy because removing entries from _packageTypes while
                        // enumerating it directly would throw.
                        List<PackageTypes> tempPacketTypes = new List<PackageTypes>();
                        tempPacketTypes.AddRange(_packageTypes);
                        foreach (var item in tempPacketTypes)
                        {
                            if (value == 1)
                            {
                                if (!packageTypesWithMoreThanOnePackage.Contains(item.PackageTypeId))
                                {
                                    // Selects the entry matching the document's stored package
                                    // type; with no match the first entry is selected.
                                    if (_documentHead.id_package_type != null && _documentHead.id_package_type == int.Parse(item.PackageTypeId))
                                    {
                                        selectedIndex = index;
                                    }

                                    items.Add(item.Name);
                                }
                                else
                                {
                                    _packageTypes.Remove(item);
                                    // Cancels the increment below so index stays equal to the
                                    // position the next added item will take. For example, with
                                    // types A (hidden), B and C and the document on C: A leaves
                                    // index at 0, B is added at 0, and C is selected at 1, its
                                    // real position in the combo.
                                    index--;
                                }
                            }
                            else if (value > 1)
                            {
                                if (!packageTypesWithMaxOnePackage.Contains(item.PackageTypeId))
                                {
                                    if (_documentHead.id_package_type != null && _documentHead.id_package_type == int.Parse(item.PackageTypeId))
                                    {
                                        selectedIndex = index;
                                    }

                                    items.Add(item.Name);
                                }
                                else
                                {
                                    _packageTypes.Remove(item);
                                    index--;
                                }
                            }
                            index++;
                        }
                    }
                    finally
                    {
                        items.EndUpdate();
                    }
                    cbePackageType.SelectedIndex = selectedIndex;
                }
            }
            else
            {
                // With no package count the list, already cleared above, stays empty and the shown
                // text is cleared as well.
                cbePackageType.Text = string.Empty;
            }
        }
        /// <summary>
        /// Offers the sender at index 0 and the receiver at index 1, and uses the document's
        /// consignment_payer value directly as the selected index, so 0 means sender and 1 means
        /// receiver.
        /// </summary>
        private void setConsignmentPayerValues()
        {
            cbeConsignmentPayer.Properties.Items.Clear();

            var items = cbeConsignmentPayer.Properties.Items;
            items.BeginUpdate();
            try
            {
                items.Add(ls.GetString("EditDeliveryCarrierSetting_ConsignmentPayer_sender"));
                items.Add(ls.GetString("EditDeliveryCarrierSetting_ConsignmentPayer_receiver"));
            }
            finally
            {
                items.EndUpdate();
            }

            cbeConsignmentPayer.SelectedIndex = _documentHead.consignment_payer;
        }

        #region createReversalDocument
        /// <summary>
        /// Asks the server to create a reversal of the document on behalf of workerId. The body is
        /// the id of the new document, which is loaded after the success message is closed.
        /// </summary>
        private async void createReversalDocument(int workerId, int documentHeadId)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync($@"create_document_reversal/{workerId}/{documentHeadId}");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("DocumentReversal_success_message"));
                    getDocumentHeadAsync(Convert.ToInt32(responseData));
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "createReversalDocument"));
            }
        }
        #endregion

    }
}
