/*
 * Sets up the captions and hidden-column lists for the inventory screen's grids, creates a new
 * inventory document through the web API, and handles the document field's buttons and the ERP
 * export button. The caption methods map raw data column names to localized text from ls, and the
 * hidden-column methods list the names to keep out of view. Creating a document posts a request,
 * stores the returned head in _inventoryHead and then refreshes the head fields, linked
 * inventories and event log from it. The search and export paths read _inventoryHead, so it must
 * already hold a loaded document when they run, while creation replaces it.
 */
namespace WMS.Manager.Documents
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System.Data;
    using WMS.Manager.Common;
    using System;
    using System.Threading.Tasks;
    using WMS.Domain.Manager.Request;
    using Newtonsoft.Json;
    using WMS.Domain.Manager.Internal;
    using WMS.Manager.Common.Settings;
    using System.Net.Http;
    using WMS.Manager.Common.SupportClasses;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Base;
    using WMS.Domain.Manager;
    using DevExpress.XtraLayout;
    using DevExpress.Data.ChartDataSources;
    using System.Windows.Forms;

    public partial class WarehouseInventory : XtraForm
    {                
        #region Methods

        #region Grid Settings
        #region SetColumnCaptions
        /// <summary>
        /// Fills four caption maps keyed by the data column name as it comes from the server:
        /// inventory head and position rows, warehouse locations, selected inventories and the
        /// inventory event log. Each value is the localized text that ls returns for a resource
        /// key. The resource keys follow several prefixes (InventoryPosition_, Column_,
        /// DocumentHead_, WarehouseInventory_), so the caption for a column cannot be guessed from
        /// its name alone and has to be looked up here.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptionsInventoryHead.Add("POSITION_ID", ls.GetString("InventoryPosition_POSITION_ID"));
            columnCaptionsInventoryHead.Add("POSITION_DETAIL_ID", ls.GetString("InventoryPosition_POSITION_DETAIL_ID"));
            columnCaptionsInventoryHead.Add("SUM_AMOUNT", ls.GetString("InventoryPosition_SUM_AMOUNT"));
            columnCaptionsInventoryHead.Add("AMOUNT", ls.GetString("InventoryPosition_AMOUNT"));
            columnCaptionsInventoryHead.Add("EXPECTED_AMOUNT", ls.GetString("InventoryPosition_EXPECTED_AMOUNT"));
            columnCaptionsInventoryHead.Add("PRODUCTCODE", ls.GetString("InventoryPosition_PRODUCTCODE"));
            columnCaptionsInventoryHead.Add("PRODUCTNAME", ls.GetString("InventoryPosition_PRODUCTNAME"));
            columnCaptionsInventoryHead.Add("PRODUCT_ID", ls.GetString("InventoryPosition_PRODUCT_ID"));
            columnCaptionsInventoryHead.Add("SERIAL", ls.GetString("InventoryPosition_SERIAL"));
            columnCaptionsInventoryHead.Add("SERIALDUEDATE", ls.GetString("InventoryPosition_SERIALDUEDATE"));
            columnCaptionsInventoryHead.Add("SERIALLOT", ls.GetString("InventoryPosition_SERIALLOT"));
            columnCaptionsInventoryHead.Add("LOCATIONCODE", ls.GetString("InventoryPosition_LOCATIONCODE"));
            columnCaptionsInventoryHead.Add("LOCATIONNAME", ls.GetString("InventoryPosition_LOCATIONNAME"));
            columnCaptionsInventoryHead.Add("LOCATION_ID", ls.GetString("InventoryPosition_LOCATION_ID"));
            columnCaptionsInventoryHead.Add("STOCK_ID", ls.GetString("InventoryPosition_STOCK_ID"));
            columnCaptionsInventoryHead.Add("SERIAL_ID", ls.GetString("InventoryPosition_SERIAL_ID"));
            columnCaptionsInventoryHead.Add("FIRST_CYCLE_AMOUNT", ls.GetString("InventoryPosition_FIRST_CYCLE_AMOUNT"));
            columnCaptionsInventoryHead.Add("AMOUNT_DIFFERENCE", ls.GetString("InventoryPosition_AMOUNT_DIFFERENCE"));
            columnCaptionsInventoryHead.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("InventoryPosition_PRODUCT_DEFAULT_BARCODE"));
            columnCaptionsInventoryHead.Add("NOTE", ls.GetString("InventoryPosition_NOTE"));
            columnCaptionsInventoryHead.Add("HISTORY_NOTE", ls.GetString("InventoryPosition_HISTORY_NOTE"));
            columnCaptionsInventoryHead.Add("WAREHOUSE_COUNT", ls.GetString("InventoryPosition_WAREHOUSE_COUNT"));
            columnCaptionsInventoryHead.Add("ROOT_LOCATION_ID", ls.GetString("InventoryPosition_ROOT_LOCATION_ID"));
            columnCaptionsInventoryHead.Add("PRODUCT_TYPE", ls.GetString("InventoryPosition_PRODUCT_TYPE"));
            columnCaptionsInventoryHead.Add("IS_AMOUNT_ACCEPTED", ls.GetString("InventoryPosition_IS_AMOUNT_ACCEPTED"));
            // This inventory-head column takes its caption from a Product_ resource key, unlike
            // the InventoryPosition_ keys above it.
            columnCaptionsInventoryHead.Add("PRODUCT_SUPPLIER_ERP_CODE", ls.GetString("Product_SUPPLIER_ERP_CODE"));

            // The location map is separate from the head map, so the same column name, such as
            // LOCATION_ID, can show different text in the location grid and the head grid.
            columnCaptionsLocation.Add("LOCATION_ID", ls.GetString("WarehouseInventory_WAREHOUSE_LOCATION_ID"));
            columnCaptionsLocation.Add("CODE", ls.GetString("WarehouseInventory_WAREHOUSE_CODE"));
            columnCaptionsLocation.Add("NAME", ls.GetString("WarehouseInventory_WAREHOUSE_NAME"));
            columnCaptionsLocation.Add("WORKER_ID", ls.GetString("WarehouseInventory_WORKER_ID"));
            columnCaptionsLocation.Add("WORKER_FULL_NAME", ls.GetString("WarehouseInventory_WORKER_FULL_NAME"));
            // WORKER_ID and WORKER_FULL_NAME go into both the location map and the head map with
            // the same resource keys, so both grids show identical captions for the worker
            // columns.
            columnCaptionsInventoryHead.Add("WORKER_ID", ls.GetString("WarehouseInventory_WORKER_ID"));
            columnCaptionsInventoryHead.Add("WORKER_FULL_NAME", ls.GetString("WarehouseInventory_WORKER_FULL_NAME"));

            // The two custom fields each come as a value, a date and a name column. All six get
            // captions here, but the value and date columns, and later the name columns too, are
            // also listed in hiddenColumns.
            columnCaptionsInventoryHead.Add("CUSTOM_FIELD_1", ls.GetString("Column_CUSTOM_FIELD_1"));
            columnCaptionsInventoryHead.Add("CUSTOM_FIELD_1_DATE", ls.GetString("Column_CUSTOM_FIELD_1_DATE"));
            columnCaptionsInventoryHead.Add("CUSTOM_FIELD_1_NAME", ls.GetString("Column_CUSTOM_FIELD_1_NAME"));

            columnCaptionsInventoryHead.Add("CUSTOM_FIELD_2", ls.GetString("Column_CUSTOM_FIELD_2"));
            columnCaptionsInventoryHead.Add("CUSTOM_FIELD_2_DATE", ls.GetString("Column_CUSTOM_FIELD_2_DATE"));
            columnCaptionsInventoryHead.Add("CUSTOM_FIELD_2_NAME", ls.GetString("Column_CUSTOM_FIELD_2_NAME"));

            columnCaptionsInventoryHead.Add("PICKING_HEAD_DELIVERY", ls.GetString("Column_PICKING_HEAD_DELIVERY"));
            columnCaptionsInventoryHead.Add("CANCELED_COURIER_PACKAGE_NUMBER", ls.GetString("Column_CANCELED_COURIER_PACKAGE_NUMBER"));
            columnCaptionsInventoryHead.Add("CASH_ON_DELIVERY", ls.GetString("Column_CASH_ON_DELIVERY"));
            columnCaptionsInventoryHead.Add("ID_PACKAGE_TYPE", ls.GetString("Column_ID_PACKAGE_TYPE"));
            columnCaptionsInventoryHead.Add("CONSIGNMENT_PAYER", ls.GetString("Column_CONSIGNMENT_PAYER"));
            columnCaptionsInventoryHead.Add("ID_DELIVERY_CARRIER_SETTING", ls.GetString("Column_ID_DELIVERY_CARRIER_SETTING"));
            columnCaptionsInventoryHead.Add("SERVICES", ls.GetString("Column_SERVICES"));
            columnCaptionsInventoryHead.Add("ID_DELIVERY_CARRIER", ls.GetString("Column_ID_DELIVERY_CARRIER"));
            columnCaptionsInventoryHead.Add("CONTACT_PERSON", ls.GetString("Column_CONTACT_PERSON"));
            columnCaptionsInventoryHead.Add("CONTACT_PERSON_PAYER", ls.GetString("Column_CONTACT_PERSON_PAYER"));
            columnCaptionsInventoryHead.Add("DOCUMENT_CLOSING_TIME", ls.GetString("Column_DOCUMENT_CLOSING_TIME"));
            columnCaptionsInventoryHead.Add("EXPORT_NOTE", ls.GetString("Column_EXPORT_NOTE"));
            columnCaptionsInventoryHead.Add("MARKED_EXPORTED_BY", ls.GetString("Column_MARKED_EXPORTED_BY"));
            columnCaptionsInventoryHead.Add("PAYMENT_METHOD", ls.GetString("Column_PAYMENT_METHOD"));
            columnCaptionsInventoryHead.Add("NEEDS_EDITING", ls.GetString("Column_NEEDS_EDITING"));
            columnCaptionsInventoryHead.Add("INVENTORY_HEAD_WMS_NUMBER", ls.GetString("Column_INVENTORY_HEAD_WMS_NUMBER"));
            columnCaptionsInventoryHead.Add("ID_INVENTORY_HEAD", ls.GetString("Column_ID_INVENTORY_HEAD"));
            columnCaptionsInventoryHead.Add("ID_PRODUCT_CATEGORY_1", ls.GetString("Column_ID_PRODUCT_CATEGORY_1"));
            columnCaptionsInventoryHead.Add("PRODUCT_CATEGORY_1_NAME", ls.GetString("Column_PRODUCT_CATEGORY_1_NAME"));
            columnCaptionsInventoryHead.Add("ID_PRODUCT_CATEGORY_2", ls.GetString("Column_ID_PRODUCT_CATEGORY_2"));
            columnCaptionsInventoryHead.Add("PRODUCT_CATEGORY_2_NAME", ls.GetString("Column_PRODUCT_CATEGORY_2_NAME"));
            columnCaptionsInventoryHead.Add("PRODUCT_TYPE_SHORT_CODE", ls.GetString("Column_PRODUCT_TYPE_SHORT_CODE"));
            columnCaptionsInventoryHead.Add("ID_BOOKKEEPING_TYPE", ls.GetString("Column_ID_BOOKKEEPING_TYPE"));
            columnCaptionsInventoryHead.Add("INT_VALUE_CUSTOM", ls.GetString("Column_INT_VALUE_CUSTOM"));
            columnCaptionsInventoryHead.Add("STRING_VALUE_CUSTOM", ls.GetString("Column_STRING_VALUE_CUSTOM"));
            columnCaptionsInventoryHead.Add("DECIMAL_VALUE_CUSTOM", ls.GetString("Column_DECIMAL_VALUE_CUSTOM"));

            // The document-head columns are added to the same inventory-head map as the position
            // columns above, so one map captions rows that carry either set of fields.
            columnCaptionsInventoryHead.Add("DOCUMENT_HEAD_ID", ls.GetString("DocumentHead_DOCUMENT_HEAD_ID"));
            columnCaptionsInventoryHead.Add("WMS_HEAD_NUMBER", ls.GetString("DocumentHead_WMS_HEAD_NUMBER"));
            columnCaptionsInventoryHead.Add("ERP_HEAD_NUMBER", ls.GetString("DocumentHead_ERP_HEAD_NUMBER"));
            columnCaptionsInventoryHead.Add("DOCUMENT_ERP_SETTING_ID", ls.GetString("DocumentHead_DOCUMENT_ERP_SETTING_ID"));
            columnCaptionsInventoryHead.Add("DOCUMENT_TYPE_ID", ls.GetString("DocumentHead_DOCUMENT_TYPE_ID"));
            columnCaptionsInventoryHead.Add("CUSTOMER_PAYER", ls.GetString("DocumentHead_CUSTOMER_PAYER"));
            columnCaptionsInventoryHead.Add("CUSTOMER_RECEIVER", ls.GetString("DocumentHead_CUSTOMER_RECEIVER"));
            columnCaptionsInventoryHead.Add("CUSTOMER_DEPARTMENT", ls.GetString("DocumentHead_CUSTOMER_DEPARTMENT"));
            columnCaptionsInventoryHead.Add("LOCATION_FROM", ls.GetString("DocumentHead_LOCATION_FROM"));
            columnCaptionsInventoryHead.Add("LOCATION_TO", ls.GetString("DocumentHead_LOCATION_TO"));
            columnCaptionsInventoryHead.Add("STATUS", ls.GetString("DocumentHead_STATUS"));
            columnCaptionsInventoryHead.Add("DOCUMENT_DESCRIPTION", ls.GetString("DocumentHead_DOCUMENT_DESCRIPTION"));
            columnCaptionsInventoryHead.Add("INSERTWORKERNAME", ls.GetString("DocumentHead_INSERTWORKERNAME"));
            columnCaptionsInventoryHead.Add("INSERTDT", ls.GetString("DocumentHead_INSERTDT"));
            columnCaptionsInventoryHead.Add("CLOSEWORKERNAME", ls.GetString("DocumentHead_CLOSEWORKERNAME"));
            columnCaptionsInventoryHead.Add("POSITIONSWORKERNAME", ls.GetString("DocumentHead_POSITIONSWORKERNAME"));
            columnCaptionsInventoryHead.Add("CLOSEDT", ls.GetString("DocumentHead_CLOSEDT"));
            columnCaptionsInventoryHead.Add("DELIVERY_METHOD_ID", ls.GetString("DocumentHead_DELIVERY_METHOD_ID"));
            columnCaptionsInventoryHead.Add("NUMBER_OF_PACKAGES", ls.GetString("DocumentHead_NUMBER_OF_PACKAGES"));
            columnCaptionsInventoryHead.Add("COURIER_PACKAGE_NUMBER", ls.GetString("DocumentHead_COURIER_PACKAGE_NUMBER"));
            columnCaptionsInventoryHead.Add("MARKED_EXPORTED", ls.GetString("DocumentHead_MARKED_EXPORTED"));
            columnCaptionsInventoryHead.Add("MARKED_EXPORTED_DATE", ls.GetString("DocumentHead_MARKED_EXPORTED_DATE"));
            columnCaptionsInventoryHead.Add("DELIVERY_METHOD", ls.GetString("DocumentHead_DELIVERY_METHOD"));
            columnCaptionsInventoryHead.Add("DELIVERY_CARRIER_ERROR", ls.GetString("DocumentHead_DELIVERY_CARRIER_ERROR"));
            columnCaptionsInventoryHead.Add("SEARCH_NAME", ls.GetString("Column_SEARCH_NAME"));

            // Captions for the selected-inventory grid. Its key ID gets a DOCUMENT_HEAD_ID caption
            // here, and the same key ID gets a different caption in the log map below.
            columnCaptionsSelectedInventory.Add("ID", ls.GetString("SearchWarehouseInventory_DOCUMENT_HEAD_ID"));
            columnCaptionsSelectedInventory.Add("WMS_HEAD_NUMBER", ls.GetString("SearchWarehouseInventory_WMS_HEAD_NUMBER"));
            columnCaptionsSelectedInventory.Add("ERP_HEAD_NUMBER", ls.GetString("SearchWarehouseInventory_ERP_HEAD_NUMBER"));
            columnCaptionsSelectedInventory.Add("ID_STATUS", ls.GetString("SearchWarehouseInventory_ID_STATUS"));
            columnCaptionsSelectedInventory.Add("INVENTORY_PHASE", ls.GetString("SearchWarehouseInventory_INVENTORY_PHASE"));
            columnCaptionsSelectedInventory.Add("OPENWORKER", ls.GetString("SearchWarehouseInventory_OPENWORKER"));
            columnCaptionsSelectedInventory.Add("OPENWORKERDATETIME", ls.GetString("SearchWarehouseInventory_OPENWORKERDATETIME"));
            columnCaptionsSelectedInventory.Add("CLOSEWORKER", ls.GetString("SearchWarehouseInventory_CLOSEWORKER"));
            columnCaptionsSelectedInventory.Add("CLOSEWORKERDATETIME", ls.GetString("SearchWarehouseInventory_CLOSEWORKERDATETIME"));
            columnCaptionsSelectedInventory.Add("ID_DOCUMENT_HEAD_ISSUE", ls.GetString("SearchWarehouseInventory_ID_DOCUMENT_HEAD_ISSUE"));
            columnCaptionsSelectedInventory.Add("WMS_HEAD_NUMBER_ISSUE", ls.GetString("SearchWarehouseInventory_WMS_HEAD_NUMBER_ISSUE"));
            columnCaptionsSelectedInventory.Add("ID_DOCUMENT_HEAD_RECEIVE", ls.GetString("SearchWarehouseInventory_ID_DOCUMENT_HEAD_RECEIVE"));
            columnCaptionsSelectedInventory.Add("WMS_HEAD_NUMBER_RECEIVE", ls.GetString("SearchWarehouseInventory_WMS_HEAD_NUMBER_RECEIVE"));
            columnCaptionsSelectedInventory.Add("IS_FULL_INVENTORY", ls.GetString("SearchWarehouseInventory_IS_FULL_INVENTORY"));
            columnCaptionsSelectedInventory.Add("WAREHOUSE", ls.GetString("SearchWarehouseInventory_WAREHOUSE"));
            columnCaptionsSelectedInventory.Add("ERP_HEAD_NUMBER_HISTORY", ls.GetString("Column_ERP_HEAD_NUMBER_HISTORY"));
            columnCaptionsSelectedInventory.Add("DATA_FROM_ACTUAL_STATE", ls.GetString("Column_DATA_FROM_ACTUAL_STATE"));
            columnCaptionsSelectedInventory.Add("EXPORT_MESSAGE", ls.GetString("Column_EXPORT_MESSAGE"));
            columnCaptionsSelectedInventory.Add("SELECTED_INVENTORY", ls.GetString("Column_SELECTED_INVENTORY"));
            columnCaptionsSelectedInventory.Add("INVENTORY_DATE", ls.GetString("Column_INVENTORY_DATE"));

            // Captions for the inventory event log. ID, ID_WORKER, ID_INVENTORY_HEAD and MESSAGE
            // also appear in hiddenColumns, so in practice only the remaining log columns show
            // these captions.
            columnCaptionsInventoryLog.Add("ID", ls.GetString("Column_ID"));
            columnCaptionsInventoryLog.Add("ID_INVENTORY_HEAD", ls.GetString("Column_ID_INVENTORY_HEAD"));
            columnCaptionsInventoryLog.Add("WMS_HEAD_NUMBER", ls.GetString("Column_WMS_HEAD_NUMBER"));
            columnCaptionsInventoryLog.Add("EVENT_DATETIME", ls.GetString("Column_EVENT_DATETIME"));
            columnCaptionsInventoryLog.Add("ID_WORKER", ls.GetString("Column_ID_WORKER"));
            columnCaptionsInventoryLog.Add("WORKER_NAME", ls.GetString("Column_WORKER_NAME"));
            // MESSAGE takes the "details" text and CUSTOMER_MESSAGE takes the plain message text,
            // so the two resource keys are crossed relative to the column names.
            columnCaptionsInventoryLog.Add("MESSAGE", ls.GetString("Column_MESSAGE_DETAILS"));
            columnCaptionsInventoryLog.Add("CUSTOMER_MESSAGE", ls.GetString("Column_MESSAGE"));
            columnCaptionsInventoryLog.Add("ID_EVENT_TYPE", ls.GetString("Column_ID_EVENT_TYPE"));
        }
        #endregion SetColumnCaptions

        #region SetPositionCaptions
        /// <summary>
        /// Fills the caption map for the document-position grid. Besides product, amount and serial
        /// fields, it covers worker columns (ERP_ID, FULL_NAME, group and worker ids) that take
        /// their text from Picking_ resource keys.
        /// </summary>
        private void SetPositionCaptions()
        {
            columnCaptionsPosition.Add("AMOUNT", ls.GetString("DocumentPositionLevel1_AMOUNT"));
            columnCaptionsPosition.Add("PRODUCT", ls.GetString("DocumentPosition_PRODUCT"));
            columnCaptionsPosition.Add("PRODUCT_CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptionsPosition.Add("PRODUCT_NAME", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            columnCaptionsPosition.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPositionLevel1_EXPECTED_AMOUNT"));
            columnCaptionsPosition.Add("SERIAL", ls.GetString("DocumentPositionLevel1_SERIAL"));
            columnCaptionsPosition.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionLevel1_SERIAL_DUE_DATE"));
            columnCaptionsPosition.Add("ID_DOCUMENT_HEAD", ls.GetString("DocumentPositionLevel1_ID_DOCUMENT_HEAD"));
            columnCaptionsPosition.Add("ID_PICKING_POSITION", ls.GetString("DocumentPositionLevel1_ID_PICKING_POSITION"));
            columnCaptionsPosition.Add("POSITION_ID", ls.GetString("DocumentPositionLevel1_POSITION_ID"));
            columnCaptionsPosition.Add("SUM_AMOUNT", ls.GetString("DocumentPositionLevel1_SUM_AMOUNT"));
            // The worker captions reuse the Picking_ resource keys, so changing those texts
            // changes them on the picking screen as well.
            columnCaptionsPosition.Add("ERP_ID", ls.GetString("Picking_WORKER_ERP_ID"));
            columnCaptionsPosition.Add("FULL_NAME", ls.GetString("Picking_WORKER_FULL_NAME"));
            columnCaptionsPosition.Add("WORKER_GROUP_ID", ls.GetString("Picking_WORKER_GROUP_ID"));
            // The ID_WORKER_GROUP key takes the group name caption and WORKER_GROUP_ID takes the
            // group id caption, so the text does not follow the column name here.
            columnCaptionsPosition.Add("ID_WORKER_GROUP", ls.GetString("Picking_WORKER_GROUP_NAME"));
            columnCaptionsPosition.Add("WORKER_ID", ls.GetString("Picking_WORKER_ID"));
        }
        #endregion SetPositionCaptions

        #region SetHiddenColumns
        /// <summary>
        /// Lists the column names to keep hidden. hiddenColumns gathers names from the head,
        /// selected-inventory and log grids into one list, so a name placed here is hidden in
        /// whichever of those grids carries it. Warehouse location columns go into their own list,
        /// hiddenColumnsWarehouse.
        /// </summary>
        private void SetHiddenColumns()
        { 
            // Internal key columns for the position, product, location, stock and serial rows,
            // which carry ids rather than text a user reads.
            hiddenColumns.Add("POSITION_ID");
            hiddenColumns.Add("POSITION_DETAIL_ID");
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("LOCATION_ID");
            hiddenColumns.Add("STOCK_ID");
            hiddenColumns.Add("SERIAL_ID");
            hiddenColumns.Add("ERP_HEAD_NUMBER");
            hiddenColumns.Add("ERP_HEAD_NUMBER_HISTORY");
            hiddenColumns.Add("ROOT_LOCATION_ID");
            hiddenColumns.Add("PRODUCT_TYPE");
            hiddenColumns.Add("SEARCH_NAME");
            hiddenColumns.Add("ID_INVENTORY_HEAD");
            hiddenColumns.Add("ID_PRODUCT_CATEGORY_1");
            hiddenColumns.Add("PRODUCT_CATEGORY_1_NAME");
            hiddenColumns.Add("ID_PRODUCT_CATEGORY_2");
            hiddenColumns.Add("PRODUCT_CATEGORY_2_NAME");
            hiddenColumns.Add("PRODUCT_TYPE_SHORT_CODE");
            hiddenColumns.Add("ID_BOOKKEEPING_TYPE");
            hiddenColumns.Add("INT_VALUE_CUSTOM");
            hiddenColumns.Add("STRING_VALUE_CUSTOM");
            hiddenColumns.Add("DECIMAL_VALUE_CUSTOM");

            // Location attributes kept out of the warehouse grid. ID_STATUS here does not affect
            // the selected-inventory grid's ID_STATUS column, because that grid is not governed by
            // this list.
            hiddenColumnsWarehouse.Add("HIERARCHYID");
            hiddenColumnsWarehouse.Add("BARCODE");
            hiddenColumnsWarehouse.Add("ALTERNATE_CODE");
            hiddenColumnsWarehouse.Add("WEIGHT");
            hiddenColumnsWarehouse.Add("ID_LOCATION_TYPE");
            hiddenColumnsWarehouse.Add("ID_STATUS");
            hiddenColumnsWarehouse.Add("PARENT_LOCATION_ID");
            hiddenColumnsWarehouse.Add("SYNC_WITH_ERP");

            // The second block of hiddenColumns adds delivery, export, custom-field and
            // document-setting columns from the head map, plus ID, SELECTED_INVENTORY, ID_WORKER
            // and MESSAGE from the selected-inventory and log grids.
            hiddenColumns.Add("STOCK_ID");
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("LOCATION_ID");
            hiddenColumns.Add("PRODUCT_TYPE_ID");
            hiddenColumns.Add("PAYMENT_METHOD");
            hiddenColumns.Add("CUSTOM_FIELD_1");
            hiddenColumns.Add("CUSTOM_FIELD_1_DATE");
            hiddenColumns.Add("CUSTOM_FIELD_2");
            hiddenColumns.Add("CUSTOM_FIELD_2_DATE");
            hiddenColumns.Add("DOCUMENT_CLOSING_TIME");
            hiddenColumns.Add("MARKED_EXPORTED_BY");
            hiddenColumns.Add("EXPORT_NOTE");
            hiddenColumns.Add("CUSTOM_FIELD_1_NAME");
            hiddenColumns.Add("CUSTOM_FIELD_2_NAME");
            hiddenColumns.Add("PICKING_HEAD_DELIVERY");
            hiddenColumns.Add("DOCUMENT_ERP_SETTING_ID");
            hiddenColumns.Add("DOCUMENT_TYPE_ID");
            hiddenColumns.Add("DOCUMENT_DESCRIPTION");
            hiddenColumns.Add("POSITIONS_WORKER_NAME");
            hiddenColumns.Add("DELIVERY_METHOD_NAME");
            hiddenColumns.Add("SELECTED_INVENTORY");
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_WORKER");
            hiddenColumns.Add("ID_INVENTORY_HEAD");
            hiddenColumns.Add("MESSAGE");
        }
        #endregion SetHiddenColumns
        #endregion Grid Settings
        
        #region API Calls
        /// <summary>
        /// Posts the new-document request to the relative route inventory/new on the shared API
        /// client. On success it stores the returned InventoryHead and refreshes the screen from
        /// it. On a non-success status or an exception it shows an error message. In every case the
        /// method ends with the default cursor and the grid's loading panel hidden.
        /// </summary>
        private async Task CreateNewInventoryDocument(RequestInsertInventoryHead requestInventoryHead)
        {
            try
            {
                // Shows the busy cursor and the grid's loading panel for the length of the
                // request. The code at the end of the method resets both.
                Cursor = Cursors.AppStarting;

                gvInventoryDocument.ShowLoadingPanel();
                // Sends the request body as JSON. An exception thrown here, or later in the
                // refresh calls, goes to the catch block rather than the else branch.
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("inventory/new", requestInventoryHead);

                if (response.IsSuccessStatusCode)
                {
                    // Reads the body synchronously with .Result after the response has already
                    // been awaited.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // _inventoryHead must be replaced before the three refresh calls below,
                    // because they build the screen and the linked-inventory and log queries from
                    // the current document.
                    _inventoryHead = JsonConvert.DeserializeObject<InventoryHead>(responseData);

                    // The order matters: first the head fields are filled, then the linked
                    // inventories are loaded with the filter parsed into a URL query, and then the
                    // event log for the new document is read.
                    FillDataFromInventoryHead();
                    GetLinkedInventories(ParseFilterQueryForUrl());
                    this.getInventoryLog();
                }
                else
                {
                    // Turns the failed response into an error detail and shows only its eCode. The
                    // status code and body are not displayed.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvInventoryDocument.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // Shows the formatted exception together with the method name. The exception is
                // not rethrown, so execution continues to the reset below.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "CreateNewInventoryDocument"));
                Cursor = Cursors.Default;
                gvInventoryDocument.HideLoadingPanel();
            }

            // Runs after the success path, the error path and the catch alike, so the cursor and
            // loading panel are reset even when the branches above have already reset them.
            Cursor = Cursors.Default;
            gvInventoryDocument.HideLoadingPanel();
        }
        #endregion API Calls
        #endregion Methods

        #region Event Handler

        #region Buttons        
        /// <summary>
        /// Handles the document field's buttons. Search picks an existing inventory, and Minus
        /// starts a new one. The handler is async void, so an exception escaping an awaited call is
        /// not caught by the caller. Any other button kind does nothing.
        /// </summary>
        private async void txtBtnInventoryDocument_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Search opens a modal dialog scoped to the current document's warehouse, so
            // _inventoryHead must be set before this branch runs.
            if (e.Button.Kind == ButtonPredefines.Search)
            {
                // The using block disposes the dialog after ShowDialog returns, so
                // _selectedDocument is read inside the block while the dialog still exists.
                using (SearchWarehouseInventory searchInventory = new SearchWarehouseInventory(_settings, _inventoryHead.Warehouse))
                {
                    searchInventory.Owner = this;
                    searchInventory.ShowDialog();
                    if (searchInventory.DialogResult == DialogResult.OK)
                    {
                        // An OK result can still carry no selection. The null check keeps the
                        // loads below from running without a document.
                        InventoryHead selectedInventory = searchInventory._selectedDocument;
                        if (selectedInventory != null)
                        {
                            // Both loads take the same selected id. The first fetches the
                            // inventory itself and the second fetches the documents linked to it.
                            this.GetWarehouseInventory(selectedInventory.Id);
                            this.GetLinkedDocuments(selectedInventory.Id);
                        }
                    }
                }

            }
            else if (e.Button.Kind == ButtonPredefines.Minus)
            {
                // Creating an inventory requires the worker group permission stored at index 9
                // with a Bit_value of true. If _settings or its permission list is null or empty,
                // the else branch shows the denial message.
                if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[9].Bit_value.Value)
                {
                    // This dialog collects the ERP document setting, warehouse, optional
                    // department and categories, the full-inventory and multi-warehouse flags, and
                    // the location list.
                    WarehouseInventoryNew newInventory = new WarehouseInventoryNew(_settings);
                    newInventory.Owner = this;
                    if (newInventory.ShowDialog() == DialogResult.OK)
                    {
                        // The department and the two product categories are optional and are sent
                        // as null when not picked. For example, with no category 2 chosen,
                        // Id_category2 is null while Id_category1 carries the chosen Id. The
                        // worker is the logged-in user from _settings.UserIdx.
                        var newInventoryHead = new RequestInsertInventoryHead
                        {
                            Id_document_erp_setting = newInventory.Document.erp_setting_id,
                            Id_department = newInventory.Department == null ? (int?)null : newInventory.Department.customer_id,
                            Id_location = newInventory.Warehouse.location_id,
                            Id_category1 = newInventory.ProductCategory1 == null ? (int?)null : (int?)newInventory.ProductCategory1.Id,
                            Id_category2 = newInventory.ProductCategory2 == null ? (int?)null : (int?)newInventory.ProductCategory2.Id,
                            Id_worker = _settings.UserIdx,
                            Is_full_inventory = newInventory.IsFullInventory,
                            Is_multiple_warehouse_inventory = newInventory.IsMultipleWarehousesInventory,
                            LocationsList = newInventory.LocationsList
                        };
                        // Awaits creation so that the replaced _inventoryHead and the refreshed
                        // grids are in place before the handler returns.
                        await CreateNewInventoryDocument(newInventoryHead);
                    }
                }
                else
                {
                    // A cancelled dialog shows nothing. Only a missing permission reaches this
                    // message.
                    XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_new_inventory"));
                }
            }
        }

        /// <summary>
        /// Exports the currently loaded inventory to the ERP system after a permission check and a
        /// Yes/Cancel confirmation, then reloads the event log.
        /// </summary>
        private async void btnExport_Click(object sender, EventArgs e)
        {
            // Export uses the same permission entry at index 9 as creating a new inventory, so one
            // right covers both actions.
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[9].Bit_value.Value)
            {
                // Only Yes and Cancel are offered. Closing the box any other way counts as not
                // Yes, and nothing is exported.
                var args = new XtraMessageBoxArgs
                {
                    Caption = ls.GetString("Question"),
                    Text = ls.GetString("WarehouseInventory_ExportClick"),
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel },
                };
                
                if (XtraMessageBox.Show(args) == DialogResult.Yes)
                {                
                    // Uses the id of _inventoryHead, so a document must already be loaded or
                    // created before export.
                    await ExportInventoryHeadToErp(_inventoryHead.Id);
                    // The log is reloaded only after the export task completes, so the export's
                    // own event can appear in it.
                    this.getInventoryLog();
                }
            }
            else
            {
                // Shown when the permission is missing. Unlike the new-inventory message, this one
                // uses the export-specific resource key.
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_export"));
            }
        }
        #endregion Buttons

        #endregion Event Handler
    }
}
