/*
 * Copies a document type's stored settings into the controls of the settings editor form, one
 * setting type per control. It also keeps a reference to the list in the _documentSettingList
 * field. Every read is a linear List.Find on id_setting_type, so when an id appears more than
 * once, only the first matching entry is shown. Flags are checked only when int_value is exactly
 * 1. Numbers and strings fill text edits. Stored keys or ids select the matching item in combo
 * boxes, so those item lists must be filled before this runs; otherwise no match is found, and the
 * default branches that index Items[0] need at least one item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common;

namespace WMS.Manager.Settings
{
    public partial class EditDocument : XtraForm
    {
        /// <summary>
        /// Each control is set independently from settList. Apart from the scanned-code radio group
        /// and the two checkboxes whose Enabled state it drives, no assignment depends on another,
        /// so lines can be reordered within those limits. Controls whose setting is absent are
        /// mostly reset to an off, empty or first-item state. A few combo boxes instead keep
        /// whatever selection they already had.
        /// </summary>
        private void fillSettingControls(List<DocumentSetting> settList)
        {
            // The field receives the same list instance, not a copy, so entries changed through
            // the field are the entries passed in.
            _documentSettingList = settList;

            // These two flags match literal setting ids instead of SETTING_TYPE members. A missing
            // entry, a null int_value or any value other than 1 leaves the box unchecked. For
            // example, int_value 2 gives false and int_value 1 gives true.
            ceEnableAddPosition.Checked = (settList.Find(s => s.id_setting_type == 2001)?.int_value ?? 0) == 1;
            ceAllowMTOAInput.Checked = (settList.Find(s => s.id_setting_type == 2002)?.int_value ?? 0) == 1;

            // Same pattern with enum ids: ?. turns a missing entry into null, ?? 0 turns that null
            // into 0, and only 1 counts as on.
            ceAddPackAmountToPosition.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ALLOW_ADDING_UNEXPECTED_POSITIONS_WITH_KNOWN_PACKAGE_QUANTITY)?.int_value ?? 0) == 1;
            ceSetNumberOfPackages.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.INITIAL_NUMBER_OF_PACKAGES_FOR_ITEMS)?.int_value ?? 0) == 1;

            ceShowRoutePlanSearch.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ROUTE_PLAN_SEARCH_SHOW)?.int_value ?? 0) == 1;

            ceUseConfirmedColumn.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PROCUREMENT_PROCESS)?.int_value ?? 0) == 1;

            ceAutomaticallyConfirmAllLocationsOnDocument.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT)?.int_value ?? 0) == 1;
            ceDepartment.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PACK_ALLOW_DIVIDE_PALLETE)?.int_value ?? 0) == 1;
            ceDefaultOrderConfirmStatus.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.DOCUMENT_TO_ERP_CONFIRM_STATUS)?.int_value ?? 0) == 1;
            ceBlockExport.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.BLOCK_EXPORT_IF_ERP_DOCUMENT_CONFIRMED)?.int_value ?? 0) == 1;
            ceConvertReceiveToSaleOnExport.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CONVERT_RECEIVE_TO_SALE_ON_EXPORT)?.int_value ?? 0) == 1;
            ceCloseErpDocumentOnExport.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CLOSE_ERP_DOCUMENT_ON_EXPORT)?.int_value ?? 0) == 1;
            ceDisableAutomaticPostingInErp.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.EXPORT_WITH_ERP_AUTOMATIC_POSTING_DISABLED)?.int_value ?? 0) == 1;
            ceFEFOIssueMandatory.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ENABLE_FEFO)?.int_value ?? 0) == 1;
            ceAllowIssueLotNotOnStock.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ALLOW_EXPORT_LOT_NOT_ON_STOCK)?.int_value ?? 0) == 1;
            ceSaopGetPdf.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.GET_SAOP_PDF_ON_CONFIRM)?.int_value ?? 0) == 1;
            // The number is shown as text. A missing entry and a null int_value both produce an
            // empty box, so the two cannot be told apart later, while a stored 0 shows as "0".
            teSaopReportId.Text = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.SAOP_CUSTOM_REPORT_ID)?.int_value?.ToString() ?? "";
            ceChangeLinkedWorkOrderStatus.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.SAOP_CHANGE_LINKED_ORDER_STATUS)?.int_value ?? 0) == 1;
            ceSaopShipping.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.SAOP_EXPORT_SHIPPMENT_DOCUMENT)?.int_value ?? 0) == 1;
            ceImportEmptyDocument.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ALLOW_IMPORT_EMPTY_DOCUMENT)?.int_value ?? 0) == 1;
            ceAllowConnectingMultipleDocuments.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ALLOW_CONNECTING_MULTIPLE_DOCUMENTS)?.int_value ?? 0) == 1;
            ceExportPositionNoteToSaopWorkOrder.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER)?.int_value ?? 0) == 1;
            ceExportDocumentNoteToSaopWorkOrder.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER)?.int_value ?? 0) == 1;
            ceExportDocumentAsIssueWithConsignmentWarehouse.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.EXPORT_DOCUMENT_AS_ISSUE_WITH_CONSIGNMENT_WAREHOUSE)?.int_value ?? 0) == 1;
            ceAutomaticProductConfirm.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.AUTOMATIC_PRODUCT_CONFIRM)?.int_value ?? 0) == 1;
            ceBlockDocumentCloseIfNot100Completed.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED)?.int_value ?? 0) == 1;
            ceAllowNegativeAmountOnPosition.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ALLOW_NEGATIVE_AMOUNT_ON_POSITION)?.int_value ?? 0) == 1;
            // One DocumentSetting row feeds two controls here: its int_value drives the checkbox
            // and its string_value fills the note text next to it.
            ceSetPositionNoteIfSerialOrDateNotAsExpected.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ADD_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_EXPECTED)?.int_value ?? 0) == 1;
            teSetPositionNoteIfSerialOrDateNotAsExpected.Text = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ADD_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_EXPECTED)?.string_value ?? "";
            // Same two-part reading as above for the expired-serial setting: the flag comes from
            // int_value and the note from string_value.
            ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ADD_POSITION_NOTE_IF_EXPIRED_SERIAL_LOAD)?.int_value ?? 0) == 1;
            teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Text = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ADD_POSITION_NOTE_IF_EXPIRED_SERIAL_LOAD)?.string_value ?? "";
            ceSerialNumberIsOptional.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.SERIAL_NUMBER_IS_OPTIONAL)?.int_value ?? 0) == 1;
            // Copy count is shown from int_value as text; with no entry or no number the box is
            // left empty.
            teNumberOfCopies.Text = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.NUMBER_OF_DOCUMENT_PRINT)?.int_value?.ToString() ?? "";
            // The setting is looked up twice, once to test string_value for null and once to read
            // it. A missing entry or a null string both give an empty text.
            teNextWarehouseMove.Text = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.NEXT_WAREHOUSE_MOVE)?.string_value != null ? settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.NEXT_WAREHOUSE_MOVE)?.string_value.ToString() : "";
            teDefaultCustomer.Text = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.DEFAULT_DOCUMENT_CUSTOMER)?.string_value != null ? settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.DEFAULT_DOCUMENT_CUSTOMER)?.string_value.ToString() : "";
            teAddWarehouseReceipt.Text = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ADD_WAREHOUSE_RECEIPT_DOCUMENT)?.string_value != null ? settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ADD_WAREHOUSE_RECEIPT_DOCUMENT)?.string_value.ToString() : "";
            teDocumentTypeForAddDocument.Text = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.DOCUMENT_TYPE_FOR_ADD_DOCUMENTS)?.string_value != null ? settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.DOCUMENT_TYPE_FOR_ADD_DOCUMENTS)?.string_value.ToString() : "";
            ceWmsGetPdf.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.GET_SRM_PDF_ON_CONFIRM)?.int_value ?? 0) == 1;
            ceOverwriteSAOPDocumentWithPOD.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.SAOP_DATA_OVERWRITE_POINT_BY_POD)?.int_value ?? 0) == 1;

            // The printer combo holds Printer objects, and the stored int_value is matched against
            // Printer_id.
            DocumentSetting printerSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PDF_REPORT_PRINTER);
            if (printerSetting != null)
            {
                // The loop has no break, so if several items share the id the last one wins; with
                // no match, EditValue keeps its previous value. Each item must be a Printer for
                // the cast, and .Value needs the found setting to carry an int_value.
                for (int i = 0; i < cbePrinter.Properties.Items.Count; i++)
                    if (((Printer)cbePrinter.Properties.Items[i]).Printer_id == printerSetting.int_value.Value) cbePrinter.EditValue = cbePrinter.Properties.Items[i];
            }

            // The template combo is matched the same way, comparing PrintTemplate.id with the
            // stored int_value; a missing entry leaves the selection untouched.
            DocumentSetting templateSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.NAVIGATED_ESTIMATED_MOVEMENT_REPORT_T);
            if (templateSetting != null)
            {
                for (int i = 0; i < cbeReportTemplate.Properties.Items.Count; i++)
                    if (((WMS.Domain.Manager.Internal.PrintTemplate)cbeReportTemplate.Properties.Items[i]).id == templateSetting.int_value.Value)
                        cbeReportTemplate.EditValue = cbeReportTemplate.Properties.Items[i];
            }

            // This setting carries a choice in int_value and a note text in string_value, and both
            // are restored together.
            DocumentSetting setDocumentNoteIfPositionNoteForSerialOrDateExistsSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.ADD_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS);
            if (setDocumentNoteIfPositionNoteForSerialOrDateExistsSetting != null)
            {
                // Items are KeyValueObject entries whose Key is unboxed to int, so each Key must
                // hold a boxed int for the cast to succeed.
                for (int i = 0; i < cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items.Count; i++)
                    if ((int)((KeyValueObject)cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items[i]).Key == setDocumentNoteIfPositionNoteForSerialOrDateExistsSetting.int_value.Value)
                        cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.EditValue = cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items[i];
                teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text = setDocumentNoteIfPositionNoteForSerialOrDateExistsSetting.string_value;
            }
            else
            {
                // Without the setting the first item becomes the default choice and the note is
                // cleared; this indexing needs the combo to hold at least one item.
                cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.EditValue = cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Items[0];
                teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text = "";
            }

            // Unlike the block above, there is no else branch, so a missing entry leaves the
            // combo's current selection in place.
            DocumentSetting checkCargoListProductOvershipSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CTRL_CARGO_LIST_PRODUCT_OWNERSHIP);
            if (checkCargoListProductOvershipSetting != null)
            {
                for (int i = 0; i < cbeCargoListCheckProductOvership.Properties.Items.Count; i++)
                    if ((int)((KeyValueObject)cbeCargoListCheckProductOvership.Properties.Items[i]).Key == checkCargoListProductOvershipSetting.int_value.Value)
                        cbeCargoListCheckProductOvership.EditValue = cbeCargoListCheckProductOvership.Properties.Items[i];
            }

            // When this setting is missing, the else branch falls back to the first item, as do
            // the label, user lock and package limit blocks below.
            DocumentSetting checkExpiredSerialDueDateSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CTRL_EXPIRED_SERIAL_DUE_DATE);
            if (checkExpiredSerialDueDateSetting != null)
            {
                for (int i = 0; i < cbeCheckExpiredSerialDueDate.Properties.Items.Count; i++)
                    if ((int)((KeyValueObject)cbeCheckExpiredSerialDueDate.Properties.Items[i]).Key == checkExpiredSerialDueDateSetting.int_value.Value)
                        cbeCheckExpiredSerialDueDate.EditValue = cbeCheckExpiredSerialDueDate.Properties.Items[i];
            }
            else
            {
                cbeCheckExpiredSerialDueDate.EditValue = cbeCheckExpiredSerialDueDate.Properties.Items[0];
            }

            // Label generation on confirm: the stored key selects the item, and absence selects
            // Items[0].
            DocumentSetting generateLabelSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRINT_BARCODE_ON_DOCUMENT_CONFIRM);
            if (generateLabelSetting != null)
            {
                for (int i = 0; i < cbeGenerateLabel.Properties.Items.Count; i++)
                    if ((int)((KeyValueObject)cbeGenerateLabel.Properties.Items[i]).Key == generateLabelSetting.int_value.Value)
                        cbeGenerateLabel.EditValue = cbeGenerateLabel.Properties.Items[i];
            }
            else
            {
                cbeGenerateLabel.EditValue = cbeGenerateLabel.Properties.Items[0];
            }

            // The user lock choice is chosen by key, with the first item as the default when no
            // entry exists.
            DocumentSetting userLockDocumentSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.LOCK_DOCUMENT_BY_USER);
            if (userLockDocumentSetting != null)
            {
                for (int i = 0; i < cbeUserLockDocument.Properties.Items.Count; i++)
                    if ((int)((KeyValueObject)cbeUserLockDocument.Properties.Items[i]).Key == userLockDocumentSetting.int_value.Value)
                        cbeUserLockDocument.EditValue = cbeUserLockDocument.Properties.Items[i];
            }
            else
            {
                cbeUserLockDocument.EditValue = cbeUserLockDocument.Properties.Items[0];
            }

            // The package amount limit follows the same key match, and absence falls back to the
            // first item.
            DocumentSetting limitAmountByPackagesSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.LIMIT_AMOUNT_BY_PACKAGES);
            if (limitAmountByPackagesSetting != null)
            {
                for (int i = 0; i < cbLimitAmountByPackages.Properties.Items.Count; i++)
                    if ((int)((KeyValueObject)cbLimitAmountByPackages.Properties.Items[i]).Key == limitAmountByPackagesSetting.int_value.Value)
                        cbLimitAmountByPackages.EditValue = cbLimitAmountByPackages.Properties.Items[i];
            }
            else
            {
                cbLimitAmountByPackages.EditValue = cbLimitAmountByPackages.Properties.Items[0];
            }

            // The route type and the location usage choice below have no default branch; without
            // an entry their combos keep their current value.
            DocumentSetting navigatedRouteTypeSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.NAVIGATED_ROUTE_TYPE);
            if (navigatedRouteTypeSetting != null)
            {
                for (int i = 0; i < cbeNavigatedRouteType.Properties.Items.Count; i++)
                    if ((int)((KeyValueObject)cbeNavigatedRouteType.Properties.Items[i]).Key == navigatedRouteTypeSetting.int_value.Value)
                        cbeNavigatedRouteType.EditValue = cbeNavigatedRouteType.Properties.Items[i];
            }

            DocumentSetting navigatedRouteToLocationByLocationUsageSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.NAVIGATED_ROUTE_TO_LOCATION_WITH_SELECTED_LOCATION_USAGE);
            if (navigatedRouteToLocationByLocationUsageSetting != null)
            {
                for (int i = 0; i < cbeAllowSelectedLocationUsageTypes.Properties.Items.Count; i++)
                    if ((int)((KeyValueObject)cbeAllowSelectedLocationUsageTypes.Properties.Items[i]).Key == navigatedRouteToLocationByLocationUsageSetting.int_value.Value)
                        cbeAllowSelectedLocationUsageTypes.EditValue = cbeAllowSelectedLocationUsageTypes.Properties.Items[i];
            }

            // The stored value is one-based while the radio group index is zero-based.
            DocumentSetting scannedCodeReflectionSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.SCANNED_CODE_REFLECTION);
            if (scannedCodeReflectionSetting != null)
            {
                // For example, int_value 2 selects index 1 and int_value 1 selects index 0. A null
                // int_value makes int_value - 1 null, and ?? 0 then selects the first option.
                rgScannedCodeReflection.SelectedIndex = (scannedCodeReflectionSetting.int_value - 1) ?? 0;
            }
            else
            {
                rgScannedCodeReflection.SelectedIndex = 0;
            }

            // These Enabled states read SelectedIndex, so they must stay after the radio group is
            // set; moving them earlier would base them on the previous selection.
            ceAddAmountInGs1WhenScannedObsolete.Enabled = rgScannedCodeReflection.SelectedIndex == 0;
            ceAddAmountInPackingWhenScannedObsolete.Enabled = rgScannedCodeReflection.SelectedIndex == 0;
            // The two obsolete checkboxes and the two non-obsolete ones further down read the same
            // two OBSOLETE_ settings, so each pair always shows the same state after loading.
            ceAddAmountInGs1WhenScannedObsolete.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.OBSOLETE_ADD_GTIN_AMOUNT)?.int_value ?? 0) == 1;
            ceAddAmountInPackingWhenScannedObsolete.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.OBSOLETE_ADD_PACKING_AMOUNT)?.int_value ?? 0) == 1;
            // The add-one-piece flag is read from its own OBSOLETE_ADD_ONE_PIECE setting and is
            // not tied to the radio group.
            ceAddOnePiece.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.OBSOLETE_ADD_ONE_PIECE)?.int_value ?? 0) == 1;
            ceAddAmountInPackingWhenScanned.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.OBSOLETE_ADD_PACKING_AMOUNT)?.int_value ?? 0) == 1;
            ceAddAmountInGs1WhenScanned.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.OBSOLETE_ADD_GTIN_AMOUNT)?.int_value ?? 0) == 1;
            ceFillToTheExpectedQuantity.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.FILL_TO_THE_EXPECTED_QUANTITY)?.int_value ?? 0) == 1;

            // Custom field 1 is described by six settings: a name from string_value and five
            // on/off flags from int_value.
            etCF1Name.Text = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF1_NAME)?.string_value ?? "";
            ceCF1Visible.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF1_VISIBLE)?.int_value ?? 0) == 1;
            ceCF1Editable.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF1_EDITABLE)?.int_value ?? 0) == 1;
            ceCF1Obligatory.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF1_OBLIGATORY)?.int_value ?? 0) == 1;
            ceCF1DateSelection.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF1_DATE_SELECTION)?.int_value ?? 0) == 1;
            ceCF1DateSelectionObligatory.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF1_DATE_SELECTION_OBLIGATORY)?.int_value ?? 0) == 1;

            // Custom field 2 uses the same six-setting layout as custom field 1.
            etCF2Name.Text = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF2_NAME)?.string_value ?? "";
            ceCF2Visible.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF2_VISIBLE)?.int_value ?? 0) == 1;
            ceCF2Editable.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF2_EDITABLE)?.int_value ?? 0) == 1;
            ceCF2Obligatory.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF2_OBLIGATORY)?.int_value ?? 0) == 1;
            ceCF2DateSelection.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF2_DATE_SELECTION)?.int_value ?? 0) == 1;
            ceCF2DateSelectionObligatory.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CF2_DATE_SELECTION_OBLIGATORY)?.int_value ?? 0) == 1;

            // For each product custom field, the checkbox comes from int_value, and the same
            // setting's string_value holds the combo index.
            ceProductCustomField1Enabled.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRODUCT_CUSTOM_FIELD_1_ENABLED)?.int_value ?? 0) == 1;
            // The combo index is only applied when the setting exists and the combo has items;
            // otherwise the combo keeps its current selection.
            if (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRODUCT_CUSTOM_FIELD_1_ENABLED) != null && cbProductCustomField1.Properties.Items.Count > 0)
            {
                // Convert.ToInt32 parses string_value, so "2" selects the third item and a null
                // string converts to 0, the first item. A non-numeric string makes Convert.ToInt32
                // throw FormatException.
                cbProductCustomField1.SelectedIndex = Convert.ToInt32(settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRODUCT_CUSTOM_FIELD_1_ENABLED).string_value);
            }
            ceProductCustomField2Enabled.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRODUCT_CUSTOM_FIELD_2_ENABLED)?.int_value ?? 0) == 1;
            if (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRODUCT_CUSTOM_FIELD_2_ENABLED) != null && cbProductCustomField2.Properties.Items.Count > 0)
            {
                // Field 2 repeats the same rule: its string_value is parsed as the selected index.
                cbProductCustomField2.SelectedIndex = Convert.ToInt32(settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRODUCT_CUSTOM_FIELD_2_ENABLED).string_value);
            }
            ceProductCustomField3Enabled.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRODUCT_CUSTOM_FIELD_3_ENABLED)?.int_value ?? 0) == 1;
            if (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRODUCT_CUSTOM_FIELD_3_ENABLED) != null && cbProductCustomField3.Properties.Items.Count > 0)
            {
                // Field 3 repeats the same rule, parsing its string_value into the combo index.
                cbProductCustomField3.SelectedIndex = Convert.ToInt32(settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRODUCT_CUSTOM_FIELD_3_ENABLED).string_value);
            }

            ceDocumentAddInfoAutomaticConfirm.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.DOCUMENT_ADD_INFO_AUTOMATIC_CONFIRM)?.int_value ?? 0) == 1;
            // These three lines assign the same controls from the same settings as earlier in the
            // method, so the values shown do not change; any change to their source needs to be
            // made in both places.
            ceCloseErpDocumentOnExport.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CLOSE_ERP_DOCUMENT_ON_EXPORT)?.int_value ?? 0) == 1;
            ceDisableAutomaticPostingInErp.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.EXPORT_WITH_ERP_AUTOMATIC_POSTING_DISABLED)?.int_value ?? 0) == 1;
            ceChangeLinkedWorkOrderStatus.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.SAOP_CHANGE_LINKED_ORDER_STATUS)?.int_value ?? 0) == 1;
            // Visibility flags for notes and warning flags for product data follow the same rule:
            // only int_value 1 checks the box.
            ceHideDocumentNote.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.HIDE_DOCUMENT_NOTE)?.int_value ?? 0) == 1;
            ceHideDocumentInternalNote.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.HIDE_DOCUMENT_INTERNAL_NOTE)?.int_value ?? 0) == 1;
            ceHidePositionNote.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.HIDE_POSITION_NOTE)?.int_value ?? 0) == 1;
            ceHidePositionInternalNote.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.HIDE_POSITION_INTERNAL_NOTE)?.int_value ?? 0) == 1;
            ceWeightWarning.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.WEIGHT_WARNING)?.int_value ?? 0) == 1;
            ceCertificateWarning.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.CERTIFICATE_WARNING)?.int_value ?? 0) == 1;
            ceDescriptionWarning.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.DESCRIPTION_WARNING)?.int_value ?? 0) == 1;
            ceNoteWarning.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.NOTE_WARNING)?.int_value ?? 0) == 1;
            ceTechnicalDescriptionWarning.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.TECHNICAL_DESCRIPTION_WARNING)?.int_value ?? 0) == 1;
            // The pricer, Jungheinrich API and WMS order integration flags are also on only when
            // int_value is exactly 1.
            cePricerEnabled.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PRICER_ENABLED)?.int_value ?? 0) == 1;
            ceJungheinrichAPIEnabled.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.JUNGHEINRICH_API_ENABLED)?.int_value ?? 0) == 1;
            ceWmsOrder.Checked = (settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.WMS_ORDER)?.int_value ?? 0) == 1;

            // Export position order is matched by KeyValueObject key with no default, so a missing
            // entry keeps the current selection.
            DocumentSetting exportPositionOrderSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.EXPORT_POSITION_ORDER);
            if (exportPositionOrderSetting != null)
            {
                for (int i = 0; i < cbeExportPositionOrder.Properties.Items.Count; i++)
                    if ((int)((KeyValueObject)cbeExportPositionOrder.Properties.Items[i]).Key == exportPositionOrderSetting.int_value.Value)
                        cbeExportPositionOrder.EditValue = cbeExportPositionOrder.Properties.Items[i];
            }

            // This printer combo is separate from the one above and reads its own setting type.
            DocumentSetting exportPrinterSetting = settList.Find(s => s.id_setting_type == (int)SETTING_TYPE.PDF_REPORT_PRINTER_ON_DOCUMENTS);
            if (exportPrinterSetting != null)
            {
                // A null or negative int_value skips matching entirely and leaves the combo
                // unchanged. For example, -1 keeps the previous selection, while 0 or higher is
                // compared with each Printer_id.
                if(exportPrinterSetting.int_value != null && exportPrinterSetting.int_value >= 0)
                {
                    for (int i = 0; i < cbePrinterOnDocument.Properties.Items.Count; i++)
                        if (((Printer)cbePrinterOnDocument.Properties.Items[i]).Printer_id == exportPrinterSetting.int_value.Value)
                            cbePrinterOnDocument.EditValue = cbePrinterOnDocument.Properties.Items[i];
                }
            }
        }
    }
}
