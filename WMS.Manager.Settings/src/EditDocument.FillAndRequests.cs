/*
 * Fills the choice lists of the document-editing form and wraps its backend requests for document
 * types, warehouses, deleting a document's ERP setting, and creating or updating the document.
 * Each request method follows one pattern: set the busy cursor, call apiService.Client, and
 * deserialize the JSON body on a success status. On a failed status the error is shown through
 * ExceptionDeserializer, and any thrown exception is shown by the outer catch. State is shared
 * through the _document field, _documentTypesList and the form's controls. The async void Fill
 * methods start requests without the caller waiting. CreateNewWmsDocumentAsync replaces _document
 * with the server's copy and then reruns those Fill methods against it.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Enumerators;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;

namespace WMS.Manager.Settings
{
    public partial class EditDocument : XtraForm
    {
        /// <summary>
        /// Loads the same six strings from ls.GetString into each of the three product custom-field
        /// combo boxes and leaves each with nothing selected. The method has no await, so despite
        /// async it runs to completion synchronously on the calling thread.
        /// </summary>
        private async void FillProductCustomViewComboBox()
        {
            ComboBoxItemCollection coll = cbProductCustomField1.Properties.Items;

            // BeginUpdate and EndUpdate batch the six adds into one refresh. The finally makes
            // EndUpdate run even if a lookup throws, so the collection is not left in update mode.
            coll.BeginUpdate();
            try
            {
                coll.Add(ls.GetString("EditDocument_ProductCustomView_Code"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_Name"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_DefaultEAN"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_ProductCategory1"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_ProductCategory2"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_ComparisonCode"));
            }
            finally
            {
                coll.EndUpdate();
            }
            // The order of the adds fixes each entry's index in the list: code is 0 and comparison
            // code is 5.
            cbProductCustomField1.SelectedItem = null;

            coll = cbProductCustomField2.Properties.Items;
            coll.BeginUpdate();
            // This collection is cleared inside the update block, so refilling this box replaces
            // its entries rather than appending to them.
            coll.Clear();
            try
            {
                coll.Add(ls.GetString("EditDocument_ProductCustomView_Code"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_Name"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_DefaultEAN"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_ProductCategory1"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_ProductCategory2"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_ComparisonCode"));
            }
            finally
            {
                coll.EndUpdate();
            }
            cbProductCustomField2.SelectedItem = null;

            coll = cbProductCustomField3.Properties.Items;
            coll.BeginUpdate();
            try
            {
                coll.Add(ls.GetString("EditDocument_ProductCustomView_Code"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_Name"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_DefaultEAN"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_ProductCategory1"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_ProductCategory2"));
                coll.Add(ls.GetString("EditDocument_ProductCustomView_ComparisonCode"));
            }
            finally
            {
                coll.EndUpdate();
            }
            cbProductCustomField3.SelectedItem = null;
        }

        /// <summary>
        /// Wrapper that starts the document-type load without its caller waiting.
        /// GetWMSDocumentTypesAsync catches every exception in its own body, so nothing escapes
        /// into this async void method.
        /// </summary>
        private async void FillWMSTypeComboBox()
        {
            await GetWMSDocumentTypesAsync();
        }

        /// <summary>
        /// Fills the fixed-choice combo editors with KeyValueObject items that pair a numeric key
        /// with a string from ls.GetString. Each editor is cleared first, so calling this again
        /// rebuilds the lists instead of doubling them.
        /// </summary>
        private void FillFixedControls()
        {
            cbeCargoListCheckProductOvership.Properties.Items.Clear();
            // The display order is not the key order here. Ignore has key 0, warning has key 2 and
            // is shown second, and block has key 1 and is shown last. For example, the item at
            // index 1 carries key 2, so the list position and the key differ for the last two
            // entries.
            cbeCargoListCheckProductOvership.Properties.Items.Add(new KeyValueObject(0, ls.GetString("CARGO_LIST_PRODUCT_OVERSHIP_IGNORE")));
            cbeCargoListCheckProductOvership.Properties.Items.Add(new KeyValueObject(2, ls.GetString("CARGO_LIST_PRODUCT_OVERSHIP_WARNING")));
            cbeCargoListCheckProductOvership.Properties.Items.Add(new KeyValueObject(1, ls.GetString("CARGO_LIST_PRODUCT_OVERSHIP_BLOCK")));

            cbeCheckExpiredSerialDueDate.Properties.Items.Clear();
            // Uses the same layout as the overship list: key 0 first, key 2 second, key 1 last.
            cbeCheckExpiredSerialDueDate.Properties.Items.Add(new KeyValueObject(0, ls.GetString("CHECK_IF_SERIAL_DUE_DATE_EXPIRED_IGNORE")));
            cbeCheckExpiredSerialDueDate.Properties.Items.Add(new KeyValueObject(2, ls.GetString("CHECK_IF_SERIAL_DUE_DATE_EXPIRED_WARNING")));
            cbeCheckExpiredSerialDueDate.Properties.Items.Add(new KeyValueObject(1, ls.GetString("CHECK_IF_SERIAL_DUE_DATE_EXPIRED_BLOCK")));

            cbeNavigatedRouteType.Properties.Items.Clear();
            // Keys match list positions here: 0, 1 and 2 in order.
            cbeNavigatedRouteType.Properties.Items.Add(new KeyValueObject(0, ls.GetString("NAVIGATED_ROUTE_TYPE_BY_LOCATION_WEIGHT")));
            cbeNavigatedRouteType.Properties.Items.Add(new KeyValueObject(1, ls.GetString("NAVIGATED_ROUTE_TYPE_BY_ORDER_POSITION")));
            cbeNavigatedRouteType.Properties.Items.Add(new KeyValueObject(2, ls.GetString("NAVIGATED_ROUTE_TYPE_BY_PRODUCT_DEFAULT_LOCATION")));

            cbeUserLockDocument.Properties.Items.Clear();
            // Keys also follow list order here, from 0 for no warning to 2 for blockade.
            cbeUserLockDocument.Properties.Items.Add(new KeyValueObject(0, ls.GetString("USER_LOCK_DOCUMENT_NO_WARNING")));
            cbeUserLockDocument.Properties.Items.Add(new KeyValueObject(1, ls.GetString("USER_LOCK_DOCUMENT_WARNING")));
            cbeUserLockDocument.Properties.Items.Add(new KeyValueObject(2, ls.GetString("USER_LOCK_DOCUMENT_BLOCKADE")));

            cbeGenerateLabel.Properties.Items.Clear();
            // Three label options with keys 0, 1 and 2 in display order.
            cbeGenerateLabel.Properties.Items.Add(new KeyValueObject(0, ls.GetString("EditDeliveryCarrierSetting_doNotGenerateLabel")));
            cbeGenerateLabel.Properties.Items.Add(new KeyValueObject(1, ls.GetString("EditDeliveryCarrierSetting_generateLabel")));
            cbeGenerateLabel.Properties.Items.Add(new KeyValueObject(2, ls.GetString("EditDeliveryCarrierSetting_generateLabelSaop")));

            cbLimitAmountByPackages.Properties.Items.Clear();
            // Two options only, keys 0 and 1.
            cbLimitAmountByPackages.Properties.Items.Add(new KeyValueObject(0, ls.GetString("LIMIT_AMOUNT_BY_PACKAGES_NONE")));
            cbLimitAmountByPackages.Properties.Items.Add(new KeyValueObject(1, ls.GetString("LIMIT_AMOUNT_BY_PACKAGES_PACK_1")));

            cbeExportPositionOrder.Properties.Items.Clear();
            // Keys 0 and 1 in display order.
            cbeExportPositionOrder.Properties.Items.Add(new KeyValueObject(0, ls.GetString("EXPORT_POSITION_ORDER_ORDER_OF_DOCUMENT")));
            cbeExportPositionOrder.Properties.Items.Add(new KeyValueObject(1, ls.GetString("EXPORT_POSITION_ORDER_ORDER_OF_PICKING_DOCUMENT")));

            cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items.Clear();
            // Keys 0, 1 and 2 in display order: none, internal note, note.
            cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items.Add(new KeyValueObject(0, ls.GetString("DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_NONE")));
            cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items.Add(new KeyValueObject(1, ls.GetString("DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_INTERNAL_NOTE")));
            cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items.Add(new KeyValueObject(2, ls.GetString("DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_NOTE")));
        }

        /// <summary>
        /// With a null document nothing happens and the grid keeps its current rows. Otherwise it
        /// starts GetWarehousesAsync and returns to its caller at the await, before the rows
        /// arrive.
        /// </summary>
        private async void FillGridWithWarehouses(Domain.Manager.Internal.Document document)
        {
            if (document != null)
            {
                await GetWarehousesAsync(document);
            }
        }

        /// <summary>
        /// Decides whether the delete button appears. It only ever sets the button visible and
        /// enabled, so when neither branch applies the button keeps its existing state. A null
        /// document does nothing.
        /// </summary>
        private async void CheckIfDocumentAllowedToDelete(Domain.Manager.Internal.Document document)
        {
            if (document != null)
            {
                // For document types in DOCUMENT_TYPES_THAT_CAN_NOT_BE_USED_ON_ANDROID the
                // decision is left to the server, which the awaited request below asks about.
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_THAT_CAN_NOT_BE_USED_ON_ANDROID.Contains(document.document_type_id))
                {
                    await IsOrderDocumentErpSettingAllowedToDeleteAsync(document);
                }
                else if (document.erp_setting_id > 0 && !(document.last_used_wms_num > 0))
                {
                    // Other types qualify locally when they have an ERP setting and no WMS number
                    // used yet. For example, erp_setting_id 5 with last_used_wms_num 0 shows the
                    // button, while last_used_wms_num 3 leaves it untouched.
                    btnDeleteDocument.Visible = true;
                    btnDeleteDocument.Enabled = true;
                }
            }            
        }

        #region API calls

        /// <summary>
        /// Select document types
        /// </summary>
        private async Task GetWMSDocumentTypesAsync()
        {
            // The outer try covers the request itself (connection failures, timeouts). The inner
            // try covers reading, deserializing and binding the response.
            try
            {
                // The AppStarting cursor marks work in progress while the form stays responsive.
                // The branches below set it back to Default.
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync($"getdocumenttypes");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        // The deserialized list is kept in _documentTypesList as well as bound to
                        // the lookup, so it remains available to other members of the form.
                        _documentTypesList = JsonConvert.DeserializeObject<List<DocumentType>>(responseData);
                        lueWMSTypes.DataBindings.Clear();
                        lueWMSTypes.Properties.DataSource = _documentTypesList;
                        // PopulateColumns builds the lookup's columns from the data source. This
                        // is why the caption and visibility changes come after it: the named
                        // columns do not exist before this call. A missing column name throws here
                        // and is reported by the inner catch.
                        lueWMSTypes.Properties.PopulateColumns();

                        lueWMSTypes.Properties.Columns["Description"].Caption = ls.GetString("EditDocument_DESCRIPTION");

                        // The required-flag columns are hidden so the dropdown does not show them.
                        lueWMSTypes.Properties.Columns["Customer_required"].Visible = false;
                        lueWMSTypes.Properties.Columns["Location_from_required"].Visible = false;
                        lueWMSTypes.Properties.Columns["Location_to_required"].Visible = false;
                        lueWMSTypes.Properties.Columns["Truck_required"].Visible = false;
                        lueWMSTypes.Properties.Columns["Delivery_worker_required"].Visible = false;

                        // With Id as ValueMember, EditValue holds a type id and the box shows that
                        // type's Description.
                        lueWMSTypes.Properties.ValueMember = "Id";
                        lueWMSTypes.Properties.DisplayMember = "Description";

                        // For a document with a type id of 0 or more, that type is selected and
                        // the lookup is locked so the type can't be changed. For example,
                        // document_type_id 3 selects the row with Id 3 and makes the box
                        // read-only. A null _document or an id of -1 leaves the lookup editable
                        // with no preset value.
                        if (_document != null && _document.document_type_id > -1)
                        { 
                            lueWMSTypes.EditValue = _document.document_type_id;
                            lueWMSTypes.ReadOnly = true;
                        }
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex) 
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // A non-success status is turned into an error detail from the response, and
                    // only its eCode is shown to the user.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Exceptions from the request itself end here. The cursor is reset before the
                // message appears.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Get warehouses
        /// </summary>
        private async Task GetWarehousesAsync(Domain.Manager.Internal.Document document)
        {
            // Requests the warehouse rows tied to the document's erp_setting_id and binds them to
            // gcWarehouses.
            try
            {
                Cursor = Cursors.AppStarting;
                // The ERP setting id goes into the URL path. For example, id 12 requests
                // warehouses/document/12.
                HttpResponseMessage response = await apiService.Client.GetAsync($"warehouses/document/{document.erp_setting_id}");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        List<DocumentWarehouses> documentWarehouseSettingList = JsonConvert.DeserializeObject<List<DocumentWarehouses>>(responseData);
                        gcWarehouses.DataSource = documentWarehouseSettingList;


                        // This loop runs after the new data source is set, over the columns
                        // gvWarehouses now has. Every column except the four default and optional,
                        // source and destination warehouse columns is locked against editing, so
                        // those four are the only editable columns left in the grid.
                        foreach (GridColumn column in gvWarehouses.Columns)
                        {
                            // Equals is an exact, case-sensitive match, so the field names must be
                            // spelled exactly as in DocumentWarehouses for those columns to stay
                            // editable.
                            if (!column.FieldName.Equals("default_source_wh") && !column.FieldName.Equals("default_destination_wh") 
                                && !column.FieldName.Equals("optional_source_wh") && !column.FieldName.Equals("optional_destination_wh"))
                            {
                                column.OptionsColumn.AllowEdit = false;
                            }
                        }

                        // The layout file name is built from the grid's Name under an EditDocument
                        // folder. A grid named gvWarehouses gives EditDocument\gvWarehouses.xml.
                        string xmlFilePath = $"EditDocument\\{gvWarehouses.Name}.xml";
                        // Captions and hidden columns are applied after the edit locks, using the
                        // form's columnCaptions and hiddenColumns together with the layout file
                        // path.
                        RenameAndHideColumns(gvWarehouses, columnCaptions, hiddenColumns, xmlFilePath);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Delete Document Erp Setting
        /// </summary>
        private async Task<bool> DeleteDocumentErpSettingAsync(Domain.Manager.Internal.Document document)
        {
            // Posts the bare erp_setting_id as the JSON body and returns the server's bool. Every
            // failure path shows a message and ends at return false, so a caller gets false both
            // when the server refuses and when the request fails.
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<int>($"deletedocumenterpsetting", document.erp_setting_id);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                        // The early return here is the only path that can yield true.
                        return success;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }

            return false;
        }

        /// <summary>
        /// Determining whether Document Erp Setting is allowed to delete
        /// </summary>
        private async Task IsOrderDocumentErpSettingAllowedToDeleteAsync(Domain.Manager.Internal.Document document)
        {
            // Asks the server whether this order document's ERP setting may be deleted. True makes
            // the delete button visible and enabled. False changes nothing, and errors are only
            // shown as messages.
            try
            {
                Cursor = Cursors.AppStarting;
                // The erp_setting_id is sent in the URL path, as in the warehouse request.
                HttpResponseMessage response = await apiService.Client.GetAsync($"isallowedtodeleteorderdocumenterpsetting/{document.erp_setting_id}");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (success)
                        {
                            btnDeleteDocument.Visible = true;
                            btnDeleteDocument.Enabled = true;
                        }
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Update warehouses for document
        /// </summary>
        private async Task UpdateWarehousesForDocumentAsync(DocumentWarehouses document)
        {
            // Posts one edited warehouse row to update_document_warehouses. The caller gets no
            // result back: success and failure differ only in whether an error message is shown.
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<DocumentWarehouses>($"update_document_warehouses", document);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Insert all optional warehouses for document
        /// </summary>
        private async Task InsertAllOptionalWarehousesForDocumentAsync(List<DocumentWarehouses> filteredList)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                // The loading panel covers the grid while the whole filtered list is posted in a
                // single request.
                gvWarehouses.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<List<DocumentWarehouses>>($"insert_all_optional_document_warehouses", filteredList);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            // This call sits after the try/catch, so the panel is hidden after success and after
            // every caught failure alike.
            gvWarehouses.HideLoadingPanel();
        }

        /// <summary>
        /// Delete all optional warehouses for document
        /// </summary>
        private async Task DeleteAllOptionalWarehousesForDocumentAsync(List<DocumentWarehouses> filteredList)
        {
            // Mirrors the insert request but posts the filtered list to the delete endpoint, with
            // the same loading-panel handling.
            try
            {
                Cursor = Cursors.AppStarting;
                gvWarehouses.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<List<DocumentWarehouses>>($"delete_all_optional_document_warehouses", filteredList);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            // Runs on every path out of the try/catch, so the grid is never left covered after a
            // caught error.
            gvWarehouses.HideLoadingPanel();
        }


        /// <summary>
        /// create new wms document
        /// </summary>
        private async Task<Domain.Manager.Internal.Document> CreateNewWmsDocumentAsync()
        {
            // Posts the current _document and, on success, replaces _document with the object the
            // server returns. It then shows that object's wms_mask, relabels the save button and
            // reloads the dependent controls. On any failure it returns the unchanged _document it
            // sent, so callers cannot tell success from failure by the returned value alone.
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<Domain.Manager.Internal.Document>($"createNewWmsDocument", _document);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        // _document must be replaced before the Fill calls below:
                        // FillWMSTypeComboBox ends up reading _document to preselect and lock the
                        // type, and the warehouse fill uses the new object's erp_setting_id.
                        _document = JsonConvert.DeserializeObject<Domain.Manager.Internal.Document>(responseData);
                        
                        etWmsMask.Text = _document.wms_mask;
                        btnSave.Text = ls.GetString("EditDocument_btnSave");
                        
                        // These Fill calls are async void, so their requests are still running
                        // when this method returns the new document.
                        FillGridWithWarehouses(_document);
                        FillWMSTypeComboBox();
                        FillSettings(_document);
                        Cursor = Cursors.Default;

                        return _document;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }

            return _document;
        }

        /// <summary>
        /// Posts the whole _document for updating and returns the server's bool. Every error path
        /// shows a message and ends with success still false.
        /// </summary>
        private async Task<bool> UpdateWmsDocumentSettingAsync()
        {
            bool success = false;
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<Domain.Manager.Internal.Document>($"updateWmsDocumentSetting", _document);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                        return success;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            return success;
        }
        #endregion
    }
}
