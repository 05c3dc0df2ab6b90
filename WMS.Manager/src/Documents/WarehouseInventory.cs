/*
 * Defines a DevExpress WinForms form that shows one warehouse inventory document: its header
 * fields, its positions grid, linked documents, linked inventories and an inventory log. The
 * constructor sets up three ApiService clients for different service paths, binds empty typed
 * lists to the grids, localises the controls, and then loads the document by id. Loading starts
 * fire-and-forget async requests that run side by side. GetWarehouseInventory stores the header in
 * _inventoryHead, fills the controls, and only then starts the linked-inventory, log and
 * product-type requests, because those read the stored header. The caption dictionaries and the
 * shared hiddenColumns list are passed to every RenameAndHideColumns call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
	public partial class WarehouseInventory : XtraForm
	{
		public WarehouseInventory(WmsSettings settings, RibbonControl ribbonControl, int id_inventory_head)
		{
			_settings = settings;
			_mainRibbonControl = ribbonControl;
			// This line reads _settings.CInfo, so it must stay after _settings is assigned.
			this.ls = new LocalisedString(this._settings.CInfo);
			this.InitializeComponent();
			this.apiServiceWarehouse = new ApiService(this._settings, "/ManagerWarehouseApi.svc/");
			this.apiServiceManager = new ApiService(this._settings, "/ManagerApi.svc/");
			this.apiServiceMaster = new ApiService(this._settings, "/ManagerMasterDataApi.svc/");
			// Empty typed lists give each grid its columns before any data arrives, so InitGrid
			// can lay them out straight away.
			this.gcInventoryDocument.DataSource = new List<InventoryPosition>();
			new GridLocalisation().InitGrid(this.gcInventoryDocument, "WarehouseInventory", this.gcInventoryDocument.Name + ".xml");
			this.gcLinkedDocuments.DataSource = new List<DocumentHead>();
			new GridLocalisation().InitGrid(this.gcLinkedDocuments, "WarehouseInventory", this.gcLinkedDocuments.Name + ".xml");
			this.gcLinkedInventories.DataSource = new List<SearchInventoryHead>();
			new GridLocalisation().InitGrid(this.gcLinkedInventories, "WarehouseInventory", this.gcLinkedInventories.Name + ".xml");
			this.gcInventoryLog.DataSource = new List<ResponseInventoryLog>();
			new GridLocalisation().InitGrid(this.gcInventoryLog, "WarehouseInventory", this.gcInventoryLog.Name + ".xml");
			// This runs while _inventoryHead is still null, so the close button falls back to the
			// lock caption. It also prepares the caption dictionaries and hidden-column list
			// before any load uses them.
			this.LocaliseFormControls();
			this.LoadLastInventoryDocument(id_inventory_head);
			// The loads above are async void and return to this point at their first await. So
			// when a request has not finished yet, this captures the designer colour of teStatus
			// before FillDataFromInventoryHead recolours it. CLOSED_DOCUMENT later restores that
			// colour.
			this.textEditDefaultBackColor = new Color?(this.teStatus.BackColor);
		}
		/// <summary>
		/// Both branches issue the same two requests. An id of -1 is sent to the server unchanged,
		/// like any other id.
		/// </summary>
		public void LoadLastInventoryDocument(int id_inventory_head)
		{
			if (id_inventory_head != -1)
			{
				this.GetWarehouseInventory(id_inventory_head);
				this.GetLinkedDocuments(id_inventory_head);
				return;
			}
			this.GetWarehouseInventory(-1);
			this.GetLinkedDocuments(-1);
		}
		/// <summary>
		/// This method is async void, so callers cannot await it or see its errors. Every failure
		/// is shown in a message box, and the cursor is reset on each path.
		/// </summary>
		private async void GetWarehouseInventory(int id_inventory_head)
		{
			this.Cursor = Cursors.AppStarting;
			try
			{
				string uriFriendlyId = id_inventory_head.ToString();
				HttpResponseMessage response = await this.apiServiceManager.Client.GetAsync("inventory/search?inventoryHeadId=" + uriFriendlyId);
				if (response.IsSuccessStatusCode)
				{
					// Calling .Result here blocks until the response body has been read.
					string responseData = response.Content.ReadAsStringAsync().Result;
					InventoryHead inventoryHead = JsonConvert.DeserializeObject<InventoryHead>(responseData);
					// If the body deserialises to null, an empty header is used instead, so
					// FillDataFromInventoryHead and ParseFilterQueryForUrl never dereference null.
					this._inventoryHead = inventoryHead ?? new InventoryHead();
					this.FillDataFromInventoryHead();
					// These calls must come after _inventoryHead is assigned, because
					// ParseFilterQueryForUrl reads its Id.
					this.GetLinkedInventories(this.ParseFilterQueryForUrl());
					this.getInventoryLog();
					// Product types are fetched only while the dictionary is empty.
					// FillProductTypes is async void and returns before filling it. If the server
					// returns an empty list, the count stays 0 and the next reload asks again.
					if(this.productTypesCaptions.Count == 0)
						this.FillProductTypes();
				}
				else
				{
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);
				}
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "getPickingDocuments", new object[0]));
			}
		}

		
		/// <summary>
		/// This is the same fire-and-forget pattern as GetWarehouseInventory, but the query
		/// parameter here is named inventory_head_id.
		/// </summary>
		private async void GetLinkedDocuments(int id_inventory_head)
        {
			this.Cursor = Cursors.AppStarting;
			try
			{
				string uriFriendlyId = id_inventory_head.ToString();
				HttpResponseMessage response = await this.apiServiceManager.Client.GetAsync("inventory/linked_documents/search?inventory_head_id=" + uriFriendlyId);
				if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;
					List<DocumentHead> documentHeads = JsonConvert.DeserializeObject<List<DocumentHead>>(responseData);
					this._linkedDocuments = documentHeads;
					// The deserialised list replaces the grid source outright, without merging
					// into earlier data.
					this.gcLinkedDocuments.DataSource = this._linkedDocuments;
					string localXmlFileName = "WarehouseInventory\\" + this.gvLinkedDocuments.Name + ".xml";
					// The linked-documents view reuses columnCaptionsInventoryHead and the shared
					// hiddenColumns list, so editing either one also affects the positions grid.
					new GridLocalisation().RenameAndHideColumns((GridView)this.gvLinkedDocuments, this.columnCaptionsInventoryHead, this.hiddenColumns, localXmlFileName);
					this.Cursor = Cursors.Default;
				}
				else
				{
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);
					this.Cursor = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, (string)null, "GetLinkedDocuments", new object[0]));
			}
		}

		/// <summary>
		/// Builds the query for GetLinkedInventories from the loaded head's Id, a row count of -1
		/// and the integer value of LinkedInventoryActionType.Linked. Each key carries its own "="
		/// sign. The result is appended directly after the path, so it needs _inventoryHead to be
		/// non-null.
		/// </summary>
		private string ParseFilterQueryForUrl()
        {
			Dictionary<string, string> uriParams = new Dictionary<string, string>()
			{
				{"id_inventory_head=", this._inventoryHead.Id.ToString()},
				{"row_count=", "-1"},
				{"action=", ((int)LinkedInventoryActionType.Linked).ToString()}
			};
			return UriFriendly.getParameterString(uriParams);
		}
		/// <summary>
		/// Shows the grid's loading panel, and hides it again on success, on an error status and on
		/// an exception alike.
		/// </summary>
		private async void GetLinkedInventories(string parameters)
		{
			try
			{
				this.Cursor = Cursors.AppStarting;
				this.gvLinkedInventories.ShowLoadingPanel();
				HttpResponseMessage response = await this.apiServiceManager.Client.GetAsync("inventory-search/list" + parameters);
				if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;
					List<SearchInventoryHead> inventoryHeadList = JsonConvert.DeserializeObject<List<SearchInventoryHead>>(responseData);
					this.gcLinkedInventories.DataSource = inventoryHeadList;
					string localXmlFileName = "WarehouseInventory\\" + this.gvLinkedInventories.Name + ".xml";
					// InitGrid runs again on every load, before the captions and hidden columns
					// are applied.
					new GridLocalisation().InitGrid(this.gcLinkedInventories, "WarehouseInventory", this.gcLinkedInventories.Name + ".xml");
					new GridLocalisation().RenameAndHideColumns((GridView)this.gvLinkedInventories, this.columnCaptionsSelectedInventory, this.hiddenColumns, localXmlFileName);
					((GridView)this.gvLinkedInventories).Columns["OpenWorkerDateTime"].DisplayFormat.FormatString = "g";
					((GridView)this.gvLinkedInventories).Columns["CloseWorkerDateTime"].DisplayFormat.FormatString = "g";

					// The cursor and loading panel stay up until the print template types have
					// loaded. If that call throws, the catch below still hides the panel.
					await this.getPrintTemplateTypes();

					this.Cursor = Cursors.Default;
					this.gvLinkedInventories.HideLoadingPanel();
				}
				else
				{
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);
					this.Cursor = Cursors.Default;
					this.gvLinkedInventories.HideLoadingPanel();
				}
			}
            catch (Exception ex)
			{
				XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "getInventoryDocuments", new object[0]));
				this.Cursor = Cursors.Default;
				this.gvLinkedInventories.HideLoadingPanel();
			}
		}
		/// <summary>
		/// Fills productTypesCaptions, keyed by Short_code, with the localised name looked up under
		/// "ProductType_" plus the code. Each name is also stored on the item itself.
		/// </summary>
		private async void FillProductTypes()
		{
			try
			{
				this.Cursor = Cursors.AppStarting;
				var response1 = await this.apiServiceMaster.Client.GetAsync("product/product_type_list");
				if (response1.IsSuccessStatusCode)
				{
					string responseData = response1.Content.ReadAsStringAsync().Result;
					List<ProductType> productTypeList = JsonConvert.DeserializeObject<List<ProductType>>(responseData);
					if (productTypeList != null)
					{
						for (int i = 0; i < productTypeList.Count; i++)
						{
							productTypeList[i].LocalisedName = this.ls.GetString("ProductType_" + productTypeList[i].Short_code);
							// Dictionary.Add throws on a duplicate Short_code. The catch then
							// shows the error, the remaining types are skipped, and the entries
							// added so far stay.
							productTypesCaptions.Add(productTypeList[i].Short_code, productTypeList[i].LocalisedName);
						}
					}
					this.Cursor = Cursors.Default;
				}
				else
				{
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response1);
					XtraMessageBox.Show(errorDetail.eCode);
					this.Cursor = Cursors.Default;
				}
			}
            catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "FillProductTypes", new object[0]));
			}
		}
		/// <summary>
		/// Posts the head number as the JSON body to inventory/update. It returns a Task so callers
		/// can await it, but it reports failures in a message box instead of throwing.
		/// </summary>
		private async Task RemoveErpHeadNumber(string wms_head_number)
        {
			this.Cursor = Cursors.AppStarting;
			try
			{
				HttpResponseMessage response = await this.apiServiceManager.Client.PostAsJsonAsync("inventory/update", wms_head_number);
				if (response.IsSuccessStatusCode)
				{
					// The response body is read but not used.
					string responseData = response.Content.ReadAsStringAsync().Result;

					this.Cursor = Cursors.Default;
				}
				else
				{
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);
					this.Cursor = Cursors.Default;
				}
			}
            catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, (string)null, "RemoveErpHeadNumber", new object[0]));
			}
		}
		/// <summary>
		/// Copies the loaded header into the form controls and sets button states. Its only caller
		/// is GetWarehouseInventory, after _inventoryHead has been set to a non-null value.
		/// </summary>
		private void FillDataFromInventoryHead()
		{
			this.gcInventoryDocument.DataSource = this._inventoryHead.InventoryPositionList;
			string localXmlFileName = "WarehouseInventory\\" + this.gvInventoryDocument.Name + ".xml";
			new GridLocalisation().RenameAndHideColumns((GridView)this.gvInventoryDocument, this.columnCaptionsInventoryHead, this.hiddenColumns, localXmlFileName);
			// Missing related objects or dates leave their text boxes empty.
			this.teWarehouse.Text = this._inventoryHead.Warehouse != null ? this._inventoryHead.Warehouse.name : null;
			this.txtBtnInventoryDocument.Text = this._inventoryHead.Wms_head_number;
			this.teUserCreated.Text = this._inventoryHead.OpenWorker != null ? this._inventoryHead.OpenWorker.full_name : null;
			// Dates are shown as day.month.four-digit year, then 24-hour hours and minutes,
			// regardless of the user's culture.
			this.teDateCreated.Text = this._inventoryHead.OpenWorkerDateTime.HasValue ? this._inventoryHead.OpenWorkerDateTime.Value.ToString("dd.MM.yyyy HH:mm") : null;
			this.teUserClosed.Text = this._inventoryHead.CloseWorker != null ? this._inventoryHead.CloseWorker.full_name : null;
			this.teDateClosed.Text = this._inventoryHead.CloseWorkerDateTime.HasValue ? this._inventoryHead.CloseWorkerDateTime.Value.ToString("dd.MM.yyyy HH:mm") : null;
			this.teInventoryType.Text = this._inventoryHead.Is_full_inventory ? this.ls.GetString("WarehouseInventory_teInventoryType_Full") : this.ls.GetString("WarehouseInventory_teInventoryType_Partial");
			this.teInventoryDate.Text = this._inventoryHead.Inventory_date.HasValue ? this._inventoryHead.Inventory_date.Value.ToString("dd.MM.yyyy HH:mm") : null;
			this.ceDataFromActualState.Checked = this._inventoryHead.Data_from_actual_state;
			this.teErpHeadNumber.Text = string.IsNullOrEmpty(this._inventoryHead.Erp_head_number) ? "" : this._inventoryHead.Erp_head_number;
			this.teErpHeadNumberHistory.Text = string.IsNullOrEmpty(this._inventoryHead.Erp_head_number_history) ? "" : this._inventoryHead.Erp_head_number_history;
			// Removing the ERP head number is possible only when one is set.
			if (string.IsNullOrEmpty(this._inventoryHead.Erp_head_number))
			{
				this.btnRemoveErpHead.Enabled = false;
			}
			else
			{
				this.btnRemoveErpHead.Enabled = true;
			}
			// Phases other than 1 and 2 leave the cycle text and button as the previous load set
			// them.
			switch (this._inventoryHead.Inventory_phase)
			{
				case 1:
					this.teInventoryCycle.Text = this.ls.GetString("WarehouseInventory_Phase_1");
					this.btnInventoryCycle.Enabled = true;
					break;
				case 2:
					this.teInventoryCycle.Text = this.ls.GetString("WarehouseInventory_Phase_2");
					this.btnInventoryCycle.Enabled = false;
					break;
			}
			// Any other status keeps the previous status text, button caption and colour.
			switch (this._inventoryHead.Id_status)
			{
				case EnumStatus.ACTIVE_DOCUMENT:
					this.teStatus.Text = this.ls.GetString("InventoryDocument_Status_Active");
					this.btnCloseInventory.Text = this.ls.GetString("WarehouseInventory_btnCloseInventory_lock");
					this.teStatus.BackColor = ColorTranslator.FromHtml("#CCFFCC");
					break;
				case EnumStatus.REJECTED_DOCUMENT:
					this.teStatus.Text = this.ls.GetString("InventoryDocument_Status_Rejected");
					this.btnCloseInventory.Text = this.ls.GetString("WarehouseInventory_btnCloseInventory_unlock");
					this.teStatus.BackColor = ColorTranslator.FromHtml("#FFCCCC");
					break;
				case EnumStatus.CLOSED_DOCUMENT:
					this.teStatus.Text = this.ls.GetString("InventoryDocument_Status_Closed");
					this.btnCloseInventory.Text = this.ls.GetString("WarehouseInventory_btnCloseInventory_unlock");
					// The captured default colour is restored only if it was recorded. Otherwise
					// the closed status keeps whatever colour it had before.
					if (textEditDefaultBackColor.HasValue) this.teStatus.BackColor = textEditDefaultBackColor.Value;
					break;
			}
			// A head connected to another inventory is read-only here: export, confirm, merge and
			// unmerge are disabled, and only the jump to the other head is enabled.
			if (this._inventoryHead.Is_connected_to_another_inventory)
			{
				this.btnExport.Enabled = false;
				this.btnConfirmInventory.Enabled = false;
				this.btnMergeInventories.Enabled = false;
				this.btnUnmergeInventories.Enabled = false;
				this.btnGoToMergedInventoryHead.Enabled = true;
				this.lblInventoryIsMergedToAnother.Visible = true;
			}
			else
			{
				this.btnExport.Enabled = true;
				this.btnConfirmInventory.Enabled = true;
				this.btnMergeInventories.Enabled = true;
				this.btnUnmergeInventories.Enabled = true;
				this.btnGoToMergedInventoryHead.Enabled = false;
				this.lblInventoryIsMergedToAnother.Visible = false;
			}
			InventoryHead doc = this._inventoryHead;
			bool? dps;
			// _inventoryHead has already been dereferenced above, so doc is never null at this
			// point and dps just reflects Linked_inventory_head_id.
			if (doc == null)
			{
				dps = false;
			}
			else dps = doc.Linked_inventory_head_id.HasValue;
			// The label's visibility follows Is_connected_to_another_inventory, but its text is
			// only replaced when a linked head id exists. Otherwise it keeps its previous text.
			if (dps == true)
			{
				this.lblInventoryIsMergedToAnother.Text = this.ls.GetString("WarehouseInventory_lblInventoryIsMergedToAnother") + this._inventoryHead.Linked_inventory_head;
			}
			// The ribbon row count and the grouping are applied after the positions grid has its
			// new data source.
			MainRibbonFunctions.SetRowCount(this._mainRibbonControl, this.ls, this.gvInventoryDocument);
			this.groupInventoryPositions();
		}
		private void LocaliseFormControls()
		{
			this.Text = this.ls.GetString("WarehouseInventory_FormTitle");
			this.lblWarehouse.Text = this.ls.GetString("WarehouseInventory_lblWarehouse");
			this.lblInventoryDocument.Text = this.ls.GetString("WarehouseInventory_lblInventoryDocument");
			this.lblWorkerCreated.Text = this.ls.GetString("WarehouseInventory_lblWorkerCreated");
			this.lblWorkerClosed.Text = this.ls.GetString("WarehouseInventory_lblWorkerClosed");
			this.lblInventoryCycle.Text = this.ls.GetString("WarehouseInventory_lblInventoryCycle");
			this.lblInventoryDate.Text = this.ls.GetString("WarehouseInventory_lblInventoryDate");
			this.btnInventoryCycle.Text = this.ls.GetString("WarehouseInventory_btnInventoryCycle");
			this.btnMergeInventories.Text = this.ls.GetString("WarehouseInventory_btnCombineInventories");
			this.btnMergeInventories.ToolTip = this.ls.GetString("WarehouseInventory_btnCombineInventories_ToolTip");
			this.btnUnmergeInventories.Text = this.ls.GetString("WarehouseInventory_btnUnmergeInventories");
			this.btnUnmergeInventories.ToolTip = this.ls.GetString("WarehouseInventory_btnUnmergeInventories_ToolTip");
			this.ceGroupByLotOrSerial.Text = this.ls.GetString("WarehouseInventory_ceGroupByLotOrSerial");
			this.ceGroupByLocation.Text = this.ls.GetString("WarehouseInventory_ceGroupByLocationNew");
			this.ceShowDifferencesOnly.Text = this.ls.GetString("WarehouseInventory_ceShowDifferencesOnly");
			this.lblErpHeadNumber.Text = this.ls.GetString("WarehouseInventory_ERP_HEAD_NUMBER");
			this.lblErpHeadNumberHistory.Text = this.ls.GetString("WarehouseInventory_ERP_HEAD_NUMBER_HISTORY");
			this.btnRemoveErpHead.Text = this.ls.GetString("WarehouseInventory_BUTTON_REMOVE_ERP_HEAD");
			this.lblInventoryType.Text = this.ls.GetString("WarehouseInventory_lblInventoryType");
			this.btnRefresh.Text = this.ls.GetString("WarehouseInventory_BUTTON_REFRESH");
			this.btnConfirmInventory.Text = this.ls.GetString("WarehouseInventory_BUTTON_CONFIRM_INVENTORY");
			this.btnExport.Text = this.ls.GetString("WarehouseInventory_BUTTON_EXPORT");
			this.ceDataFromActualState.Text = this.ls.GetString("WarehouseInventory_ceDataFromActualState");
			this.btnSetDefautLocation.Text = this.ls.GetString("WarehouseInventory_btnSetDefautLocation");
			this.btnExportToExcel.Text = this.ls.GetString("WarehouseInventory_btnExportToExcel");
			this.btnGoToMergedInventoryHead.Text = this.ls.GetString("WarehouseInventory_btnGoToMergedInventoryHead");
			this.btnPrintLabel.Text = this.ls.GetString("WarehouseInventory_btnPrintLabel");

			this.tpInventoryDocument.Text = this.ls.GetString("WarehouseInventory_tpInventoryDocument");
			this.tpLinkedDocuments.Text = this.ls.GetString("WarehouseInventory_tpLinkedDocuments");
			this.tpLinkedInventories.Text = this.ls.GetString("WarehouseInventory_tpLinkedInventories");
			// Uses a null-conditional check because this runs from the constructor before any head
			// has loaded. In that case the comparison is false, so the lock caption is shown.
			this.btnCloseInventory.Text = this._inventoryHead?.Id_status == EnumStatus.CLOSED_DOCUMENT ? this.ls.GetString("WarehouseInventory_btnCloseInventory_unlock") : this.ls.GetString("WarehouseInventory_btnCloseInventory_lock");
			this.SetColumnCaptions();
			this.SetHiddenColumns();
			this.SetPositionCaptions();
			GridLocalisation gridLocalisation = new GridLocalisation();
			GridView gvInventoryDocument = this.gvInventoryDocument;
			Dictionary<string, string> columnCaptionsInventoryHead = this.columnCaptionsInventoryHead;
			List<string> hiddenColumns = this.hiddenColumns;
			// This path has the "WarehouseInventory\\" folder prefix plus the view name, whereas
			// InitGrid takes the folder and the grid control name separately.
			string str = "WarehouseInventory\\" + ((ColumnView)this.gvInventoryDocument).Name + ".xml";
			gridLocalisation.RenameAndHideColumns(gvInventoryDocument, columnCaptionsInventoryHead, hiddenColumns, str);
		}
		private const string FormName = "WarehouseInventory";
		private const string _orderFieldName = "Event_datetime";
		private IContainer components = null;
		/// <summary>
		/// Three clients for different service paths: warehouse, manager and master data. Most
		/// requests in this form go through the manager client.
		/// </summary>
		private ApiService apiServiceWarehouse = null;
		private ApiService apiServiceManager = null;
		private ApiService apiServiceMaster = null;
		private WmsSettings _settings = null;
		private RibbonControl _mainRibbonControl = null;
		private LocalisedString ls = null;
		/// <summary>
		/// A single list of hidden column names, passed to every RenameAndHideColumns call in this
		/// form.
		/// </summary>
		private List<string> hiddenColumns = new List<string>();
		private List<string> hiddenColumnsWarehouse = new List<string>();
		private Dictionary<string, string> columnCaptionsInventoryHead = new Dictionary<string, string>();
		private Dictionary<string, string> columnCaptionsPosition = new Dictionary<string, string>();
		private Dictionary<string, string> columnCaptionsLocation = new Dictionary<string, string>();
		private Dictionary<string, string> columnCaptionsSelectedInventory = new Dictionary<string, string>();
		private Dictionary<string, string> columnCaptionsInventoryLog = new Dictionary<string, string>();
		private InventoryHead _inventoryHead = null;
		private List<DocumentHead> _linkedDocuments = null;
		private List<ResponseInventoryLog> _responseInventoryLogList = null;
		private DateTime? _sendToERPLastUse = null;
		private DateTime? _transferInventoryToStockLastUse = null;
		/// <summary>
		/// Maps product type Short_code to its localised name. It is filled once per form, by
		/// FillProductTypes.
		/// </summary>
		private Dictionary<string, string> productTypesCaptions = new Dictionary<string, string>();
		private bool _confirmInventoryError = false;
		private bool _openCloseInventoryError = false;
		/// <summary>
		/// Holds the designer background colour of teStatus, recorded in the constructor so the
		/// closed status can restore it.
		/// </summary>
		private Color? textEditDefaultBackColor = null;
		private List<PrintTemplateTypes> _templateTypes = new List<PrintTemplateTypes>();
	}
}
