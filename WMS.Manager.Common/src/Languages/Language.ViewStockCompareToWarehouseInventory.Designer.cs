namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string ViewStock_PopUpMenu_Ground_Location {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_Ground_Location", resourceCulture);
            }
        }
        
        internal static string ViewStock_PopUpMenu_Normal_Location {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_Normal_Location", resourceCulture);
            }
        }
        
        internal static string ViewStock_PopUpMenu_RemoveSerial {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_RemoveSerial", resourceCulture);
            }
        }
        
        internal static string ViewStock_PopUpMenu_Silo_Location {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_Silo_Location", resourceCulture);
            }
        }
        
        internal static string ViewStock_PopUpMenu_Unblock_Location {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_Unblock_Location", resourceCulture);
            }
        }
        
        internal static string ViewStock_showInactiveArticles {
            get {
                return ResourceManager.GetString("ViewStock_showInactiveArticles", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_btnClear {
            get {
                return ResourceManager.GetString("ViewStockCompare_btnClear", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_btnExport {
            get {
                return ResourceManager.GetString("ViewStockCompare_btnExport", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_btnFilter {
            get {
                return ResourceManager.GetString("ViewStockCompare_btnFilter", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_ceIgnoreLocation {
            get {
                return ResourceManager.GetString("ViewStockCompare_ceIgnoreLocation", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_FormTitle {
            get {
                return ResourceManager.GetString("ViewStockCompare_FormTitle", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_getErpStock_all_warehouses_successful {
            get {
                return ResourceManager.GetString("ViewStockCompare_getErpStock_all_warehouses_successful", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_getErpStock_successful {
            get {
                return ResourceManager.GetString("ViewStockCompare_getErpStock_successful", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_getStockCompareData_exception {
            get {
                return ResourceManager.GetString("ViewStockCompare_getStockCompareData_exception", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_groupFilterLocation {
            get {
                return ResourceManager.GetString("ViewStockCompare_groupFilterLocation", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_groupFilterProduct {
            get {
                return ResourceManager.GetString("ViewStockCompare_groupFilterProduct", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_groupFilterWarehouse {
            get {
                return ResourceManager.GetString("ViewStockCompare_groupFilterWarehouse", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_lblBarcode {
            get {
                return ResourceManager.GetString("ViewStockCompare_lblBarcode", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_lblInstructions {
            get {
                return ResourceManager.GetString("ViewStockCompare_lblInstructions", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_lblLocationCodeFrom {
            get {
                return ResourceManager.GetString("ViewStockCompare_lblLocationCodeFrom", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_lblLocationCodeTo {
            get {
                return ResourceManager.GetString("ViewStockCompare_lblLocationCodeTo", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_lblLocationName {
            get {
                return ResourceManager.GetString("ViewStockCompare_lblLocationName", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_lblProductCode {
            get {
                return ResourceManager.GetString("ViewStockCompare_lblProductCode", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_lblProductName {
            get {
                return ResourceManager.GetString("ViewStockCompare_lblProductName", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_lblProductSerial {
            get {
                return ResourceManager.GetString("ViewStockCompare_lblProductSerial", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_lblWarehouseCode {
            get {
                return ResourceManager.GetString("ViewStockCompare_lblWarehouseCode", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_lblWarehouseName {
            get {
                return ResourceManager.GetString("ViewStockCompare_lblWarehouseName", resourceCulture);
            }
        }
        
        internal static string ViewStockCompare_pnlIgnoreColumns {
            get {
                return ResourceManager.GetString("ViewStockCompare_pnlIgnoreColumns", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_btnClear {
            get {
                return ResourceManager.GetString("ViewStockProductLog_btnClear", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_btnExport {
            get {
                return ResourceManager.GetString("ViewStockProductLog_btnExport", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_btnFilter {
            get {
                return ResourceManager.GetString("ViewStockProductLog_btnFilter", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_FormTitle {
            get {
                return ResourceManager.GetString("ViewStockProductLog_FormTitle", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_groupFilterGeneral {
            get {
                return ResourceManager.GetString("ViewStockProductLog_groupFilterGeneral", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_groupFilterLocation {
            get {
                return ResourceManager.GetString("ViewStockProductLog_groupFilterLocation", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_groupFilterProduct {
            get {
                return ResourceManager.GetString("ViewStockProductLog_groupFilterProduct", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_groupFilterWarehouse {
            get {
                return ResourceManager.GetString("ViewStockProductLog_groupFilterWarehouse", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblBarcode {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblBarcode", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblDateFrom {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblDateFrom", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblDateTo {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblDateTo", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblDestinationLocationCodeFrom {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblDestinationLocationCodeFrom", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblDestinationLocationCodeTo {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblDestinationLocationCodeTo", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblDestinationLocationName {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblDestinationLocationName", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblDestinationWarehouseCodeFrom {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblDestinationWarehouseCodeFrom", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblDestinationWarehouseCodeTo {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblDestinationWarehouseCodeTo", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblDestinationWarehouseName {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblDestinationWarehouseName", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblMoveType {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblMoveType", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblProductCode {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblProductCode", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblProductName {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblProductName", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblProductSerial {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblProductSerial", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblSourceLocationCodeFrom {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblSourceLocationCodeFrom", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblSourceLocationCodeTo {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblSourceLocationCodeTo", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblSourceLocationName {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblSourceLocationName", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblSourceWarehouseCodeFrom {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblSourceWarehouseCodeFrom", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblSourceWarehouseCodeTo {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblSourceWarehouseCodeTo", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblSourceWarehouseName {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblSourceWarehouseName", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblWarehouseCodeFrom {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblWarehouseCodeFrom", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblWarehouseCodeTo {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblWarehouseCodeTo", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_lblWarehouseName {
            get {
                return ResourceManager.GetString("ViewStockProductLog_lblWarehouseName", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_rgMoveType_All {
            get {
                return ResourceManager.GetString("ViewStockProductLog_rgMoveType_All", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_rgMoveType_Issue {
            get {
                return ResourceManager.GetString("ViewStockProductLog_rgMoveType_Issue", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_rgMoveType_LocationMove {
            get {
                return ResourceManager.GetString("ViewStockProductLog_rgMoveType_LocationMove", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_rgMoveType_Receive {
            get {
                return ResourceManager.GetString("ViewStockProductLog_rgMoveType_Receive", resourceCulture);
            }
        }
        
        internal static string ViewStockProductLog_rgMoveType_WarehouseMove {
            get {
                return ResourceManager.GetString("ViewStockProductLog_rgMoveType_WarehouseMove", resourceCulture);
            }
        }
        
        internal static string ViewSystemEventLog_groupFilterLogs {
            get {
                return ResourceManager.GetString("ViewSystemEventLog_groupFilterLogs", resourceCulture);
            }
        }
        
        internal static string ViewSystemEventLog_lblCouriers {
            get {
                return ResourceManager.GetString("ViewSystemEventLog_lblCouriers", resourceCulture);
            }
        }
        
        internal static string ViewSystemEventLog_lblDateCreated {
            get {
                return ResourceManager.GetString("ViewSystemEventLog_lblDateCreated", resourceCulture);
            }
        }
        
        internal static string ViewSystemEventLog_lblDateTo {
            get {
                return ResourceManager.GetString("ViewSystemEventLog_lblDateTo", resourceCulture);
            }
        }
        
        internal static string ViewSystemEventLog_lblEventType {
            get {
                return ResourceManager.GetString("ViewSystemEventLog_lblEventType", resourceCulture);
            }
        }
        
        internal static string ViewSystemEventLog_lblSearch {
            get {
                return ResourceManager.GetString("ViewSystemEventLog_lblSearch", resourceCulture);
            }
        }
        
        internal static string ViewSystemEventLog_lblWmsNumber {
            get {
                return ResourceManager.GetString("ViewSystemEventLog_lblWmsNumber", resourceCulture);
            }
        }
        
        internal static string ViewSystemLogs_FormTitle {
            get {
                return ResourceManager.GetString("ViewSystemLogs_FormTitle", resourceCulture);
            }
        }
        
        internal static string ViewTrucks_btnNewTruck {
            get {
                return ResourceManager.GetString("ViewTrucks_btnNewTruck", resourceCulture);
            }
        }
        
        internal static string ViewTrucks_delete {
            get {
                return ResourceManager.GetString("ViewTrucks_delete", resourceCulture);
            }
        }
        
        internal static string ViewTrucks_delete_question {
            get {
                return ResourceManager.GetString("ViewTrucks_delete_question", resourceCulture);
            }
        }
        
        internal static string ViewTrucks_FormTitle {
            get {
                return ResourceManager.GetString("ViewTrucks_FormTitle", resourceCulture);
            }
        }
        
        internal static string ViewTrucks_groupFilterTruck {
            get {
                return ResourceManager.GetString("ViewTrucks_groupFilterTruck", resourceCulture);
            }
        }
        
        internal static string ViewTrucks_lblRegistryNumber {
            get {
                return ResourceManager.GetString("ViewTrucks_lblRegistryNumber", resourceCulture);
            }
        }
        
        internal static string ViewTrucks_lblTruckName {
            get {
                return ResourceManager.GetString("ViewTrucks_lblTruckName", resourceCulture);
            }
        }
        
        internal static string ViewTrucks_MAXIMAL_VOLUME {
            get {
                return ResourceManager.GetString("ViewTrucks_MAXIMAL_VOLUME", resourceCulture);
            }
        }
        
        internal static string ViewTrucks_MAXIMAL_WEIGHT {
            get {
                return ResourceManager.GetString("ViewTrucks_MAXIMAL_WEIGHT", resourceCulture);
            }
        }
        
        internal static string ViewTrucks_REGISTRY_NUMBER {
            get {
                return ResourceManager.GetString("ViewTrucks_REGISTRY_NUMBER", resourceCulture);
            }
        }
        
        internal static string ViewWarehouseVisualization_editMode {
            get {
                return ResourceManager.GetString("ViewWarehouseVisualization_editMode", resourceCulture);
            }
        }
        
        internal static string ViewWarehouseVisualization_enableLocationLabels {
            get {
                return ResourceManager.GetString("ViewWarehouseVisualization_enableLocationLabels", resourceCulture);
            }
        }
        
        internal static string ViewWarehouseVisualization_enableStockLabels {
            get {
                return ResourceManager.GetString("ViewWarehouseVisualization_enableStockLabels", resourceCulture);
            }
        }
        
        internal static string ViewWarehouseVisualization_exportLayout {
            get {
                return ResourceManager.GetString("ViewWarehouseVisualization_exportLayout", resourceCulture);
            }
        }
        
        internal static string ViewWarehouseVisualization_importLayout {
            get {
                return ResourceManager.GetString("ViewWarehouseVisualization_importLayout", resourceCulture);
            }
        }
        
        internal static string ViewWarehouseVizualization_FormTitle {
            get {
                return ResourceManager.GetString("ViewWarehouseVizualization_FormTitle", resourceCulture);
            }
        }
        
        internal static string ViewWarehouseVizualization_loadLayout {
            get {
                return ResourceManager.GetString("ViewWarehouseVizualization_loadLayout", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_BLX_SQL_8 {
            get {
                return ResourceManager.GetString("WarehouseInventory_BLX_SQL_8", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnCloseInventory_lock {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnCloseInventory_lock", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnCloseInventory_unlock {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnCloseInventory_unlock", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnCombineInventories {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnCombineInventories", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnCombineInventories_ToolTip {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnCombineInventories_ToolTip", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnExportToExcel {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnExportToExcel", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnGoToMergedInventoryHead {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnGoToMergedInventoryHead", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnInventoryCycle {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnInventoryCycle", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnPrintLabel {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnPrintLabel", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnSetDefautLocation {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnSetDefautLocation", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnUnmergeInventories {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnUnmergeInventories", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_btnUnmergeInventories_ToolTip {
            get {
                return ResourceManager.GetString("WarehouseInventory_btnUnmergeInventories_ToolTip", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_BUTTON_CONFIRM_INVENTORY {
            get {
                return ResourceManager.GetString("WarehouseInventory_BUTTON_CONFIRM_INVENTORY", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_BUTTON_EXPORT {
            get {
                return ResourceManager.GetString("WarehouseInventory_BUTTON_EXPORT", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_BUTTON_REFRESH {
            get {
                return ResourceManager.GetString("WarehouseInventory_BUTTON_REFRESH", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_BUTTON_REMOVE_ERP_HEAD {
            get {
                return ResourceManager.GetString("WarehouseInventory_BUTTON_REMOVE_ERP_HEAD", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ceDataFromActualState {
            get {
                return ResourceManager.GetString("WarehouseInventory_ceDataFromActualState", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ceGroupByLocation {
            get {
                return ResourceManager.GetString("WarehouseInventory_ceGroupByLocation", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ceGroupByLocationNew {
            get {
                return ResourceManager.GetString("WarehouseInventory_ceGroupByLocationNew", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ceGroupByLotOrSerial {
            get {
                return ResourceManager.GetString("WarehouseInventory_ceGroupByLotOrSerial", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ceShowDifferencesOnly {
            get {
                return ResourceManager.GetString("WarehouseInventory_ceShowDifferencesOnly", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_CloseInventoryClick_lock {
            get {
                return ResourceManager.GetString("WarehouseInventory_CloseInventoryClick_lock", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_CloseInventoryClick_unlock {
            get {
                return ResourceManager.GetString("WarehouseInventory_CloseInventoryClick_unlock", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ConfirmInventoryClick {
            get {
                return ResourceManager.GetString("WarehouseInventory_ConfirmInventoryClick", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ConfirmNextCycleInventoryClick {
            get {
                return ResourceManager.GetString("WarehouseInventory_ConfirmNextCycleInventoryClick", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ConfirmRemoveErpHeadNumber {
            get {
                return ResourceManager.GetString("WarehouseInventory_ConfirmRemoveErpHeadNumber", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_deleteLinkedDocument {
            get {
                return ResourceManager.GetString("WarehouseInventory_deleteLinkedDocument", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_deleteLinkedDocumentQuestion {
            get {
                return ResourceManager.GetString("WarehouseInventory_deleteLinkedDocumentQuestion", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_EmptyGrid_ClosedDocument {
            get {
                return ResourceManager.GetString("WarehouseInventory_EmptyGrid_ClosedDocument", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_EmptyGrid_NewDocument {
            get {
                return ResourceManager.GetString("WarehouseInventory_EmptyGrid_NewDocument", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ERP_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("WarehouseInventory_ERP_HEAD_NUMBER", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ERP_HEAD_NUMBER_HISTORY {
            get {
                return ResourceManager.GetString("WarehouseInventory_ERP_HEAD_NUMBER_HISTORY", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_err_exportToExcel {
            get {
                return ResourceManager.GetString("WarehouseInventory_err_exportToExcel", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ExportClick {
            get {
                return ResourceManager.GetString("WarehouseInventory_ExportClick", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_ExportInventoryHeadToErp_success {
            get {
                return ResourceManager.GetString("WarehouseInventory_ExportInventoryHeadToErp_success", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_FormTitle {
            get {
                return ResourceManager.GetString("WarehouseInventory_FormTitle", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_lblInventoryCycle {
            get {
                return ResourceManager.GetString("WarehouseInventory_lblInventoryCycle", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_lblInventoryDate {
            get {
                return ResourceManager.GetString("WarehouseInventory_lblInventoryDate", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_lblInventoryDocument {
            get {
                return ResourceManager.GetString("WarehouseInventory_lblInventoryDocument", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_lblInventoryIsMergedToAnother {
            get {
                return ResourceManager.GetString("WarehouseInventory_lblInventoryIsMergedToAnother", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_lblInventoryType {
            get {
                return ResourceManager.GetString("WarehouseInventory_lblInventoryType", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_lblIssueDocument {
            get {
                return ResourceManager.GetString("WarehouseInventory_lblIssueDocument", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_lblReceiveDocument {
            get {
                return ResourceManager.GetString("WarehouseInventory_lblReceiveDocument", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_lblWarehouse {
            get {
                return ResourceManager.GetString("WarehouseInventory_lblWarehouse", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_lblWorkerClosed {
            get {
                return ResourceManager.GetString("WarehouseInventory_lblWorkerClosed", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_lblWorkerCreated {
            get {
                return ResourceManager.GetString("WarehouseInventory_lblWorkerCreated", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_LinkedInventory {
            get {
                return ResourceManager.GetString("WarehouseInventory_LinkedInventory", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_MergeMultipleInventories_successful {
            get {
                return ResourceManager.GetString("WarehouseInventory_MergeMultipleInventories_successful", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_MergeMultipleInventories_unsuccessful {
            get {
                return ResourceManager.GetString("WarehouseInventory_MergeMultipleInventories_unsuccessful", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_Phase_1 {
            get {
                return ResourceManager.GetString("WarehouseInventory_Phase_1", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_Phase_2 {
            get {
                return ResourceManager.GetString("WarehouseInventory_Phase_2", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_SetDefaultLocation_success {
            get {
                return ResourceManager.GetString("WarehouseInventory_SetDefaultLocation_success", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_teInventoryType_Full {
            get {
                return ResourceManager.GetString("WarehouseInventory_teInventoryType_Full", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_teInventoryType_Partial {
            get {
                return ResourceManager.GetString("WarehouseInventory_teInventoryType_Partial", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_tpInventoryDocument {
            get {
                return ResourceManager.GetString("WarehouseInventory_tpInventoryDocument", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_tpLinkedDocuments {
            get {
                return ResourceManager.GetString("WarehouseInventory_tpLinkedDocuments", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_tpLinkedInventories {
            get {
                return ResourceManager.GetString("WarehouseInventory_tpLinkedInventories", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_UnmergeMultipleInventories_successful {
            get {
                return ResourceManager.GetString("WarehouseInventory_UnmergeMultipleInventories_successful", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_UnmergeMultipleInventories_unsuccessful {
            get {
                return ResourceManager.GetString("WarehouseInventory_UnmergeMultipleInventories_unsuccessful", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_WAREHOUSE_CODE {
            get {
                return ResourceManager.GetString("WarehouseInventory_WAREHOUSE_CODE", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_WAREHOUSE_LOCATION_ID {
            get {
                return ResourceManager.GetString("WarehouseInventory_WAREHOUSE_LOCATION_ID", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_WAREHOUSE_NAME {
            get {
                return ResourceManager.GetString("WarehouseInventory_WAREHOUSE_NAME", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_WORKER_FULL_NAME {
            get {
                return ResourceManager.GetString("WarehouseInventory_WORKER_FULL_NAME", resourceCulture);
            }
        }
        
        internal static string WarehouseInventory_WORKER_ID {
            get {
                return ResourceManager.GetString("WarehouseInventory_WORKER_ID", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_btnNewInventoryFull {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_btnNewInventoryFull", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_btnNewInventoryMultipleWarehouses {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_btnNewInventoryMultipleWarehouses", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_btnNewInventoryPartial {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_btnNewInventoryPartial", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_CreateNewFullInventory {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_CreateNewFullInventory", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_CreateNewMultipleWarehousesInventory {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_CreateNewMultipleWarehousesInventory", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_CreateNewPartialInventory {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_CreateNewPartialInventory", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_FormTitle {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_FormTitle", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_lblDepartment {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_lblDepartment", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_lblNewInventoryFull {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_lblNewInventoryFull", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_lblNewInventoryMultipleWarehouses {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_lblNewInventoryMultipleWarehouses", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_lblNewInventoryPartial {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_lblNewInventoryPartial", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_lblProductCategory1 {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_lblProductCategory1", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_lblProductCategory2 {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_lblProductCategory2", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_lblWarehouse {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_lblWarehouse", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_SelectDocument {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_SelectDocument", resourceCulture);
            }
        }
        
        internal static string WarehouseInventoryNew_SelectWarehouse {
            get {
                return ResourceManager.GetString("WarehouseInventoryNew_SelectWarehouse", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_FormTitle {
            get {
                return ResourceManager.GetString("WarehouseMove_FormTitle", resourceCulture);
            }
        }
    }
}
