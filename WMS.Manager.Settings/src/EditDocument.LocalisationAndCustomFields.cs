/*
 * Localises the document-settings form and saves individual document settings as the user changes
 * its controls. LocaliseFormControls fills labels, check boxes, tabs and radio items from resource
 * keys, then fills the column-caption and hidden-column collections that grid views receive
 * through RenameAndHideColumns. Change handlers turn a control's new state into an integer or
 * string and pass it, with a numeric setting id, to mergeDocumentSettingIntValue or
 * mergeDocumentSettingStringValue. A false result leads to cancelling the change, restoring the
 * old value or showing a message. Most handlers first check _settingsLoadComplete or
 * _firstLoadComplete, so values written into controls while the form is being filled are not saved
 * back.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Microsoft.Win32;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Documents;

namespace WMS.Manager.Settings
{
    public partial class EditDocument : XtraForm
    {
        /// <summary>
        /// Each caption comes from ls.GetString with a key built from the form name and the control
        /// name. Changing a control name in the designer therefore needs a matching resource key,
        /// or that control shows whatever GetString returns for an unknown key.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditDocument_FormTitle");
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

            // Radio items are addressed by position, so the group must have at least three items.
            // Their order has to match the SelectedIndex + 1 mapping in
            // rgScannedCodeReflection_EditValueChanged: item 0 is stored as 1, item 1 as 2 and
            // item 2 as 3.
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
            ceAllowNegativeAmountOnPosition.Text = ls.GetString("EditDocument_ceAllowNegativeAmountOnPosition");
            ceSerialNumberIsOptional.Text = ls.GetString("EditDocument_ceSerialNumberIsOptional");
            cePricerEnabled.Text = ls.GetString("EditDocument_cePricerEnabled");
            ceJungheinrichAPIEnabled.Text = ls.GetString("EditDocument_ceJungheinrichAPIEnabled");
            ceWmsOrder.Text = ls.GetString("EditDocument_ceWmsOrder");
            ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Text = ls.GetString("EditDocument_ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer");
            ceSetPositionNoteIfSerialOrDateNotAsExpected.Text = ls.GetString("EditDocument_ceSetPositionNoteIfSerialOrDateNotAsExpected");
            lblSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text = ls.GetString("EditDocument_lblSetDocumentNoteIfPositionNoteForSerialOrDateExists");

            // A null _document means the form is creating a new document setting, so the save
            // button gets the create-new caption instead of the plain save caption.
            btnSave.Text = _document == null ? ls.GetString("EditDocument_btnSave_createNew") : ls.GetString("EditDocument_btnSave");
            tabGeneral.Caption = ls.GetString("EditDocument_tabGeneral");
            tabWarehouseSettings.Caption = ls.GetString("EditDocument_tabWarehouseSettings");
            tabPicking.Caption = ls.GetString("EditDocument_tabPicking");

            tabPickingLink.Caption = ls.GetString("EditDocument_tabPickingLink");
            tabCargoList.Caption = ls.GetString("EditDocument_tabCargoList");
            tabOrderImportExport.Caption = ls.GetString("EditDocument_tabOrderImportExport");
            tabCustomFields.Caption = ls.GetString("EditDocument_tabCustomFields");
            tabCustomView.Caption = ls.GetString("EditDocument_tabCustomView");
            tabReports.Caption = ls.GetString("EditDocument_tabPrinting");
            tabMiscellaneous.Caption = ls.GetString("EditDocument_tabMiscellaneous");
            gcCustomViewProduct.Text = ls.GetString("EditDocument_gcCustomViewProduct");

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

            layoutControlItem4.Text = ls.GetString("EditDocument_layoutControlItem4");

            // This caption is read with a key from the EditDeliveryCarrierSetting resource group,
            // not the EditDocument group.
            lciGenerateLabel.Text = ls.GetString("EditDeliveryCarrierSetting_lciGenerateLabel");

            lcPrinterOnDocument.Text = ls.GetString("EditDocument_lcPrinterOnDocument");

            btnDeleteDocument.Text = ls.GetString("EditDocument_btnDeleteDocument");

            lblNumberOfCopies.Text = ls.GetString("EditDocument_lblNumberOfCopies");

            gcPrintFromSAOP.Text = ls.GetString("EditDocument_gcPrintFromSAOP");

            gcPrintPostLabels.Text = ls.GetString("EditDocument_gcPrintPostLabels");

            // The picking-tab captions and the grid column lists are filled last.
            // SetColumnCaptions and SetHiddenColumns only add to the shared collections, so they
            // run once, as part of localisation.
            tabPickingLocalise();
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void tabPickingLocalise()
        {

            ceEnableAddPosition.Text = ls.GetString("EditDocument_ceEnableAddPosition");
            ceAllowMTOAInput.Text = ls.GetString("EditDocument_ceAllowMTOAInput");
            ceUseConfirmedColumn.Text = ls.GetString("EditDocument_ceUseConfirmedColumn");
            ceDocumentAddInfoAutomaticConfirm.Text = ls.GetString("EditDocument_ceDocumentAddInfoAutomaticConfirm");
            ceAutomaticallyConfirmAllLocationsOnDocument.Text = ls.GetString("EditDocument_ceAutomaticallyConfirmAllLocationsOnDocument");
        }

        private void SetColumnCaptions()
        {
            // Maps database column names to localised headers in the shared columnCaptions
            // collection, which RenameAndHideColumns later applies to a grid view. Entries are
            // appended with Add rather than set by key.
            columnCaptions.Add("LOCATION", ls.GetString("EditDocument_LOCATION"));
            columnCaptions.Add("DEFAULT_SOURCE_WH", ls.GetString("EditDocument_DEFAULT_SOURCE_WH"));
            columnCaptions.Add("DEFAULT_DESTINATION_WH", ls.GetString("EditDocument_DEFAULT_DESTINATION_WH"));
            columnCaptions.Add("OPTIONAL_SOURCE_WH", ls.GetString("EditDocument_OPTIONAL_SOURCE_WH"));
            columnCaptions.Add("OPTIONAL_DESTINATION_WH", ls.GetString("EditDocument_OPTIONAL_DESTINATION_WH"));
            columnCaptions.Add("DSCRIPTION", ls.GetString("EditDocument_OPTIONAL_DESTINATION_WH"));
            columnCaptions.Add("LOCATION_CODE", ls.GetString("EditDocument_LOCATION_CODE"));
            // LOCATION_GROUP_ID gets a caption here and is also listed in SetHiddenColumns.
            columnCaptions.Add("LOCATION_GROUP_ID", ls.GetString("EditDocument_LOCATION_GROUP_ID"));
            columnCaptions.Add("LOCATION_GROUP_NAME", ls.GetString("EditDocument_LOCATION_GROUP_NAME"));
        }
        private void SetHiddenColumns()
        {
            // Id columns and the raw typed value columns of a setting row are listed here, so
            // grids given this list by RenameAndHideColumns do not show them.
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_DOCUMENT_ERP_SETTING");
            hiddenColumns.Add("ID_SETTING_TYPE");
            hiddenColumns.Add("INT_VALUE");
            hiddenColumns.Add("INT_VALUE_BOOL");
            hiddenColumns.Add("STRING_VALUE");
            hiddenColumns.Add("DECIMAL_VALUE");
            hiddenColumns.Add("LOCATION_GROUP_ID");
        }

        private Dictionary<string, string> GetPickingLinkCaptions()
        {
            // Unlike the field-based collections filled above, each call builds a new dictionary
            // for the picking-link grid, so calling this more than once adds nothing twice.
            Dictionary<string, string> linkCaptions = new Dictionary<string, string>();
            linkCaptions.Add("LINKED", ls.GetString("Documents_LINKED"));
            // The id column gets the literal caption "id" with no resource lookup.
            // GetPickingLinkHiddenColumns also hides it.
            linkCaptions.Add("ID_PICKING_ERP_SETTING", "id");
            linkCaptions.Add("ERP_DOCUMENT_TYPE", ls.GetString("Documents_ERP_DOCUMENT_TYPE"));
            linkCaptions.Add("TITLE", ls.GetString("Documents_TITLE"));
            linkCaptions.Add("OUTPUT_ID_DOCUMENT_ERP_SETTING", ls.GetString("Documents_OUTPUT_ID_DOCUMENT_ERP_SETTING"));
            return linkCaptions;
        }

        private List<string> GetPickingLinkHiddenColumns()
        {
            // A new list is returned on each call. It holds only the picking-link id column, so
            // the linked, type, title and output columns stay visible.
            List<string> pickingLinkHiddenColumns = new List<string>();
            pickingLinkHiddenColumns.Add("ID_PICKING_ERP_SETTING");
            return pickingLinkHiddenColumns;
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            // A new GridLocalisation is created for each call. The view, both lists and the XML
            // path are passed through unchanged.
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        private void lueWMSTypes_EditValueChanged(object sender, EventArgs e)
        {
            // GetSelectedDataRow returns the object behind the chosen lookup row. If no row is
            // selected or the row is not a DocumentType, dc is null and both check boxes keep
            // their current state.
            DocumentType dc = lueWMSTypes.GetSelectedDataRow() as DocumentType;
            if (dc != null)
            {
                // Both check boxes are overwritten from the type's required flags, so any manual
                // choice is replaced whenever the WMS type changes.
                if (dc.Location_from_required) ceLocFrom.Checked = true;
                else ceLocFrom.Checked = false;

                if (dc.Location_to_required) ceLocTo.Checked = true;
                else ceLocTo.Checked = false;
            }
        }

        private async void cbeCargoListCheckProductOvership_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // This handler is gated by _firstLoadComplete, not _settingsLoadComplete, so only that
            // flag suppresses saving while the combo is being filled.
            if (_firstLoadComplete)
            {
                //Convert from object to KeyValueObject to int
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);

                // A false result from the save puts the previous value back into the combo.
                if (!await mergeDocumentSettingIntValue(2003, newValue))
                {
                    e.Cancel = true;
                    // The flag is cleared while the old value is written back. The assignment
                    // raises EditValueChanging again, and with the flag false that nested call
                    // skips the save. The flag is then set again.
                    _firstLoadComplete = false;
                    ((BaseEdit)sender).EditValue = e.OldValue;
                    _firstLoadComplete = true;
                }
            }
        }

        private async void cbeCheckExpiredSerialDueDate_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // The combo items are KeyValueObject instances, and the Key, converted to int, is
                // the value stored for setting 2006.
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);

                if (!await mergeDocumentSettingIntValue(2006, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private void ceCF1Editable_CheckedChanged(object sender, EventArgs e)
        {
            // An unchecked editable field cannot be obligatory, so obligatory is cleared and
            // locked. Re-checking editable only unlocks obligatory and leaves it unchecked.
            if (!ceCF1Editable.Checked)
            {
                ceCF1Obligatory.Checked = false;
                ceCF1Obligatory.Enabled = false;
            }
            else
            {
                ceCF1Obligatory.Enabled = true;
            }
        }

        private void ceCF2Editable_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as for custom field 1: without editable, obligatory is cleared and
            // disabled.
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
        /// A date selection cannot be obligatory while date selection is off, so the obligatory box
        /// is cleared and disabled. Turning date selection back on only enables that box again.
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

        private async void CbProductCustomField1_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // The combo holds localised display text, so the stored code is found by comparing
                // against each localised option. For example, text equal to the ProductCategory1
                // string gives 3. Text that matches no option keeps 0, the same code as Code.
                int newValue = 0;
                if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Code"))) newValue = 0;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Name"))) newValue = 1;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_DefaultEAN"))) newValue = 2;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory1"))) newValue = 3;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory2"))) newValue = 4;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ComparisonCode"))) newValue = 5;

                // The code is saved as a string under setting 1701.
                // CeProductCustomField1Enabled_CheckedChanged saves an integer under the same id,
                // so the string part holds the chosen field and the integer part holds the enabled
                // flag.
                if (!await mergeDocumentSettingStringValue(1701, newValue.ToString()))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void CbProductCustomField2_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = 0;
                if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Code"))) newValue = 0;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Name"))) newValue = 1;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_DefaultEAN"))) newValue = 2;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory1"))) newValue = 3;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory2"))) newValue = 4;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ComparisonCode"))) newValue = 5;

                if (!await mergeDocumentSettingStringValue(1702, newValue.ToString()))
                {
                    // The old value is restored with this handler detached. Otherwise the
                    // assignment would raise EditValueChanging again and save the old selection a
                    // second time. The handler is attached again right after.
                    BaseEdit editor = (BaseEdit)sender;
                    editor.EditValueChanging -= CbProductCustomField2_EditValueChanging;
                    editor.EditValue = e.OldValue;
                    editor.EditValueChanging += CbProductCustomField2_EditValueChanging;
                }
            }
        }

        private async void CbProductCustomField3_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = 0;
                if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Code"))) newValue = 0;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Name"))) newValue = 1;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_DefaultEAN"))) newValue = 2;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory1"))) newValue = 3;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory2"))) newValue = 4;
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ComparisonCode"))) newValue = 5;

                // The display text is mapped to the same 0 to 5 codes as for fields 1 and 2 and
                // saved as a string under setting 1703.
                if (!await mergeDocumentSettingStringValue(1703, newValue.ToString()))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void CeProductCustomField1Enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_settingsLoadComplete)
            {
                CheckEdit ceProductCustomField1Enabled = (CheckEdit)sender;
                // CheckedChanged fires after the change, so Checked already holds the new state.
                // It is stored as 1 for checked and 0 for unchecked.
                bool newValue = ceProductCustomField1Enabled.Checked;

                // On a failed save the check box keeps its new state and only a message is shown,
                // unlike the combo handlers, which cancel or restore.
                if (!await mergeDocumentSettingIntValue(1701, ((newValue == true) ? 1 : 0)))
                {
                    XtraMessageBox.Show("EditDocument_CeProductCustomField1Enabled_CheckedChanged_error");
                }
            }
        }

        private async void CeProductCustomField2Enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_settingsLoadComplete)
            {
                CheckEdit ceProductCustomField2Enabled = (CheckEdit)sender;
                bool newValue = ceProductCustomField2Enabled.Checked;

                // Same as field 1, but the enabled flag is saved as the integer value of setting
                // 1702.
                if (!await mergeDocumentSettingIntValue(1702, ((newValue == true) ? 1 : 0)))
                {
                    XtraMessageBox.Show("EditDocument_CeProductCustomField1Enabled_CheckedChanged_error");
                }
            }
        }

        private async void CeProductCustomField3Enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_settingsLoadComplete)
            {
                CheckEdit ceProductCustomField3Enabled = (CheckEdit)sender;
                bool newValue = ceProductCustomField3Enabled.Checked;

                // Same as field 1, but the enabled flag is saved as the integer value of setting
                // 1703.
                if (!await mergeDocumentSettingIntValue(1703, ((newValue == true) ? 1 : 0)))
                {
                    XtraMessageBox.Show("EditDocument_CeProductCustomField1Enabled_CheckedChanged_error");
                }
            }
        }

        private async void ceDocumentAddInfoAutomaticConfirm_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // During EditValueChanging, Checked still holds the old state, so the stored value is
            // the new state. A box that was checked is being unchecked, giving 0, and an unchecked
            // box becomes 1.
            int newValue = 0;
            if (ceDocumentAddInfoAutomaticConfirm.Checked) newValue = 0;
            else newValue = 1;

            // This handler has no load-complete check, so it saves every time the event fires,
            // including during form filling.
            if (!await mergeDocumentSettingIntValue(1008, newValue))
            {
                // On failure the old state is written back into the check box through Checked
                // instead of cancelling the event.
                ceDocumentAddInfoAutomaticConfirm.Checked = (bool)e.OldValue;
            }
        }

        private async void ceCloseErpDocumentOnExport_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Checked is read before the change takes effect, so 0 here means the box is being
            // cleared and 1 means it is being set. The result is saved under setting 1009.
            int newValue = 0;
            if (ceCloseErpDocumentOnExport.Checked) newValue = 0;
            else newValue = 1;

            if (!await mergeDocumentSettingIntValue(1009, newValue))
            {
                ceCloseErpDocumentOnExport.Checked = (bool)e.OldValue;
            }
        }

        private async void ceDisableAutomaticPostingInErp_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = 0;
            // As above, the old Checked state is inverted to get the new state, which is saved
            // under setting 1010.
            if (ceDisableAutomaticPostingInErp.Checked) newValue = 0;
            else newValue = 1;

            if (!await mergeDocumentSettingIntValue(1010, newValue))
            {
                ceDisableAutomaticPostingInErp.Checked = (bool)e.OldValue;
            }
        }

        private async void cbeNavigatedRouteType_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // The route type comes from the KeyValueObject key of the chosen item and is saved
                // under setting 1011.
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);

                if (!await mergeDocumentSettingIntValue(1011, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void ceFEFOIssueMandatory_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // The old Checked state is inverted to get the new one: checked to unchecked saves
                // 0, and unchecked to checked saves 1.
                int newValue = 0;
                if (ceFEFOIssueMandatory.Checked) newValue = 0;
                else newValue = 1;

                if (!await mergeDocumentSettingIntValue(1012, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void rgScannedCodeReflection_EditValueChanged(object sender, EventArgs e)
        {
            // Radio indexes start at 0 and stored values start at 1. For example, the third item,
            // index 2, is saved as 3 under setting 1013.
            int newValue = rgScannedCodeReflection.SelectedIndex + 1;
            // The save result is not checked. The obsolete add-amount boxes below are enabled or
            // disabled from the selection whether or not the save succeeded.
            await mergeDocumentSettingIntValue(1013, newValue);
            //Enable and disable checkboxes
            if (rgScannedCodeReflection.SelectedIndex == 0)
            {
                // Only the first option, where one scan counts as one piece, lets the user change
                // the obsolete GS1 and packing add-amount boxes. Any other option disables both.
                ceAddAmountInGs1WhenScannedObsolete.Enabled = true;
                ceAddAmountInPackingWhenScannedObsolete.Enabled = true;
            }
            else
            {
                ceAddAmountInGs1WhenScannedObsolete.Enabled = false;
                ceAddAmountInPackingWhenScannedObsolete.Enabled = false;
            }
        }

        private async void ceAddPackAmountToPosition_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // As in the other check-box handlers, the pre-change Checked state is inverted
                // before it is saved under setting 2004. On failure, the old state is restored
                // into the box.
                int newValue = 0;
                if (ceAddPackAmountToPosition.Checked) newValue = 0;
                else newValue = 1;

                if (!await mergeDocumentSettingIntValue(2004, newValue))
                {
                    ceAddPackAmountToPosition.Checked = (bool)e.OldValue;
                }
            }
        }

        private async void ceAddAmountInGs1WhenScannedObsolete_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // The new state is again derived by inverting the current Checked value. It is
                // saved under setting 1014, and a failed save cancels the change.
                int newValue = 0;
                if (ceAddAmountInGs1WhenScannedObsolete.Checked) newValue = 0;
                else newValue = 1;

                if (!await mergeDocumentSettingIntValue(1014, newValue))
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
