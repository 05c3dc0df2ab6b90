/*
 * Saves each edit on the document settings form's check boxes, combos and radio group as soon as
 * it is made, then handles closing the form and the warehouse grid. Most handlers turn the
 * control's new state into an int or string and pass it, with a setting id, to
 * mergeDocumentSettingIntValue or mergeDocumentSettingStringValue. Where the handler checks it,
 * the bool result decides whether the edit is kept or undone. Many handlers do nothing while
 * _settingsLoadComplete is false. Some text values are only flagged as changed and are written by
 * saveValuesBeforeClosing, which FormClosing calls unless a linked final screen setting with id 11
 * lacks a signature type. The warehouse grid keeps a single selected row and offers select-all and
 * unselect-all menus for its two optional warehouse columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraSplashScreen;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
	public partial class EditDocument : XtraForm
	{
        /// <summary>
        /// Saves the choice for the second custom product field as a position number in string form
        /// under setting 1702. On a failed save it puts the previous value back into the editor.
        /// </summary>
        private async void CbProductCustomField2_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // The chosen entry's text is matched against six localized labels: Code gives 0,
                // Name 1, DefaultEAN 2, ProductCategory1 3, ProductCategory2 4 and ComparisonCode
                // 5. Picking the Name label therefore stores "1". Text that matches no label keeps
                // the starting 0.
                int newValue = 0;

                // The labels are read through ls.GetString when the change happens, so the combo's
                // items must come from the same localized keys, or no branch matches and 0 is
                // stored.
                if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Code"))) { newValue = 0; }
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Name"))) { newValue = 1; }
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_DefaultEAN"))) { newValue = 2; }
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory1"))) { newValue = 3; }
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory2"))) { newValue = 4; }
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ComparisonCode"))) { newValue = 5; }

                if (!await mergeDocumentSettingStringValue(1702, newValue.ToString()))
                {
                    // The handler is detached before EditValue is set back to e.OldValue and
                    // attached again afterwards. Without that, the restore would raise this
                    // handler again and try to save the old value as a new change.
                    BaseEdit editor = (BaseEdit)sender;
                    editor.EditValueChanging -= CbProductCustomField2_EditValueChanging;
                    editor.EditValue = e.OldValue;
                    editor.EditValueChanging += CbProductCustomField2_EditValueChanging;
                }
            }
        }

        /// <summary>
        /// Uses the same text-to-position mapping as the second field and saves under setting 1703.
        /// On a failed save it sets e.Cancel instead of writing the old value back into the editor.
        /// </summary>
        private async void CbProductCustomField3_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = 0;

                if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Code"))) { newValue = 0; }
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_Name"))) { newValue = 1; }
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_DefaultEAN"))) { newValue = 2; }
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory1"))) { newValue = 3; }
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ProductCategory2"))) { newValue = 4; }
                else if (e.NewValue.ToString().Equals(ls.GetString("EditDocument_ProductCustomView_ComparisonCode"))) { newValue = 5; }

                if (!await mergeDocumentSettingStringValue(1703, newValue.ToString()))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Saves the check box as 1 or 0 under setting 1701. CheckedChanged fires after the change,
        /// so Checked already holds the new state here, unlike the EditValueChanging handlers
        /// below. A failed save shows a message but leaves the box as the user set it.
        /// </summary>
        private async void CeProductCustomField1Enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_settingsLoadComplete)
            {
                bool newValue = ((CheckEdit)sender).Checked;

                if (!await mergeDocumentSettingIntValue(1701, newValue ? 1 : 0))
                {
                    XtraMessageBox.Show(ls.GetString("EditDocument_CeProductCustomField1Enabled_CheckedChanged_error"));
                }
            }
        }

        /// <summary>
        /// Same as the first enabled box, but saves under setting 1702.
        /// </summary>
        private async void CeProductCustomField2Enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_settingsLoadComplete)
            {
                bool newValue = ((CheckEdit)sender).Checked;

                if (!await mergeDocumentSettingIntValue(1702, newValue ? 1 : 0))
                {
                    XtraMessageBox.Show(ls.GetString("EditDocument_CeProductCustomField1Enabled_CheckedChanged_error"));
                }
            }
        }

        /// <summary>
        /// Same as the first enabled box, but saves under setting 1703.
        /// </summary>
        private async void CeProductCustomField3Enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_settingsLoadComplete)
            {
                bool newValue = ((CheckEdit)sender).Checked;

                if (!await mergeDocumentSettingIntValue(1703, newValue ? 1 : 0))
                {
                    XtraMessageBox.Show(ls.GetString("EditDocument_CeProductCustomField1Enabled_CheckedChanged_error"));
                }
            }
        }

        /// <summary>
        /// EditValueChanging fires before the box takes its new value, so Checked still holds the
        /// old state and is inverted. Ticking an unticked box gives 1, and clearing a ticked box
        /// gives 0. This handler has no _settingsLoadComplete check, so every change to the box is
        /// saved.
        /// </summary>
        private async void ceDocumentAddInfoAutomaticConfirm_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceDocumentAddInfoAutomaticConfirm.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.DOCUMENT_ADD_INFO_AUTOMATIC_CONFIRM, newValue))
            {
                // On a failed save e.OldValue is written back through Checked. e.OldValue must be
                // a boxed bool, or the cast throws.
                ceDocumentAddInfoAutomaticConfirm.Checked = (Boolean) e.OldValue;
            }
        }

        /// <summary>
        /// Inverted-Checked pattern with no load check. On a failed save it restores the old bool
        /// through Checked.
        /// </summary>
        private async void ceCloseErpDocumentOnExport_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceCloseErpDocumentOnExport.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.CLOSE_ERP_DOCUMENT_ON_EXPORT, newValue))
            {
                ceCloseErpDocumentOnExport.Checked = (bool)e.OldValue;
            }
        }

        /// <summary>
        /// Inverted-Checked pattern with no load check. On a failed save it restores the old bool
        /// through Checked.
        /// </summary>
        private async void ceDisableAutomaticPostingInErp_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceDisableAutomaticPostingInErp.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.DISABLE_AUTOMATIC_POSTING_IN_ERP, newValue))
            {
                ceDisableAutomaticPostingInErp.Checked = (bool)e.OldValue;
            }
        }

        /// <summary>
        /// The selected item must be a KeyValueObject, or the cast throws. Its Key goes through
        /// Convert.ToInt32, so a key of "3" or 3 both store 3. A failed save sets e.Cancel.
        /// </summary>
        private async void cbeNavigatedRouteType_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.NAVIGATED_ROUTE_TYPE, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated check box pattern: nothing is saved before the settings load completes. The
        /// inverted Checked value is stored, and a failed save sets e.Cancel.
        /// </summary>
        private async void ceFEFOIssueMandatory_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceFEFOIssueMandatory.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.FEFO_ISSUE_MANDATORY, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// This runs on EditValueChanged, so SelectedIndex already reflects the new choice. The
        /// stored value is one-based: the first option stores 1 and the second stores 2. The save
        /// result is not checked, so the dependent boxes are updated whatever it returns.
        /// </summary>
        private async void rgScannedCodeReflection_EditValueChanged(object sender, EventArgs e)
        {
            int newValue = rgScannedCodeReflection.SelectedIndex + 1;

            await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SCANNED_CODE_REFLECTION, newValue);

            // The two add-amount boxes whose names end in Obsolete can only be changed while the
            // first option is selected. Any other option disables both.
            if (rgScannedCodeReflection.SelectedIndex == 0)
            {
                ceAddAmountInGs1WhenScannedObsolete.Enabled = true;
                ceAddAmountInPackingWhenScannedObsolete.Enabled = true;
            }
            else
            {
                ceAddAmountInGs1WhenScannedObsolete.Enabled = false;
                ceAddAmountInPackingWhenScannedObsolete.Enabled = false;
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern using the literal setting id 2004. On a failed save it
        /// restores the old bool through Checked.
        /// </summary>
        private async void ceAddPackAmountToPosition_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceAddPackAmountToPosition.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(2004, newValue))
                {
                    ceAddPackAmountToPosition.Checked = (Boolean) e.OldValue;
                }
            }
        }

        /// <summary>
        /// Writes the same setting id as ceAddAmountInGs1WhenScanned below, so both boxes feed one
        /// stored value. This box is enabled only while the first scanned-code option is selected.
        /// </summary>
        private async void ceAddAmountInGs1WhenScannedObsolete_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceAddAmountInGs1WhenScannedObsolete.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.ADD_AMOUNT_IN_GS1_WHEN_SCANNED, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Shares its setting id with ceAddAmountInPackingWhenScanned below. It is enabled or
        /// disabled together with the GS1 box above by rgScannedCodeReflection.
        /// </summary>
        private async void ceAddAmountInPackingWhenScannedObsolete_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceAddAmountInPackingWhenScannedObsolete.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.ADD_AMOUNT_IN_PACKING_WHEN_SCANNED, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. A failed save sets e.Cancel.
        /// </summary>
        private async void ceFillToTheExpectedQuantity_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceFillToTheExpectedQuantity.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.FILL_AMOUNT_TO_EXPECTED_QUANTITY_WHEN_SCANNED, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern on the same setting as the GS1 box whose name ends in
        /// Obsolete.
        /// </summary>
        private async void ceAddAmountInGs1WhenScanned_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceAddAmountInGs1WhenScanned.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.ADD_AMOUNT_IN_GS1_WHEN_SCANNED, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern on the same setting as the packing box whose name ends in
        /// Obsolete.
        /// </summary>
        private async void ceAddAmountInPackingWhenScanned_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceAddAmountInPackingWhenScanned.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.ADD_AMOUNT_IN_PACKING_WHEN_SCANNED, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. A failed save sets e.Cancel.
        /// </summary>
        private async void ceAddOnePiece_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceAddOnePiece.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.ADD_ONE_PIECE_WHEN_SCANNED, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. A failed save sets e.Cancel.
        /// </summary>
        private async void ceAllowIssueLotNotOnStock_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceAllowIssueLotNotOnStock.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.ALLOW_ISSUE_LOT_NOT_ON_STOCK, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. A failed save sets e.Cancel.
        /// </summary>
        private async void ceSaopGetPdf_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceSaopGetPdf.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SAOP_GET_PDF_FOR_DOCUMENT, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Only flags the report id as edited. The text is read, parsed and saved by
        /// saveValuesBeforeClosing when the form closes. Edits made before the load completes leave
        /// the flag unset, so they are never written.
        /// </summary>
        private void teSaopReportId_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                _saopReportIdForDocumentValueChanged = true;
            }
        }

        private void EditDocument_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool isSignatureTypeIdEmpty = false;

            // Closing is refused while any linked final screen setting with id 11 has no signature
            // type. The loop stops at the first such entry.
            foreach (FinalScreenSetting fs in _linkedFinalScreenSettingList)
            {
                if (fs.id_final_screen_setting == 11 && fs.id_signature_type == null)
                {
                    isSignatureTypeIdEmpty = true;
                    break;
                }
            }
            if (!isSignatureTypeIdEmpty)
            {
                // saveValuesBeforeClosing is async void and is not awaited. The grid layouts below
                // are therefore saved while its setting writes may still be pending.
                saveValuesBeforeClosing();

                // Column filters are cleared before each grid is handed to a fresh
                // GridLocalisation. The file is named after the grid control plus .xml, for
                // example gcFinalScreenSettings.xml, under this form's name.
                gvFinalScreenSettings.ClearColumnsFilter();
                GridLocalisation gl = new GridLocalisation();
                gl.SaveGrid(gcFinalScreenSettings, FormName, gcFinalScreenSettings.Name + ".xml");

                gvFinalScreenSettingsLinkedToDocument.ClearColumnsFilter();
                gl = new GridLocalisation();
                gl.SaveGrid(gcFinalScreenSettingsLinkedToDocument, FormName, gcFinalScreenSettingsLinkedToDocument.Name + ".xml");
            }
            else
            {
                // Cancelling keeps the form open, so the user can fill in the missing signature
                // type and close again.
                e.Cancel = true;
                XtraMessageBox.Show(ls.GetString("EditDocument_signature_type_is_empty"), ls.GetString("EditDocument_tabFinalScreenSetting"));
            }

        }

        /// <summary>
        /// Writes every value whose changed flag is set, one await after another. For each text
        /// box, non-empty text is saved as typed and empty text saves null, so clearing
        /// teDefaultCustomer sends null under 1055, not an empty string.
        /// </summary>
        private async void saveValuesBeforeClosing()
        {
            if (_saopReportIdForDocumentValueChanged)
            {
                if (!String.IsNullOrEmpty(teSaopReportId.Text))
                {
                    // The report id box is turned into an int here. Text that is not a whole number
                    // in Int32 range is not saved.
                    int newValue;
                    if (int.TryParse(teSaopReportId.Text, out newValue))
                        await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SAOP_REPORT_ID_FOR_DOCUMENT, newValue);
                }
                else
                {
                    await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SAOP_REPORT_ID_FOR_DOCUMENT, null);
                }
            }

            // The next-warehouse-move, default-customer, warehouse-receipt and document-type texts
            // go through the string merge with literal ids 1052, 1055, 1053 and 1060.
            if (_nextWarehouseMoveValueChanged)
            {
                if (!String.IsNullOrEmpty(teNextWarehouseMove.Text))
                {
                    await mergeDocumentSettingStringValue(1052, teNextWarehouseMove.Text);
                }
                else
                {
                    await mergeDocumentSettingStringValue(1052, null);
                }
            }

            if (_defaultCustomerValueChanged)
            {
                if (!String.IsNullOrEmpty(teDefaultCustomer.Text))
                {
                    await mergeDocumentSettingStringValue(1055, teDefaultCustomer.Text);
                }
                else
                {
                    await mergeDocumentSettingStringValue(1055, null);
                }
            }

            if (_addWarehouseReceiptAfterWorkOrderMoveValueChanged)
            {
                if (!String.IsNullOrEmpty(teAddWarehouseReceipt.Text))
                {
                    await mergeDocumentSettingStringValue(1053, teAddWarehouseReceipt.Text);
                }
                else
                {
                    await mergeDocumentSettingStringValue(1053, null);
                }
            }

            if (_documentTypeForAddDocumentValueChanged)
            {
                if (!String.IsNullOrEmpty(teDocumentTypeForAddDocument.Text))
                {
                    await mergeDocumentSettingStringValue(1060, teDocumentTypeForAddDocument.Text);
                }
                else
                {
                    await mergeDocumentSettingStringValue(1060, null);
                }
            }

            // The linked final screen settings are written as a whole list, and only when their
            // display order was flagged as changed.
            if (_linkedFinalScreenSettingDisplayOrderValueChanged)
            {
                await UpdateDocumentErpSettingFinalScreenSettingLink(_linkedFinalScreenSettingList);
            }
        }

        /// <summary>
        /// Inverted-Checked pattern with no load check, using the literal id 1022. On a failed save
        /// it restores the old bool.
        /// </summary>
        private async void ceChangeLinkedWorkOrderStatus_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceChangeLinkedWorkOrderStatus.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(1022, newValue))
            {
                ceChangeLinkedWorkOrderStatus.Checked = (Boolean) e.OldValue;
            }
        }

        /// <summary>
        /// Inverted-Checked pattern with no load check. On a failed save it restores the old bool.
        /// </summary>
        private async void ceSaopShipping_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceSaopShipping.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SAOP_CREATE_EXPORTING_SHIPMENT_INVOICE, newValue))
            {
                ceSaopShipping.Checked = (Boolean) e.OldValue;
            }
        }

        /// <summary>
        /// KeyValueObject combo pattern with the literal id 2009. The Key is converted to int, and
        /// a failed save sets e.Cancel.
        /// </summary>
        private async void cbeUserLockDocument_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);

                if (!await mergeDocumentSettingIntValue(2009, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Inverted-Checked pattern with no load check. On a failed save it restores the old bool.
        /// </summary>
        private async void ceImportEmptyDocument_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceImportEmptyDocument.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.IMPORT_EMPTY_DOCUMENT, newValue))
            {
                ceImportEmptyDocument.Checked = (Boolean) e.OldValue;
            }
        }

        /// <summary>
        /// The label-generation combo can only be edited while the number-of-packages box is
        /// ticked. No setting is saved here.
        /// </summary>
        private void ceSetNumberOfPackages_CheckedChanged(object sender, EventArgs e)
        {
            if (ceSetNumberOfPackages.Checked)
            {
                cbeGenerateLabel.ReadOnly = false;
            }
            else
            {
                cbeGenerateLabel.ReadOnly = true;
            }
        }

        private void cbeCheckExpiredSerialDueDate_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyValueObject combo pattern. The combo is read-only unless ceSetNumberOfPackages is
        /// ticked.
        /// </summary>
        private async void cbeGenerateLabel_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.GENERATE_LABEL, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// KeyValueObject combo pattern. The Key is converted to int, and a failed save sets
        /// e.Cancel.
        /// </summary>
        private async void cbLimitAmountByPackages_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// One of four note-hiding boxes that share the ungated inverted-Checked pattern. Each
        /// restores e.OldValue through Checked on a failed save.
        /// </summary>
        private async void ceHideDocumentNote_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceHideDocumentNote.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.HIDE_DOCUMENT_NOTE, newValue))
            {
                ceHideDocumentNote.Checked = (Boolean) e.OldValue;
            }
        }

        /// <summary>
        /// Same ungated pattern for the document's internal note.
        /// </summary>
        private async void ceHideDocumentInternalNote_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceHideDocumentInternalNote.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.HIDE_DOCUMENT_INTERNAL_NOTE, newValue))
            {
                ceHideDocumentInternalNote.Checked = (Boolean) e.OldValue;
            }
        }

        /// <summary>
        /// Same ungated pattern for the position note.
        /// </summary>
        private async void ceHidePositionNote_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceHidePositionNote.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.HIDE_POSITION_NOTE, newValue))
            {
                ceHidePositionNote.Checked = (Boolean) e.OldValue;
            }
        }

        /// <summary>
        /// Same ungated pattern for the position's internal note.
        /// </summary>
        private async void ceHidePositionInternalNote_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceHidePositionInternalNote.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.HIDE_POSITION_INTERNAL_NOTE, newValue))
            {
                ceHidePositionInternalNote.Checked = (Boolean) e.OldValue;
            }
        }

        /// <summary>
        /// Inverted-Checked pattern with no load check. On a failed save it restores the old bool.
        /// </summary>
        private async void ceAutomaticallyConfirmAllLocationsOnDocument_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceAutomaticallyConfirmAllLocationsOnDocument.Checked ? 0 : 1;

            if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT, newValue))
            {
                ceAutomaticallyConfirmAllLocationsOnDocument.Checked = (Boolean) e.OldValue;
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. A failed save sets e.Cancel.
        /// </summary>
        private async void ceAllowConnectingMultipleDocuments_EditValueChanging_1(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceAllowConnectingMultipleDocuments.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.ALLOW_CONNECTING_MULTIPLE_DOCUMENTS, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// KeyValueObject combo pattern. The Key is converted to int, and a failed save sets
        /// e.Cancel.
        /// </summary>
        private async void cbeExportPositionOrder_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.EXPORT_POSITION_ORDER, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern with the literal id 2010.
        /// </summary>
        private async void ceExportPositionNoteToSaopWorkOrder_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceExportPositionNoteToSaopWorkOrder.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(2010, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. A failed save sets e.Cancel.
        /// </summary>
        private async void ceBlockDocumentCloseIfNot100Completed_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceBlockDocumentCloseIfNot100Completed.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. A failed save sets e.Cancel.
        /// </summary>
        private async void ceAutomaticProductConfirm_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceAutomaticProductConfirm.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.AUTOMATIC_PRODUCT_CONFIRM, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. A failed save sets e.Cancel.
        /// </summary>
        private async void ceAllowNegativeAmountOnPosition_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceAllowNegativeAmountOnPosition.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.ALLOW_NEGATIVE_AMOUNT_ON_POSITION, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. A failed save sets e.Cancel.
        /// </summary>
        private async void ceSetPositionNoteIfSerialOrDateNotAsExpected_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceSetPositionNoteIfSerialOrDateNotAsExpected.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. A failed save sets e.Cancel.
        /// </summary>
        private async void ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// KeyValueObject combo pattern. The Key is converted to int, and a failed save sets
        /// e.Cancel.
        /// </summary>
        private async void cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Keeps the warehouse grid to one selected row. For example, if row A is selected and the
        /// user adds row B, two rows are selected, so the selection is cleared and only B is
        /// selected again.
        /// </summary>
        private void gvWarehouses_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (sender as DevExpress.XtraGrid.Views.Grid.GridView);

            if (e.Action == System.ComponentModel.CollectionChangeAction.Add && view.GetSelectedRows().Length > 1) view.ClearSelection();
            // This runs for every selection action, including removals. e.ControllerRow is a
            // data-source index, so it is turned into a row handle first.
            view.SelectRow(view.GetRowHandle(e.ControllerRow));
        }

        /// <summary>
        /// For the column-header menu of the two optional warehouse columns, the standard items are
        /// replaced by select-all and unselect-all. Each item carries the column's field name in
        /// its Tag.
        /// </summary>
        private void gvWarehouses_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Clicks outside any column have no HitInfo.Column, so the menu is left as it is.
            if (e.HitInfo.Column != null)
            {
                string fieldName = e.HitInfo.Column.FieldName;

                if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column && (fieldName == "optional_source_wh" || fieldName == "optional_destination_wh"))
                {
                    DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
                    menu.Items.Clear();
                    menu.Items.Add(CreateSubMenuSelectAll(fieldName));
                    menu.Items.Add(CreateSubMenuUnselectAll(fieldName));
                }
            }
        }

        /// <summary>
        /// The icon is set only when the image collection holds the key. Otherwise the item has
        /// text only.
        /// </summary>
        private DXMenuItem CreateSubMenuSelectAll(string fieldName)
        {
            DXMenuItem item = new DXMenuItem(ls.GetString("EditDocument_selectAll"), new EventHandler(SelectAllItem_Click));
            item.Tag = fieldName;
            if (navbarImageCollection.Images.Keys.Contains("apply_16x16.png"))
                item.Image = navbarImageCollection.Images["apply_16x16.png"];
            return item;
        }

        /// <summary>
        /// Mirrors CreateSubMenuSelectAll, using the cancel image and UnselectAllItem_Click.
        /// </summary>
        private DXMenuItem CreateSubMenuUnselectAll(string fieldName)
        {
            DXMenuItem item = new DXMenuItem(ls.GetString("EditDocument_unselectAll"), new EventHandler(UnselectAllItem_Click));
            item.Tag = fieldName;
            if (navbarImageCollection.Images.Keys.Contains("cancel_16x16.png"))
                item.Image = navbarImageCollection.Images["cancel_16x16.png"];
            return item;
        }

        /// <summary>
        /// Sets the clicked column's flag on every row that passes the grid's current filter, in
        /// display order. Rows hidden by the filter are not touched.
        /// </summary>
        private async void SelectAllItem_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            string fieldName = item.Tag.ToString();
            // Every row object is expected to be a DocumentWarehouses, or the foreach cast throws.
            List<object> filteredList = (List<object>)gvWarehouses.DataController.GetAllFilteredAndSortedRows();
            List<DocumentWarehouses> documentWarehouses = new List<DocumentWarehouses>();

            // The menu is only built for the two optional columns, so one branch always matches.
            // Both branches give the row its setting id and the location's id as int_value.
            foreach (DocumentWarehouses dw in filteredList)
            {
                if (fieldName == "optional_source_wh")
                {
                    dw.optional_source_wh = true;
                    dw.id_setting_type = IFC.DOCUMENT_SETTING.OPTIONAL_SOURCE_WAREHOUSE;
                }
                else if (fieldName == "optional_destination_wh")
                {
                    dw.optional_destination_wh = true;
                    dw.id_setting_type = IFC.DOCUMENT_SETTING.OPTIONAL_DESTINATION_WAREHOUSE;
                }
                dw.int_value = dw.location.location_id;
                documentWarehouses.Add(dw);
            }
            // The whole list is sent in one insert call, and then the grid is redrawn so the
            // ticked flags show.
            await InsertAllOptionalWarehousesForDocumentAsync(documentWarehouses);
            gvWarehouses.RefreshData();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clears the clicked column's flag on every filtered row and sends the list to the delete
        /// call. It mirrors SelectAllItem_Click otherwise.
        /// </summary>
        private async void UnselectAllItem_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            string fieldName = item.Tag.ToString();
            List<object> filteredList = (List<object>)gvWarehouses.DataController.GetAllFilteredAndSortedRows();
            List<DocumentWarehouses> documentWarehouses = new List<DocumentWarehouses>();

            foreach (DocumentWarehouses dw in filteredList)
            {
                if (fieldName == "optional_source_wh")
                {
                    dw.optional_source_wh = false;
                    dw.id_setting_type = IFC.DOCUMENT_SETTING.OPTIONAL_SOURCE_WAREHOUSE;
                }
                else if (fieldName == "optional_destination_wh")
                {
                    dw.optional_destination_wh = false;
                    dw.id_setting_type = IFC.DOCUMENT_SETTING.OPTIONAL_DESTINATION_WAREHOUSE;
                }
                dw.int_value = dw.location.location_id;
                documentWarehouses.Add(dw);
            }
            await DeleteAllOptionalWarehousesForDocumentAsync(documentWarehouses);
            gvWarehouses.RefreshData();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unlike most checkbox handlers, a failed save here puts the old value back directly
        /// instead of cancelling the change. The load gate is lowered while the value is restored,
        /// so the restore is not saved again.
        /// </summary>
        private async void ceCertificateWarning_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceCertificateWarning.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.PANTHEON_SHOW_CERTIFICATE_WARNING, newValue))
                {
                    _settingsLoadComplete = false;
                    ceCertificateWarning.Checked = (bool)e.OldValue;
                    _settingsLoadComplete = true;
                }
            }
        }

        /// <summary>
        /// Gated inverted-Checked pattern. On a failed save it writes e.OldValue back through
        /// Checked.
        /// </summary>
        private async void ceNoteWarning_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                int newValue = ceNoteWarning.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.PANTHEON_SHOW_NOTE_WARNING, newValue))
                {
                    ceNoteWarning.Checked = (bool)e.OldValue;
                }
            }
        }
    }
}
