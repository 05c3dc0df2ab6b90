/*
 * Loads an EditDocument form from a Document and from the manager API. fillControls copies the
 * document's values into the editors and uses document_type_id to enable options and show tabs; a
 * null document resets the fields and hides the optional tabs. Both cases end in
 * setCheckEditControls, which makes each "obligatory" checkbox depend on its partner. The Fill*
 * helpers put fixed, localised item lists into the combos, or start the API loaders, which share
 * apiService, ls, _document and the form Cursor. The loaders report errors in message boxes and do
 * not throw, so their async void callers cannot await them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// The members only the 010 copy of EditDocument holds (WMS.Manager.Settings/src/EditDocument*,
    /// which stays out of the build), moved here as they stand there.
    /// </summary>
    public partial class EditDocument : XtraForm
    {
		private void fillControls(Document document)
		{
			// A null document means a new entry: the else branch fills default values and hides
			// the optional tabs instead of reading fields.
			if (document != null)
			{
				etErpDocType.Text = document.erp_document_type;
				etLastErpNum.Text = document.last_used_erp_num.ToString();
				etLastWmsNum.Text = document.last_used_wms_num.ToString();
				etTitle.Text = document.title;
				etWmsMask.Text = document.wms_mask;

				ceLocFrom.Checked = document.location_from_required;
				ceLocTo.Checked = document.location_to_required;

				// Both picking tabs are shown or hidden together, driven by the
				// _documentTypesPicking list rather than an EnumDocumentTypeSelector set.
				if (_documentTypesPicking.Contains(document.document_type_id))
				{
					tabPicking.PageVisible = true;
					tabPickingLink.PageVisible = true;
				}
				else
				{
					tabPicking.PageVisible = false;
					tabPickingLink.PageVisible = false;
				}

				// Each line below enables an option only for the listed type ids and disables it
				// for every other type. For example, type 2 enables the convert-on-export option
				// but disables the close-ERP-document option, which only type 6 enables.
				ceConvertReceiveToSaleOnExport.Enabled = document.document_type_id == 2 || document.document_type_id == 1;
				ceCloseErpDocumentOnExport.Enabled = document.document_type_id == 6;
				ceDisableAutomaticPostingInErp.Enabled = !(document.document_type_id == 6);
				ceChangeLinkedWorkOrderStatus.Enabled = (document.document_type_id == 13 || document.document_type_id == 12);
				ceSaopShipping.Enabled = (document.document_type_id == 1 || document.document_type_id == 11 || document.document_type_id == 16 || document.document_type_id == 31 || document.document_type_id == 19);
				ceAllowConnectingMultipleDocuments.Enabled = (document.document_type_id == 11 || document.document_type_id == 12 || document.document_type_id == 13);
				ceSerialNumberIsOptional.Enabled = (document.document_type_id == 11);
				// Automatic product confirm is enabled for any picking document type and also for
				// type 5.
				ceAutomaticProductConfirm.Enabled = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_DOCUMENTS.Contains(document.document_type_id) || document.document_type_id == 5;
				ceExportPositionNoteToSaopWorkOrder.Enabled = !(document.document_type_id == 4);
				ceExportDocumentNoteToSaopWorkOrder.Enabled = !(document.document_type_id == 4);
				ceFEFOIssueMandatory.Enabled = EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id);
				ceAllowIssueLotNotOnStock.Enabled = EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id);

				tabCargoList.PageVisible = EnumDocumentTypeSelector.DOCUMENT_TYPES_CARGO_LIST.Contains(document.document_type_id);

				tabScanSettings_obsolete.PageVisible = false;		// OBSOLETE
				// Scan settings, custom fields and custom view are all hidden for picking order
				// types, and shown for every other type.
				tabScanSettings.PageVisible = !EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER.Contains(document.document_type_id);

				tabCustomFields.PageVisible = !EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER.Contains(document.document_type_id);
				tabCustomView.PageVisible = !EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER.Contains(document.document_type_id);

				// Reports are shown for issue types and for type 13 only.
				tabReports.PageVisible = EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id) || 13 == document.document_type_id;

				// The three picking-order sets are concatenated so that one Contains call covers
				// receive, issue and warehouse-move orders.
				ceDefaultOrderConfirmStatus.Enabled = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_RECEIVE
					.Concat(EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_ISSUE)
					.Concat(EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_WAREHOUSE_MOVE)
					.Contains(document.document_type_id);

				ceImportEmptyDocument.Enabled = (document.document_type_id == 20 || document.document_type_id == 34);

				ceAutomaticallyConfirmAllLocationsOnDocument.Enabled = (document.document_type_id == 11 || document.document_type_id == 13);

				// Negative amounts are allowed only when the type is in neither set. An inventory
				// type fails the first test, so the second test never runs and the option stays
				// disabled.
				ceAllowNegativeAmountOnPosition.Enabled = !EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_INVENTORY.Contains(document.document_type_id);
				if (ceAllowNegativeAmountOnPosition.Enabled)
				{
					ceAllowNegativeAmountOnPosition.Enabled = !EnumDocumentTypeSelector.DOCUMENT_TYPES_STOCK_TRANSFER.Contains(document.document_type_id);
				}

				// The whole export group is disabled for picking-order documents. The
				// position-order combo and its label share the same rule, so they are always
				// enabled together.
				groupExport.Enabled = !EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_DOCUMENTS.Contains(document.document_type_id);
				cbeExportPositionOrder.Enabled = (document.document_type_id == 11 || document.document_type_id == 13 || document.document_type_id == 12);
				lblExportPositionOrder.Enabled = (document.document_type_id == 11 || document.document_type_id == 13 || document.document_type_id == 12);

				// The index is taken straight from the enum value, so FillFixedControls must
				// already have added the label items in key order 0, 1, 2. For example,
				// generate_label 2 selects the "generate label SAOP" entry.
				cbeGenerateLabel.SelectedIndex = (int) document.generate_label;
				// Reads the current checkbox state, so ceSetNumberOfPackages must be set before
				// fillControls runs. This branch only ever makes the combo read-only; it never
				// makes it editable again.
				if (!ceSetNumberOfPackages.Checked)
				{
					cbeGenerateLabel.ReadOnly = true;
				}

				// An existing document cannot change its WMS type.
				lueWMSTypes.ReadOnly = true;

				etTitle.Enabled = true;
				// In both branches the title stays editable and the WMS mask is shown but locked.
				etWmsMask.Enabled = false;

				etTitle.ReadOnly = false;
				etWmsMask.ReadOnly = true;
            }
            else
            {
				etErpDocType.Text = "";
				etLastErpNum.Text = "0";
				etLastWmsNum.Text = "0";
				etTitle.Text = "";
				// A new entry starts with zero counters and this fixed default mask text.
				etWmsMask.Text = "XXXXXXXXXXX";


				etTitle.Enabled = true;
				etWmsMask.Enabled = false;

				etTitle.ReadOnly = false;
				etWmsMask.ReadOnly = true;

				tabPicking.PageVisible = false;
				tabPickingLink.PageVisible = false;
				// These tabs are hidden only here. For an existing document, the branch above
				// leaves the warehouse, order import/export and miscellaneous tabs as they were.
				tabWarehouseSettings.PageVisible = false;
				tabCargoList.PageVisible = false;
				tabOrderImportExport.PageVisible = false;
				tabScanSettings_obsolete.PageVisible = false;
				tabCustomFields.PageVisible = false;
				tabCustomView.PageVisible = false;
				tabScanSettings.PageVisible = false;
				tabReports.PageVisible = false;
				tabMiscellaneous.PageVisible = false;
			}

			// This runs after either branch so that the obligatory checkboxes match the editable
			// and date-selection states just loaded.
			setCheckEditControls();
		}

		/// <summary>
		/// Each of the four pairs follows the same rule. An unchecked parent clears and disables
		/// its child; a checked parent only re-enables the child and leaves its value as it is. For
		/// example, CF1 editable = false with obligatory = true gives obligatory = false and
		/// disabled.
		/// </summary>
		private void setCheckEditControls()
		{
			if (!ceCF1Editable.Checked)
			{
				ceCF1Obligatory.Checked = false;
				ceCF1Obligatory.Enabled = false;
			}
			else
			{
				ceCF1Obligatory.Enabled = true;
			}

			if (!ceCF2Editable.Checked)
			{
				ceCF2Obligatory.Checked = false;
				ceCF2Obligatory.Enabled = false;
			}
			else
			{
				ceCF2Obligatory.Enabled = true;
			}

			if (!ceCF1DateSelection.Checked)
			{
				ceCF1DateSelectionObligatory.Checked = false;
				ceCF1DateSelectionObligatory.Enabled = false;
			}
			else
			{
				ceCF1DateSelectionObligatory.Enabled = true;
			}

			if (!ceCF2DateSelection.Checked)
			{
				ceCF2DateSelectionObligatory.Checked = false;
				ceCF2DateSelectionObligatory.Enabled = false;
			}
			else
			{
				ceCF2DateSelectionObligatory.Enabled = true;
			}
		}

        /// <summary>
        /// Each of the three custom-field combos gets the same six localised product fields in the
        /// same order. The selection is then cleared, so no field is chosen until one is set.
        /// </summary>
        private async void FillProductCustomViewComboBox()
        {
            ComboBoxItemCollection coll = cbProductCustomField1.Properties.Items;

            // BeginUpdate and EndUpdate, with EndUpdate inside finally, group the six additions
            // into one refresh. The collection is unlocked even if a GetString call throws.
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
            cbProductCustomField1.SelectedItem = null;

            coll = cbProductCustomField2.Properties.Items;
            coll.BeginUpdate();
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
        /// An async void wrapper, so the caller cannot await the load. Errors are shown inside
        /// GetWMSDocumentTypesAsync instead of being thrown.
        /// </summary>
        private async void FillWMSTypeComboBox()
        {
            await GetWMSDocumentTypesAsync();
        }

        /// <summary>
        /// Each combo is cleared and refilled, so calling this again does not duplicate items. Each
        /// KeyValueObject pairs a stored numeric key with its localised caption.
        /// </summary>
        private void FillFixedControls()
        {
            cbeCargoListCheckProductOvership.Properties.Items.Clear();
            // The items are added in key order 0, 2, 1, so the list index is not the key here. For
            // example, index 1 is the warning entry with key 2, so a selection must be matched by
            // key.
            cbeCargoListCheckProductOvership.Properties.Items.Add(new KeyValueObject(0, ls.GetString("CARGO_LIST_PRODUCT_OVERSHIP_IGNORE")));
            cbeCargoListCheckProductOvership.Properties.Items.Add(new KeyValueObject(2, ls.GetString("CARGO_LIST_PRODUCT_OVERSHIP_WARNING")));
            cbeCargoListCheckProductOvership.Properties.Items.Add(new KeyValueObject(1, ls.GetString("CARGO_LIST_PRODUCT_OVERSHIP_BLOCK")));

            cbeCheckExpiredSerialDueDate.Properties.Items.Clear();
            cbeCheckExpiredSerialDueDate.Properties.Items.Add(new KeyValueObject(0, ls.GetString("CHECK_IF_SERIAL_DUE_DATE_EXPIRED_IGNORE")));
            cbeCheckExpiredSerialDueDate.Properties.Items.Add(new KeyValueObject(2, ls.GetString("CHECK_IF_SERIAL_DUE_DATE_EXPIRED_WARNING")));
            cbeCheckExpiredSerialDueDate.Properties.Items.Add(new KeyValueObject(1, ls.GetString("CHECK_IF_SERIAL_DUE_DATE_EXPIRED_BLOCK")));

            cbeNavigatedRouteType.Properties.Items.Clear();
            cbeNavigatedRouteType.Properties.Items.Add(new KeyValueObject(0, ls.GetString("NAVIGATED_ROUTE_TYPE_BY_LOCATION_WEIGHT")));
            cbeNavigatedRouteType.Properties.Items.Add(new KeyValueObject(1, ls.GetString("NAVIGATED_ROUTE_TYPE_BY_ORDER_POSITION")));
            cbeNavigatedRouteType.Properties.Items.Add(new KeyValueObject(2, ls.GetString("NAVIGATED_ROUTE_TYPE_BY_PRODUCT_DEFAULT_LOCATION")));

            cbeUserLockDocument.Properties.Items.Clear();
            cbeUserLockDocument.Properties.Items.Add(new KeyValueObject(0, ls.GetString("USER_LOCK_DOCUMENT_NO_WARNING")));
            cbeUserLockDocument.Properties.Items.Add(new KeyValueObject(1, ls.GetString("USER_LOCK_DOCUMENT_WARNING")));
            cbeUserLockDocument.Properties.Items.Add(new KeyValueObject(2, ls.GetString("USER_LOCK_DOCUMENT_BLOCKADE")));

            cbeGenerateLabel.Properties.Items.Clear();
            cbeGenerateLabel.Properties.Items.Add(new KeyValueObject(0, ls.GetString("EditDeliveryCarrierSetting_doNotGenerateLabel")));
            cbeGenerateLabel.Properties.Items.Add(new KeyValueObject(1, ls.GetString("EditDeliveryCarrierSetting_generateLabel")));
            cbeGenerateLabel.Properties.Items.Add(new KeyValueObject(2, ls.GetString("EditDeliveryCarrierSetting_generateLabelSaop")));

            cbLimitAmountByPackages.Properties.Items.Clear();
            cbLimitAmountByPackages.Properties.Items.Add(new KeyValueObject(0, ls.GetString("LIMIT_AMOUNT_BY_PACKAGES_NONE")));
            cbLimitAmountByPackages.Properties.Items.Add(new KeyValueObject(1, ls.GetString("LIMIT_AMOUNT_BY_PACKAGES_PACK_1")));

            cbeExportPositionOrder.Properties.Items.Clear();
            cbeExportPositionOrder.Properties.Items.Add(new KeyValueObject(0, ls.GetString("EXPORT_POSITION_ORDER_ORDER_OF_DOCUMENT")));
            cbeExportPositionOrder.Properties.Items.Add(new KeyValueObject(1, ls.GetString("EXPORT_POSITION_ORDER_ORDER_OF_PICKING_DOCUMENT")));

            cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items.Clear();
            cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items.Add(new KeyValueObject(0, ls.GetString("DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_NONE")));
            cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items.Add(new KeyValueObject(1, ls.GetString("DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_INTERNAL_NOTE")));
            cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items.Add(new KeyValueObject(2, ls.GetString("DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_NOTE")));
        }

        /// <summary>
        /// Nothing is loaded for a new (null) document, and the warehouse grid keeps its current
        /// data source.
        /// </summary>
        private async void FillGridWithWarehouses(Domain.Manager.Internal.Document document)
        {
            if (document != null)
            {
                await GetWarehousesAsync(document);
            }
        }

        /// <summary>
        /// This method only ever shows the delete button; it never hides it. With a null document,
        /// or a case that matches neither branch, the button keeps its current state.
        /// </summary>
        private async void CheckIfDocumentAllowedToDelete(Domain.Manager.Internal.Document document)
        {
            if (document != null)
            {
                // For these types the decision is left to an API check.
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_THAT_CAN_NOT_BE_USED_ON_ANDROID.Contains(document.document_type_id))
                {
                    await IsOrderDocumentErpSettingAllowedToDeleteAsync(document);
                }
                else if (document.erp_setting_id > 0 && !(document.last_used_wms_num > 0))
                {
                    // For the other types, deletion is offered only when an ERP setting exists and
                    // no WMS number has been used. For example, erp_setting_id 5 with
                    // last_used_wms_num 0 shows the button, while last_used_wms_num 3 does not.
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
            try
            {
                // AppStarting shows a busy cursor that still accepts input, because the form is
                // not blocked while the request runs.
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync($"getdocumenttypes");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        // The list is kept in _documentTypesList as well as bound to the lookup,
                        // so other members can read the loaded types.
                        _documentTypesList = JsonConvert.DeserializeObject<List<DocumentType>>(responseData);
                        lueWMSTypes.DataBindings.Clear();
                        lueWMSTypes.Properties.DataSource = _documentTypesList;
                        // PopulateColumns builds one column per DocumentType property. The column
                        // names used below must therefore match those property names.
                        lueWMSTypes.Properties.PopulateColumns();

                        lueWMSTypes.Properties.Columns["Description"].Caption = ls.GetString("EditDocument_DESCRIPTION");

                        lueWMSTypes.Properties.Columns["Customer_required"].Visible = false;
                        lueWMSTypes.Properties.Columns["Location_from_required"].Visible = false;
                        lueWMSTypes.Properties.Columns["Location_to_required"].Visible = false;
                        lueWMSTypes.Properties.Columns["Truck_required"].Visible = false;
                        lueWMSTypes.Properties.Columns["Delivery_worker_required"].Visible = false;

                        // With "Id" as the ValueMember, EditValue holds the type id. Setting it to
                        // the document's document_type_id selects the matching row by its
                        // description.
                        lueWMSTypes.Properties.ValueMember = "Id";
                        lueWMSTypes.Properties.DisplayMember = "Description";

                        // A document type id of -1 or lower leaves the lookup unselected and
                        // editable, so a type can still be chosen.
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
        /// Get warehouses
        /// </summary>
        private async Task GetWarehousesAsync(Domain.Manager.Internal.Document document)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                // The warehouse rows are requested by the document's ERP setting id, not by its
                // document type.
                HttpResponseMessage response = await apiService.Client.GetAsync($"warehouses/document/{document.erp_setting_id}");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        List<DocumentWarehouses> documentWarehouseSettingList = JsonConvert.DeserializeObject<List<DocumentWarehouses>>(responseData);
                        gcWarehouses.DataSource = documentWarehouseSettingList;


                        // Only the four default and optional source/destination warehouse columns
                        // stay editable; every other column is made read-only.
                        foreach (GridColumn column in gvWarehouses.Columns)
                        {
                            if (!column.FieldName.Equals("default_source_wh") && !column.FieldName.Equals("default_destination_wh") 
                                && !column.FieldName.Equals("optional_source_wh") && !column.FieldName.Equals("optional_destination_wh"))
                            {
                                column.OptionsColumn.AllowEdit = false;
                            }
                        }

                        // The layout file name is built from the grid's Name. RenameAndHideColumns
                        // then applies the shared column captions and hidden-column lists together
                        // with that layout path.
                        string xmlFilePath = $"EditDocument\\{gvWarehouses.Name}.xml";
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
            try
            {
                Cursor = Cursors.AppStarting;
                // The ERP setting id is posted as a bare JSON integer body.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<int>($"deletedocumenterpsetting", document.erp_setting_id);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        // The service's boolean answer is returned as it stands.
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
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

            // A failed status, an unreadable response and a thrown exception all show a message
            // and then end here with false. A caller therefore sees the same result as when the
            // service itself answers false.
            return false;
        }
        #endregion


        /// <summary>
        /// Fills the printers asynchronous.
        /// </summary>
        private async void FillPrintersAsync()
        {
            // Like FillWMSTypeComboBox, this starts the load without letting the caller await it.
            await GetPrintersAsync();
        }
    }
}
