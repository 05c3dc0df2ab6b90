/*
 * Fills the document-settings form's captions, tab titles and radio-group descriptions from the ls
 * resource lookup, and reacts to value changes on several editors. LocaliseFormControls sets every
 * control text first. It then fills the form's column-caption collection and three hidden-column
 * collections, which are kept as fields shared with the rest of the form. RenameAndHideColumns
 * hands a grid view, a caption map, a hidden list and an XML path to GridLocalisation. The event
 * handlers keep dependent checkboxes consistent and copy location requirements from the chosen
 * document type. They also write setting changes through mergeDocumentSettingIntValue or
 * mergeDocumentSettingStringValue under numeric setting ids. Each save runs only after a load flag
 * (_firstLoadComplete or _settingsLoadComplete) is true, so values set in code while that flag is
 * false are not written back.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// Dokument settings
    /// </summary>
    public partial class EditDocument : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sets every visible caption from the ls lookup, then fills the caption and hidden-column
        /// collections. The save button gets a different caption when _document is null, which is
        /// the create-new case, than when an existing document is edited. The collections are
        /// filled with Add, so a second call on the same form adds the same keys again instead of
        /// replacing them.
        /// </summary>
        void LocaliseFormControls()
        {
            Text = ls.GetString("EditDocument_FormTitle");

            cErpDocType.Text = ls.GetString("EditDocument_etErpDocType");
            cLastErpNum.Text = ls.GetString("EditDocument_etLastErpNum");
            cLastWmsNum.Text = ls.GetString("EditDocument_etLastWmsNum");
            cTitle.Text = ls.GetString("EditDocument_etTitle");
            cWmsMask.Text = ls.GetString("EditDocument_etWmsMask");
            ceLocFrom.Text = ls.GetString("EditDocument_ceLocFrom");
            ceLocTo.Text = ls.GetString("EditDocument_ceLocTo");
            ceDepartment.Text = ls.GetString("EditDocument_ceDepartment");
            ceAddPackAmountToPosition.Text = ls.GetString("EditDocument_ceAddPackAmountToPosition");
            ceDefaultOrderConfirmStatus.Text = ls.GetString("EditDocument_ceDefaultOrderConfirmStatus");
            ceImportEmptyDocument.Text = ls.GetString("EditDocument_ceImportEmptyDocument");
            ceSetNumberOfPackages.Text = ls.GetString("EditDocument_ceSetNumberOfPackages");
            ceBlockExport.Text = ls.GetString("EditDocument_ceBlockExport");
            lciWMSTypes.Text = ls.GetString("EditDocument_lciWMSTypes");
            lciCustomField1Name.Text = ls.GetString("EditDocument_lciCustomField1Name");
            lciCustomField2Name.Text = ls.GetString("EditDocument_lciCustomField2Name");

            ceCF1Editable.Text = ls.GetString("EditDocument_ceCF1Editable");
            ceCF2Editable.Text = ls.GetString("EditDocument_ceCF2Editable");
            ceCF1Visible.Text = ls.GetString("EditDocument_ceCF1Visible");
            ceCF2Visible.Text = ls.GetString("EditDocument_ceCF2Visible");
            ceCF1Obligatory.Text = ls.GetString("EditDocument_ceCF1Obligatory");
            ceCF2Obligatory.Text = ls.GetString("EditDocument_ceCF2Obligatory");
            ceCF1DateSelection.Text = ls.GetString("EditDocument_ceCF1DateSelection");
            ceCF2DateSelection.Text = ls.GetString("EditDocument_ceCF2DateSelection");
            ceCF1DateSelectionObligatory.Text = ls.GetString("EditDocument_ceCF1DateSelectionObligatory");
            ceCF2DateSelectionObligatory.Text = ls.GetString("EditDocument_ceCF2DateSelectionObligatory");

            ceProductCustomField1Enabled.Text = ls.GetString("EditDocument_ceProductCustomField1Enabled");
            ceProductCustomField2Enabled.Text = ls.GetString("EditDocument_ceProductCustomField2Enabled");
            ceProductCustomField3Enabled.Text = ls.GetString("EditDocument_ceProductCustomField3Enabled");
            lciProductCustomField1.Text = ls.GetString("EditDocument_lciProductCustomField1");
            lciProductCustomField2.Text = ls.GetString("EditDocument_lciProductCustomField2");
            lciProductCustomField3.Text = ls.GetString("EditDocument_lciProductCustomField3");
            lcNavigateRouteType.Text = ls.GetString("EditDocument_lcNavigateRouteType");
            lcAllowSelectedLocationUsageTypes.Text = ls.GetString("EditDocument_lcAllowSelectedLocationUsageTypes");

            // Items are addressed by position, so the radio group must hold at least three items.
            // Their order must be add-one-piece, identify-only, then fill-to-expected. Reordering
            // the items in the designer would attach these descriptions to the wrong choices, and
            // having fewer items throws an index exception.
            rgScannedCodeReflection.Properties.Items[0].Description = ls.GetString("EditDocument_rgScannedCodeReflection_Add1ScanIs1Piece");
            rgScannedCodeReflection.Properties.Items[1].Description = ls.GetString("EditDocument_rgScannedCodeReflection_UseOnlyForItemIdentification");
            rgScannedCodeReflection.Properties.Items[2].Description = ls.GetString("EditDocument_rgScannedCodeReflection_FillTheQuantityWithTheExpectedQuantity");
            gcScannedCodeReflection.Text = ls.GetString("EditDocument_gcScannedCodeReflection");
            gcWhenScannedAddAmount.Text = ls.GetString("EditDocument_gcWhenScannedAddAmount");
            ceAddAmountInGs1WhenScannedObsolete.Text = ls.GetString("EditDocument_ceAddAmountInGs1WhenScannedObsolete");
            ceAddAmountInPackingWhenScannedObsolete.Text = ls.GetString("EditDocument_ceAddAmountInPackingWhenScannedObsolete");
            ceAddAmountInGs1WhenScanned.Text = ls.GetString("EditDocument_ceAddAmountInGs1WhenScanned");
            ceAddAmountInPackingWhenScanned.Text = ls.GetString("EditDocument_ceAddAmountInPackingWhenScanned");
            ceAddOnePiece.Text = ls.GetString("EditDocument_ceAddOnePiece");
            ceFillToTheExpectedQuantity.Text = ls.GetString("EditDocument_ceFillToTheExpectedQuantity");

            ceSaopGetPdf.Text = ls.GetString("EditDocument_ceSaopGetPdf");
            lcSaopReportId.Text = ls.GetString("EditDocument_lcSaopReportId");
            ceAllowIssueLotNotOnStock.Text = ls.GetString("EditDocument_ceAllowIssueLotNotOnStock");
            lciCheckExceededAmountsCargoList.Text = ls.GetString("EditDocument_lciCheckExceededAmountsCargoList");
            lcLimitAmountByPackages.Text = ls.GetString("EditDocument_lcLimitAmountByPackages");
            ceAllowConnectingMultipleDocuments.Text = ls.GetString("EditDocument_ceAllowConnectingMultipleDocuments");
            ceExportPositionNoteToSaopWorkOrder.Text = ls.GetString("EditDocument_ceExportPositionNoteToSaopWorkOrder");
            ceExportDocumentNoteToSaopWorkOrder.Text = ls.GetString("EditDocument_ceExportDocumentNoteToSaopWorkOrder");
            ceExportDocumentAsIssueWithConsignmentWarehouse.Text = ls.GetString("EditDocument_ceExportDocumentAsIssueWithConsignmentWarehouse");
            ceOverwriteSAOPDocumentWithPOD.Text = ls.GetString("EditDocument_ceOverwriteSAOPDocumentWithPOD");
            ceAllowNegativeAmountOnPosition.Text = ls.GetString("EditDocument_ceAllowNegativeAmountOnPosition");
            ceSerialNumberIsOptional.Text = ls.GetString("EditDocument_ceSerialNumberIsOptional");
            cePricerEnabled.Text = ls.GetString("EditDocument_cePricerEnabled");
            ceJungheinrichAPIEnabled.Text = ls.GetString("EditDocument_ceJungheinrichAPIEnabled");
            ceWmsOrder.Text = ls.GetString("EditDocument_ceWmsOrder");
            ceShowRoutePlanSearch.Text = ls.GetString("EditDocument_ceShowRoutePlanSearch");
            lciAddWarehouseReceipt.Text = ls.GetString("EditDocument_lciAddWarehouseReceipt");
            lciDocumentTypeForAddDocument.Text = ls.GetString("EditDocument_lciDocumentTypeForAddDocument");
            ceWmsGetPdf.Text = ls.GetString("EditDocument_ceWmsGetPdf");
            lblPrinter.Text = ls.GetString("EditDocument_lblPrinter");
            lblReportTemplate.Text = ls.GetString("EditDocument_lblReportTemplate");
            ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Text = ls.GetString("EditDocument_ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer");
            ceSetPositionNoteIfSerialOrDateNotAsExpected.Text = ls.GetString("EditDocument_ceSetPositionNoteIfSerialOrDateNotAsExpected");
            lblSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text = ls.GetString("EditDocument_lblSetDocumentNoteIfPositionNoteForSerialOrDateExists");

            // Tabs
            btnSave.Text = _document != null ? ls.GetString("EditDocument_btnSave") : ls.GetString("EditDocument_btnSave_createNew");
            tabGeneral.Caption = ls.GetString("EditDocument_tabGeneral");
            tabWarehouseSettings.Caption = ls.GetString("EditDocument_tabWarehouseSettings");
            tabPicking.Caption = ls.GetString("EditDocument_tabPicking");
            tabPickingLink.Caption = ls.GetString("EditDocument_tabPickingLink");
            tabCargoList.Caption = ls.GetString("EditDocument_tabCargoList");
            tabOrderImportExport.Caption = ls.GetString("EditDocument_tabOrderImportExport");
            tabCustomFields.Caption = ls.GetString("EditDocument_tabCustomFields");
            tabCustomView.Caption = ls.GetString("EditDocument_tabCustomView");
            tabPrinting.Caption = ls.GetString("EditDocument_tabPrinting");
            tabMiscellaneous.Caption = ls.GetString("EditDocument_tabMiscellaneous");
            gcCustomViewProduct.Text = ls.GetString("EditDocument_gcCustomViewProduct");
            tabReports.Caption = ls.GetString("EditDocument_tabReports");
            tabFinalScreenSetting.Caption = ls.GetString("EditDocument_tabFinalScreenSetting");
            tabFilter.Caption = ls.GetString("EditDocument_tabFilter");

            groupImport.Text = ls.GetString("EditDocument_groupImport");
            groupExport.Text = ls.GetString("EditDocument_groupExport");
            ceConvertReceiveToSaleOnExport.Text = ls.GetString("EditDocument_ceConvertReceiveToSaleOnExport");
            ceCloseErpDocumentOnExport.Text = ls.GetString("EditDocument_ceCloseErpDocumentOnExport");
            ceDisableAutomaticPostingInErp.Text = ls.GetString("EditDocument_ceDisableAutomaticPostingInErp");
            ceChangeLinkedWorkOrderStatus.Text = ls.GetString("EditDocument_ceChangeLinkedWorkOrderStatus");
            ceFEFOIssueMandatory.Text = ls.GetString("EditDocument_ceFEFOIssueMandatory");
            ceSaopShipping.Text = ls.GetString("EditDocument_ceSaopShipping");
            layoutControlItem9.Text = ls.GetString("EditDocument_layoutControlItem9");

            tabScanSettings.Caption = ls.GetString("EditDocument_tabScanSettings");
            gcScanCode.Text = ls.GetString("EditDocument_gcScanCode");
            gcNotes.Text = ls.GetString("EditDocument_gcNotes");
            gcOther.Text = ls.GetString("EditDocument_gcOther");

            ceAutomaticProductConfirm.Text = ls.GetString("EditDocument_ceAutomaticProductConfirm");
            ceBlockDocumentCloseIfNot100Completed.Text = ls.GetString("EditDocument_ceBlockDocumentCloseIfNot100Completed");
            ceHideDocumentNote.Text = ls.GetString("EditDocument_ceHideDocumentNote");
            ceHideDocumentInternalNote.Text = ls.GetString("EditDocument_ceHideDocumentInternalNote");
            ceHidePositionNote.Text = ls.GetString("EditDocument_ceHidePositionNote");
            ceHidePositionInternalNote.Text = ls.GetString("EditDocument_ceHidePositionInternalNote");

            cbeExportPositionOrder.Text = ls.GetString("EditDocument_cbeExportPositionOrder");
            lblExportPositionOrder.Text = ls.GetString("EditDocument_lblExportPositionOrder");

            ceCertificateWarning.Text = ls.GetString("EditDocument_ceCertificateWarning");
            ceDescriptionWarning.Text = ls.GetString("EditDocument_ceDescriptionWarning");
            ceNoteWarning.Text = ls.GetString("EditDocument_ceNoteWarning");
            ceTechnicalDescriptionWarning.Text = ls.GetString("EditDocument_ceTechnicalDescriptionWarning");
            ceWeightWarning.Text = ls.GetString("EditDocument_ceWeightWarning");
            layoutControlItem4.Text = ls.GetString("EditDocument_layoutControlItem4");

            lciGenerateLabel.Text = ls.GetString("EditDeliveryCarrierSetting_lciGenerateLabel");

            lciNextWarehouseMove.Text = ls.GetString("EditDocument_lciNextWarehouseMove");

            lcPrinterOnDocument.Text = ls.GetString("EditDocument_lcPrinterOnDocument");
            btnDeleteDocument.Text = ls.GetString("EditDocument_btnDeleteDocument");
            lblNumberOfCopies.Text = ls.GetString("EditDocument_lblNumberOfCopies");

            // Group names
            gcPrintFromSAOP.Text = ls.GetString("EditDocument_gcPrintFromSAOP");
            gcPrintPostLabels.Text = ls.GetString("EditDocument_gcPrintPostLabels");
            gcFilter.Text = ls.GetString("EditDocument_gcFilter");

            // CheckEdits on filter page
            ceCustomerName.Text = ls.GetString("EditDocument_ceCustomerName");
            ceErpHead.Text = ls.GetString("EditDocument_ceErpHead");
            ceWmsHead.Text = ls.GetString("EditDocument_ceWmsHead");
            ceCustomField1.Text = ls.GetString("EditDocument_ceCustomField1");
            ceCustomField2.Text = ls.GetString("EditDocument_ceCustomField2");
            ceDeliveryMethod.Text = ls.GetString("EditDocument_ceDeliveryMethod");
            cePaymentMethod.Text = ls.GetString("EditDocument_cePaymentMethod");
            ceRoute.Text = ls.GetString("EditDocument_ceRoute");
            ceDocumentType.Text = ls.GetString("EditDocument_ceDocumentType");
            cePickingBook.Text = ls.GetString("EditDocument_ceOrderType");
            ceStatus.Text = ls.GetString("EditDocument_ceStatus");
            ceOrderDateFrom.Text = ls.GetString("EditDocument_ceOrderDateFrom");

            // These fills run after the control texts and only add entries. There are separate
            // hidden lists for the general settings columns, the unlinked final-screen settings
            // and the linked final-screen settings.
            tabPickingLocalise();
            SetColumnCaptions();
            SetHiddenColumns();
            SetUnlinkedHiddenColumns();
            SetLinkedHiddenColumns();
        }

        /// <summary>
        /// Captions for the picking tab's checkboxes. Within this file it is called only from
        /// LocaliseFormControls.
        /// </summary>
        private void tabPickingLocalise()
        {
            ceEnableAddPosition.Text = ls.GetString("EditDocument_ceEnableAddPosition");
            ceAllowMTOAInput.Text = ls.GetString("EditDocument_ceAllowMTOAInput");
            ceUseConfirmedColumn.Text = ls.GetString("EditDocument_ceUseConfirmedColumn");
            ceDocumentAddInfoAutomaticConfirm.Text = ls.GetString("EditDocument_ceDocumentAddInfoAutomaticConfirm");
            ceAutomaticallyConfirmAllLocationsOnDocument.Text = ls.GetString("EditDocument_ceAutomaticallyConfirmAllLocationsOnDocument");
        }

        /// <summary>
        /// Maps raw column names to localised captions. Keys must stay unique within this method,
        /// because each is added once. Some keys use the shared Column_ resource prefix and others
        /// use the EditDocument_ prefix, so renaming a resource key means checking which prefix the
        /// column uses.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("LOCATION", ls.GetString("EditDocument_LOCATION"));
            columnCaptions.Add("DEFAULT_SOURCE_WH", ls.GetString("EditDocument_DEFAULT_SOURCE_WH"));
            columnCaptions.Add("DEFAULT_DESTINATION_WH", ls.GetString("EditDocument_DEFAULT_DESTINATION_WH"));
            columnCaptions.Add("OPTIONAL_SOURCE_WH", ls.GetString("EditDocument_OPTIONAL_SOURCE_WH"));
            columnCaptions.Add("OPTIONAL_DESTINATION_WH", ls.GetString("EditDocument_OPTIONAL_DESTINATION_WH"));
            columnCaptions.Add("DSCRIPTION", ls.GetString("EditDocument_OPTIONAL_DESTINATION_WH"));
            columnCaptions.Add("LOCATION_CODE", ls.GetString("EditDocument_LOCATION_CODE"));
            columnCaptions.Add("LOCATION_GROUP_ID", ls.GetString("EditDocument_LOCATION_GROUP_ID"));
            columnCaptions.Add("LOCATION_GROUP_NAME", ls.GetString("EditDocument_LOCATION_GROUP_NAME"));
            columnCaptions.Add("ID_DOCUMENT_ERP_SETTING", ls.GetString("Column_ID_DOCUMENT_ERP_SETTING"));
            columnCaptions.Add("ID_PRINT_TEMPLATE", ls.GetString("Column_ID_PRINT_TEMPLATE"));
            columnCaptions.Add("PRINT_TEMPLATE_NAME", ls.GetString("Column_PRINT_TEMPLATE_NAME"));
            columnCaptions.Add("DEFAULT_PRINT_TEMPLATE", ls.GetString("Column_DEFAULT_PRINT_TEMPLATE"));
            columnCaptions.Add("OPTIONAL_PRINT_TEMPLATE", ls.GetString("Column_OPTIONAL_PRINT_TEMPLATE"));
            columnCaptions.Add("IS_SELECTED", ls.GetString("Column_EMPTY"));
            columnCaptions.Add("ID_FINAL_SCREEN_SETTING", ls.GetString("Column_ID"));
            columnCaptions.Add("ID_DOCUMENT_ERP_SETTING_FINAL_SCREEN_SETTING_LINK", ls.GetString("Column_ID_DOCUMENT_ERP_SETTING_FINAL_SCREEN_SETTING_LINK"));
            columnCaptions.Add("IS_MANDATORY", ls.GetString("Column_IS_MANDATORY"));
            columnCaptions.Add("ALLOW_EDIT", ls.GetString("Column_ALLOW_EDIT"));
            columnCaptions.Add("DISPLAY_ORDER", ls.GetString("Column_DISPLAY_ORDER"));
            columnCaptions.Add("INSERT_DATE", ls.GetString("Column_INSERT_DATE"));
            columnCaptions.Add("TITLE", ls.GetString("Column_TITLE"));
            columnCaptions.Add("ALLOW_MANDATORY", ls.GetString("Column_ALLOW_MANDATORY"));
            columnCaptions.Add("GROUP_NAME", ls.GetString("EditDocument_GROUP_NAME"));
            columnCaptions.Add("ID_SIGNATURE_TYPE", ls.GetString("Column_ID_SIGNATURE_TYPE"));
        }

        /// <summary>
        /// Columns named here are hidden. ID_DOCUMENT_ERP_SETTING, LOCATION_GROUP_ID and
        /// ID_PRINT_TEMPLATE also receive captions in SetColumnCaptions, so a caption is already in
        /// place if one of them is taken off this list.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_DOCUMENT_ERP_SETTING");
            hiddenColumns.Add("ID_SETTING_TYPE");
            hiddenColumns.Add("INT_VALUE");
            hiddenColumns.Add("INT_VALUE_BOOL");
            hiddenColumns.Add("STRING_VALUE");
            hiddenColumns.Add("DECIMAL_VALUE");
            hiddenColumns.Add("LOCATION_GROUP_ID");
            hiddenColumns.Add("ID_PRINT_TEMPLATE");
            hiddenColumns.Add("ERP_DOCUMENT_TYPE");
        }

        /// <summary>
        /// Unlinked rows hide the per-link columns IS_MANDATORY, ALLOW_EDIT, DISPLAY_ORDER,
        /// GROUP_NAME and ID_SIGNATURE_TYPE, but keep ALLOW_MANDATORY visible. The linked list does
        /// the reverse for ALLOW_MANDATORY. Both lists hide the three id columns and INSERT_DATE.
        /// </summary>
        private void SetUnlinkedHiddenColumns()
        {
            hiddenColumnsUnlinkedFinalScreenSettings.Add("ID_FINAL_SCREEN_SETTING");
            hiddenColumnsUnlinkedFinalScreenSettings.Add("ID_DOCUMENT_ERP_SETTING_FINAL_SCREEN_SETTING_LINK");
            hiddenColumnsUnlinkedFinalScreenSettings.Add("ID_DOCUMENT_ERP_SETTING");
            hiddenColumnsUnlinkedFinalScreenSettings.Add("IS_MANDATORY");
            hiddenColumnsUnlinkedFinalScreenSettings.Add("ALLOW_EDIT");
            hiddenColumnsUnlinkedFinalScreenSettings.Add("DISPLAY_ORDER");
            hiddenColumnsUnlinkedFinalScreenSettings.Add("INSERT_DATE");
            hiddenColumnsUnlinkedFinalScreenSettings.Add("GROUP_NAME");
            hiddenColumnsUnlinkedFinalScreenSettings.Add("ID_SIGNATURE_TYPE");
        }

        /// <summary>
        /// Linked rows keep IS_MANDATORY, ALLOW_EDIT, DISPLAY_ORDER, GROUP_NAME and
        /// ID_SIGNATURE_TYPE visible for editing. They hide ALLOW_MANDATORY along with the ids and
        /// INSERT_DATE.
        /// </summary>
        private void SetLinkedHiddenColumns()
        {
            hiddenColumnsLinkedFinalScreenSettings.Add("ID_FINAL_SCREEN_SETTING");
            hiddenColumnsLinkedFinalScreenSettings.Add("ID_DOCUMENT_ERP_SETTING_FINAL_SCREEN_SETTING_LINK");
            hiddenColumnsLinkedFinalScreenSettings.Add("ID_DOCUMENT_ERP_SETTING");
            hiddenColumnsLinkedFinalScreenSettings.Add("ALLOW_MANDATORY");
            hiddenColumnsLinkedFinalScreenSettings.Add("INSERT_DATE");
        }

        /// <summary>
        /// Builds a new dictionary on every call, so a caller can change it without touching the
        /// form's shared collections. The id column gets the fixed caption "id" rather than a
        /// resource string. It is also the one column that GetPickingLinkHiddenColumns lists, so
        /// that caption stays hidden as long as both methods are used together.
        /// </summary>
        Dictionary<string, string> GetPickingLinkCaptions()
        {
            Dictionary<string, string> newDictionary = new Dictionary<string, string>();

            newDictionary.Add("LINKED", ls.GetString("Documents_LINKED"));
            newDictionary.Add("ID_PICKING_ERP_SETTING", "id");
            newDictionary.Add("ERP_DOCUMENT_TYPE", ls.GetString("Documents_ERP_DOCUMENT_TYPE"));
            newDictionary.Add("TITLE", ls.GetString("Documents_TITLE"));
            newDictionary.Add("OUTPUT_ID_DOCUMENT_ERP_SETTING", ls.GetString("Documents_OUTPUT_ID_DOCUMENT_ERP_SETTING"));

            return newDictionary;
        }

        /// <summary>
        /// Returns a new list on each call that holds only the picking-link id column. It must stay
        /// in step with the key used in GetPickingLinkCaptions.
        /// </summary>
        List<string> GetPickingLinkHiddenColumns()
        {
            List<string> newList = new List<string>();
            newList.Add("ID_PICKING_ERP_SETTING");
            return newList;
        }

        /// <summary>
        /// Creates a new GridLocalisation for each call and passes all four arguments through
        /// unchanged. The renaming and hiding themselves happen inside that class.
        /// </summary>
        void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            GridLocalisation gl = new GridLocalisation();

            gl.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        // If document type is selected which does not require any LocFrom and/or LocTo
        private void lueWMSTypes_EditValueChanged(object sender, EventArgs e)
        {
            // The cast gives null when no row is selected or the row is not a DocumentType. In
            // that case both checkboxes keep their current state.
            DocumentType selectedDocumentType = this.lueWMSTypes.GetSelectedDataRow() as DocumentType;
            if(selectedDocumentType != null)
            {
                // Each flag is copied straight across. Any value other than true clears the box,
                // so picking a type overwrites a tick the user set by hand. For example, a type
                // with only Location_from_required true ends with ceLocFrom ticked and ceLocTo
                // cleared.
                if (selectedDocumentType.Location_from_required == true) this.ceLocFrom.Checked = true; else this.ceLocFrom.Checked = false;
                if (selectedDocumentType.Location_to_required == true) this.ceLocTo.Checked = true; else this.ceLocTo.Checked = false;
            }
        }


        #region Document setting value changes
        /// <summary>
        /// Saves the cargo-list overship check as int setting 2003. The save runs only once
        /// _firstLoadComplete is true.
        /// </summary>
        private async void cbeCargoListCheckProductOvership_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (this._firstLoadComplete == true)
            {
                // The combo's items must be KeyValueObject instances whose Key converts to an int,
                // so a Key of 1 or "1" is saved as 1. A new value of another type fails the cast,
                // and a null one fails when Key is read.
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);
                // Because the handler awaits, the editor has already taken the new value when the
                // save returns, so a failed save puts the previous value back into the combo.
                if ((await this.mergeDocumentSettingIntValue(2003, newValue)) == false)
                {
                    e.Cancel = true;
                    // The flag is lowered while the old value is written back, so this handler's
                    // own guard skips a save for that restore; it is raised again right after.
                    // Because _firstLoadComplete is shared form state, any other handler that
                    // checks it also skips saving during the restore.
                    this._firstLoadComplete = false;
                    ((DevExpress.XtraEditors.BaseEdit)sender).EditValue = e.OldValue;
                    this._firstLoadComplete = true;
                }
            }
        }

        /// <summary>
        /// Saves the expired-serial due-date check as int setting 2006, gated by
        /// _settingsLoadComplete rather than _firstLoadComplete. On a failed save it only sets
        /// e.Cancel and does not write the previous value back. The Key conversion has the same
        /// precondition as in the overship handler.
        /// </summary>
        private async void cbeCheckExpiredSerialDueDate_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (this._settingsLoadComplete == true)
            {
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);
                if ((await this.mergeDocumentSettingIntValue(2006, newValue)) == false)
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region [Custom 1 and 2 Editable]
        /// <summary>
        /// Keeps the rule that custom field 1 can be obligatory only while it is editable.
        /// Unticking editable clears and locks obligatory. Ticking it again unlocks obligatory but
        /// leaves it unticked, so the user has to set it again.
        /// </summary>
        private void ceCF1Editable_CheckedChanged(object sender, EventArgs e)
        {
            if (!ceCF1Editable.Checked)
            {
                // Cleared before it is disabled, so a locked box can never stay ticked and carry
                // an obligatory flag for a field that cannot be edited.
                ceCF1Obligatory.Checked = false;
                ceCF1Obligatory.Enabled = false;
            }
            else
            {
                ceCF1Obligatory.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule as for field 1, applied to the custom field 2 pair.
        /// </summary>
        private void ceCF2Editable_CheckedChanged(object sender, EventArgs e)
        {
            if (!ceCF2Editable.Checked)
            {
                ceCF2Obligatory.Checked = false;
                ceCF2Obligatory.Enabled = false;
            }
            else
            {
                ceCF2Obligatory.Enabled = true;
            }
        }

        /// <summary>
        /// Date entry for field 1 can be obligatory only while date selection is on. Turning
        /// selection off clears and locks the obligatory box; turning it on only unlocks it.
        /// </summary>
        private void ceCF1DateSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (!ceCF1DateSelection.Checked)
            {
                ceCF1DateSelectionObligatory.Checked = false;
                ceCF1DateSelectionObligatory.Enabled = false;
            }
            else
            {
                ceCF1DateSelectionObligatory.Enabled = true;
            }
        }

        /// <summary>
        /// Same date-selection rule, applied to the custom field 2 pair.
        /// </summary>
        private void ceCF2DateSelection_CheckedChanged(object sender, EventArgs e)
        {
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
        #endregion


        #region [Custom 1, 2 and 3 Product]

        /// <summary>
        /// Turns the displayed caption back into its position code by comparing it with the same
        /// resource strings that label the choices. The code is then saved as string setting 1701
        /// once _settingsLoadComplete is true. The combo items must therefore be filled from these
        /// same ls keys in the current language, or no text will match.
        /// </summary>
        private async void CbProductCustomField1_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (this._settingsLoadComplete == true)
            {
                // Starting at 0 means a text that matches none of the six captions is saved as
                // "0", the same as the Code choice.
                int newValue = 0;

                // The matches are exact and case-sensitive. For example, with the ProductCategory1
                // caption selected, the chain stops at the fourth test, so newValue is 3 and "3"
                // is saved. A null new value throws at ToString.
                if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Code"))) newValue = 0;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Name"))) newValue = 1;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_DefaultEAN"))) newValue = 2;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory1"))) newValue = 3;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory2"))) newValue = 4;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ComparisonCode"))) newValue = 5;

                // The code is saved through the string variant, unlike the int settings above. On
                // failure only e.Cancel is set, and the previous selection is not restored.
                if ((await this.mergeDocumentSettingStringValue(1701, newValue.ToString())) == false)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion
    }
}
