/*
 * Loads and shows the inventory document's event log, turns coded cells in the log and document
 * grids into localised text, and builds report menus that fetch a generated report from the API
 * and show it in a print preview. getInventoryLog calls the inventory-log search endpoint for the
 * current head, binds the result to gcInventoryLog and derives the two last-use labels from the
 * same list. getPrintTemplateTypes fills and sorts _templateTypes and then calls
 * loadNewReportMenu, so the print button's drop-down and the linked-inventories row menu both read
 * template objects loaded there. Each leaf menu item carries a PdfData in its Tag. The click
 * handlers pass its ids to getGeneratedReport, which returns an empty array on any failure.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WMS.Domain.Manager.Internal;
using System.Net.Http.Headers;
using System.IO;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using System.Drawing;
using System.Linq;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList;
using System.Collections.Generic;
using System.Data;
using WMS.Domain.Manager.Request;
using System.Threading.Tasks;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using DevExpress.Utils.Menu;
using DevExpress.XtraPrinting;
using DevExpress.XtraLayout.Frames;
using DevExpress.Utils;
using static WMS.Domain.IFC;
using InventoryLogCustomerMessages = WMS.Domain.IFC.INVENTORY_LOG_CUSTOMER_MESSAGE;
using WebSocketResponseCodes = WMS.Domain.Enumerators.EnumEventType;

namespace WMS.Manager.Documents
{
    public partial class WarehouseInventory : XtraForm
    {
        #region Log (Cyclogram)

        /// <summary>
        /// Fetches the log entries for _inventoryHead's WMS number and rebuilds the log grid and
        /// the two last-use labels from them. Being async void, it returns to its caller at the
        /// first await and reports errors only through message boxes.
        /// </summary>
        private async void getInventoryLog()
        {
            // The AppStarting cursor and the grid's loading panel mark the request in progress.
            // Both are undone on the success path, the error-status path and the exception path
            // below.
            Cursor = Cursors.AppStarting;
            gvInventoryLog.ShowLoadingPanel();

            try
            {
                // A null WMS number is sent as an empty value rather than left out. The key
                // already carries its '=' and is passed to UriFriendly.getParameterString, which
                // builds the query string.
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    { "wmsNumber=", _inventoryHead.Wms_head_number ?? "" }
                };

                string request = "inventory-log/search" + UriFriendly.getParameterString(parameters);
                // The path is relative, so it is resolved against the shared API client's base
                // address.
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync(request);
                if (response.IsSuccessStatusCode)
                {
                    // The body is read by blocking on .Result, which happens only after the
                    // awaited request has already completed.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ResponseInventoryLog> responseEventLogList = JsonConvert.DeserializeObject<List<ResponseInventoryLog>>(responseData);
                    // A null deserialisation result, for example a JSON null body, is replaced by
                    // an empty list. This way the scan and the binding below always get a list.
                    if (responseEventLogList != null)
                    {
                        _responseInventoryLogList = responseEventLogList;
                    }
                    else
                    {
                        _responseInventoryLogList = new List<ResponseInventoryLog>();
                    }
                    // Both dates are cleared before scanning. Otherwise a value from an earlier
                    // load would survive when the new log no longer holds that event.
                    _sendToERPLastUse = null;
                    _transferInventoryToStockLastUse = null;
                    // For each of the two event types, takes the first matching entry in the order
                    // the server returned them, and stops once both are set. Example: entries
                    // [SEND_TO_ERP 10:00, TRANSFER 09:00, SEND_TO_ERP 08:00] give 10:00 and 09:00,
                    // and the third entry is never read.
                    foreach (ResponseInventoryLog dbInventoryLog in _responseInventoryLogList)
                    {
                        //изменение поля Дата отправки в ERP и Дата перевода инвентаризации в сток
                        if (dbInventoryLog.Id_event_type == WebSocketResponseCodes.INVENTORY_SEND_TO_ERP &&
                            _sendToERPLastUse == null)
                        {
                            _sendToERPLastUse = dbInventoryLog.Event_datetime;
                        }
                        else if (dbInventoryLog.Id_event_type == WebSocketResponseCodes.INVENTORY_TRANSFER_INVENTORY_TO_STOCK &&
                            _transferInventoryToStockLastUse == null)
                        {
                            _transferInventoryToStockLastUse = dbInventoryLog.Event_datetime;
                        }
                        if (_sendToERPLastUse != null && _transferInventoryToStockLastUse != null)
                        {
                            break;
                        }
                    }
                    // Each label is shown only when its event was found and is hidden otherwise,
                    // so no earlier text stays visible.
                    if (_sendToERPLastUse != null)
                    {
                        lblSendToERPLastUse.Text = _sendToERPLastUse.ToString();
                        lblSendToERPLastUse.Visible = true;
                    }
                    else
                    {
                        lblSendToERPLastUse.Visible = false;
                    }
                    if (_transferInventoryToStockLastUse != null)
                    {
                        lblTransferToStockLastUse.Text = _transferInventoryToStockLastUse.ToString();
                        lblTransferToStockLastUse.Visible = true;
                    }
                    else
                    {
                        lblTransferToStockLastUse.Visible = false;
                    }


                    // Bound after the scan, so the grid and the labels come from the same list
                    // instance kept in _responseInventoryLogList.
                    gcInventoryLog.DataSource = _responseInventoryLogList;

                    // Sorting is cleared before the column layout is applied. RenameAndHideColumns
                    // receives the captions, the hidden-column list and a per-view XML path under
                    // WarehouseInventory named after the grid view.
                    gvInventoryLog.ClearSorting();
                    string xmlFilePath = $"WarehouseInventory\\{gvInventoryLog.Name}.xml";
                    new GridLocalisation().RenameAndHideColumns(gvInventoryLog, columnCaptionsInventoryLog, hiddenColumns, xmlFilePath);
                    // The ordering column is formatted with the standard 'g' pattern, which is
                    // short date plus short time. The column named by _orderFieldName must be
                    // present in the view at this point, since the indexer result is used
                    // directly.
                    gvInventoryLog.Columns[_orderFieldName].DisplayFormat.FormatString = "g";
                    // Scrolls back to the first row so that every reload starts at the top.
                    gvInventoryLog.TopRowIndex = 0;
                    Cursor = Cursors.Default;
                    gvInventoryLog.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status the server's error code is shown as it is, and the
                    // grid keeps its previous data source.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvInventoryLog.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvInventoryLog.HideLoadingPanel();
                // Exceptions from the request, the reading or the deserialisation land here. The
                // method name is passed so the message says where the failure happened.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getInventoryLog)));
            }
        }

        /// <summary>
        /// Replaces numeric codes in two log columns with localised text. The field name is
        /// upper-cased so the match ignores case. A cell that matches none of the listed codes
        /// keeps the grid's default text.
        /// </summary>
        private void gvInventoryLog_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "ID_EVENT_TYPE")
            {
                // Event type cells are compared only when the boxed value is an int; null, another
                // type or an unlisted code leaves DisplayText unchanged. Each branch maps one
                // WebSocketResponseCodes constant to a resource key built from its name, e.g.
                // INVENTORY_SEND_TO_ERP to EventType_INVENTORY_SEND_TO_ERP.
                if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_CREATE_DOCUMENT)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_CREATE_DOCUMENT");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_LOCK_DOCUMENT)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_LOCK_DOCUMENT");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_UNLOCK_DOCUMENT)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_UNLOCK_DOCUMENT");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_SEND_TO_ERP)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_SEND_TO_ERP");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_TRANSFER_INVENTORY_TO_STOCK)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_TRANSFER_INVENTORY_TO_STOCK");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_START_NEXT_CYCLE)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_START_NEXT_CYCLE");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_NEXT_TIME_SEND_AS_A_NEW_DOCUMENT)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_NEXT_TIME_SEND_AS_A_NEW_DOCUMENT");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_MERGE_INVENTORIES)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_MERGE_INVENTORIES");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_UNMERGE_INVENTORIES)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_UNMERGE_INVENTORIES");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_SET_DEFAULT_LOCATION)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_SET_DEFAULT_LOCATION");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_ERP_ERROR)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_ERP_ERROR");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == WebSocketResponseCodes.INVENTORY_UPDATE_INVENTORY_HEAD)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_UPDATE_INVENTORY_HEAD");
            }
            else if (e.Column.FieldName.ToUpper() == "CUSTOMER_MESSAGE")
            {
                // Customer message cells hold the code as a string. The check is therefore for
                // string, and Convert.ToInt32 parses the value before it is compared with the
                // INVENTORY_LOG_CUSTOMER_MESSAGE constants. Parsing repeats in each branch until
                // one matches. Resource keys are Message_ followed by the constant's name.
                if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.SET_DEFAULT_LOCATION_SUCCESS)
                    e.DisplayText = ls.GetString("Message_SET_DEFAULT_LOCATION_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.SET_DEFAULT_LOCATION_ERROR)
                    e.DisplayText = ls.GetString("Message_SET_DEFAULT_LOCATION_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.EXPORT_TO_ERP_SENT)
                    e.DisplayText = ls.GetString("Message_EXPORT_TO_ERP_SENT");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.EXPORT_TO_ERP_BLOCKADE)
                    e.DisplayText = ls.GetString("Message_EXPORT_TO_ERP_BLOCKADE");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.EXPORT_TO_ERP_ERROR)
                    e.DisplayText = ls.GetString("Message_EXPORT_TO_ERP_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.TRANSFER_INVENTORY_TO_STOCK_SUCCESS)
                    e.DisplayText = ls.GetString("Message_TRANSFER_INVENTORY_TO_STOCK_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.TRANSFER_INVENTORY_TO_STOCK_ERROR)
                    e.DisplayText = ls.GetString("Message_TRANSFER_INVENTORY_TO_STOCK_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.OPEN_INVENTORY_DOCUMENT_SUCCESS)
                    e.DisplayText = ls.GetString("Message_OPEN_INVENTORY_DOCUMENT_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.OPEN_INVENTORY_DOCUMENT_ERROR)
                    e.DisplayText = ls.GetString("Message_OPEN_INVENTORY_DOCUMENT_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.CLOSE_INVENTORY_DOCUMENT_SUCCESS)
                    e.DisplayText = ls.GetString("Message_CLOSE_INVENTORY_DOCUMENT_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.CLOSE_INVENTORY_DOCUMENT_ERROR)
                    e.DisplayText = ls.GetString("Message_CLOSE_INVENTORY_DOCUMENT_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.START_NEXT_INVENTORY_CYCLE_SUCCESS)
                    e.DisplayText = ls.GetString("Message_START_NEXT_INVENTORY_CYCLE_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.START_NEXT_INVENTORY_CYCLE_ERROR)
                    e.DisplayText = ls.GetString("Message_START_NEXT_INVENTORY_CYCLE_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.MERGE_INVENTORY_HEADS_SUCCESS)
                    e.DisplayText = ls.GetString("Message_MERGE_INVENTORY_HEADS_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.MERGE_INVENTORY_HEADS_ERROR)
                    e.DisplayText = ls.GetString("Message_MERGE_INVENTORY_HEADS_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.UNMERGE_INVENTORY_HEADS_SUCCESS)
                    e.DisplayText = ls.GetString("Message_UNMERGE_INVENTORY_HEADS_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.UNMERGE_INVENTORY_HEADS_ERROR)
                    e.DisplayText = ls.GetString("Message_UNMERGE_INVENTORY_HEADS_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.UPDATE_ERP_HEAD_SUCCESS)
                    e.DisplayText = ls.GetString("Message_UPDATE_ERP_HEAD_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.UPDATE_ERP_HEAD_ERROR)
                    e.DisplayText = ls.GetString("Message_UPDATE_ERP_HEAD_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.UPDATE_INVENTORY_HEAD_SUCCESS)
                    e.DisplayText = ls.GetString("Message_UPDATE_INVENTORY_HEAD_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.UPDATE_INVENTORY_HEAD_ERROR)
                    e.DisplayText = ls.GetString("Message_UPDATE_INVENTORY_HEAD_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.FULL_INVENTORY_SUCCESS)
                    e.DisplayText = ls.GetString("Message_FULL_INVENTORY_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.MULTIPLE_WAREHOUSE_SUCCESS)
                    e.DisplayText = ls.GetString("Message_MULTIPLE_WAREHOUSE_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.CREATE_INVENTORY_DOCUMENT_ERROR)
                    e.DisplayText = ls.GetString("Message_CREATE_INVENTORY_DOCUMENT_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.INSERT_INVENTORY_POSITION_ERROR)
                    e.DisplayText = ls.GetString("Message_INSERT_INVENTORY_POSITION_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.NEW_INVENTORY_HEAD_SUCCESS)
                    e.DisplayText = ls.GetString("Message_NEW_INVENTORY_HEAD_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.NEW_INVENTORY_HEAD_ERROR)
                    e.DisplayText = ls.GetString("Message_NEW_INVENTORY_HEAD_ERROR");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.EXPORT_TO_ERP_SUCCESS)
                    e.DisplayText = ls.GetString("Message_EXPORT_TO_ERP_SUCCESS");
                else if (e.Value != null && (e.Value is string) && Convert.ToInt32(e.Value) == InventoryLogCustomerMessages.PARTIAL_WAREHOUSE_SUCCESS)
                    e.DisplayText = ls.GetString("Message_PARTIAL_WAREHOUSE_SUCCESS");
            }
        }

        #endregion

        #region gvInventoryDocument

        /// <summary>
        /// Localises two coded columns of the document grid. Product type codes are looked up as
        /// strings in productTypesCaptions, and a null or unknown code keeps the default text.
        /// </summary>
        private void gvInventoryDocument_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "PRODUCT_TYPE_SHORT_CODE")
            {
                if (e.Value != null && productTypesCaptions.ContainsKey(e.Value.ToString()))
                    e.DisplayText = productTypesCaptions[e.Value.ToString()];
            }
            else if (e.Column.FieldName.ToUpper() == "ID_BOOKKEEPING_TYPE")
            {
                // Unlike the other lookups, a bookkeeping value that is not an int, or is neither
                // PRODUCT nor SERVICE, is blanked rather than left showing the raw number.
                if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == BOOKKEEPING_TYPE.PRODUCT)
                    e.DisplayText = ls.GetString("EditProduct_bookkeepingType_product");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == BOOKKEEPING_TYPE.SERVICE)
                    e.DisplayText = ls.GetString("EditProduct_bookkeepingType_service");
                else
                    e.DisplayText = "";
            }
        }

        #endregion

        #region gvLinkedInventories 

        /// <summary>
        /// Replaces the row context menu of the linked-inventories grid with a report submenu. The
        /// default items are cleared first, so selecting zero rows or several rows leaves the menu
        /// with no items.
        /// </summary>
        private void gvLinkedInventories_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                // Row menus of a GridView are GridViewMenu instances, and the cast uses that to
                // reach their Items.
                DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewMenu;
                menu.Items.Clear();

                // GetSelectedRows returns row handles, and each one is turned back into its bound
                // SearchInventoryHead.
                int[] rows = gvLinkedInventories.GetSelectedRows();

                List<SearchInventoryHead> selHeadList = new List<SearchInventoryHead>();
                for (int i = 0; i < rows.Length; i++)
                {
                    selHeadList.Add((SearchInventoryHead)gvLinkedInventories.GetRow(rows[i]));
                }
                // Reports are offered only when exactly one head is selected, because the submenu
                // prints for selHeadList[0] alone.
                if (selHeadList.Count == 1)
                    menu.Items.Add(CreateSubMenuReportTemplate(selHeadList));
            }
        }

        /// <summary>
        /// Builds a numbered submenu with one item per template of type 3 in _templateTypes, all
        /// printing for the first head in selHeadList. It renames the same PrintTemplate objects
        /// that loadNewReportMenu uses, so captions set here also appear in the print button's
        /// menu.
        /// </summary>
        private DXSubMenuItem CreateSubMenuReportTemplate(List<SearchInventoryHead> selHeadList)
        {
            DXSubMenuItem menuReportTemplate = new DXSubMenuItem(ls.GetString("Picking_ReportTemplate"));

            // num counts across all matching templates, giving captions such as '1. name' and '2.
            // name'.
            int num = 1;
            foreach (PrintTemplateTypes templateType in _templateTypes)
            {
                if (templateType.id != 3)//kind of inventory
                {
                    continue;
                }
                foreach (PrintTemplate template in templateType.template_list)
                {
                    // Each item gets a fresh DocumentHead and PdfData, so every Tag is
                    // independent. Only document_head_id is set, and that is the only field
                    // ReportTemplate_Click reads from it.
                    DocumentHead documentHead = new DocumentHead()
                    {
                        document_head_id = selHeadList[0].Id
                    };
                    PdfData pdfData = new PdfData
                    {
                        Document_head = documentHead,
                        Print_template = template
                    };
                    // Template id -10 gets the localised inventory type name as its caption.
                    if (template.id == -10)
                    {
                        template.name = ls.GetString("TemplateType_INVENTORY");
                    }
                    bool isDefault = false;
                    // The default suffix is appended only if it is not already there. The template
                    // objects are shared and this code runs each time the menu opens, so without
                    // the Contains check the suffix would be appended again on every opening.
                    if (template.is_default)
                    {
                        if (!template.name.Contains(ls.GetString("ReportEditor_DEFAULT")))
                            template.name += " " + ls.GetString("ReportEditor_DEFAULT");
                        isDefault = true;
                    }
                    // The caption takes the running number and then increments it.
                    // ReportTemplate_Click reads the Tag back as a PdfData.
                    DXMenuItem menuItemReportTemplate = new DXMenuItem($"{num++}. {template.name}", ReportTemplate_Click)
                    {
                        Tag = pdfData
                    };
                    if (isDefault)
                    {
                        // A throwaway LabelControl supplies the default UI font, so the default
                        // template shows in bold in the same typeface.
                        LabelControl lc = new LabelControl();
                        menuItemReportTemplate.Appearance.Font = new Font(lc.Font, FontStyle.Bold);
                    }
                    menuReportTemplate.Items.Add(menuItemReportTemplate);
                }
            }
            // The submenu's Tag keeps the selected heads, and BeginGroup draws a separator above
            // it.
            menuReportTemplate.Tag = selHeadList;
            menuReportTemplate.BeginGroup = true;
            return menuReportTemplate;
        }

        /// <summary>
        /// Handles a row-menu report item. It generates the report for the tagged head and template
        /// and shows it in a modal print preview.
        /// </summary>
        private async void ReportTemplate_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            PdfData pdfData = (PdfData)item.Tag;

            Cursor = Cursors.AppStarting;
            // linkedInventory 0 asks for this head alone, the same value the plain print-button
            // items use.
            byte[] result = await getGeneratedReport(pdfData.Document_head.document_head_id, pdfData.Print_template.id,
                pdfData.Print_template.print_template_type_id, 0);
            Cursor = Cursors.Default;

            // getGeneratedReport returns a zero-length array on failure after showing its own
            // message, so this check simply skips the preview.
            if (result != null && result.Length != 0)
            {
                // The bytes are loaded into a PrintingSystemBase and attached to a
                // PrintPreviewFormEx. ShowDialog blocks until the preview is closed.
                MemoryStream stream = new MemoryStream(result);
                PrintingSystemBase ps = new PrintingSystemBase();
                ps.LoadDocument(stream);
                var preview = new DevExpress.XtraPrinting.Preview.PrintPreviewFormEx();
                preview.PrintingSystem = ps;
                preview.ShowDialog();
            }
            Cursor = Cursors.Default;
        }

        #endregion

        #region btnPrintLabel

        /// <summary>
        /// Requests a generated report for a document head and template, then decodes it. The path
        /// carries documentHeadId, printTemplateId, printTemplateTypeId and linkedInventory in that
        /// order; callers here pass 0 for the single inventory and 1 for the linked set. The result
        /// starts as an empty array and is replaced only on success, so a failure returns zero
        /// bytes, never null.
        /// </summary>
        public async Task<byte[]> getGeneratedReport(int documentHeadId, int printTemplateId, int printTemplateTypeId, int linkedInventory)
        {
            Cursor = Cursors.AppStarting;
            byte[] pdf = new byte[0];

            try
            {
                HttpResponseMessage response =
                    await apiServiceManager.Client.GetAsync(
                        $"report-editor/print-template/get/pdf/{documentHeadId}/{printTemplateId}/{printTemplateTypeId}" +
                        $"/{linkedInventory}");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is a JSON string holding Base64 text: it is unwrapped from JSON
                    // first, then decoded. A null or malformed value throws and is handled by the
                    // catch below, which leaves pdf empty.
                    string base64 = JsonConvert.DeserializeObject<string>(responseData);
                    pdf = Convert.FromBase64String(base64);

                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof
                    (getGeneratedReport)));
            }
            return pdf;
        }

        /// <summary>
        /// Loads all print template types into _templateTypes, sorts them by description in
        /// ascending order and rebuilds the print button's drop-down. Returns true only when the
        /// request succeeded and the menu was built. On an error status or an exception it shows a
        /// message, resets the cursor and returns false.
        /// </summary>
        public async Task<bool> getPrintTemplateTypes()
        {
            Cursor = Cursors.AppStarting;

            try
            {
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("report-editor/print-template-types/get");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    _templateTypes = JsonConvert.DeserializeObject<List<PrintTemplateTypes>>(responseData);
                    //сортировать по полю description
                    _templateTypes.Sort((x, y) => (x.description.CompareTo(y.description)));
                    // The menu is built after sorting, so its items follow description order.
                    await loadNewReportMenu();

                    Cursor = Cursors.Default;
                    return true;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof
                    (getPrintTemplateTypes)));
            }

            return false;
        }

        /// <summary>
        /// The click only opens the drop-down that loadNewReportMenu assigned to the button.
        /// </summary>
        private void btnPrintLabel_Click(object sender, EventArgs e)
        {
            btnPrintLabel.ShowDropDown();
        }

        /// <summary>
        /// Rebuilds the print button's drop-down from _templateTypes. For each type with id 3 it
        /// adds two submenus: one printing the current inventory and one printing its linked
        /// inventories. Nothing changes when _templateTypes is null. The body contains no await and
        /// always returns true.
        /// </summary>
        public async Task<bool> loadNewReportMenu()
        {
            if (_templateTypes != null)
            {
                DXPopupMenu btnMenu = new DXPopupMenu();
                foreach (PrintTemplateTypes templateType in _templateTypes)
                {
                    string templateName = "";
                    if (templateType.id == 3)//kind of inventory
                    {
                        templateName = ls.GetString("TemplateType_INVENTORY");
                    }
                    else
                    {
                        continue;
                    }
                    var dxMenuItemReportTemplate = new DXSubMenuItem(templateName);
                    // The linked-inventory submenu header is itself wired to DxMenuItem_Click. It
                    // has no Tag, so that handler finds no PdfData and only resets the cursor.
                    var dxMenuItemLInkedInventory = new DXSubMenuItem(ls.GetString("WarehouseInventory_LinkedInventory"));
                    dxMenuItemLInkedInventory.Click += DxMenuItem_Click;
                    // The submenu is enabled only when the head has more than one linked head. A
                    // null head or null list makes the lifted comparison false, which disables it.
                    if (_inventoryHead?.LinkedInventoryHeadList?.Count > 1)
                    {
                        dxMenuItemLInkedInventory.Enabled = true;
                    }
                    else
                    {
                        dxMenuItemLInkedInventory.Enabled = false;
                    }
                    foreach (var template in templateType.template_list)
                    {
                        // This is the same renaming as in CreateSubMenuReportTemplate on the same
                        // shared template objects, so the Contains check below again keeps the
                        // suffix from being added twice.
                        if (template.id == -10)
                        {
                            template.name = templateName;
                        }
                        bool isDefault = false;
                        if (template.is_default)
                        {
                            if (!template.name.Contains(ls.GetString("ReportEditor_DEFAULT")))
                                template.name += " " + ls.GetString("ReportEditor_DEFAULT");
                            isDefault = true;
                        }

                        // Unlike the row menu, these items print for the currently open
                        // _inventoryHead, whose Id is captured when the menu is built.
                        DocumentHead documentHead = new DocumentHead()
                        {
                            document_head_id = _inventoryHead.Id
                        };

                        PdfData pdfData = new PdfData
                        {
                            Document_head = documentHead,
                            Print_template = template
                        };

                        DXMenuItem dxMenuItem = new DXMenuItem(template.name);
                        dxMenuItem.Tag = pdfData;
                        dxMenuItem.Click += DxMenuItem_Click;
                        // The bold font marks the default template; the LabelControl is used only
                        // for its font.
                        if (isDefault)
                        {
                            LabelControl lc = new LabelControl();
                            dxMenuItem.Appearance.Font = new Font(lc.Font, FontStyle.Bold);
                        }
                        dxMenuItemReportTemplate.Items.Add(dxMenuItem);

                        // A second item for the same template shares the same PdfData but routes
                        // to DxMenuItemLinkedInventory_Click, which requests the report with
                        // linkedInventory 1.
                        DXMenuItem dxMenuItemForLinkedInventory = new DXMenuItem(template.name);
                        dxMenuItemForLinkedInventory.Tag = pdfData;
                        dxMenuItemForLinkedInventory.Click += DxMenuItemLinkedInventory_Click;
                        if (isDefault)
                        {
                            LabelControl lc = new LabelControl();
                            dxMenuItemForLinkedInventory.Appearance.Font = new Font(lc.Font, FontStyle.Bold);
                        }
                        dxMenuItemLInkedInventory.Items.Add(dxMenuItemForLinkedInventory);
                    }
                    btnMenu.Items.Add(dxMenuItemReportTemplate);
                    btnMenu.Items.Add(dxMenuItemLInkedInventory);
                }
                // Assigning DropDownControl swaps in the whole new menu, so repeated calls replace
                // items rather than stack them.
                btnPrintLabel.DropDownControl = btnMenu;
            }
            return true;
        }

        /// <summary>
        /// Prints the current inventory with linkedInventory 0. The null check lets items without a
        /// Tag, such as the linked-inventory submenu header, pass through without sending a
        /// request.
        /// </summary>
        private async void DxMenuItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            Cursor = Cursors.AppStarting;
            PdfData pdfData = (PdfData)item.Tag;
            if (pdfData != null)
            {
                byte[] result = await getGeneratedReport(pdfData.Document_head.document_head_id, pdfData.Print_template.id,
                    pdfData.Print_template.print_template_type_id, 0);

                Cursor = Cursors.Default;
                // An empty result means getGeneratedReport failed and has already reported it, so
                // no preview opens.
                if (result != null && result.Length != 0)
                {
                    MemoryStream stream = new MemoryStream(result);
                    PrintingSystemBase ps = new PrintingSystemBase();
                    ps.LoadDocument(stream);
                    var preview = new DevExpress.XtraPrinting.Preview.PrintPreviewFormEx();
                    preview.PrintingSystem = ps;
                    preview.ShowDialog();
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Follows the same flow as DxMenuItem_Click but requests the linked set with
        /// linkedInventory 1. It has no null check on the Tag, so it must be attached only to items
        /// that carry a PdfData, as loadNewReportMenu does.
        /// </summary>
        private async void DxMenuItemLinkedInventory_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            Cursor = Cursors.AppStarting;
            PdfData pdfData = (PdfData)item.Tag;
            {
                byte[] result = await getGeneratedReport(pdfData.Document_head.document_head_id, pdfData.Print_template.id,
                    pdfData.Print_template.print_template_type_id, 1);

                Cursor = Cursors.Default;
                if (result != null && result.Length != 0)
                {
                    MemoryStream stream = new MemoryStream(result);
                    PrintingSystemBase ps = new PrintingSystemBase();
                    ps.LoadDocument(stream);
                    var preview = new DevExpress.XtraPrinting.Preview.PrintPreviewFormEx();
                    preview.PrintingSystem = ps;
                    preview.ShowDialog();
                }
            }
            // Reset once more after the preview dialog has closed.
            Cursor = Cursors.Default;
        }
        #endregion
    }

}
