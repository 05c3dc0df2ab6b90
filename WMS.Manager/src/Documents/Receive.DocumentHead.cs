/*
 * Loads, shows and moves between receive documents in a WinForms form by calling a REST API
 * through apiService.Client, deserializing the JSON replies with Newtonsoft and binding the
 * results to DevExpress editors and grids. A change in the ERP setting lookup starts a load,
 * either of one pending head id or of the head for that setting type; the loaded head is kept in
 * _documentHead, and FillControlsWithDocumentData copies it into every control and then calls
 * ControlsReadOnly, which locks or unlocks editing by document status. The navigation, reversal,
 * proof of delivery and report calls all follow the same pattern: set a busy cursor, send a GET,
 * deserialize on success, and on an HTTP error or exception show a message from
 * ExceptionDeserializer and restore the cursor. The methods share state through _documentHead,
 * _currDocumentErpSetting, _currHeadId and _proofOfDeliveryList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using System.Drawing;
using WMS.Manager.Common;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Newtonsoft.Json;
using System.Net.Http.Formatting;
using System.Data;
using WMS.Domain.Manager.Request;
using WMS.Manager.Common.SupportClasses;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraNavBar;
using DevExpress.Data;
using CefSharp;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Net.Http;
using System.Threading.Tasks;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using DevExpress.XtraLayout;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
    public partial class Receive : XtraForm
    {
        /// <summary>
        /// Asks the server for a rendered PDF of one document head with a given print template and
        /// template type, and returns the decoded bytes. The reply body is a JSON string that holds
        /// base64 text. On an HTTP error or any exception the user sees a message box and the
        /// method returns a zero-length array, so callers should check Length rather than null.
        /// </summary>
        public async Task<byte[]> getGeneratedReport(int documentHeadId, int printTemplateId, int printTemplateTypeId)
        {
            Cursor = Cursors.AppStarting;
            // Starts as an empty array so that every failure path returns zero bytes instead of
            // null.
            byte[] pdf = new byte[0];

            try
            {
                // The fourth route segment is always 0 in this call.
                var response = await apiService.Client.GetAsync(String.Format("report-editor/print-template/get/pdf/{0}/{1}/{2}/{3}", documentHeadId, printTemplateId, printTemplateTypeId, 0));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is JSON-encoded, so it is first deserialized to a plain string,
                    // which removes the quotes, before base64 decoding. Text that is not valid
                    // base64 throws a FormatException, which is caught below and leaves pdf empty.
                    var base64 = JsonConvert.DeserializeObject<string>(responseData);

                    pdf = Convert.FromBase64String(base64);

                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }       
            }
            catch(Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getGeneratedReport", new object[0]));
            }

            return pdf;
        }

        /// <summary>
        /// Loads the document head for the current ERP setting, using a fixed second route value of
        /// 1, and shows it. Because the method is async void, callers cannot await it, so every
        /// exception is caught here. A null head clears the proof of delivery grid. A non-null head
        /// gets its proof of delivery list loaded before the controls are filled.
        /// </summary>
        private async void getDocumentHeadByTypeAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync(String.Format("document/type/{0}/{1}", _currDocumentErpSetting, 1));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    _documentHead = JsonConvert.DeserializeObject<DocumentHead>(responseData);

                    if(_documentHead == null)
                    {
                        _proofOfDeliveryList = new List<WMS.Domain.Manager.Response.ResponseProofOfDelivery>();
                        gcProofOfDelivery.DataSource = _proofOfDeliveryList;
                    }

                    if(_documentHead != null)
                    {
                        // When the head has no payer, the receiver is used as the payer, so the
                        // payer fields then show the receiver's data.
                        _documentHead.customer_payer = _documentHead.customer_payer ?? _documentHead.customer_receiver;
                        // Awaited so that the proof of delivery grid is bound before the controls
                        // are filled. If that call fails it shows its own message and returns
                        // false, and filling still continues.
                        await getProofOfDelivery(_documentHead.document_head_id);
                    }                    

                    // Runs for a null head as well; FillControlsWithDocumentData then puts in an
                    // empty head for the current setting.
                    FillControlsWithDocumentData();
                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch(Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocumentHeadByTypeAsync", new object[0]));
            }
        }

        /// <summary>
        /// Reads the selected ERP setting id from the lookup, stores it as the current setting, and
        /// asks the server whether the current user may create a document for it; btnNewDocument is
        /// shown only when the reply deserializes to true. Convert.ToInt32 turns a null column
        /// value into 0, so with nothing selected the request is sent with 0.
        /// </summary>
        private async void isNewDocumentAllowed()
        {
            try
            {
                _currDocumentErpSetting = Convert.ToInt32(lueDocumentErpSetting.GetColumnValue("erp_setting_id"));
                Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync(string.Format("allowCreateDocument/{0}/{1}/", _currDocumentErpSetting, _settings.UserIdx));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);

                    if (success)
                    {
                        btnNewDocument.Visible = true;                        
                    }
                    else
                    {
                        btnNewDocument.Visible = false;                       
                    }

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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocumentHeadId", new object[0]));
            }
        }

        /// <summary>
        /// Moves to a neighbouring document: sends the current head id, the current ERP setting and
        /// the move direction as an integer, and gets back a head id as plain text. A reply of -1
        /// or lower means there is no document in that direction, and the form keeps its current
        /// document. For example, "42" loads head 42, and "-1" changes nothing. A body that is not
        /// an integer throws a FormatException, which is caught below.
        /// </summary>
        private async void getDocumentHeadId(int current_head_id, WMS.Domain.IFC.DOCUMENT_SELECTOR move)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync(string.Format("document/selector/{0}/{1}/{2}", current_head_id, _currDocumentErpSetting, (int)move));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    if (Convert.ToInt32(responseData) > -1)
                    {
                        getDocumentHeadAsync(Convert.ToInt32(responseData));
                    }                    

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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocumentHeadId", new object[0]));
            }
        }

        /// <summary>
        /// Loads the proof of delivery list for one document head, stores it in
        /// _proofOfDeliveryList and binds it to gcProofOfDelivery. It returns true only on a
        /// successful reply. An HTTP error or an exception shows a message and returns false, and
        /// the grid keeps its previous data source.
        /// </summary>
        private async Task<bool> getProofOfDelivery(int current_head_id)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync(String.Format("proof-of-delivery/get/document-head/{0}", current_head_id));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var proofOfDeliveryList = JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Response.ResponseProofOfDelivery>>(responseData);

                    // A null deserialization result, for example a JSON null body, is replaced
                    // with an empty list, so the grid always gets a list.
                    if (proofOfDeliveryList == null)
                        proofOfDeliveryList = new List<WMS.Domain.Manager.Response.ResponseProofOfDelivery>();

                    _proofOfDeliveryList = proofOfDeliveryList;
                    gcProofOfDelivery.DataSource = proofOfDeliveryList;   

                    // Auto width is switched off so the columns keep their own widths.
                    // RenameAndHideColumns then applies the shared columnCaptions and
                    // hiddenColumns settings, the same ones used for the other grids on this form.
                    gvProofOfDelivery.OptionsView.ColumnAutoWidth = false;
                    gvProofOfDelivery.ClearSelection();

                    RenameAndHideColumns(gvProofOfDelivery, columnCaptions, hiddenColumns);

                    Cursor = Cursors.Default;
                    return true;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }        
            }
            catch(Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getProofOfDelivery", new object[0]));
            }

            return false;
        }        
        
        /// <summary>
        /// Asks the server to create a reversal of a document for the given worker. On success it
        /// shows a localized confirmation and loads the document whose id the server returns.
        /// Errors show a message and leave the current document on screen.
        /// </summary>
        private async void createReversalDocument(int workerId, int documentHeadId)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync(string.Format("create_document_reversal/{0}/{1}", workerId, documentHeadId));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    XtraMessageBox.Show(ls.GetString("DocumentReversal_success_message"));

                    // The body is expected to be the integer id of the new document. Any other
                    // text throws, and the catch below reports it.
                    getDocumentHeadAsync(Convert.ToInt32(responseData));
                    
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch(Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "createReversalDocument", new object[0]));
            }
        }

        /// <summary>
        /// Copies _documentHead into every editor, label, tab icon and grid on the form. Each
        /// missing text value becomes an empty string, and each missing date clears the editor's
        /// text. The method ends by binding the three position grids, enabling Save only for active
        /// documents, applying the read-only rules, updating the ribbon row count and rebuilding
        /// the report menu.
        /// </summary>
        private void FillControlsWithDocumentData()
        {
            if (_documentHead == null)
            {
                // This replacement is kept in the field: from here on _documentHead is never null,
                // so ControlsReadOnly and the code below can use it without checks. The result is
                // a blank form for the current ERP setting.
                _documentHead = new DocumentHead { document_erp_setting_id = _currDocumentErpSetting };
            }

            teDocumentHead.Text = _documentHead.wms_head_number ?? "";

            // payer
            if (_documentHead.customer_payer != null)
            {
                tePayerAddress.Text = _documentHead.customer_payer.address ?? "";
                tePayerCity.Text = _documentHead.customer_payer.city ?? "";
                tePayerCode.Text = _documentHead.customer_payer.erp_code ?? "";
                tePayerEmail.Text = _documentHead.customer_payer.email ?? "";
                tePayerName.Text = _documentHead.customer_payer.name ?? "";
                // Post and phone fields are cleared even when a payer exists; nothing in the head
                // fills them here. The receiver block below does the same.
                tePayerPost.Text = "";
                tePayerPhone.Text = "";
                tePayerTax.Text = _documentHead.customer_payer.tax_number ?? "";
            }
            else
            {
                tePayerAddress.Text = "";
                tePayerCity.Text = "";
                tePayerCode.Text = "";
                tePayerEmail.Text = "";
                tePayerName.Text = "";
                tePayerPost.Text = "";
                tePayerPhone.Text = "";
                tePayerTax.Text = "";
            }

            // receiver
            if (_documentHead.customer_receiver != null)
            {
                teReceiverAddress.Text = _documentHead.customer_receiver.address ?? "";
                teReceiverCity.Text = _documentHead.customer_receiver.city ?? "";
                teReceiverCode.Text = _documentHead.customer_receiver.erp_code ?? "";
                teReceiverEmail.Text = _documentHead.customer_receiver.email ?? "";
                teReceiverName.Text = _documentHead.customer_receiver.name ?? "";
                teReceiverPost.Text = "";
                teReceiverPhone.Text = "";
                teReceiverTax.Text = _documentHead.customer_receiver.tax_number ?? "";
            }
            else
            {
                teReceiverAddress.Text = "";
                teReceiverCity.Text = "";
                teReceiverCode.Text = "";
                teReceiverEmail.Text = "";
                teReceiverName.Text = "";
                teReceiverPost.Text = "";
                teReceiverPhone.Text = "";
                teReceiverTax.Text = "";
            }

            // warehouse
            if (_documentHead.location_to != null)
            {
                teReceiveWarehouseCode.Text = _documentHead.location_to.code ?? "";
                teReceiveWarehouseName.Text = _documentHead.location_to.name ?? "";
            }
            else
            {
                teReceiveWarehouseCode.Text = "";
                teReceiveWarehouseName.Text = "";
            }

            // A present date is set through EditValue. Without one, clearing Text leaves the date
            // editor empty.
            if(_documentHead.insertDt != null)
            {
                dtCreationDate.EditValue = _documentHead.insertDt;
            }
            else
            {
                dtCreationDate.Text = "";
            }

            teCustomField1.Text = _documentHead.custom_field_1 ?? "";

            if(_documentHead.custom_field_1_date != null)
            {
                dtCustomFieldDate1.EditValue = _documentHead.custom_field_1_date;
            }
            else
            {
                dtCustomFieldDate1.Text = "";
            }

            teCustomField2.Text = _documentHead.custom_field_2 ?? "";

            if(_documentHead.custom_field_2_date != null)
            {
                dtCustomFieldDate2.EditValue = _documentHead.custom_field_2_date;
            }
            else
            {
                dtCustomFieldDate2.Text = "";
            }

            // Field labels change only when the head supplies a non-empty name; otherwise the
            // label keeps whatever caption it already had.
            if(!string.IsNullOrEmpty(_documentHead.custom_field_1_name))
            {
                lciCustomField1.Text = _documentHead.custom_field_1_name;
            }

            if(!string.IsNullOrEmpty(_documentHead.custom_field_2_name))
            {
                lciCustomField2.Text = _documentHead.custom_field_2_name;
            }

            teErpNumber.Text = _documentHead.erp_head_number ?? "";
            tePaymentMethod.Text = _documentHead.payment_method ?? "";
            teDeliveryMethod.Text = _documentHead.delivery_method ?? "";

            // The package count is shown as text, and a null count becomes an empty field.
            teNumberOfPackages.Text = _documentHead.number_of_packages != null ? _documentHead.number_of_packages.ToString() : "";

            teCreatedBy.Text = _documentHead.insertWorkerName ?? "";

            // The closing worker and date are shown only for rejected or closed documents. For
            // every other status these fields are cleared, even if the head carries values.
            if (_documentHead.Status == EnumStatus.REJECTED_DOCUMENT || _documentHead.Status == EnumStatus.CLOSED_DOCUMENT)
            {
                teClosedBy.Text = _documentHead.closeWorkerName ?? "";

                if(_documentHead.closeDt != null)
                {
                    dtClosed.EditValue = _documentHead.closeDt;
                }
                else
                {
                    dtClosed.Text = "";
                }
            }
            else
            {
                teClosedBy.Text = "";
                dtClosed.Text = "";
            }

            // The export fields get one background colour when a value is present and another when
            // it is empty, so an exported document stands out.
            if(_documentHead.marked_exported_by != null)
            {
                teMarkedExportBy.Text = _documentHead.marked_exported_by;
                teMarkedExportBy.BackColor = ColorTranslator.FromHtml("#A2D6E8");
            }
            else
            {
                teMarkedExportBy.Text = "";
                teMarkedExportBy.BackColor = ColorTranslator.FromHtml("#F5F5F7");
            }

            if(_documentHead.marked_exported_date != null)
            {
                dtMarkedExport.EditValue = _documentHead.marked_exported_date;
                dtMarkedExport.BackColor = ColorTranslator.FromHtml("#A2D6E8");
            }
            else
            {
                dtMarkedExport.Text = "";
                dtMarkedExport.BackColor = ColorTranslator.FromHtml("#F5F5F7");
            }

            meExportNote.Text = _documentHead.export_note ?? "";

            // The note tab shows a warning icon only when an export note exists; otherwise the
            // warning image is replaced.
            if (!string.IsNullOrEmpty(_documentHead.export_note))
            {
                xtpNote.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"];
            }
            else
            {
                xtpNote.ImageOptions.Image = navbarImageCollection.Images[""];
            }

            // The current setting is taken from the loaded head. When the lookup gets a value
            // different from the one it shows, DevExpress raises its EditValueChanged event; if
            // lueDocumentErpSetting_EditValueChanged is attached to it, a new load follows.
            _currDocumentErpSetting = _documentHead.document_erp_setting_id;

            lueDocumentErpSetting.EditValue = _currDocumentErpSetting;

            lueStatus.EditValue = _documentHead.Status;

            meCourierPackageNumber.Text = _documentHead.courier_package_number ?? "";

            // Each carrier error becomes one line of "timestamp - message" followed by CRLF, so
            // two errors give two lines. The payment and delivery tab then shows a warning icon.
            if (_documentHead.deliveryCarrierErrors != null && _documentHead.deliveryCarrierErrors.Count > 0)
            {
                // Cleared first because the loop below appends to the text with +=.
                meDeliveryCarrierErrors.Text = "";

                for (int i = 0; i < _documentHead.deliveryCarrierErrors.Count; i++)
                {
                    meDeliveryCarrierErrors.Text += _documentHead.deliveryCarrierErrors[i].EventDatetime.ToString() + " - " + _documentHead.deliveryCarrierErrors[i].ErrorMessage + "\r\n";
                }

                xtpPaymentAndDelivery.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"];
            }
            else
            {
                meDeliveryCarrierErrors.Text = "";
                xtpPaymentAndDelivery.ImageOptions.Image = navbarImageCollection.Images[""];
            }

            FillDocumentNote();

            // Each grid is bound to a list from the head, has auto width switched off and has its
            // columns renamed or hidden. The refresh calls below then run only after all three
            // grids are bound.
            gcPosition.DataSource = _documentHead.documentPositionList;

            gvPosition.OptionsView.ColumnAutoWidth = false;
            gvPosition.ClearSelection();

            RenameAndHideColumns(gvPosition, columnCaptions, hiddenColumns);

            gcPositionDocumentLink.DataSource = _documentHead.positionDocumentLinkList;

            gvPositionDocumentLink.OptionsView.ColumnAutoWidth = false;
            gvPositionDocumentLink.ClearSelection();

            RenameAndHideColumns(gvPositionDocumentLink, columnCaptions, hiddenColumns);

            gcDeliveryCarrierServices.DataSource = _documentHead.documentServices;

            gvDeliveryCarrierServices.OptionsView.ColumnAutoWidth = false;
            gvDeliveryCarrierServices.ClearSelection();

            RenameAndHideColumns(gvDeliveryCarrierServices, columnCaptions, hiddenColumns);

            gcPosition.RefreshDataSource();
            gcPositionDocumentLink.RefreshDataSource();
            gcDeliveryCarrierServices.RefreshDataSource();

            // Only an active document can be saved. ControlsReadOnly applies the same status rule
            // to the editors.
            btnSave.Enabled = _documentHead.Status == EnumStatus.ACTIVE_DOCUMENT;

            ControlsReadOnly();

            // The ribbon row count is taken from gvPosition after it has been rebound to the new
            // positions.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPosition);

            loadNewReportMenu();
        }

        /// <summary>
        /// Sets the editors to editable or read-only by the status of _documentHead, so it must be
        /// called only after the head is set. An active document gets editable header fields, a
        /// disabled reversal button and a new-item row at the top of the position grid. Any other
        /// status gets read-only fields, an enabled reversal button and no new-item row. Some
        /// editors are switched through Properties.ReadOnly and others through ReadOnly.
        /// </summary>
        private void ControlsReadOnly()
        {
            if(_documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
            {
                teDocumentHead.Properties.ReadOnly = false;

                tePayerAddress.Properties.ReadOnly = false;
                tePayerCity.Properties.ReadOnly = false;
                tePayerCode.Properties.ReadOnly = false;
                tePayerEmail.Properties.ReadOnly = false;
                tePayerName.Properties.ReadOnly = false;
                tePayerPost.Properties.ReadOnly = false;
                tePayerPhone.Properties.ReadOnly = false;
                tePayerTax.Properties.ReadOnly = false;

                teReceiverAddress.Properties.ReadOnly = false;
                teReceiverCity.Properties.ReadOnly = false;
                teReceiverCode.Properties.ReadOnly = false;
                teReceiverEmail.Properties.ReadOnly = false;
                teReceiverName.Properties.ReadOnly = false;
                teReceiverPost.Properties.ReadOnly = false;
                teReceiverPhone.Properties.ReadOnly = false;
                teReceiverTax.Properties.ReadOnly = false;

                teReceiveWarehouseCode.ReadOnly = false;
                teReceiveWarehouseName.ReadOnly = false;

                dtCreationDate.Properties.ReadOnly = false;

                // Reversal is offered only for documents that are not active.
                btnReversal.Enabled = false;

                teCustomField1.ReadOnly = false;
                dtCustomFieldDate1.ReadOnly = false;

                teCustomField2.ReadOnly = false;
                dtCustomFieldDate2.ReadOnly = false;

                tePaymentMethod.ReadOnly = false;
                teDeliveryMethod.ReadOnly = false;

                teNumberOfPackages.ReadOnly = false;
                teCreatedBy.ReadOnly = false;
                teClosedBy.ReadOnly = false;
                dtClosed.ReadOnly = false;

                teMarkedExportBy.ReadOnly = false;
                dtMarkedExport.ReadOnly = false;

                // The ERP number is read-only in both branches.
                teErpNumber.ReadOnly = true;

                gvPosition.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
            }
            else
            {
                teDocumentHead.Properties.ReadOnly = true;

                tePayerAddress.Properties.ReadOnly = true;
                tePayerCity.Properties.ReadOnly = true;
                tePayerCode.Properties.ReadOnly = true;
                tePayerEmail.Properties.ReadOnly = true;
                tePayerName.Properties.ReadOnly = true;
                tePayerPost.Properties.ReadOnly = true;
                tePayerPhone.Properties.ReadOnly = true;
                tePayerTax.Properties.ReadOnly = true;

                teReceiverAddress.Properties.ReadOnly = true;
                teReceiverCity.Properties.ReadOnly = true;
                teReceiverCode.Properties.ReadOnly = true;
                teReceiverEmail.Properties.ReadOnly = true;
                teReceiverName.Properties.ReadOnly = true;
                teReceiverPost.Properties.ReadOnly = true;
                teReceiverPhone.Properties.ReadOnly = true;
                teReceiverTax.Properties.ReadOnly = true;

                teReceiveWarehouseCode.ReadOnly = true;
                teReceiveWarehouseName.ReadOnly = true;

                dtCreationDate.Properties.ReadOnly = true;

                btnReversal.Enabled = true;

                teCustomField1.ReadOnly = true;
                dtCustomFieldDate1.ReadOnly = true;

                teCustomField2.ReadOnly = true;
                dtCustomFieldDate2.ReadOnly = true;

                tePaymentMethod.ReadOnly = true;
                teDeliveryMethod.ReadOnly = true;

                teNumberOfPackages.ReadOnly = true;
                teCreatedBy.ReadOnly = true;
                teClosedBy.ReadOnly = true;
                dtClosed.ReadOnly = true;

                teMarkedExportBy.ReadOnly = true;
                dtMarkedExport.ReadOnly = true;

                teErpNumber.ReadOnly = true;

                gvPosition.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            }
        }

        /// <summary>
        /// Loads a document when the ERP setting lookup changes. With a selected erp_setting_id, a
        /// pending _currHeadId is loaded once and then cleared; otherwise the head for that setting
        /// type is requested. With no selection the setting becomes -1 and the head for that value
        /// is still requested.
        /// </summary>
        private void lueDocumentErpSetting_EditValueChanged(object sender, EventArgs e)
        {
            if (lueDocumentErpSetting != null && lueDocumentErpSetting.GetColumnValue("erp_setting_id") != null)
            {
                _currDocumentErpSetting = Convert.ToInt32(lueDocumentErpSetting.GetColumnValue("erp_setting_id"));

                if (_currHeadId != null)
                {
                    getDocumentHeadAsync(_currHeadId.Value);
                    // Cleared after use so that the given head id is loaded only once; later
                    // changes of the setting load by type.
                    _currHeadId = null;
                }
                else
                {
                    getDocumentHeadByTypeAsync();
                }                    
            }
            else
            {
                _currDocumentErpSetting = -1;
                getDocumentHeadByTypeAsync();
            }
        }
        /// <summary>
        /// Gives the position detail relation its localized caption and sets up the detail view
        /// that belongs to the row. It turns on auto width, hides the filter row, copies without
        /// headers and uses the "g" format (short date and short time) for the
        /// _idtDocumentPositionDetail column. It also stores the parent position, attaches the
        /// popup menu handler and applies saved column captions and hidden columns.
        /// </summary>
        private void gvPosition_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            string viewCaption = ls.GetString("PositionDetail_RelationName");
            e.RelationName = viewCaption;
            // GetDetailView can return null, for example when the detail view does not exist yet.
            // The setup below is then skipped and the method returns.
            GridView detView = (GridView)gvPosition.GetDetailView(e.RowHandle, e.RelationIndex);

            if (detView != null)
            {
                detView.OptionsView.ColumnAutoWidth = true;
                detView.OptionsView.ShowAutoFilterRow = false;
                detView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
                detView.Columns[_idtDocumentPositionDetail].DisplayFormat.FormatString = "g";
            }

            if (detView == null)
                return;

            int _SourceRowHandle = detView.SourceRowHandle;
            // The parent row of the detail is stored in _selectedDocumentPosition for other
            // members to use.
            _selectedDocumentPosition = (DocumentPosition)gvPosition.GetRow(_SourceRowHandle);

            // Removing the handler before adding it keeps exactly one subscription, even though
            // this event can fire many times for the same view.
            detView.PopupMenuShowing -= new PopupMenuShowingEventHandler(DetailView_PopupMenuShowing);
            detView.PopupMenuShowing += new PopupMenuShowingEventHandler(DetailView_PopupMenuShowing);

            // The layout file path comes from the view name; a view named gvDetail gives
            // Receive\gvDetail.xml.
            string view = "Receive\\" + detView.Name + ".xml";

            GridLocalisation localisation = new GridLocalisation();
            localisation.RenameAndHideColumns(detView, level1ColumnCaptions, level1hiddenColumns, view);
        }       
    }
}
