/*
 * Copies a list of settings into the controls of the document edit form, one setting type at a
 * time. Each setting is found with List.Find by id_setting_type, so only the first record of a
 * type counts and a missing type gives null. Flags become check-box states that are checked only
 * when int_value is 1. Text settings fill text edits. Choice settings select the combo item whose
 * key, or printer id, equals int_value. The method only writes controls and one field and saves
 * nothing, and the combo editors must already hold their items when it is called.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings {
    public partial class EditDocument : XtraForm {

        /// <summary>
        /// settList must not be null, since Find is called on it directly. A missing setting type
        /// does not leave its control as it was: most controls are reset to unchecked, empty text
        /// or the first combo item. A few combos noted below are the exception, so the form mostly
        /// shows the same state whatever it held before the call.
        /// </summary>
        private void fillSettingControls(List<DocumentSetting> settList) {
            // Stores the list passed in on the form before any control is filled; the lookups
            // below read from the parameter, which refers to the same list.
            _documentSettingList = settList;

            // Added adding position
            var s = settList.Find(x => x.id_setting_type == (int)Setting.AddNewPosition);
            // The lifted comparison s?.int_value == 1 is true only when a setting exists and its
            // int_value is exactly 1. A missing setting, a null int_value, 0 or 2 all give false
            // and clear the check box. Every later check box follows this rule.
            ceEnableAddPosition.Checked = s?.int_value == 1;
            // Allow MTOA input
            s = settList.Find(x => x.id_setting_type == (int)Setting.AddNoPackagedMtoaPosition);
            ceAllowMTOAInput.Checked = s?.int_value == 1;
            // cause an alternative amount, which corresponds to one pack, to the document position    
            s = settList.Find(x => x.id_setting_type == (int)Setting.CauseSomeAmountCorrespondingOfPacking);
            ceAddPackAmountToPosition.Checked = s?.int_value == 1;
            // Set number of packages
            s = settList.Find(x => x.id_setting_type == (int)Setting.SetNumberOfPackages);
            ceSetNumberOfPackages.Checked = s?.int_value == 1;
            // Use confirmed quantity column
            s = settList.Find(x => x.id_setting_type == (int)Setting.ShowConfirmedAmountColumn);
            ceUseConfirmedColumn.Checked = s?.int_value == 1;
            // Automatically confirm all locations on document
            s = settList.Find(x => x.id_setting_type == (int)Setting.AutomaticallyConfirmAllLocationsOnDocument);
            ceAutomaticallyConfirmAllLocationsOnDocument.Checked = s?.int_value == 1;
            // Display manufacturing order category
            s = settList.Find(x => x.id_setting_type == (int)Setting.DisplayManufacturerCategory);
            ceDepartment.Checked = s?.int_value == 1;
            // Default Confirm Order status
            s = settList.Find(x => x.id_setting_type == (int)Setting.DefaultOrderConfirmStatus);
            ceDefaultOrderConfirmStatus.Checked = s?.int_value == 1;
            // Block export
            s = settList.Find(x => x.id_setting_type == (int)Setting.BlockExport);
            ceBlockExport.Checked = s?.int_value == 1;
            // Convert receive type into sale
            s = settList.Find(x => x.id_setting_type == (int)Setting.ConvertReceiveToSaleOnExport);
            ceConvertReceiveToSaleOnExport.Checked = s?.int_value == 1;
            // Close erp document      
            s = settList.Find(x => x.id_setting_type == (int)Setting.ErpCloseOnExport);
            ceCloseErpDocumentOnExport.Checked = s?.int_value == 1;
            // Disables automatic posting in erp
            s = settList.Find(x => x.id_setting_type == (int)Setting.ErpDisableAutomaticPostingInErp);
            ceDisableAutomaticPostingInErp.Checked = s?.int_value == 1;
            // Fefo issue mantadory
            s = settList.Find(x => x.id_setting_type == (int)Setting.FefoIssueMandatory);
            ceFEFOIssueMandatory.Checked = s?.int_value == 1;
            // Allow issue lot not on stock
            s = settList.Find(x => x.id_setting_type == (int)Setting.AllowIssueLotNotOnStock);
            ceAllowIssueLotNotOnStock.Checked = s?.int_value == 1;
            // SAOP Get PDF
            s = settList.Find(x => x.id_setting_type == (int)Setting.SaopGetPdf);
            ceSaopGetPdf.Checked = s?.int_value == 1;
            // SAOP Report
            s = settList.Find(x => x.id_setting_type == (int)Setting.SaopReportId);
            // A missing setting or a null int_value gives empty text; otherwise the number is
            // shown as text, so int_value 12 becomes "12".
            teSaopReportId.Text = s?.int_value?.ToString() ?? "";
            // Change config number of copies
            s = settList.Find(x => x.id_setting_type == (int)Setting.ChangeConfigNumberOfCopies);
            // The setting ChangeConfigNumberOfCopies fills the check box named
            // ceChangeLinkedWorkOrderStatus, so trace this value by its setting type, not by the
            // control name.
            ceChangeLinkedWorkOrderStatus.Checked = s?.int_value == 1;
            // Always send to SAOP shipping
            s = settList.Find(x => x.id_setting_type == (int)Setting.AlwaysSendSaopShipping);
            ceSaopShipping.Checked = s?.int_value == 1;
            // Import empty document
            s = settList.Find(x => x.id_setting_type == (int)Setting.ImportEmptyDocument);
            ceImportEmptyDocument.Checked = s?.int_value == 1;
            // Allow connecting multiple documents
            s = settList.Find(x => x.id_setting_type == (int)Setting.AllowConnectingMultipleDocuments);
            ceAllowConnectingMultipleDocuments.Checked = s?.int_value == 1;
            // Export Position Note To Saop Work Order
            s = settList.Find(x => x.id_setting_type == (int)Setting.ExportDocumentNoteToSaop);
            // ExportDocumentNoteToSaop fills the position-note check box here, and
            // ExportDocumentNoteActiveWhenExportingDoesntWork fills the document-note box below;
            // the mapping goes by setting type, not by the control name.
            ceExportPositionNoteToSaopWorkOrder.Checked = s?.int_value == 1;

            // Export Document Note To Saop Work Order  
            s = settList.Find(x => x.id_setting_type == (int)Setting.ExportDocumentNoteActiveWhenExportingDoesntWork);
            ceExportDocumentNoteToSaopWorkOrder.Checked = s?.int_value == 1;
            // Automatic product confirm on reception
            s = settList.Find(x => x.id_setting_type == (int)Setting.AutomaticProductConfirmOnReception);
            ceAutomaticProductConfirm.Checked = s?.int_value == 1;
            // Block document close if it is not 100% completed  
            s = settList.Find(x => x.id_setting_type == (int)Setting.BlockIncompleteDocumentsLines);
            ceBlockDocumentCloseIfNot100Completed.Checked = s?.int_value == 1;
            // Allow negative amount on position  
            s = settList.Find(x => x.id_setting_type == (int)Setting.ProposeNegativeAmountOnAdd);
            // The setting type read is ProposeNegativeAmountOnAdd; its int_value of 1 checks the
            // negative-amount box.
            ceAllowNegativeAmountOnPosition.Checked = s?.int_value == 1;
            //note for position  
            s = settList.Find(x => x.id_setting_type == (int)Setting.SetPositionNoteIfSerialOrDateNotAsExpected);
            ceSetPositionNoteIfSerialOrDateNotAsExpected.Checked = s?.int_value == 1;
            // The note text comes from string_value of the same record that drives the check box,
            // whether or not that box ends up checked. With no setting the text edit is emptied.
            teSetPositionNoteIfSerialOrDateNotAsExpected.Text = s != null ? s.string_value : "";
            // Set Position Note If Serial Date Shoter Than The Minumum For The Customer  
            s = settList.Find(x => x.id_setting_type == (int)Setting.SetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer);
            ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Checked = s?.int_value == 1;
            // Same pairing as the previous setting: int_value gives the flag and string_value
            // gives the note text, both from one record.
            teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Text = s != null ? s.string_value : "";
            // Serial number 1s optional
            s = settList.Find(x => x.id_setting_type == 1046);
            ceSerialNumberIsOptional.Checked = s?.int_value == 1;
            // Number of copies when printing the document
            s = settList.Find(x => x.id_setting_type == (int)Setting.NumberOfCopiesPrintingDocument);
            // Gives the same result as the SaopReportId read: empty text when the setting or its
            // int_value is missing, otherwise the number as text.
            teNumberOfCopies.Text = s?.int_value == null ? "" : s.int_value.ToString();
            // Set Document note if position note for serial or date exists
            s = settList.Find(x => x.id_setting_type == 1039);
            // Each item's Key is cast to int and compared with int_value. The loop has no break,
            // so when several items share a key the last one wins, and when none matches the combo
            // keeps its current EditValue. The text is set from string_value in both cases.
            if (s != null) {
                for (int i = 0; i < cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items.Count; i++) {
                    if ((int)((KeyValueObject)cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items[i]).Key == s.int_value) cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.EditValue = cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items[i]; ;
                }
                teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text = s.string_value;
            } else {
                // With no setting the first item is selected, so the combo must hold at least one
                // item for Items[0] to exist.
                cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.EditValue = cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items[0];
                teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text = "";
            }
            // Cargo list check product overship
            s = settList.Find(x => x.id_setting_type == (int)Setting.ErpCheckStockBeforeExport);
            // There is no else branch, so when the setting is missing this combo keeps whatever it
            // already shows. The setting type read here is ErpCheckStockBeforeExport.
            if (s != null) {
                for (int i = 0; i < cbeCargoListCheckProductOvership.Properties.Items.Count; i++) {
                    if ((int)((KeyValueObject)cbeCargoListCheckProductOvership.Properties.Items[i]).Key == s.int_value) cbeCargoListCheckProductOvership.EditValue = cbeCargoListCheckProductOvership.Properties.Items[i]; ;
                }
            }
            // CheckExpiredSerialDue.
            s = settList.Find(x => x.id_setting_type == (int)Setting.DoCheckExpiredSerialDueDate);
            // The match goes by key, not by position: int_value 2 selects the item whose Key is 2,
            // wherever that item sits in the list. The first item is the default when there is no
            // setting.
            if (s != null) {
                for (int i = 0; i < cbeCheckExpiredSerialDueDate.Properties.Items.Count; i++) {
                    if ((int)((KeyValueObject)cbeCheckExpiredSerialDueDate.Properties.Items[i]).Key == s.int_value) cbeCheckExpiredSerialDueDate.EditValue = cbeCheckExpiredSerialDueDate.Properties.Items[i]; ;
                }
            } else {
                cbeCheckExpiredSerialDueDate.EditValue = cbeCheckExpiredSerialDueDate.Properties.Items[0];
            }
            // Generate Label
            s = settList.Find(x => x.id_setting_type == (int)Setting.ReceiveGenerateLabel);
            // Same key lookup as the previous combo, with the first item as the default when no
            // label setting exists.
            if (s != null) {
                for (int i = 0; i < cbeGenerateLabel.Properties.Items.Count; i++) {
                    if ((int)((KeyValueObject)cbeGenerateLabel.Properties.Items[i]).Key == s.int_value) cbeGenerateLabel.EditValue = cbeGenerateLabel.Properties.Items[i]; ;
                }
            } else {
                cbeGenerateLabel.EditValue = cbeGenerateLabel.Properties.Items[0];
            }
            // Lock Document
            s = settList.Find(x => x.id_setting_type == (int)Setting.LockDocument);
            // Same key lookup for the document lock choice, with the first item as the default.
            if (s != null) {
                for (int i = 0; i < cbeUserLockDocument.Properties.Items.Count; i++) {
                    if ((int)((KeyValueObject)cbeUserLockDocument.Properties.Items[i]).Key == s.int_value) cbeUserLockDocument.EditValue = cbeUserLockDocument.Properties.Items[i]; ;
                }
            } else {
                cbeUserLockDocument.EditValue = cbeUserLockDocument.Properties.Items[0];
            }
            // Limit amount by packages
            s = settList.Find(x => x.id_setting_type == (int)Setting.LimitAmountByPackages);
            // Same key lookup for limiting amounts by packages, with the first item as the
            // default.
            if (s != null) {
                for (int i = 0; i < cbLimitAmountByPackages.Properties.Items.Count; i++) {
                    if ((int)((KeyValueObject)cbLimitAmountByPackages.Properties.Items[i]).Key == s.int_value) cbLimitAmountByPackages.EditValue = cbLimitAmountByPackages.Properties.Items[i]; ;
                }
            } else {
                cbLimitAmountByPackages.EditValue = cbLimitAmountByPackages.Properties.Items[0];
            }
            // Navigated route vs. optimized route
            s = settList.Find(x => x.id_setting_type == (int)Setting.NavigatedRoute);
            // There is no else branch here, as with the overship combo, so a missing setting keeps
            // the current route choice.
            if (s != null) {
                for (int i = 0; i < cbeNavigatedRouteType.Properties.Items.Count; i++) {
                    if ((int)((KeyValueObject)cbeNavigatedRouteType.Properties.Items[i]).Key == s.int_value) cbeNavigatedRouteType.EditValue = cbeNavigatedRouteType.Properties.Items[i]; ;
                }
            }
            // Reflection of scanned code quantities
            s = settList.Find(x => x.id_setting_type == (int)Setting.AddAmountPerUnit);
            // Here int_value is a 1-based position, not a key: 1 selects radio index 0 and 2
            // selects index 1. No setting selects index 0. An existing record is expected to carry
            // a non-null int_value, because it is cast directly.
            if (s != null) rgScannedCodeReflection.SelectedIndex = (int)s.int_value - 1; else rgScannedCodeReflection.SelectedIndex = 0;
            // The two obsolete check boxes can be edited only while the first option is selected,
            // that is for int_value 1 or no setting. Any other value disables them, though they
            // are still filled below.
            ceAddAmountInGs1WhenScannedObsolete.Enabled = rgScannedCodeReflection.SelectedIndex == 0;
            ceAddAmountInPackingWhenScannedObsolete.Enabled = rgScannedCodeReflection.SelectedIndex == 0;

            // Add amount in GS1 ... multisocket
            s = settList.Find(x => x.id_setting_type == (int)Setting.AddAmountInGs1WhenScanned);
            // AddAmountInGs1WhenScanned fills this obsolete multisocket box and also
            // ceAddAmountInGs1WhenScanned further down, so both always show the same state after
            // this method.
            ceAddAmountInGs1WhenScannedObsolete.Checked = s?.int_value == 1;

            // Add amount in Packing ... multisocket
            s = settList.Find(x => x.id_setting_type == (int)Setting.RecibeAddAmountInPackingWhenScanned);
            // RecibeAddAmountInPackingWhenScanned likewise fills both this obsolete box and
            // ceAddAmountInPackingWhenScanned below.
            ceAddAmountInPackingWhenScannedObsolete.Checked = s?.int_value == 1;

            // Add one piece
            s = settList.Find(x => x.id_setting_type == (int)Setting.AddOnePiece);
            ceAddOnePiece.Checked = s?.int_value == 1;

            // add amount in Packing … Monoscoket
            s = settList.Find(x => x.id_setting_type == (int)Setting.RecibeAddAmountInPackingWhenScanned);
            ceAddAmountInPackingWhenScanned.Checked = s?.int_value == 1;

            // add amount in GS1 … Monoscoket
            s = settList.Find(x => x.id_setting_type == (int)Setting.AddAmountInGs1WhenScanned);
            ceAddAmountInGs1WhenScanned.Checked = s?.int_value == 1;

            // fill to the expected quantity
            s = settList.Find(x => x.id_setting_type == (int)Setting.FillToTheExpectedQuantity);
            ceFillToTheExpectedQuantity.Checked = s?.int_value == 1;

            // Custom field 1 name
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField1DocumentPositionName);
            // The name comes from string_value. A null or empty string becomes "", so the text
            // edit never receives null.
            etCF1Name.Text = s != null && !string.IsNullOrEmpty(s.string_value) ? s.string_value : "";
            // Visible
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField1DocumentPositionVisible);
            // Each custom-field flag (visible, editable, obligatory, date selection and date
            // selection obligatory) has its own setting type and follows the int_value == 1 rule.
            ceCF1Visible.Checked = s?.int_value == 1;
            // Editable
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField1DocumentPositionEditable);
            ceCF1Editable.Checked = s?.int_value == 1;
            // Obligatory
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField1DocumentPositionObligatory);
            ceCF1Obligatory.Checked = s?.int_value == 1;
            // Date selection
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField1DocumentPositionDateSelection);
            ceCF1DateSelection.Checked = s?.int_value == 1;
            // Date selection obligatory
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField1DocumentPositionDateSelectionObligatory);
            ceCF1DateSelectionObligatory.Checked = s?.int_value == 1;

            // Custom field 2 name
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField2DocumentPositionName);
            // The second custom field repeats the first one's reads, each with its own
            // CustomField2 setting type.
            etCF2Name.Text = s != null && !string.IsNullOrEmpty(s.string_value) ? s.string_value : "";
            // Visible
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField2DocumentPositionVisible);
            ceCF2Visible.Checked = s?.int_value == 1;
            // Editable
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField2DocumentPositionEditable);
            ceCF2Editable.Checked = s?.int_value == 1;
            // Obligatory
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField2DocumentPositionObligatory);
            ceCF2Obligatory.Checked = s?.int_value == 1;
            // Date selection
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField2DocumentPositionDateSelection);
            ceCF2DateSelection.Checked = s?.int_value == 1;
            // Date selection obligatory
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField2DocumentPositionDateSelectionObligatory);
            ceCF2DateSelectionObligatory.Checked = s?.int_value == 1;

            // Custom field 1 editable
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField1ArticleEditable);
            ceProductCustomField1Enabled.Checked = s?.int_value == 1;
            // For product custom fields, int_value drives the enabled box while string_value holds
            // the combo index as text, read with Convert.ToInt32. For example "2" selects index 2,
            // and a null string_value converts to 0. The index is applied only when the setting
            // exists and the combo has items, and string_value must be numeric and within the item
            // range.
            if (s != null && cbProductCustomField1.Properties.Items.Count > 0)
                cbProductCustomField1.SelectedIndex = Convert.ToInt32(s.string_value);
            // Custom field 2 editable
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField2ArticleEditable);
            ceProductCustomField2Enabled.Checked = s?.int_value == 1;
            // Same split for the second product field: int_value for the enabled flag,
            // string_value for the combo index.
            if (s != null && cbProductCustomField2.Properties.Items.Count > 0)
                cbProductCustomField2.SelectedIndex = Convert.ToInt32(s.string_value);
            // Custom field 3 editable
            s = settList.Find(x => x.id_setting_type == (int)Setting.CustomField3ArticleEditable);
            ceProductCustomField3Enabled.Checked = s?.int_value == 1;
            // Same split for the third product field.
            if (s != null && cbProductCustomField3.Properties.Items.Count > 0)
                cbProductCustomField3.SelectedIndex = Convert.ToInt32(s.string_value);

            // Document add info automatic confirm
            s = settList.Find(x => x.id_setting_type == (int)Setting.DocumentAddInfoAutomaticConfirm);
            // Checked only when the automatic confirm setting for additional document info has
            // int_value 1.
            ceDocumentAddInfoAutomaticConfirm.Checked = s?.int_value == 1;
            // Close erp order on export
            s = settList.Find(x => x.id_setting_type == (int)Setting.ErpCloseOnExport);
            ceCloseErpDocumentOnExport.Checked = s?.int_value == 1;
            // Disables automatic posting in erp
            s = settList.Find(x => x.id_setting_type == (int)Setting.ErpDisableAutomaticPostingInErp);
            ceDisableAutomaticPostingInErp.Checked = s?.int_value == 1;
            // Change config number of copies
            s = settList.Find(x => x.id_setting_type == (int)Setting.ChangeConfigNumberOfCopies);
            ceChangeLinkedWorkOrderStatus.Checked = s?.int_value == 1;
            // Hide note
            s = settList.Find(x => x.id_setting_type == (int)Setting.SaopHideDocumentNote);
            // Hiding the document note, the internal note, the position note and the position
            // internal note are four separate setting types, each read on its own.
            ceHideDocumentNote.Checked = s?.int_value == 1;
            // Hide internal note
            s = settList.Find(x => x.id_setting_type == (int)Setting.SaopHideDocumentInternalNote);
            ceHideDocumentInternalNote.Checked = s?.int_value == 1;
            // Hide Position Note
            s = settList.Find(x => x.id_setting_type == (int)Setting.SaopHidePositionNote);
            ceHidePositionNote.Checked = s?.int_value == 1;
            // Hide Position internal Note
            s = settList.Find(x => x.id_setting_type == (int)Setting.SaopHidePositionInternalNote);
            ceHidePositionInternalNote.Checked = s?.int_value == 1;

            // certificate warning
            s = settList.Find(x => x.id_setting_type == (int)Setting.ProductCertificateWarningWhenAdding);
            // The warnings shown when a product is added (certificate, description, note and
            // technical description) each come from their own setting type.
            ceCertificateWarning.Checked = s?.int_value == 1;
            // description warning
            s = settList.Find(x => x.id_setting_type == (int)Setting.ProductDescriptionWarningWhenAdding);
            ceDescriptionWarning.Checked = s?.int_value == 1;
            // note warning
            s = settList.Find(x => x.id_setting_type == (int)Setting.ProductNoteWarningWhenAdding);
            ceNoteWarning.Checked = s?.int_value == 1;
            // technical description warning
            s = settList.Find(x => x.id_setting_type == (int)Setting.ProductTechnicalDescriptionWarningWhenAdding);
            ceTechnicalDescriptionWarning.Checked = s?.int_value == 1;
            // Pricer enabled
            s = settList.Find(x => x.id_setting_type == (int)Setting.PricerEnabled);
            // The integration flags that follow use the same rule: checked only when int_value is
            // 1.
            cePricerEnabled.Checked = s?.int_value == 1;
            // Jungheinrich API enabled
            s = settList.Find(x => x.id_setting_type == (int)Setting.JungheinrichAPIEnabled);
            ceJungheinrichAPIEnabled.Checked = s?.int_value == 1;
            // WMS Order
            s = settList.Find(x => x.id_setting_type == (int)Setting.WmsOrderEnabled);
            ceWmsOrder.Checked = s?.int_value == 1;
            // Export Position Order select
            s = settList.Find(x => x.id_setting_type == (int)Setting.ErpExportPositionOrder);
            // Key lookup with no else branch, so the current export order stays selected when the
            // setting is missing.
            if (s != null) {
                for (int i = 0; i < cbeExportPositionOrder.Properties.Items.Count; i++) {
                    if ((int)((KeyValueObject)cbeExportPositionOrder.Properties.Items[i]).Key == s.int_value) cbeExportPositionOrder.EditValue = cbeExportPositionOrder.Properties.Items[i]; ;
                }
            }

            // Printer on document
            s = settList.Find(x => x.id_setting_type == (int)Setting.PrinterOnDocument);
            // Printer items are Printer objects matched on Printer_id instead of a KeyValueObject
            // key. A null int_value fails the >= 0 test, so a missing setting, a null value or a
            // negative value such as -1 leaves the current selection, while 0 selects a printer
            // whose id is 0.
            if (s != null && s.int_value >= 0) {
                for (int i = 0; i < cbePrinterOnDocument.Properties.Items.Count; i++) {
                    if (((Printer)cbePrinterOnDocument.Properties.Items[i]).Printer_id == s.int_value) cbePrinterOnDocument.EditValue = cbePrinterOnDocument.Properties.Items[i]; ;
                }
            }
        }
    }
}
