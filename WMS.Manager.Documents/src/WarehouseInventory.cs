/*
 * Shows one warehouse inventory document in a DevExpress form and drives its server actions
 * through the manager REST client. The constructor localises the controls, fills the caption and
 * hidden-column tables, and starts loading a head and its linked documents by id. Later actions
 * (search, create, close or open, next round, confirm, ERP export, field edits, unlinking) call
 * the manager API, and many of them then fetch the head and its linked documents again. The loaded
 * head lives in _inventoryHead: FillDataFromInventoryHead copies it into the editors, and
 * groupInventoryPositions regroups its positions into the grid according to three check boxes.
 * Requests set the AppStarting cursor and put it back to Default when they end, and the Excel
 * export briefly forces location grouping and expands grouped rows before writing the file.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Globalization;

namespace WMS.Manager.Documents
{
	public partial class WarehouseInventory : XtraForm
	{
		/// <summary>
		/// Used as the folder part of every grid layout path, both when layouts are loaded in the
		/// constructor and when they are saved in WarehouseInventory_FormClosing, so the two stay
		/// paired.
		/// </summary>
		const string FormName = nameof(WarehouseInventory);
		/// <summary>
		/// Two clients are built from the same settings with different service paths; every request
		/// made by this form's methods goes through apiServiceManager.
		/// </summary>
		ApiService apiServiceWarehouse = null;
		ApiService apiServiceManager = null;
		WmsSettings _settings = null;
        RibbonControl _mainRibbonControl = null;
        LocalisedString ls = null;
		/// <summary>
		/// Field names hidden in the position grid and in the linked-documents grid alike, since
		/// both calls to RenameAndHideColumns pass this list; SetHiddenColumns fills it once during
		/// construction.
		/// </summary>
		private List<string> hiddenColumns = new List<string>();
		private List<string> hiddenColumnsWarehouse = new List<string>();
		/// <summary>
		/// Maps field names to localised captions for both grids, holding position and
		/// document-head names together. Dictionary.Add throws on a repeated key, so
		/// SetColumnCaptions can run only once per form instance.
		/// </summary>
		private Dictionary<string, string> columnCaptionsInventoryHead = new Dictionary<string, string>();
		private Dictionary<string, string> columnCaptionsPosition = new Dictionary<string, string>();
		private Dictionary<string, string> columnCaptionsLocation = new Dictionary<string, string>();
		/// <summary>
		/// The document on screen. Each successful load, creation or next-round call replaces it as
		/// a whole, and handlers read it after their awaits, so they see whichever object is
		/// current when they resume.
		/// </summary>
		private InventoryHead _inventoryHead = null;
        /// <summary>
        /// Last list of linked document heads received from the server; the linked grid is bound
        /// directly to this list object.
        /// </summary>
        private List<DocumentHead> _linkedDocuments = null;
		/// <summary>
		/// Holds the status box's original back color once status 108 has painted it red. It stays
		/// null until then, so statuses 101 and 109 leave the color alone before that happens.
		/// </summary>
		Color? textEditDefaultBackColor = null;

        #region Init
        /// <summary>
        /// Order matters here: the localiser must exist before LocaliseFormControls and the loaders
        /// use it, the controls must exist before the grids are bound, and the caption and
        /// hidden-column tables must be filled before the first load applies them. The load is
        /// started but not awaited, so the constructor returns before any data arrives.
        /// </summary>
        public WarehouseInventory(WmsSettings settings, RibbonControl ribbonControl, int id_inventory_head)
		{
			_settings = settings;
			_mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();

			apiServiceWarehouse = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
			apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");

            // Each grid gets an empty list of its row type before its saved layout is applied, so
            // the layout is loaded against a bound view.
            gcInventoryDocument.DataSource = new List<InventoryPosition>();
            new WMS.Manager.Common.SupportClasses.GridLocalisation().InitGrid(gcInventoryDocument, FormName, gcInventoryDocument.Name + ".xml");
            gcLinkedDocuments.DataSource = new List<DocumentHead>();
            new WMS.Manager.Common.SupportClasses.GridLocalisation().InitGrid(gcLinkedDocuments, FormName, gcLinkedDocuments.Name + ".xml");

            LocaliseFormControls();

            // Both requests run concurrently on the UI thread. Each one sets and resets the cursor
            // on its own, so the cursor returns to Default as soon as the first of them finishes.
            LoadLastInventoryDocument(id_inventory_head);
        }

		/// <summary>
		/// Starts both loads without waiting for them. GetWarehouseInventory and GetLinkedDocuments
		/// are async void, so code after this call cannot rely on _inventoryHead or the linked grid
		/// having changed yet.
		/// </summary>
		public void LoadLastInventoryDocument(int id_inventory_head)
		{
			// Both branches send the same id. An id of -1 is passed on to the search endpoints.
			if (id_inventory_head != -1)
			{
				GetWarehouseInventory(id_inventory_head);
				GetLinkedDocuments(id_inventory_head);
			}
			else
			{
				GetWarehouseInventory(-1);
				GetLinkedDocuments(-1);
			}
		}

		/// <summary>
		/// Fetches one head with its positions and redraws the form from it. Errors are shown in a
		/// message box and swallowed, so a failed load leaves the previous document on screen.
		/// </summary>
		async void GetWarehouseInventory(int id_inventory_head)
		{
			Cursor = Cursors.AppStarting;

			try
			{
				// The id goes straight into the query string; for example, 42 gives
				// inventory/search?inventoryHeadId=42.
				HttpResponseMessage response = await apiServiceManager.Client.GetAsync("inventory/search?inventoryHeadId=" + id_inventory_head);
                if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;
					InventoryHead inventoryHead = JsonConvert.DeserializeObject<InventoryHead>(responseData);

					// A null response body is replaced by an empty head, so the fill code below
					// can read its properties.
					_inventoryHead = inventoryHead != null ? inventoryHead : new WMS.Domain.Manager.Internal.InventoryHead();
					// Runs only after _inventoryHead has been replaced, because
					// FillDataFromInventoryHead reads everything from that field.
					FillDataFromInventoryHead();

					Cursor = Cursors.Default;
				}
				else
				{
					// On a non-success status only the error code from the parsed error detail is
					// shown, and the form keeps its current document.
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);

					Cursor = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;

				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocuments"));
			}
		}

        /// <summary>
        /// Fetches the documents linked to a head and rebinds the lower grid. It runs independently
        /// of GetWarehouseInventory, so while both requests are in flight the two grids can briefly
        /// show different documents.
        /// </summary>
        async void GetLinkedDocuments(int id_inventory_head)
        {
            Cursor = Cursors.AppStarting;

            try
            {
                // Example: id 42 gives inventory/linked_documents/search?inventory_head_id=42.
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("inventory/linked_documents/search?inventory_head_id=" + id_inventory_head);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<DocumentHead> documentHeads = JsonConvert.DeserializeObject<List<DocumentHead>>(responseData);

                    // The deserialized list is stored and bound as is, so rows read later through
                    // gvLinkedDocuments.GetRow are these same DocumentHead objects.
                    _linkedDocuments = documentHeads;
                    gcLinkedDocuments.DataSource = _linkedDocuments;

                    string xmlFilePath = Path.Combine(FormName, gvLinkedDocuments.Name + ".xml");
                    // Captions and hidden columns are applied again after each rebind, using the
                    // same caption map and hidden list as the position grid.
                    new GridLocalisation().RenameAndHideColumns(gvLinkedDocuments, columnCaptionsInventoryHead, hiddenColumns, xmlFilePath);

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

                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(GetLinkedDocuments)));
            }
        }

		/// <summary>
		/// Posts the WMS head number as a JSON string value. The response text is read but not
		/// inspected, and the cursor is reset on each path. The caller fetches the document again
		/// afterwards to show the result.
		/// </summary>
		async Task RemoveErpHeadNumber(string wms_head_number)
		{
			Cursor = Cursors.AppStarting;

			try
			{
				HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync($"inventory/update", wms_head_number);

				if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;
					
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

				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(RemoveErpHeadNumber)));
			}
		}

		#region Init Grid
		/// <summary>
		/// Copies _inventoryHead into the header editors and the position grid. The field is
		/// dereferenced at once, so callers must set it to a non-null head first. Positions are
		/// bound raw first and then rebound by groupInventoryPositions at the end, so the check
		/// boxes decide the final view.
		/// </summary>
		void FillDataFromInventoryHead()
		{
			gcInventoryDocument.DataSource = _inventoryHead.InventoryPositionList;

            string xmlFilePath = Path.Combine(FormName, gvInventoryDocument.Name + ".xml");
            new GridLocalisation().RenameAndHideColumns(gvInventoryDocument, columnCaptionsInventoryHead, hiddenColumns, xmlFilePath);

            // Optional related objects and dates are null-checked before they are read; a missing
            // one blanks its editor.
            teWarehouse.Text = _inventoryHead.Warehouse != null ? _inventoryHead.Warehouse.name : null;
			txtBtnInventoryDocument.Text = _inventoryHead.Wms_head_number;

			teUserCreated.Text = _inventoryHead.OpenWorker != null ? _inventoryHead.OpenWorker.full_name : null;
			// Dates are shown in a fixed day.month.year hours:minutes pattern rather than the
			// culture's default date pattern.
			teDateCreated.Text = _inventoryHead.OpenWorkerDateTime != null ? _inventoryHead.OpenWorkerDateTime.Value.ToString("dd.MM.yyyy HH:mm") : null;
			teUserClosed.Text = _inventoryHead.CloseWorker != null ? _inventoryHead.CloseWorker.full_name : null;
			teDateClosed.Text = _inventoryHead.CloseWorkerDateTime != null ? _inventoryHead.CloseWorkerDateTime.Value.ToString("dd.MM.yyyy HH:mm") : null;

			teInventoryType.Text = _inventoryHead.Is_full_inventory ? ls.GetString("WarehouseInventory_teInventoryType_Full") : ls.GetString("WarehouseInventory_teInventoryType_Partial");
			teInventoryDate.Text = _inventoryHead.Inventory_date != null ? _inventoryHead.Inventory_date.Value.ToString("dd.MM.yyyy HH:mm") : null;
			ceDataFromActualState.Checked = _inventoryHead.Data_from_actual_state;

			meExportMessage.Text = _inventoryHead.Export_message;
			// The export-message panel is visible only when the message has non-whitespace text,
			// but its text is set either way.
			pnlExportMessage.Visible = !string.IsNullOrWhiteSpace(_inventoryHead.Export_message);

			teErpHeadNumber.Text = string.IsNullOrEmpty(_inventoryHead.Erp_head_number) ? "" : _inventoryHead.Erp_head_number;
			teErpHeadNumberHistory.Text = string.IsNullOrEmpty(_inventoryHead.Erp_head_number_history) ? "" : _inventoryHead.Erp_head_number_history;
			// A null ERP number shows as empty text above, and an empty or null number disables
			// the remove button.
			btnRemoveErpHead.Enabled = string.IsNullOrEmpty(_inventoryHead.Erp_head_number) ? false : true;

			// Phase 1 allows starting the second round. Phase 2 disables it, and any other value
			// leaves the button as it was.
			switch (_inventoryHead.Inventory_phase)
			{
				case 1:
					teInventoryCycle.Text = ls.GetString("WarehouseInventory_Phase_1");

					btnInventoryCycle.Enabled = true;
					break;
				case 2:
					teInventoryCycle.Text = ls.GetString("WarehouseInventory_Phase_2");

					btnInventoryCycle.Enabled = false;
					break;
			}

			// Statuses 101, 108 and 109 set the status text and the lock or unlock caption. Any
			// other value leaves both as they were for the previous document.
			switch (_inventoryHead.Id_status)
			{
				case 101:
					teStatus.Text = ls.GetString("InventoryDocument_Status_Active");
					btnCloseInventory.Text = ls.GetString("WarehouseInventory_btnCloseInventory_lock");
					if (textEditDefaultBackColor != null) teStatus.BackColor = (Color)textEditDefaultBackColor;
					break;
				case 108:
					teStatus.Text = ls.GetString("InventoryDocument_Status_Rejected");
					btnCloseInventory.Text = ls.GetString("WarehouseInventory_btnCloseInventory_unlock");
					// The default status color is captured the first time it turns red, so
					// statuses 101 and 109 can put it back later.
					if (textEditDefaultBackColor == null) textEditDefaultBackColor = teStatus.BackColor;
					teStatus.BackColor = ColorTranslator.FromHtml("#FFCCCC");
					break;
				case 109:
					teStatus.Text = ls.GetString("InventoryDocument_Status_Closed");
					btnCloseInventory.Text = ls.GetString("WarehouseInventory_btnCloseInventory_unlock");
					if (textEditDefaultBackColor != null) teStatus.BackColor = (Color)textEditDefaultBackColor;
					break;
			}

            // The ribbon count is set here from the view and again inside groupInventoryPositions
            // from DataRowCount, so the final number reflects grouping and filtering.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvInventoryDocument);

            groupInventoryPositions();
		}
		#endregion

		#region Init App
		/// <summary>
		/// Sets every caption from the localiser and builds the caption and hidden-column tables.
		/// The constructor calls it, and a second call would throw from Dictionary.Add on the first
		/// repeated key.
		/// </summary>
		private void LocaliseFormControls()
		{
			Text = ls.GetString("WarehouseInventory_FormTitle");
			lblWarehouse.Text = ls.GetString("WarehouseInventory_lblWarehouse");
			lblInventoryDocument.Text = ls.GetString("WarehouseInventory_lblInventoryDocument");
			lblWorkerCreated.Text = ls.GetString("WarehouseInventory_lblWorkerCreated");
			lblWorkerClosed.Text = ls.GetString("WarehouseInventory_lblWorkerClosed");
			lblInventoryCycle.Text = ls.GetString("WarehouseInventory_lblInventoryCycle");
			lblInventoryDate.Text = ls.GetString("WarehouseInventory_lblInventoryDate");
			btnInventoryCycle.Text = ls.GetString("WarehouseInventory_btnInventoryCycle");
			ceGroupByLotOrSerial.Text = ls.GetString("WarehouseInventory_ceGroupByLotOrSerial");
			ceGroupByLocation.Text = ls.GetString("WarehouseInventory_ceGroupByLocationNew");
			ceShowDifferencesOnly.Text = ls.GetString("WarehouseInventory_ceShowDifferencesOnly");
			lblErpHeadNumber.Text = ls.GetString("WarehouseInventory_ERP_HEAD_NUMBER");
			lblErpHeadNumberHistory.Text = ls.GetString("WarehouseInventory_ERP_HEAD_NUMBER_HISTORY");
			btnRemoveErpHead.Text = ls.GetString("WarehouseInventory_BUTTON_REMOVE_ERP_HEAD");

			lblInventoryType.Text = ls.GetString("WarehouseInventory_lblInventoryType");
			btnRefresh.Text = ls.GetString("WarehouseInventory_BUTTON_REFRESH");
			btnConfirmInventory.Text = ls.GetString("WarehouseInventory_BUTTON_CONFIRM_INVENTORY");
			btnExport.Text = ls.GetString("WarehouseInventory_BUTTON_EXPORT");
			ceDataFromActualState.Text = ls.GetString("WarehouseInventory_ceDataFromActualState");

            btnSetDefautLocation.Text = ls.GetString("WarehouseInventory_btnSetDefautLocation");
			btnExportToExcel.Text = ls.GetString("WarehouseInventory_btnExportToExcel");

			tpInventoryDocument.Text = ls.GetString("WarehouseInventory_tpInventoryDocument");
            tpLinkedDocuments.Text = ls.GetString("WarehouseInventory_tpLinkedDocuments");
			// The field is still null while the constructor runs this, so the button shows the
			// "lock" caption until a document loads.
			btnCloseInventory.Text = _inventoryHead?.Id_status == 109 ? ls.GetString("WarehouseInventory_btnCloseInventory_unlock") : ls.GetString("WarehouseInventory_btnCloseInventory_lock");

			// The tables must be filled before the RenameAndHideColumns call below, which reads
			// them.
			SetColumnCaptions();
			SetHiddenColumns();
			SetPositionCaptions();

			string xmlFilePath = Path.Combine(FormName, gvInventoryDocument.Name + ".xml");
			new GridLocalisation().RenameAndHideColumns(gvInventoryDocument, columnCaptionsInventoryHead, hiddenColumns, xmlFilePath);
		}

		/// <summary>
		/// One map serves both grids, so a field name shared by positions and document heads gets a
		/// single caption. Adding a key twice to this map throws ArgumentException.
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

			// Location captions go into their own map. That is why WORKER_ID and WORKER_FULL_NAME
			// can be added here and again to the head map below without a clash.
			columnCaptionsLocation.Add("LOCATION_ID", ls.GetString("WarehouseInventory_WAREHOUSE_LOCATION_ID"));
			columnCaptionsLocation.Add("CODE", ls.GetString("WarehouseInventory_WAREHOUSE_CODE"));
			columnCaptionsLocation.Add("NAME", ls.GetString("WarehouseInventory_WAREHOUSE_NAME"));
			columnCaptionsLocation.Add("WORKER_ID", ls.GetString("WarehouseInventory_WORKER_ID"));
			columnCaptionsLocation.Add("WORKER_FULL_NAME", ls.GetString("WarehouseInventory_WORKER_FULL_NAME"));

			columnCaptionsInventoryHead.Add("WORKER_ID", ls.GetString("WarehouseInventory_WORKER_ID"));
			columnCaptionsInventoryHead.Add("WORKER_FULL_NAME", ls.GetString("WarehouseInventory_WORKER_FULL_NAME"));

			// Several of these delivery and custom-field names are also in hiddenColumns, so those
			// columns get a caption but stay hidden.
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

			// Document-head field names, used by the linked-documents grid, which shares this map.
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
		}

		/// <summary>
		/// Fills the position caption map. Like SetColumnCaptions, it throws if it runs twice.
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
			columnCaptionsPosition.Add("ERP_ID", ls.GetString("Picking_WORKER_ERP_ID"));
			columnCaptionsPosition.Add("FULL_NAME", ls.GetString("Picking_WORKER_FULL_NAME"));
			columnCaptionsPosition.Add("WORKER_GROUP_ID", ls.GetString("Picking_WORKER_GROUP_ID"));
			columnCaptionsPosition.Add("ID_WORKER_GROUP", ls.GetString("Picking_WORKER_GROUP_NAME"));
			columnCaptionsPosition.Add("WORKER_ID", ls.GetString("Picking_WORKER_ID"));
		}

		/// <summary>
		/// Builds the hidden-column lists. hiddenColumns is passed to every RenameAndHideColumns
		/// call in this form, so any name in it is hidden in both grids wherever that column
		/// exists.
		/// </summary>
		private void SetHiddenColumns()
		{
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

			// Location-table column names go to hiddenColumnsWarehouse, a separate list from
			// hiddenColumns.
			hiddenColumnsWarehouse.Add("HIERARCHYID");
			hiddenColumnsWarehouse.Add("BARCODE");
			hiddenColumnsWarehouse.Add("ALTERNATE_CODE");
			hiddenColumnsWarehouse.Add("WEIGHT");
			hiddenColumnsWarehouse.Add("ID_LOCATION_TYPE");
			hiddenColumnsWarehouse.Add("ID_STATUS");
			hiddenColumnsWarehouse.Add("PARENT_LOCATION_ID");
			hiddenColumnsWarehouse.Add("SYNC_WITH_ERP");

			// Several names repeat entries added above. Only membership in the list is used here.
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

		}
		#endregion
		#endregion

		#region Warehouse inventory
		/// <summary>
		/// Posts the new-document request and, on success, makes the returned head the current
		/// document and redraws it. The loading panel and cursor are reset in each branch and again
		/// after the try, so every exit ends with both cleared.
		/// </summary>
		async Task CreateNewInventoryDocument(RequestInsertInventoryHead requestInventoryHead)
		{
			try
			{
				Cursor = Cursors.AppStarting;
				// The grid's loading panel stays up while the server creates the document.
				gvInventoryDocument.ShowLoadingPanel();

				HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync($"inventory/new", requestInventoryHead);

				if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;

					_inventoryHead = JsonConvert.DeserializeObject<InventoryHead>(responseData);
					FillDataFromInventoryHead();
				}
				else
				{
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);

					Cursor = Cursors.Default;
					gvInventoryDocument.HideLoadingPanel();
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(CreateNewInventoryDocument)));

				Cursor = Cursors.Default;
				gvInventoryDocument.HideLoadingPanel();
			}

			Cursor = Cursors.Default;
			gvInventoryDocument.HideLoadingPanel();
		}
		#endregion

		#region Actions
		/// <summary>
		/// The editor's search button opens SearchInventory for the current head's warehouse and
		/// loads the chosen document. Its plus button creates a new document after a permission
		/// check, and other button kinds are ignored.
		/// </summary>
		async void txtBtnInventoryDocument_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == ButtonPredefines.Search)
			{
				// The using block disposes the dialog only after _selectedDocument has been read.
				using (SearchInventory searchInventory = new SearchInventory(_settings, _inventoryHead.Warehouse))
				{
					searchInventory.Owner = this;
					searchInventory.ShowDialog();

					if (searchInventory.DialogResult == DialogResult.OK)
					{
						// A cancelled dialog or a null selection leaves the current document
						// unchanged.
						InventoryHead selectedInventory = searchInventory._selectedDocument;
						if (selectedInventory != null)
						{
							GetWarehouseInventory(selectedInventory.Id);
							GetLinkedDocuments(selectedInventory.Id);
						}
					}
				}
			}
			else if (e.Button.Kind == ButtonPredefines.Plus)
			{
				// The new-document action needs permission bit index 9. The list must contain at
				// least 10 entries, or the indexer throws.
				if (_settings != null && (_settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0) && _settings.WorkerGroupPermissions[9].Bit_value.Value)
				{
					// WarehouseInventoryNew collects the user's choices, and its properties are
					// read only after it returns OK.
					WarehouseInventoryNew newInventory = new WarehouseInventoryNew(_settings);
					newInventory.Owner = this;

					if (newInventory.ShowDialog() == DialogResult.OK)
					{
						// Department and product categories are optional and are sent as null when
						// not chosen; the worker id comes from the logged-in settings.
						RequestInsertInventoryHead newInventoryHead = new RequestInsertInventoryHead
						{
							Id_document_erp_setting = newInventory.Document.erp_setting_id,
							Id_location = newInventory.Warehouse.location_id,
							Id_department = newInventory.Department != null ? newInventory.Department.customer_id : (int?)null,
							Id_category1 = newInventory.ProductCategory1 != null ? newInventory.ProductCategory1.Id : (int?)null,
							Id_category2 = newInventory.ProductCategory2 != null ? newInventory.ProductCategory2.Id : (int?)null,
							Id_worker = _settings.UserIdx,
							Is_full_inventory = newInventory.IsFullInventory,
							Is_multiple_warehouse_inventory = newInventory.IsMultipleWarehousesInventory,
							LocationsList = newInventory.LocationsList
						};

						// Awaited, so the cursor and loading panel stay up until the new head is
						// drawn.
						await CreateNewInventoryDocument(newInventoryHead);
					}
				}
				else
				{
					// Without the permission bit, a localised refusal is shown and nothing is
					// sent.
					XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_new_inventory"));
				}
			}
		}

		/// <summary>
		/// Asks for confirmation and exports the current head to the ERP system. It is gated by the
		/// same permission bit as document creation.
		/// </summary>
		async void btnExport_Click(object sender, EventArgs e)
		{
			if (_settings != null && (_settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0) && _settings.WorkerGroupPermissions[9].Bit_value.Value)
			{
				XtraMessageBoxArgs args = new XtraMessageBoxArgs();
				args.Caption = ls.GetString("Question");
				args.Text = ls.GetString("WarehouseInventory_ExportClick");
				args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

				if (XtraMessageBox.Show(args) == DialogResult.Yes)
				{
					await ExportInventoryHeadToErp(_inventoryHead);
				}
			}
			else
			{
				XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_export"));
			}
		}

		/// <summary>
		/// The parameter has the same name as the field and hides it, so inside this method
		/// _inventoryHead means the argument. The id is posted as a JSON string, and the reply text
		/// is read with Convert.ToBoolean; a false reply shows no message.
		/// </summary>
		async Task ExportInventoryHeadToErp(InventoryHead _inventoryHead)
		{
			try
			{
				Cursor = Cursors.AppStarting;

				HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync($"inventory/export_to_erp", _inventoryHead.Id.ToString());

				if (response.IsSuccessStatusCode)
				{
					// Reply text that is not a boolean makes Convert.ToBoolean throw, and the
					// catch below then shows the error dialog.
					bool success = Convert.ToBoolean(response.Content.ReadAsStringAsync().Result);
					if (success)
					{
						XtraMessageBox.Show(ls.GetString("WarehouseInventory_ExportInventoryHeadToErp_success"));
					}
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
				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(ConfirmInventory)));

				Cursor = Cursors.Default;
			}

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Asks for confirmation before calling the transfer-to-stock endpoint for the current
		/// head.
		/// </summary>
		async void btnConfirmInventory_Click(object sender, EventArgs e)
		{
			XtraMessageBoxArgs args = new XtraMessageBoxArgs();
			args.Caption = ls.GetString("Question");
			args.Text = ls.GetString("WarehouseInventory_ConfirmInventoryClick");
			args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

			if (XtraMessageBox.Show(args) == DialogResult.Yes)
			{
				await ConfirmInventory(_inventoryHead);
			}
		}

		/// <summary>
		/// Calls the transfer endpoint with a GET request and reports success or failure from the
		/// boolean reply. The form is not loaded again afterwards.
		/// </summary>
		async Task ConfirmInventory(InventoryHead inventoryHead)
		{
			try
			{
				Cursor = Cursors.AppStarting;

				// Example: head id 42 gives inventory_head/42/transfer_inventory_to_stock.
				HttpResponseMessage response = await apiServiceManager.Client.GetAsync($"inventory_head/{inventoryHead.Id.ToString()}/transfer_inventory_to_stock");

				if (response.IsSuccessStatusCode)
				{
					bool success = Convert.ToBoolean(response.Content.ReadAsStringAsync().Result);

					if (success)
					{
						XtraMessageBox.Show(ls.GetString("Inventory_transfer_success"));
					}
					else
					{
						XtraMessageBox.Show(ls.GetString("Inventory_transfer_failed"));
					}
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
				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(ConfirmInventory)));

				Cursor = Cursors.Default;
			}

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Toggles the document between closed and open on the server. On a true reply it starts
		/// both loads and shows the matching success text at once, so the message can appear before
		/// the grids are redrawn.
		/// </summary>
		async Task OpenCloseInventory(InventoryHead inventoryHead)
        {
			try
			{
				// The status is read from the field, not from the parameter. Status 109 (closed)
				// sends open_inventory, and any other status sends close_inventory.
				bool isDocumentClosed = _inventoryHead?.Id_status == 109;

				Cursor = Cursors.AppStarting;

                // Example: with id 42 and status 109 the request is
                // inventory_head/42/open_inventory; with status 101 it is
                // inventory_head/42/close_inventory.
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("inventory_head/" + inventoryHead.Id.ToString() + (isDocumentClosed ? "/open_inventory" : "/close_inventory"));
				if (response.IsSuccessStatusCode)
				{
					bool success = Convert.ToBoolean(response.Content.ReadAsStringAsync().Result);
					if (success)
					{
						GetWarehouseInventory(inventoryHead.Id);
						GetLinkedDocuments(inventoryHead.Id);
                        XtraMessageBox.Show(ls.GetString(isDocumentClosed ? "Inventory_open_success" : "Inventory_close_success"));
					}
					else
					{
                        XtraMessageBox.Show(ls.GetString("Inventory_close_failed"));
					}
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
				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "CloseInventory"));

				Cursor = Cursors.Default;
			}

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Starts the second counting round. A head must be loaded and the permission bit set.
		/// After StartNextCycle completes, both grids are fetched again, so the new phase and
		/// amounts come from the server.
		/// </summary>
		async void btnInventoryCycle_Click(object sender, EventArgs e)
		{
			if (_inventoryHead == null) return;

			if (_settings != null && (_settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0) && _settings.WorkerGroupPermissions[9].Bit_value.Value)
			{
				XtraMessageBoxArgs args = new XtraMessageBoxArgs();
				args.Caption = ls.GetString("Question");
				args.Text = ls.GetString("WarehouseInventory_ConfirmNextCycleInventoryClick");
				args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

				if (XtraMessageBox.Show(args) == DialogResult.Yes)
				{
					// Awaited, so the loads below start only after the server has answered the
					// next-round request.
					await StartNextCycle(_inventoryHead);
					GetWarehouseInventory(_inventoryHead.Id);
					GetLinkedDocuments(_inventoryHead.Id);
				}
			}
			else
			{
				XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_inventory_cycle"));
			}
		}

		/// <summary>
		/// Clears the ERP number after confirmation, then loads both grids again whatever the
		/// outcome, so the editors show the server's current value.
		/// </summary>
		async void btnRemoveErpHead_Click(object sender, EventArgs e)
		{
			if (_inventoryHead == null) return;

			XtraMessageBoxArgs args = new XtraMessageBoxArgs();
			args.Caption = ls.GetString("Question");
			args.Text = ls.GetString("WarehouseInventory_ConfirmRemoveErpHeadNumber");
			args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

			if (XtraMessageBox.Show(args) == DialogResult.Yes)
			{
				// The document is identified here by its WMS number, not by its id.
				await RemoveErpHeadNumber(_inventoryHead.Wms_head_number);
				GetWarehouseInventory(_inventoryHead.Id);
				GetLinkedDocuments(_inventoryHead.Id);
			}
		}

        /// <summary>
        /// Saves the data-from-actual-state flag when the user toggles it.
        /// </summary>
        async void ceDataFromActualState_CheckedChanged(object sender, EventArgs e)
        {
            // With no document loaded, the box is flipped back. That fires this handler again,
            // which also returns here.
            if (_inventoryHead == null)
            {
				ceDataFromActualState.Checked = !ceDataFromActualState.Checked;
                return;
            }

            // The value is posted only when it differs from the loaded head. This stops
            // FillDataFromInventoryHead from sending a save when it sets the box.
            if (ceDataFromActualState.Checked != _inventoryHead.Data_from_actual_state)
            {
                // The local head is changed before the post. If the post fails, the load below
                // replaces it with the server's copy.
                _inventoryHead.Data_from_actual_state = ceDataFromActualState.Checked;
                bool success = await modifyInventoryHead(_inventoryHead);
				if (!success)
				{
					GetWarehouseInventory(_inventoryHead.Id);
					GetLinkedDocuments(_inventoryHead.Id);
				}
			}
        }

        /// <summary>
        /// Saves the inventory date when the user edits it; with no document loaded, the editor is
        /// cleared instead.
        /// </summary>
        async void teInventoryDate_EditValueChanged(object sender, EventArgs e)
        {
			if (_inventoryHead == null)
			{
				teInventoryDate.EditValue = null;
				teInventoryDate.Text = "";
				return;
			}

			// The date is saved only when it differs from the stored one. When the save fails, the
			// document is reloaded from the server to undo the edit.
			if (teInventoryDate.DateTime.CompareTo(_inventoryHead.Inventory_date) != 0)
			{
				// DateTime.CompareTo(object) ranks a null stored date below any date, so picking a
				// date when none was stored counts as a change. An empty editor stores null.
				_inventoryHead.Inventory_date = teInventoryDate.EditValue == null ? (DateTime?)null : teInventoryDate.DateTime;
				bool success = await modifyInventoryHead(_inventoryHead);
				if (!success)
				{
					GetWarehouseInventory(_inventoryHead.Id);
					GetLinkedDocuments(_inventoryHead.Id);
				}
			}
		}

		/// <summary>
		/// Posts the whole head and returns the server's boolean reply. The head is first
		/// serialised to a JSON string, which PostAsJsonAsync then encodes again as a JSON string
		/// value. On an error status or an exception it shows a message and returns false, and the
		/// callers then load the document again.
		/// </summary>
		async Task<bool> modifyInventoryHead(InventoryHead inventoryHead)
		{
			bool success = false;
			try
			{
				Cursor = Cursors.AppStarting;

				HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync($"inventory/modify", JsonConvert.SerializeObject(inventoryHead));

				if (response.IsSuccessStatusCode)
				{
					// The reply body is parsed as JSON, so only the literals true and false are
					// accepted; anything else throws, and the catch leaves success false.
					success = JsonConvert.DeserializeObject<bool>(response.Content.ReadAsStringAsync().Result);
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
				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(StartNextCycle)));

				Cursor = Cursors.Default;
			}

			Cursor = Cursors.Default;

			return success;
		}

		/// <summary>
		/// Asks the server to start the next round for the current head's id, then redraws the form
		/// from the head object passed in.
		/// </summary>
		async Task StartNextCycle(InventoryHead inventoryHead)
        {
			try
			{
				Cursor = Cursors.AppStarting;

				// The id comes from the field, not the parameter. btnInventoryCycle_Click passes
				// the field, so in that call both refer to the same head.
				HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync($"inventory/startnextcycle", _inventoryHead.Id.ToString());
				if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;

					// The head passed in is reassigned and redrawn. The response body is read but
					// not used, and the caller reloads from the server afterwards.
					_inventoryHead = inventoryHead != null ? inventoryHead : new WMS.Domain.Manager.Internal.InventoryHead();
					FillDataFromInventoryHead();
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
				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(StartNextCycle)));

				Cursor = Cursors.Default;
			}

			Cursor = Cursors.Default;
		}
		#region Grid
		/// <summary>
		/// Paints a centred hint over the position grid when it has no rows, and paints nothing
		/// while no document is loaded. The localised template receives the WMS number as its first
		/// argument.
		/// </summary>
		void gvInventoryDocument_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
		{
			if (_inventoryHead == null) return;

			DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			if (view.RowCount != 0) return;

			StringFormat f = new StringFormat();
			f.Alignment = f.LineAlignment = StringAlignment.Center;
			// Status 101 gets the new-document text; every other status, including 108, gets the
			// closed-document text.
			if (_inventoryHead.Id_status == 101) // Active
			{
				e.Graphics.DrawString(String.Format(ls.GetString("WarehouseInventory_EmptyGrid_NewDocument"), _inventoryHead.Wms_head_number), e.Appearance.Font, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), f);
			}
			else
			{
				e.Graphics.DrawString(String.Format(ls.GetString("WarehouseInventory_EmptyGrid_ClosedDocument"), _inventoryHead.Wms_head_number), e.Appearance.Font, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), f);
			}
		}
		#endregion

		/// <summary>
		/// Loads both grids again for the current head id; nothing happens before a document is
		/// loaded.
		/// </summary>
		void btnRefresh_Click(object sender, EventArgs e)
		{
			if (_inventoryHead == null) return;

			GetWarehouseInventory(_inventoryHead.Id);
			GetLinkedDocuments(_inventoryHead.Id);
		}

        /// <summary>
        /// Colours amount cells by comparing the counted and expected values on the row object
        /// behind the cell. Any exception is shown in a message box instead of stopping the paint.
        /// </summary>
        void gvInventoryDocument_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			try
			{
				// Field names are upper-cased, so the match ignores case.
				if (e.Column.FieldName.ToUpper() == "AMOUNT" && e.CellValue != null)
				{
					// With grouping on, GetRow returns the objects built by
					// groupInventoryPositions, so the colours follow the summed amounts. Example:
					// Amount 3 with Expected_amount 5 gives red, 5 with 3 gives green, and equal
					// values keep the default colour.
					InventoryPosition inventoryPosition = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as InventoryPosition;

					// A cell is red when the counted amount is below the expected amount and green
					// when it is above. The same rule is applied to the expected-amount column.
					if (inventoryPosition.Amount.CompareTo(inventoryPosition.Expected_amount) == -1)
					{
						e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
					}
					else if (inventoryPosition.Amount.CompareTo(inventoryPosition.Expected_amount) == 1)
					{
						e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
					}
				}
				else if (e.Column.FieldName.ToUpper() == "EXPECTED_AMOUNT" && e.CellValue != null)
				{
					InventoryPosition inventoryPosition = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as InventoryPosition;

					if (inventoryPosition.Amount.CompareTo(inventoryPosition.Expected_amount) == -1)
					{
						e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
					}
					else if (inventoryPosition.Amount.CompareTo(inventoryPosition.Expected_amount) == 1)
					{
						e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
					}
				}
				else if (e.Column.FieldName.ToUpper() == "FIRST_CYCLE_AMOUNT" && e.CellValue != null && _inventoryHead.Inventory_phase == 2)
				{
					// Highlights the cell in yellow only in phase 2, when the first-round count
					// differs from the current count. A null first-round value counts as 0, so 0
					// against an Amount of 3 is highlighted.
					InventoryPosition inventoryPosition = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as InventoryPosition;

					if (inventoryPosition.First_cycle_amount.GetValueOrDefault().CompareTo(inventoryPosition.Amount) != 0)
					{
						e.Appearance.BackColor = ColorTranslator.FromHtml("#FFF01E");
					}
				}
				else if (e.Column.FieldName.ToUpper() == "AMOUNT_DIFFERENCE" && e.CellValue != null)
				{
					InventoryPosition inventoryPosition = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as InventoryPosition;

					// Uses the stored Amount_difference instead of recomputing it: negative is
					// red, positive is green, and zero stays unchanged.
					if (inventoryPosition.Amount_difference < 0)
					{
						e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
					}
					else if (inventoryPosition.Amount_difference > 0)
					{
						e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
					}
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message);
			}
		}
		#endregion



		void WarehouseInventory_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Column filters are cleared before saving the layout, so a filter is not restored
            // when the form is next opened.
            gvInventoryDocument.ClearColumnsFilter();
            // Both grids save their layouts under FormName with the same file names they were
            // loaded from in the constructor.
            new WMS.Manager.Common.SupportClasses.GridLocalisation().SaveGrid(gcInventoryDocument, FormName, gcInventoryDocument.Name + ".xml");
            gvLinkedDocuments.ClearColumnsFilter();
            new WMS.Manager.Common.SupportClasses.GridLocalisation().SaveGrid(gcLinkedDocuments, FormName, gcLinkedDocuments.Name + ".xml");
        }

        /// <summary>
        /// Reads the row count into the ribbon again whenever this form becomes active, since the
        /// ribbon control is passed in from outside this form.
        /// </summary>
        private void WarehouseInventory_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvInventoryDocument);
        }

        /// <summary>
        /// The prompt key ends in unlock for status 109 and in lock otherwise, for example
        /// WarehouseInventory_CloseInventoryClick_unlock for a closed head; OK runs the toggle.
        /// </summary>
        async void btnCloseInventory_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(ls.GetString("WarehouseInventory_CloseInventoryClick_" + (_inventoryHead?.Id_status == 109 ? "unlock" : "lock")),
                                    ls.GetString("Closing"), MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                await OpenCloseInventory(_inventoryHead);
            }
        }

		void ceGroupByLocation_CheckedChanged(object sender, EventArgs e)
		{
			groupInventoryPositions();
		}
		
		void ceGroupByLotOrSerial_CheckedChanged(object sender, EventArgs e)
		{
			groupInventoryPositions();
		}

		/// <summary>
		/// Rebuilds the grid's data source from InventoryPositionList, based on the three check
		/// boxes. The Designer wires ceGroupByLocation to the LotOrSerial handler and the reverse,
		/// but both handlers call this method, so either check box triggers the same rebuild.
		/// </summary>
		private void groupInventoryPositions()
		{
			// With no head or no positions, the grid keeps its current source and the ribbon count
			// is not updated.
			if (_inventoryHead != null && _inventoryHead.InventoryPositionList != null)
			{
				// With both boxes checked, rows are grouped by product only. Amounts, first-cycle
				// amounts, expected amounts and Warehouse_count are summed, serial fields are
				// cleared, and location and worker names are joined with "; ".
				if (ceGroupByLocation.Checked && ceGroupByLotOrSerial.Checked)
				{
					// Example: product 7 counted 2 at location A and 3 at B, with 5 expected in
					// total, becomes one row with Amount 5, Expected_amount 5 and LocationCode "A;
					// B". Sum skips null first-round amounts, and ids such as Position_id and
					// Location_id come from the group's first row.
					var result = _inventoryHead.InventoryPositionList.GroupBy(c => new
					{
						c.Product_id
					})
					.Select(gcs => new InventoryPosition()
					{
						Position_id = gcs.First().Position_id,
						Position_detail_id = gcs.First().Position_detail_id,
						Sum_amount = gcs.First().Sum_amount,
						Amount = gcs.Sum(s => s.Amount),
						First_cycle_amount = gcs.Sum(s => s.First_cycle_amount),
						Expected_amount = gcs.Sum(s => s.Expected_amount),
						ProductCode = gcs.First().ProductCode,
						ProductName = gcs.First().ProductName,
						Product_id = gcs.First().Product_id,
						Serial_id = gcs.First().Serial_id,
						Serial = null,
						SerialDueDate = null,
						SerialLot = null,
						LocationCode = getLocationCodes(gcs),
						LocationName = getLocationNames(gcs),
						Location_id = gcs.First().Location_id,
						Worker_full_name = getWorkerNames(gcs),
						Stock_id = gcs.First().Stock_id,
						Product_default_barcode = gcs.First().Product_default_barcode,
						Note = gcs.First().Note,
						Warehouse_count = gcs.Sum(s => s.Warehouse_count),
						History_note = String.Join("", gcs.Select(i => i.History_note))
					});

					// The difference filter runs after grouping, so it compares summed totals. For
					// example, 4 counted against 2 expected at A plus 1 against 3 at B sums to 5
					// against 5, and the product row is hidden.
					if (ceShowDifferencesOnly.Checked)
					{
						filterInventoryAmountDifferences(result);
					}
					else
					{
						// The deferred query is bound as is, without ToList. The notes in each
						// group are joined with no separator, and the Excel export later splits
						// that joined text on ';'.
						gcInventoryDocument.DataSource = result;
					}
				}
				else if (ceGroupByLocation.Checked)
				{
					// Rows are grouped by product and serial, so rows differing only in location
					// are merged into one.
					var result = _inventoryHead.InventoryPositionList.GroupBy(c => new
					{
						c.Product_id,
						c.Serial
					})
					.Select(gcs => new InventoryPosition()
					{
						Position_id = gcs.First().Position_id,
						Position_detail_id = gcs.First().Position_detail_id,
						Sum_amount = gcs.First().Sum_amount,
						Amount = gcs.Sum(s => s.Amount),
						First_cycle_amount = gcs.Sum(s => s.First_cycle_amount),
						Expected_amount = gcs.Sum(s => s.Expected_amount),
						ProductCode = gcs.First().ProductCode,
						ProductName = gcs.First().ProductName,
						Product_id = gcs.First().Product_id,
						Serial_id = gcs.First().Serial_id,
						Serial = gcs.First().Serial,
						SerialDueDate = gcs.First().SerialDueDate,
						SerialLot = gcs.First().SerialLot,
						LocationCode = getLocationCodes(gcs),
						LocationName = getLocationNames(gcs),
						Location_id = gcs.First().Location_id,
						Worker_full_name = getWorkerNames(gcs),
						Stock_id = gcs.First().Stock_id,
						Product_default_barcode = gcs.First().Product_default_barcode,
						Note = gcs.First().Note,
						Warehouse_count = gcs.Sum(s => s.Warehouse_count),
						History_note = String.Join("", gcs.Select(i => i.History_note))
					});

					// Example: product 7 with serial S1 counted 2 at A and 1 at B becomes one row
					// with Amount 3 and LocationCode "A; B", while serial S2 of the same product
					// stays a separate row.
					if (ceShowDifferencesOnly.Checked)
					{
						filterInventoryAmountDifferences(result);
					}
					else
					{
						gcInventoryDocument.DataSource = result;
					}
				}
				else if (ceGroupByLotOrSerial.Checked)
				{
					// Rows are grouped by product and location, so serial fields are cleared and
					// the location comes from the first row of each group.
					var result = _inventoryHead.InventoryPositionList.GroupBy(c => new
					{
						c.Product_id,
						c.Location_id
					})
					.Select(gcs => new InventoryPosition()
					{
						Position_id = gcs.First().Position_id,
						Position_detail_id = gcs.First().Position_detail_id,
						Sum_amount = gcs.First().Sum_amount,
						Amount = gcs.Sum(s => s.Amount),
						First_cycle_amount = gcs.Sum(s => s.First_cycle_amount),
						Expected_amount = gcs.Sum(s => s.Expected_amount),
						ProductCode = gcs.First().ProductCode,
						ProductName = gcs.First().ProductName,
						Product_id = gcs.First().Product_id,
						Serial_id = gcs.First().Serial_id,
						Serial = null,
						SerialDueDate = null,
						SerialLot = null,
						LocationCode = gcs.First().LocationCode,
						LocationName = gcs.First().LocationName,
						Location_id = gcs.First().Location_id,
						Worker_full_name = gcs.First().Worker_full_name,
						Stock_id = gcs.First().Stock_id,
						Product_default_barcode = gcs.First().Product_default_barcode,
						Note = gcs.First().Note,
						Warehouse_count = gcs.Sum(s => s.Warehouse_count),
						History_note = String.Join("", gcs.Select(i => i.History_note))
					});

					// Example: product 7 at A with serial S1 (2) and S2 (4) becomes one row with
					// Amount 6 and blank serial fields. In this branch the worker name comes from
					// the first row, not from a joined list.
					if (ceShowDifferencesOnly.Checked)
					{
						filterInventoryAmountDifferences(result);
					}
					else
					{
						gcInventoryDocument.DataSource = result;
					}
				}
				else
				{
					// With neither box checked, the server's own position objects are shown or
					// filtered, with no regrouping.
					if (ceShowDifferencesOnly.Checked)
					{
						filterInventoryAmountDifferences(_inventoryHead.InventoryPositionList);
					}
					else
					{
						gcInventoryDocument.DataSource = _inventoryHead.InventoryPositionList;
					}
				}

                // The ribbon row count is refreshed after every rebinding, because the number of
                // rows depends on grouping and filtering.
                MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvInventoryDocument.DataRowCount);
			}
		}

		/// <summary>
		/// Builds "code1; code2; …; codeN", with the last code appended without a separator. A
		/// group always has at least one row, so Last() never fails.
		/// </summary>
		private string getLocationCodes(IGrouping<object, InventoryPosition> gcs)
		{
			string retval = "";
			// Example: codes A, B and C give "A; B; C", and a one-row group skips the loop and
			// returns just "A".
			for(int i = 0; i < gcs.Count() - 1; i++)
			{
				retval += gcs.ElementAt(i).LocationCode + "; ";
			}
			retval += gcs.Last().LocationCode;
			return retval;
		}
		/// <summary>
		/// Same joining rule as getLocationCodes, applied to location names; every name is kept,
		/// repeats included.
		/// </summary>
		private string getLocationNames(IGrouping<object, InventoryPosition> gcs)
		{
			string retval = "";
			for (int i = 0; i < gcs.Count() - 1; i++)
			{
				retval += gcs.ElementAt(i).LocationName + "; ";
			}
			retval += gcs.Last().LocationName;
			return retval;
		}
		/// <summary>
		/// Skips a name already present in the result, but checks only by substring. The last name
		/// is always appended, so it can appear twice, as in "Ann; Ann".
		/// </summary>
		private string getWorkerNames(IGrouping<object, InventoryPosition> gcs)
		{
			string retval = "";
			for (int i = 0; i < gcs.Count() - 1; i++)
			{
				// Example: Anna, Ann and Bob give "Anna; Bob", because "Ann" is found inside
				// "Anna; " and is skipped.
				if(!retval.Contains(gcs.ElementAt(i).Worker_full_name))
					retval += gcs.ElementAt(i).Worker_full_name + "; ";
			}
			retval += gcs.Last().Worker_full_name;
			return retval;
		}

		void ceShowDifferencesOnly_CheckedChanged(object sender, EventArgs e)
		{
			groupInventoryPositions();
		}

		/// <summary>
		/// Keeps only rows where the counted amount differs from the expected amount, copied into
		/// new objects. When the box is not checked, it falls back to a full regroup.
		/// </summary>
		void filterInventoryAmountDifferences(IEnumerable<InventoryPosition> groupedInventoryPositionList)
		{
			if (ceShowDifferencesOnly.Checked)
			{
				// A row is kept when Expected_amount and Amount differ, so 5 against 5 is dropped
				// and 5 against 4 is kept. The copies are new objects, so the colouring code's
				// GetRow reads these copies.
				var result = groupedInventoryPositionList.Where(c => c.Expected_amount != c.Amount)
					.Select(c => new InventoryPosition()
					{
						Position_id = c.Position_id,
						Position_detail_id = c.Position_detail_id,
						Sum_amount = c.Sum_amount,
						Amount = c.Amount,
						First_cycle_amount = c.First_cycle_amount,
						Expected_amount = c.Expected_amount,
						ProductCode = c.ProductCode,
						ProductName = c.ProductName,
						Product_id = c.Product_id,
						Product_default_barcode = c.Product_default_barcode,
						Serial_id = c.Serial_id,
						Serial = c.Serial,
						SerialDueDate = c.SerialDueDate,
						SerialLot = c.SerialLot,
						LocationCode = c.LocationCode,
						LocationName = c.LocationName,
						Location_id = c.Location_id,
						Stock_id = c.Stock_id,
						Worker_full_name = c.Worker_full_name,
						Warehouse_count = c.Warehouse_count,
						History_note = c.History_note
					});

				gcInventoryDocument.DataSource = result;

                // The count is set from DataRowCount right after rebinding; when
                // groupInventoryPositions made the call, it sets the count again afterwards.
                MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvInventoryDocument.DataRowCount);
			}
			else
			{
				groupInventoryPositions();
			}
		}

		#region Linked document
        /// <summary>
        /// Replaces the grid's row menu with a single delete item for the rows selected when the
        /// menu opens. Other menu types keep their default items.
        /// </summary>
        private void gvLinkedDocuments_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();

                // The selected handles are turned into DocumentHead objects in selection order.
                int[] rowhandles = gvLinkedDocuments.GetSelectedRows();
                List<DocumentHead> selectedDocumentList = new List<DocumentHead>();
                for (int i = 0; i < rowhandles.Length; i++)
                {
                    selectedDocumentList.Add((DocumentHead)gvLinkedDocuments.GetRow(rowhandles[i]));
                }

                // The menu is rebuilt on each right click, so the delete item always holds the
                // rows selected at that moment.
                menu.Items.Add(CreateSubMenuDeleteLinkedDocument(selectedDocumentList));
             }
        }

        /// <summary>
        /// The selected rows travel in the item's Tag, which DeleteLinkedDocument_Click casts back
        /// to a list.
        /// </summary>
        DXMenuItem CreateSubMenuDeleteLinkedDocument(List<DocumentHead> selDocumentList)
        {
            DXMenuItem menuItem1 = new DXMenuItem(ls.GetString("WarehouseInventory_deleteLinkedDocument"), new EventHandler(DeleteLinkedDocument_Click));
            menuItem1.Tag = selDocumentList;
            return menuItem1;
        }

        /// <summary>
        /// Confirms, asks the server to unlink the rows stored in the menu item, and loads only the
        /// linked-documents grid again when the server accepts.
        /// </summary>
        async void DeleteLinkedDocument_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("WarehouseInventory_deleteLinkedDocumentQuestion");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

            DialogResult result = XtraMessageBox.Show(args);
            if (result == DialogResult.Yes)
            {
                Cursor = Cursors.AppStarting;
                List<DocumentHead> documentlist = (List<DocumentHead>)item.Tag;
                // On a false result RemoveLinkedDocument has already shown its own error, and the
                // grid stays as it was.
                if (await RemoveLinkedDocument(documentlist))
                    GetLinkedDocuments(_inventoryHead.Id);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the current head together with the chosen document heads, first serialised to a
        /// JSON string as in modifyInventoryHead. It returns true on any success status without
        /// reading the body, and false after showing an error.
        /// </summary>
        async Task<bool> RemoveLinkedDocument(List<DocumentHead> documentlist)
        {
            RequestLinkDocumentsToInventoryDocument link = new RequestLinkDocumentsToInventoryDocument
            {
                InventoryHead = _inventoryHead,
                DocumentHeadList = documentlist,
            };

            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync($"inventory/remove/linked_document", JsonConvert.SerializeObject(link));

                if (response.IsSuccessStatusCode)
                {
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

                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(RemoveLinkedDocument)));
            }

            return false;
        }
		#endregion

		#region Warehouse
        /// <summary>
        /// Confirms, then asks the server to set the default location for the current head.
        /// </summary>
        private void btnSetDefautLocation_Click(object sender, EventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("ViewDocuments_SetDefaultLocation");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(args);
            if (result == DialogResult.Yes)
            {
                // Not awaited. The method shows its own messages and resets the cursor itself.
                SetDefaultLocation();
            }
        }

        /// <summary>
        /// Posts the whole current head as a JSON string and shows a success message on any success
        /// status. The result is returned, but the button handler discards it.
        /// </summary>
        async Task<bool> SetDefaultLocation()
        {
            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync($"location/set_default_location", JsonConvert.SerializeObject(_inventoryHead));

                if (response.IsSuccessStatusCode)
                {
                    XtraMessageBox.Show(ls.GetString("WarehouseInventory_SetDefaultLocation_success"));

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

                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(SetDefaultLocation)));
            }

			return false;
        }

		/// <summary>
		/// Writes the position grid to an .xls file with location grouping forced on and each
		/// grouped row expanded into one row per location from its history notes, then opens
		/// Explorer at the file. Any exception inside shows a localised error with the exception
		/// text.
		/// </summary>
		private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                var sfd = new SaveFileDialog();
                sfd.Filter = "XLS Files (*.xls) | *.xls;";
                sfd.FilterIndex = 2;
                sfd.RestoreDirectory = true;
                // The WMS number is offered as the default file name.
                sfd.FileName = _inventoryHead.Wms_head_number;
				// The current location grouping is saved and forced on for the export, then
				// restored after the dialog. The restore also runs when the user cancels.
				var groukByLocation = ceGroupByLocation.Checked;
                // Setting Checked raises ceGroupByLocation_CheckedChanged when the value changes,
                // which regroups; the explicit call covers the case where the box was already
                // checked.
                ceGroupByLocation.Checked = true;
                groupInventoryPositions();

				if (sfd.ShowDialog() == DialogResult.OK)
				{
					List<InventoryPosition> list = new List<InventoryPosition>();
					// The grouped rows are copied into a list, so new rows can be inserted into
					// it.
					list.AddRange((gcInventoryDocument.DataSource as IEnumerable<InventoryPosition>).ToList());
					// For each row whose Warehouse_count is above 1, extra rows are inserted right
					// after it, one per count, built from its History_note. Example: the note
					// "A1:2.5;B2:3;" splits into the IDs "A1" and "B2" with amounts 2,5 and 3.
					foreach (var item in list.ToList())
					{
						// Rows with a count of 0 or 1 are exported as they are.
						if(item.Warehouse_count > 1)
						{
							// The index is looked up in the list, which grows as rows are
							// inserted. Items are iterated from a separate copy, so the growing
							// list does not affect the loop.
							int indexErase = list.IndexOf(item) + 1;
							List<string> splitHistoryNote = item.History_note.Split(';').ToList();
							List<string> onlyIDs = new List<string>();
							foreach (var note in splitHistoryNote)
							{
								if (!string.IsNullOrEmpty(note))
								{
									// Keeps the text before the first ':' in each note part. When
									// a part has no ':', IndexOf gives -1, Math.Max turns that
									// into 0, and the ID becomes an empty string.
									onlyIDs.Add(note.Substring(0, Math.Max(note.IndexOf(':'), 0)));
								}
							}

							// The same note text is split again, and each non-empty "ID:amount"
							// part becomes a dictionary entry; the trailing ';' gives an empty
							// part, which is skipped.
							var splitHistoryNote2 = item.History_note.Split(';').ToList();
							Dictionary<string, decimal> dict = new Dictionary<string, decimal>();
							foreach (var note in splitHistoryNote2)
							{
								if (!string.IsNullOrEmpty(note))
								{
									string[] idAmount = note.Split(':');
									// A ',' is swapped for '.' and the value is read with the
									// invariant culture, so the machine's culture does not matter.
									// Dictionary.Add throws on a repeated ID, and the outer catch
									// then shows the export error.
									dict.Add(idAmount[0], Convert.ToDecimal(idAmount[1].Replace(',', '.'), CultureInfo.InvariantCulture));
								}
							}

							// Creates one new row per count. When the totals match, i also indexes
							// onlyIDs, so the notes must then give at least Warehouse_count IDs,
							// or the outer catch reports the export error.
							for (int i = 0; i < item.Warehouse_count; i++)
							{

								// Only identity and product fields are copied; amounts keep their
								// defaults unless they are filled below.
								InventoryPosition newInventoryPos = new InventoryPosition
								{
									Position_id = item.Position_id,
									Position_detail_id = item.Position_detail_id,
									ProductCode = item.ProductCode,
									ProductName = item.ProductName,
									Product_id = item.Product_id,
									Serial = item.Serial,
									SerialDueDate = item.SerialDueDate,
									SerialLot = item.SerialLot,
									Serial_id = item.Serial_id,
									Stock_id = item.Stock_id,
									Worker_full_name = item.Worker_full_name,
									Worker_id = item.Worker_id,
									Note = item.Note,
									Product_default_barcode = item.Product_default_barcode,
								};

								// Amounts and the location are copied only when the counted and
								// expected totals match. Otherwise the inserted rows keep the
								// default amounts and no location.
								if (item.Expected_amount == item.Amount)
								{
									try
									{
										// When a trimmed ID is not in the dictionary, the handler
										// below falls back to the totals of the grouped row.
										newInventoryPos.Expected_amount = dict[onlyIDs[i].Trim()];
										newInventoryPos.Amount = dict[onlyIDs[i].Trim()];
									}
									catch(KeyNotFoundException)
									{
										newInventoryPos.Expected_amount = item.Expected_amount;
										newInventoryPos.Amount = item.Amount;
									}
									// The location id and name come from the grouped row, while
									// the code is the untrimmed ID taken from the note.
									newInventoryPos.Location_id = item.Location_id;
									newInventoryPos.LocationCode = onlyIDs[i];
									newInventoryPos.LocationName = item.LocationName;
								}

								// Every new row goes in at the same index, so the rows inserted
								// last end up first, directly under their source row.
								list.Insert(indexErase, newInventoryPos);
							}
						}
					}

					// The grid is rebound to the expanded list before ExportToXls, so the file
					// holds the inserted rows. The restore step below rebuilds the normal view.
					gcInventoryDocument.DataSource = list;
					var path = sfd.FileName;
					// ExportToXls writes the grid as it is currently bound, so the inserted rows
					// are included in the file.
					gcInventoryDocument.ExportToXls(path);
					// Opens Explorer on the folder containing the exported file, with the file
					// selected.
					Process.Start(Path.GetDirectoryName(path), "/select, \"" + Path.GetFileName(path) + "\"");
				}

				// Restores the user's grouping and regroups from _inventoryHead, which replaces
				// the expanded export list in the grid.
				ceGroupByLocation.Checked = groukByLocation;
				groupInventoryPositions();
            }
            catch(Exception ex)
            {
				// The localised template receives the exception message as its first argument.
				XtraMessageBox.Show(string.Format(ls.GetString("WarehouseInventory_err_exportToExcel"), ex.Message));
            }
        }
        #endregion
    }
}
