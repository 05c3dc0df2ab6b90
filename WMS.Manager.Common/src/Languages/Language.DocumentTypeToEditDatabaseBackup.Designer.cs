namespace WMS.Manager.Common.Languages
{
  internal partial class Language
  {
    internal static string Documents_DESCRIPTION {
      get {
        return ResourceManager.GetString("Documents_DESCRIPTION", resourceCulture);
      }
    }
    
    internal static string Documents_DISABLE_AUTOMATIC_POSTING_IN_ERP {
      get {
        return ResourceManager.GetString("Documents_DISABLE_AUTOMATIC_POSTING_IN_ERP", resourceCulture);
      }
    }
    
    internal static string Documents_DOCUMENT_TYPE_ID {
      get {
        return ResourceManager.GetString("Documents_DOCUMENT_TYPE_ID", resourceCulture);
      }
    }
    
    internal static string Documents_ERP_DOCUMENT_TYPE {
      get {
        return ResourceManager.GetString("Documents_ERP_DOCUMENT_TYPE", resourceCulture);
      }
    }
    
    internal static string Documents_ERP_SETTING_ID {
      get {
        return ResourceManager.GetString("Documents_ERP_SETTING_ID", resourceCulture);
      }
    }
    
    internal static string Documents_EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER {
      get {
        return ResourceManager.GetString("Documents_EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER", resourceCulture);
      }
    }
    
    internal static string Documents_FEFO_ISSUE_MANDATORY {
      get {
        return ResourceManager.GetString("Documents_FEFO_ISSUE_MANDATORY", resourceCulture);
      }
    }
    
    internal static string Documents_FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED {
      get {
        return ResourceManager.GetString("Documents_FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED", resourceCulture);
      }
    }
    
    internal static string Documents_FormTitle {
      get {
        return ResourceManager.GetString("Documents_FormTitle", resourceCulture);
      }
    }
    
    internal static string Documents_GENERATE_LABEL {
      get {
        return ResourceManager.GetString("Documents_GENERATE_LABEL", resourceCulture);
      }
    }
    
    internal static string Documents_ID_STATUS {
      get {
        return ResourceManager.GetString("Documents_ID_STATUS", resourceCulture);
      }
    }
    
    internal static string Documents_LAST_USED_ERP_NUM {
      get {
        return ResourceManager.GetString("Documents_LAST_USED_ERP_NUM", resourceCulture);
      }
    }
    
    internal static string Documents_LAST_USED_WMS_NUM {
      get {
        return ResourceManager.GetString("Documents_LAST_USED_WMS_NUM", resourceCulture);
      }
    }
    
    internal static string Documents_lciCanceledCourierPackageNumber {
      get {
        return ResourceManager.GetString("Documents_lciCanceledCourierPackageNumber", resourceCulture);
      }
    }
    
    internal static string Documents_lciDocumentErpSetting {
      get {
        return ResourceManager.GetString("Documents_lciDocumentErpSetting", resourceCulture);
      }
    }
    
    internal static string Documents_LINKED {
      get {
        return ResourceManager.GetString("Documents_LINKED", resourceCulture);
      }
    }
    
    internal static string Documents_LOCATION_FROM_REQUIRED {
      get {
        return ResourceManager.GetString("Documents_LOCATION_FROM_REQUIRED", resourceCulture);
      }
    }
    
    internal static string Documents_LOCATION_TO_REQUIRED {
      get {
        return ResourceManager.GetString("Documents_LOCATION_TO_REQUIRED", resourceCulture);
      }
    }
    
    internal static string Documents_NUMBER_OF_PACKAGES {
      get {
        return ResourceManager.GetString("Documents_NUMBER_OF_PACKAGES", resourceCulture);
      }
    }
    
    internal static string Documents_OUTPUT_ID_DOCUMENT_ERP_SETTING {
      get {
        return ResourceManager.GetString("Documents_OUTPUT_ID_DOCUMENT_ERP_SETTING", resourceCulture);
      }
    }
    
    internal static string Documents_SAOP_GET_PDF_FOR_DOCUMENT {
      get {
        return ResourceManager.GetString("Documents_SAOP_GET_PDF_FOR_DOCUMENT", resourceCulture);
      }
    }
    
    internal static string Documents_SAOP_REPORT_ID_FOR_DOCUMENT {
      get {
        return ResourceManager.GetString("Documents_SAOP_REPORT_ID_FOR_DOCUMENT", resourceCulture);
      }
    }
    
    internal static string Documents_SCANNED_CODE_REFLECTION {
      get {
        return ResourceManager.GetString("Documents_SCANNED_CODE_REFLECTION", resourceCulture);
      }
    }
    
    internal static string Documents_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS {
      get {
        return ResourceManager.GetString("Documents_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS", resourceCulture);
      }
    }
    
    internal static string Documents_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_STRING {
      get {
        return ResourceManager.GetString("Documents_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_STRING" +
                "", resourceCulture);
      }
    }
    
    internal static string Documents_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER {
      get {
        return ResourceManager.GetString("Documents_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER" +
                "", resourceCulture);
      }
    }
    
    internal static string Documents_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER_STRING {
      get {
        return ResourceManager.GetString("Documents_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOME" +
                "R_STRING", resourceCulture);
      }
    }
    
    internal static string Documents_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED {
      get {
        return ResourceManager.GetString("Documents_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED", resourceCulture);
      }
    }
    
    internal static string Documents_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED_STRING {
      get {
        return ResourceManager.GetString("Documents_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED_STRING", resourceCulture);
      }
    }
    
    internal static string Documents_TITLE {
      get {
        return ResourceManager.GetString("Documents_TITLE", resourceCulture);
      }
    }
    
    internal static string Documents_WMS_MASK {
      get {
        return ResourceManager.GetString("Documents_WMS_MASK", resourceCulture);
      }
    }
    
    internal static string Documents_WORKER_ID {
      get {
        return ResourceManager.GetString("Documents_WORKER_ID", resourceCulture);
      }
    }
    
    internal static string DocumentType_All {
      get {
        return ResourceManager.GetString("DocumentType_All", resourceCulture);
      }
    }
    
    internal static string DocumentType_CARGO_LIST_PICKING {
      get {
        return ResourceManager.GetString("DocumentType_CARGO_LIST_PICKING", resourceCulture);
      }
    }
    
    internal static string DocumentType_ISSUE {
      get {
        return ResourceManager.GetString("DocumentType_ISSUE", resourceCulture);
      }
    }
    
    internal static string DocumentType_ISSUE_PICKING {
      get {
        return ResourceManager.GetString("DocumentType_ISSUE_PICKING", resourceCulture);
      }
    }
    
    internal static string DocumentType_ISSUE_PICKING_BATCH {
      get {
        return ResourceManager.GetString("DocumentType_ISSUE_PICKING_BATCH", resourceCulture);
      }
    }
    
    internal static string DocumentType_ISSUE_PICKING_WORK_ORDER {
      get {
        return ResourceManager.GetString("DocumentType_ISSUE_PICKING_WORK_ORDER", resourceCulture);
      }
    }
    
    internal static string DocumentType_PICKING_ORDER {
      get {
        return ResourceManager.GetString("DocumentType_PICKING_ORDER", resourceCulture);
      }
    }
    
    internal static string DocumentType_PICKING_ORDER_ISSUE {
      get {
        return ResourceManager.GetString("DocumentType_PICKING_ORDER_ISSUE", resourceCulture);
      }
    }
    
    internal static string DocumentType_PICKING_ORDER_RECEIVE {
      get {
        return ResourceManager.GetString("DocumentType_PICKING_ORDER_RECEIVE", resourceCulture);
      }
    }
    
    internal static string DocumentType_PICKING_ORDER_WAREHOUSE_MOVE {
      get {
        return ResourceManager.GetString("DocumentType_PICKING_ORDER_WAREHOUSE_MOVE", resourceCulture);
      }
    }
    
    internal static string DocumentType_PICKING_SEARCH {
      get {
        return ResourceManager.GetString("DocumentType_PICKING_SEARCH", resourceCulture);
      }
    }
    
    internal static string DocumentType_PICKING_WORK_ORDER {
      get {
        return ResourceManager.GetString("DocumentType_PICKING_WORK_ORDER", resourceCulture);
      }
    }
    
    internal static string DocumentType_PICKING_WORK_ORDER_ISSUE {
      get {
        return ResourceManager.GetString("DocumentType_PICKING_WORK_ORDER_ISSUE", resourceCulture);
      }
    }
    
    internal static string DocumentType_PICKING_WORK_ORDER_RECEIVE {
      get {
        return ResourceManager.GetString("DocumentType_PICKING_WORK_ORDER_RECEIVE", resourceCulture);
      }
    }
    
    internal static string DocumentType_PROOF_OF_DELIVERY {
      get {
        return ResourceManager.GetString("DocumentType_PROOF_OF_DELIVERY", resourceCulture);
      }
    }
    
    internal static string DocumentType_RECEIVE {
      get {
        return ResourceManager.GetString("DocumentType_RECEIVE", resourceCulture);
      }
    }
    
    internal static string DocumentType_RECEIVE_FROM_PRODUCTION {
      get {
        return ResourceManager.GetString("DocumentType_RECEIVE_FROM_PRODUCTION", resourceCulture);
      }
    }
    
    internal static string DocumentType_RECEIVE_PICKING {
      get {
        return ResourceManager.GetString("DocumentType_RECEIVE_PICKING", resourceCulture);
      }
    }
    
    internal static string DocumentType_RECEIVE_PICKING_BATCH {
      get {
        return ResourceManager.GetString("DocumentType_RECEIVE_PICKING_BATCH", resourceCulture);
      }
    }
    
    internal static string DocumentType_RECEIVE_PICKING_WORK_ORDER {
      get {
        return ResourceManager.GetString("DocumentType_RECEIVE_PICKING_WORK_ORDER", resourceCulture);
      }
    }
    
    internal static string DocumentType_ROUTING_STRATEGY {
      get {
        return ResourceManager.GetString("DocumentType_ROUTING_STRATEGY", resourceCulture);
      }
    }
    
    internal static string DocumentType_SHIPPING_LIST_PICKING {
      get {
        return ResourceManager.GetString("DocumentType_SHIPPING_LIST_PICKING", resourceCulture);
      }
    }
    
    internal static string DocumentType_SIMPLE_PRODUCTION_MATERIAL_CUTTING {
      get {
        return ResourceManager.GetString("DocumentType_SIMPLE_PRODUCTION_MATERIAL_CUTTING", resourceCulture);
      }
    }
    
    internal static string DocumentType_STOCK_TRANSFER {
      get {
        return ResourceManager.GetString("DocumentType_STOCK_TRANSFER", resourceCulture);
      }
    }
    
    internal static string DocumentType_STOCK_TRANSFER_PICKING {
      get {
        return ResourceManager.GetString("DocumentType_STOCK_TRANSFER_PICKING", resourceCulture);
      }
    }
    
    internal static string DocumentType_WAREHOUSE_INVENTORY {
      get {
        return ResourceManager.GetString("DocumentType_WAREHOUSE_INVENTORY", resourceCulture);
      }
    }
    
    internal static string DocumentType_WAREHOUSE_MOVE {
      get {
        return ResourceManager.GetString("DocumentType_WAREHOUSE_MOVE", resourceCulture);
      }
    }
    
    internal static string DocumentType_WAREHOUSE_MOVE_PICKING {
      get {
        return ResourceManager.GetString("DocumentType_WAREHOUSE_MOVE_PICKING", resourceCulture);
      }
    }
    
    internal static string DocumentType_WEIGHING_SCALE {
      get {
        return ResourceManager.GetString("DocumentType_WEIGHING_SCALE", resourceCulture);
      }
    }
    
    internal static string EditAdditionalService_ceServiceDefault {
      get {
        return ResourceManager.GetString("EditAdditionalService_ceServiceDefault", resourceCulture);
      }
    }
    
    internal static string EditAdditionalService_ceServiceEnabled {
      get {
        return ResourceManager.GetString("EditAdditionalService_ceServiceEnabled", resourceCulture);
      }
    }
    
    internal static string EditAdditionalService_FormTitle {
      get {
        return ResourceManager.GetString("EditAdditionalService_FormTitle", resourceCulture);
      }
    }
    
    internal static string EditAdditionalService_lblCarrier {
      get {
        return ResourceManager.GetString("EditAdditionalService_lblCarrier", resourceCulture);
      }
    }
    
    internal static string EditAdditionalService_lblDescription {
      get {
        return ResourceManager.GetString("EditAdditionalService_lblDescription", resourceCulture);
      }
    }
    
    internal static string EditAdditionalService_lblName {
      get {
        return ResourceManager.GetString("EditAdditionalService_lblName", resourceCulture);
      }
    }
    
    internal static string EditCloseWorkDay_CloseWorkDayEvenIfNoPackkagesWereSentSinceLastCloseWorkDay {
      get {
        return ResourceManager.GetString("EditCloseWorkDay_CloseWorkDayEvenIfNoPackkagesWereSentSinceLastCloseWorkDay", resourceCulture);
      }
    }
    
    internal static string EditCloseWorkDay_closingQuestion {
      get {
        return ResourceManager.GetString("EditCloseWorkDay_closingQuestion", resourceCulture);
      }
    }
    
    internal static string EditCloseWorkDay_GLSPoland_no_packages_to_be_closed {
      get {
        return ResourceManager.GetString("EditCloseWorkDay_GLSPoland_no_packages_to_be_closed", resourceCulture);
      }
    }
    
    internal static string EditConversionWeightToProduct_btnSave_Click_missing_fields {
      get {
        return ResourceManager.GetString("EditConversionWeightToProduct_btnSave_Click_missing_fields", resourceCulture);
      }
    }
    
    internal static string EditConversionWeightToProduct_btnSave_Click_weight_already_exists {
      get {
        return ResourceManager.GetString("EditConversionWeightToProduct_btnSave_Click_weight_already_exists", resourceCulture);
      }
    }
    
    internal static string EditConvertWeightToProduct_FormTitle {
      get {
        return ResourceManager.GetString("EditConvertWeightToProduct_FormTitle", resourceCulture);
      }
    }
    
    internal static string EditConvertWeightToProduct_lci_amount {
      get {
        return ResourceManager.GetString("EditConvertWeightToProduct_lci_amount", resourceCulture);
      }
    }
    
    internal static string EditConvertWeightToProduct_lci_product {
      get {
        return ResourceManager.GetString("EditConvertWeightToProduct_lci_product", resourceCulture);
      }
    }
    
    internal static string EditConvertWeightToProduct_lci_productId {
      get {
        return ResourceManager.GetString("EditConvertWeightToProduct_lci_productId", resourceCulture);
      }
    }
    
    internal static string EditConvertWeightToProduct_lci_scaleId {
      get {
        return ResourceManager.GetString("EditConvertWeightToProduct_lci_scaleId", resourceCulture);
      }
    }
    
    internal static string EditConvertWeightToProduct_lci_weightTo {
      get {
        return ResourceManager.GetString("EditConvertWeightToProduct_lci_weightTo", resourceCulture);
      }
    }
    
    internal static string EditCustomer_btnCancel {
      get {
        return ResourceManager.GetString("EditCustomer_btnCancel", resourceCulture);
      }
    }
    
    internal static string EditCustomer_btnPrint {
      get {
        return ResourceManager.GetString("EditCustomer_btnPrint", resourceCulture);
      }
    }
    
    internal static string EditCustomer_btnSave {
      get {
        return ResourceManager.GetString("EditCustomer_btnSave", resourceCulture);
      }
    }
    
    internal static string EditCustomer_ceBuyer {
      get {
        return ResourceManager.GetString("EditCustomer_ceBuyer", resourceCulture);
      }
    }
    
    internal static string EditCustomer_ceDepartment {
      get {
        return ResourceManager.GetString("EditCustomer_ceDepartment", resourceCulture);
      }
    }
    
    internal static string EditCustomer_cePayerBuyer {
      get {
        return ResourceManager.GetString("EditCustomer_cePayerBuyer", resourceCulture);
      }
    }
    
    internal static string EditCustomer_cePayerDepartment {
      get {
        return ResourceManager.GetString("EditCustomer_cePayerDepartment", resourceCulture);
      }
    }
    
    internal static string EditCustomer_cePayerSupplier {
      get {
        return ResourceManager.GetString("EditCustomer_cePayerSupplier", resourceCulture);
      }
    }
    
    internal static string EditCustomer_ceSupplier {
      get {
        return ResourceManager.GetString("EditCustomer_ceSupplier", resourceCulture);
      }
    }
    
    internal static string EditCustomer_FormTitle {
      get {
        return ResourceManager.GetString("EditCustomer_FormTitle", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblAddress {
      get {
        return ResourceManager.GetString("EditCustomer_lblAddress", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblCity {
      get {
        return ResourceManager.GetString("EditCustomer_lblCity", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblCode {
      get {
        return ResourceManager.GetString("EditCustomer_lblCode", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblContact {
      get {
        return ResourceManager.GetString("EditCustomer_lblContact", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblCountry {
      get {
        return ResourceManager.GetString("EditCustomer_lblCountry", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblCountryCode {
      get {
        return ResourceManager.GetString("EditCustomer_lblCountryCode", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblEmail {
      get {
        return ResourceManager.GetString("EditCustomer_lblEmail", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblMinSerialDueDatePercent {
      get {
        return ResourceManager.GetString("EditCustomer_lblMinSerialDueDatePercent", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblMinSerialDueDatePercent_toolTip {
      get {
        return ResourceManager.GetString("EditCustomer_lblMinSerialDueDatePercent_toolTip", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblName {
      get {
        return ResourceManager.GetString("EditCustomer_lblName", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayer {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayer", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerAddress {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerAddress", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerCity {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerCity", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerCode {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerCode", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerContact {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerContact", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerCountry {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerCountry", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerCountryCode {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerCountryCode", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerEmail {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerEmail", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerName {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerName", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerPayer {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerPayer", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerPhone {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerPhone", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerpostalCode {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerpostalCode", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerStatus {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerStatus", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPayerTaxNumber {
      get {
        return ResourceManager.GetString("EditCustomer_lblPayerTaxNumber", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPhone {
      get {
        return ResourceManager.GetString("EditCustomer_lblPhone", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblPostalCode {
      get {
        return ResourceManager.GetString("EditCustomer_lblPostalCode", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblRegion {
      get {
        return ResourceManager.GetString("EditCustomer_lblRegion", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblStatus {
      get {
        return ResourceManager.GetString("EditCustomer_lblStatus", resourceCulture);
      }
    }
    
    internal static string EditCustomer_lblTaxNumber {
      get {
        return ResourceManager.GetString("EditCustomer_lblTaxNumber", resourceCulture);
      }
    }
    
    internal static string EditCustomer_tabGeneral {
      get {
        return ResourceManager.GetString("EditCustomer_tabGeneral", resourceCulture);
      }
    }
    
    internal static string EditCustomer_tabOther {
      get {
        return ResourceManager.GetString("EditCustomer_tabOther", resourceCulture);
      }
    }
    
    internal static string EditCustomer_tabPayer {
      get {
        return ResourceManager.GetString("EditCustomer_tabPayer", resourceCulture);
      }
    }
    
    internal static string EditDashboardSetting_update_unsuccessful {
      get {
        return ResourceManager.GetString("EditDashboardSetting_update_unsuccessful", resourceCulture);
      }
    }
    
    internal static string EditDashboardSettings_FormTitle {
      get {
        return ResourceManager.GetString("EditDashboardSettings_FormTitle", resourceCulture);
      }
    }
    
    internal static string EditDashboardSettings_productExpiringPercent {
      get {
        return ResourceManager.GetString("EditDashboardSettings_productExpiringPercent", resourceCulture);
      }
    }
    
    internal static string EditDashboardSettings_productExpiringPercent_ToolTip {
      get {
        return ResourceManager.GetString("EditDashboardSettings_productExpiringPercent_ToolTip", resourceCulture);
      }
    }
    
    internal static string EditDashboardSettings_selectedWarehouseGroupId {
      get {
        return ResourceManager.GetString("EditDashboardSettings_selectedWarehouseGroupId", resourceCulture);
      }
    }
    
    internal static string EditDashboardSettings_selectedWarehouseGroupId_ToolTip {
      get {
        return ResourceManager.GetString("EditDashboardSettings_selectedWarehouseGroupId_ToolTip", resourceCulture);
      }
    }
    
    internal static string EditDashboardSettings_selectedWarehouseId {
      get {
        return ResourceManager.GetString("EditDashboardSettings_selectedWarehouseId", resourceCulture);
      }
    }
    
    internal static string EditDashboardSettings_selectedWarehouseId_ToolTip {
      get {
        return ResourceManager.GetString("EditDashboardSettings_selectedWarehouseId_ToolTip", resourceCulture);
      }
    }
    
    internal static string EditDashboardSettings_viewWarehouseWarehouseGroup {
      get {
        return ResourceManager.GetString("EditDashboardSettings_viewWarehouseWarehouseGroup", resourceCulture);
      }
    }
    
    internal static string EditDashboardSettings_viewWarehouseWarehouseGroup_ToolTip {
      get {
        return ResourceManager.GetString("EditDashboardSettings_viewWarehouseWarehouseGroup_ToolTip", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_btnCancel {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_btnCancel", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_btnCreateCopy {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_btnCreateCopy", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_btnSave {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_btnSave", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_CreateDatabaseBackup_error {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_CreateDatabaseBackup_error", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_CreateDatabaseBackup_started {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_CreateDatabaseBackup_started", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_ERROR {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_ERROR", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_FINISH {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_FINISH", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_FormTitle {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_FormTitle", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_ID {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_ID", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_ID_DATABASE_BACKUP_SETTING {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_ID_DATABASE_BACKUP_SETTING", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_lcActive {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_lcActive", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_lcBackupEveryNDays {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_lcBackupEveryNDays", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_lcDeleteBackupOlderThanNDays {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_lcDeleteBackupOlderThanNDays", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_lcDirectory {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_lcDirectory", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_lcId {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_lcId", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_lciHourOfBackup {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_lciHourOfBackup", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_lcLastBackup {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_lcLastBackup", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_lcName {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_lcName", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_lcNextBackup {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_lcNextBackup", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_MESSAGE {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_MESSAGE", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_missing_data_create_backup {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_missing_data_create_backup", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_missing_data_save {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_missing_data_save", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_START {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_START", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_STATUS {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_STATUS", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_SUCCESS {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_SUCCESS", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_tabDocumentBackupSettings {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_tabDocumentBackupSettings", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_tabLog {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_tabLog", resourceCulture);
      }
    }
    
    internal static string EditDatabaseBackup_WARNING {
      get {
        return ResourceManager.GetString("EditDatabaseBackup_WARNING", resourceCulture);
      }
    }
    
    internal static string EditDeliveryCarrierSetting_btnCancel {
      get {
        return ResourceManager.GetString("EditDeliveryCarrierSetting_btnCancel", resourceCulture);
      }
    }
    
    internal static string EditDeliveryCarrierSetting_btnCloseWorkDay {
      get {
        return ResourceManager.GetString("EditDeliveryCarrierSetting_btnCloseWorkDay", resourceCulture);
      }
    }
    
    internal static string EditDeliveryCarrierSetting_btnSave {
      get {
        return ResourceManager.GetString("EditDeliveryCarrierSetting_btnSave", resourceCulture);
      }
    }
    
    internal static string EditDeliveryCarrierSetting_ceChoosePackagePayerOnAndroid {
      get {
        return ResourceManager.GetString("EditDeliveryCarrierSetting_ceChoosePackagePayerOnAndroid", resourceCulture);
      }
    }
    
    internal static string EditDeliveryCarrierSetting_ceGenerateLabel {
      get {
        return ResourceManager.GetString("EditDeliveryCarrierSetting_ceGenerateLabel", resourceCulture);
      }
    }
    
    internal static string EditDeliveryCarrierSetting_ConsignmentPayer_receiver {
      get {
        return ResourceManager.GetString("EditDeliveryCarrierSetting_ConsignmentPayer_receiver", resourceCulture);
      }
    }
    
    internal static string EditDeliveryCarrierSetting_ConsignmentPayer_sender {
      get {
        return ResourceManager.GetString("EditDeliveryCarrierSetting_ConsignmentPayer_sender", resourceCulture);
      }
    }
    
    internal static string EditDeliveryCarrierSetting_DESCRIPTION {
      get {
        return ResourceManager.GetString("EditDeliveryCarrierSetting_DESCRIPTION", resourceCulture);
      }
    }
    
    internal static string EditDeliveryCarrierSetting_doNotGenerateLabel {
      get {
        return ResourceManager.GetString("EditDeliveryCarrierSetting_doNotGenerateLabel", resourceCulture);
      }
    }
  }
}
