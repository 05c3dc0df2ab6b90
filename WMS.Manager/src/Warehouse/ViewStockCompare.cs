/*
 * Compares stock between the WMS and an external system in a filterable grid. Rows are highlighted
 * where quantities or lot due dates differ, and lot due dates can be edited. The constructor
 * localises the form, fills the row-count combo and calls InitGrid. InitGrid builds a query from
 * the filter controls through ParseFilterQueryForUrl and loads rows with getStockCompareData. The
 * external stock button runs getErpStock, which on success re-enters the same path through
 * btnFilter_Click. The context menu leads to ChangeDate_Click and updateSerialDueDate, which patch
 * the rows held in _stockCompareList in place, and closing the form saves the grid layout.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Warehouse
{
	/// <summary>
	/// A single form holds its own layout code, its grid event handlers and its server calls, so
	/// every piece of state shared between handlers lives in the fields below.
	/// </summary>
	public class ViewStockCompare : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Layout key that InitGrid and the closing handler pass with the grid name to load and
		/// save the layout. The caption step in getStockCompareData builds its own path from the
		/// view name instead.
		/// </summary>
		private const string FormName = "ViewStockCompare";
		/// <summary>
		/// Created once in the constructor with a relative service path, so the three request paths
		/// used later are all relative to it.
		/// </summary>
		private ApiService apiService = null;
		private WmsSettings _settings = null;
		/// <summary>
		/// Null until the first successful load. Each later load replaces it with the list now
		/// bound to the grid, so edits to its items show up in the grid after a refresh.
		/// </summary>
		List<ResponseStockCompare> _stockCompareList = null;
		/// <summary>
		/// Main window ribbon, used only to show the number of loaded rows.
		/// </summary>
		private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
		/// <summary>
		/// Localiser built from the culture in the settings; every visible text and message on the
		/// form goes through it.
		/// </summary>
		LocalisedString ls = null;

		/// <summary>
		/// Field names the grid must hide, filled once by SetHiddenColumns and reapplied after
		/// every load.
		/// </summary>
		private List<String> hiddenColumns = new List<String>();
		/// <summary>
		/// Maps upper-case field names to localised column captions, filled once by
		/// SetColumnCaptions and reapplied after every load.
		/// </summary>
		private Dictionary<String, String> columnCaptions = new Dictionary<String, String>();

		public ViewStockCompare(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
		{
			// Settings are kept for the API client, the search and date dialogs, and the
			// permission check in ChangeDate_Click.
			_settings = settings;
			_mainRibbonControl = ribbonControl;
			// The localiser must exist before InitializeComponent and LocaliseFormControls, and
			// the grid is set up last because InitGrid starts the first data load.
			ls = new LocalisedString(_settings.CInfo);
			InitializeComponent();
			// The client must exist before InitGrid, because InitGrid starts the first request.
			apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
			LocaliseFormControls();
			// FillControls has to run before InitGrid so the combo already has index 0 selected.
			// That way the first request is limited to 1000 rows instead of sending no limit.
			FillControls();
			InitGrid();
		}

		/// <summary>
		/// Only the row-count combo needs filling; the other filter controls start empty or with
		/// their designer defaults.
		/// </summary>
		private void FillControls()
		{
			FillNumberOfRows();
		}

		/// <summary>
		/// Adds the two fixed limits and then the localised "show all" entry, which
		/// ParseFilterQueryForUrl recognises by its last position.
		/// </summary>
		private void FillNumberOfRows()
		{
			DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = cbShowNumberOfRows.Properties.Items;
			// BeginUpdate and EndUpdate batch the three additions, and the finally block ensures
			// EndUpdate runs even if a lookup throws.
			items.BeginUpdate();
			try
			{
				items.Add("1000");
				items.Add("5000");
				items.Add(ls.GetString("FilterData_ShowAll"));
			}
			finally
			{
				items.EndUpdate();
			}
			// Index 0 is the 1000 entry, so a freshly opened form sends rowCount 1000.
			cbShowNumberOfRows.SelectedIndex = 0;
		}

		private void InitGrid()
		{
			// An empty typed list is bound first so the grid has columns before the saved layout
			// is applied to it.
			gcViewStockCompare.DataSource = new List<ResponseStockCompare>();
			// The layout file is named after the grid control, with the form name as its group, so
			// it matches what the closing handler saves.
			GridLocalisation gridLocalisation = new GridLocalisation();
			gridLocalisation.InitGrid(gcViewStockCompare, FormName, gcViewStockCompare.Name + ".xml");
			// InitGrid is also called from the filter button, so every filter run resets the data
			// source and reloads the saved layout before fetching.
			getStockCompareData(ParseFilterQueryForUrl());
		}

		/// <summary>
		/// Replaces the designer texts with localised ones from the string table. It finishes by
		/// filling the caption and hidden-column lists used after each load.
		/// </summary>
		private void LocaliseFormControls()
		{
			Text = ls.GetString("ViewStockCompare_FormTitle");
			lblInstructions.Text = ls.GetString("ViewStockCompare_lblInstructions");
			btnFilter.Text = ls.GetString("Button_btnFilter");
			btnClear.Text = ls.GetString("Button_btnClear");
			btnExport.Text = ls.GetString("Button_btnExport");
			pnlIgnoreColumns.Text = ls.GetString("ViewStockCompare_pnlIgnoreColumns");
			ceIgnoreLocation.Text = ls.GetString("ViewStockCompare_ceIgnoreLocation");
			groupFilterLocation.Caption = ls.GetString("ViewStockCompare_groupFilterLocation");
			groupFilterProduct.Caption = ls.GetString("ViewStockCompare_groupFilterProduct");
			groupFilterWarehouse.Caption = ls.GetString("ViewStockCompare_groupFilterWarehouse");
			lblProductCode.Text = ls.GetString("ViewStockCompare_lblProductCode");
			lblProductName.Text = ls.GetString("ViewStockCompare_lblProductName");
			lblProductSerial.Text = ls.GetString("ViewStockCompare_lblProductSerial");
			lblBarcode.Text = ls.GetString("ViewStockCompare_lblBarcode");
			lblLocationCodeFrom.Text = ls.GetString("ViewStockCompare_lblLocationCodeFrom");
			lblLocationCodeTo.Text = ls.GetString("ViewStockCompare_lblLocationCodeTo");
			lblLocationName.Text = ls.GetString("ViewStockCompare_lblLocationName");
			lblWarehouseCode.Text = ls.GetString("ViewStockCompare_lblWarehouseCode");
			lblWarehouseName.Text = ls.GetString("ViewStockCompare_lblWarehouseName");
			lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");
			btnErpStock.Text = ls.GetString("Form_btnErpStock");
			ceShowOnlyDifferences.Text = ls.GetString("Form_ceShowOnlyDifferences");
			ceShowBothZero.Text = ls.GetString("Form_ceShowBothZero");
			ceShowInactiveArticles.Text = ls.GetString("Form_showInactiveWarehouses");
			// Called once from the constructor; a second call would add duplicate keys to the
			// dictionary and duplicate names to the list.
			SetColumnCaptions();
			SetHiddenColumns();
		}

		/// <summary>
		/// The captions use three different key prefixes in the string table, so each entry has to
		/// be looked up by its exact key.
		/// </summary>
		private void SetColumnCaptions()
		{
			// Keys are added with Add, so calling SetColumnCaptions twice on the same form throws
			// on duplicate keys.
			columnCaptions.Add("WAREHOUSE_CODE", ls.GetString("Column_WAREHOUSE_CODE"));
			columnCaptions.Add("WAREHOUSE_NAME", ls.GetString("Column_WAREHOUSE_NAME"));
			columnCaptions.Add("WAREHOUSE_STATUS", ls.GetString("Column_WAREHOUSE_STATUS"));
			columnCaptions.Add("LOCATION_CODE", ls.GetString("Column_ResponseStockCompare_LOCATION_CODE"));
			columnCaptions.Add("LOCATION_NAME", ls.GetString("ResponseStock_LOCATION_NAME"));
			columnCaptions.Add("PRODUCT_CODE", ls.GetString("ResponseStock_PRODUCT_CODE"));
			columnCaptions.Add("PRODUCT_NAME", ls.GetString("ResponseStock_PRODUCT_NAME"));
			columnCaptions.Add("SERIAL", ls.GetString("ResponseStock_SERIAL"));
			columnCaptions.Add("SERIAL_DUE_DATE_WMS", ls.GetString("Column_SERIAL_DUE_DATE_WMS"));
			columnCaptions.Add("SERIAL_DUE_DATE_ERP", ls.GetString("Column_SERIAL_DUE_DATE_ERP"));
			columnCaptions.Add("AMOUNT_WMS", ls.GetString("Column_AMOUNT_WMS"));
			columnCaptions.Add("AMOUNT_ERP", ls.GetString("Column_AMOUNT_ERP"));
			columnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("Column_PRODUCT_DEFAULT_BARCODE"));
			columnCaptions.Add("PRODUCT_TYPE_ID", ls.GetString("Column_PRODUCT_TYPE_ID"));
			columnCaptions.Add("PRODUCT_ID", ls.GetString("Column_ID_PRODUCT"));
		}

		/// <summary>
		/// Unlike captions, this is a plain list, so calling it twice would add duplicate names
		/// rather than throw.
		/// </summary>
		private void SetHiddenColumns()
		{
			hiddenColumns.Add("STOCK_ID");
			hiddenColumns.Add("LOCATION_ID");
			// PRODUCT_ID and PRODUCT_TYPE_ID stay hidden even though captions exist for them; the
			// context menu and date update still read them from the row object.
			hiddenColumns.Add("PRODUCT_ID");
			hiddenColumns.Add("PRODUCT_TYPE_ID");
		}

		/// <summary>
		/// The progress bar is shown before the request. The returned task is not awaited, so the
		/// click handler returns at once and getErpStock reports its own errors.
		/// </summary>
		private void btnErpStock_Click(object sender, EventArgs e)
		{
			// getErpStock hides the bar again on error, and btnFilter_Click hides it after a
			// successful fetch.
			progressErpStock.Visible = true;
			getErpStock();
		}

		/// <summary>
		/// Sends the filter query, binds the returned rows to the grid, updates the ribbon row
		/// count and reapplies captions and hidden columns. Each of its three exits resets the
		/// cursor and hides the loading panel.
		/// </summary>
		private async System.Threading.Tasks.Task getStockCompareData(string parametersUrl)
		{
			try
			{
				this.Cursor = Cursors.AppStarting;
				gvViewStockCompare.ShowLoadingPanel();
				// The query string from ParseFilterQueryForUrl is appended directly after the
				// resource path, so it must carry its own leading separator.
				HttpResponseMessage response = await apiService.Client.GetAsync($"stock/stock_compare{parametersUrl}");
				if (response.IsSuccessStatusCode)
				{
					// Reading .Result here blocks the UI thread until the body is read, after the
					// headers have already arrived asynchronously.
					string responseData = response.Content.ReadAsStringAsync().Result;
					// Deserialises the body into the same row type the grid was first bound to in
					// InitGrid.
					List<ResponseStockCompare> responseStockList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ResponseStockCompare>>(responseData);
					if (responseStockList == null)
						responseStockList = new List<ResponseStockCompare>();
					// A null body from the server is replaced by an empty list, so
					// _stockCompareList is never null after a successful load and
					// updateSerialDueDate can filter it.
					_stockCompareList = responseStockList;
					gcViewStockCompare.DataSource = _stockCompareList;
					// Reads the count from the view, so it shows the rows the grid holds after
					// binding.
					MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewStockCompare);
					// Built as a relative path under a Stock folder, separate from the layout file
					// name used by InitGrid and the closing handler.
					string xmlFilePath = $"Stock\\{gvViewStockCompare.Name}.xml";
					GridLocalisation gl = new GridLocalisation();
					// Captions and hidden columns are applied after each new data source, because
					// binding a new list can regenerate the columns.
					gl.RenameAndHideColumns(gvViewStockCompare, columnCaptions, hiddenColumns, xmlFilePath);
					this.Cursor = Cursors.Default;
					gvViewStockCompare.HideLoadingPanel();

				}
				else
				{
					// A non-success status leaves the previous data source in place; only the
					// error code from the response is shown.
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);
					this.Cursor = Cursors.Default;
					gvViewStockCompare.HideLoadingPanel();
				}
			}
			catch (Exception e)
			{
				this.Cursor = Cursors.Default;
				gvViewStockCompare.HideLoadingPanel();
				// Two message boxes follow one another: a localised summary first, then the
				// exception detail tagged with this method's name.
				XtraMessageBox.Show(ls.GetString("ViewStockCompare_getStockCompareData_exception"));
				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getStockCompareData"));
			}
		}

		/// <summary>
		/// Asks the server to fetch stock from the external system, for one warehouse or for all.
		/// On a true answer it reports success and reloads the comparison grid.
		/// </summary>
		private async System.Threading.Tasks.Task getErpStock()
		{
			try
			{
				// With no warehouse chosen in the button edit, no parameter is sent and the
				// message shown afterwards refers to all warehouses.
				string searchParameter = txtErpCompareWarehouse.Tag != null ? $"?warehouseCode={((Location)txtErpCompareWarehouse.Tag).barcode}" : "";
				this.Cursor = Cursors.AppStarting;
				// The cursor is set here but not reset on the success path. The reload through
				// btnFilter_Click resets it when getStockCompareData finishes.
				HttpResponseMessage response = await apiService.Client.GetAsync($"stock/erp_stock{searchParameter}");
				if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;
					// The body is expected to be a bare JSON boolean.
					bool success = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(responseData);
					// When the server answers success with false, the progress bar stays visible
					// and the cursor is not reset, because this branch does nothing else.
					if (success)
					{
						progressErpStock.Visible = false;
						if (txtErpCompareWarehouse.Tag != null)
							XtraMessageBox.Show(ls.GetString("ViewStockCompare_getErpStock_successful"));
						else
							XtraMessageBox.Show(ls.GetString("ViewStockCompare_getErpStock_all_warehouses_successful"));
						// After a successful fetch the grid is reloaded through the same path as
						// the filter button, which also hides the progress bar again and rebuilds
						// the query from the current filter controls.
						btnFilter_Click(null, null);
					}
				}
				else
				{
					// Hidden before the message box so the bar does not keep animating behind the
					// error.
					progressErpStock.Visible = false;
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);
					this.Cursor = Cursors.Default;
				}
			}
			catch (Exception e)
			{
				progressErpStock.Visible = false;
				this.Cursor = Cursors.Default;
				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getErpStock"));
			}
		}

		/// <summary>
		/// Collects non-empty filter values and checked options into a dictionary whose keys
		/// already end in "=", and lets UriFriendly.getParameterString assemble the query. Example:
		/// product code " ABC " with the designer defaults gives productCode= ABC, ignoreLocation=
		/// True, showOnlyDifferences= True and rowCount= 1000.
		/// </summary>
		private string ParseFilterQueryForUrl()
		{
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			// Text fields are trimmed before being tested and sent, so whitespace-only input adds
			// no parameter. The barcode is tested and sent as typed.
			if (!String.IsNullOrEmpty(txtProductCode.Text.Trim()))
				parameters.Add($"productCode=", $"{txtProductCode.Text.Trim()}");
			// Dictionary Add cannot collide here, because each key is added at most once per call.
			if (!String.IsNullOrEmpty(txtProductName.Text.Trim()))
				parameters.Add($"productName=", $"{txtProductName.Text.Trim()}");
			if (!String.IsNullOrEmpty(txtProductSerial.Text.Trim()))
				parameters.Add($"productSerial=", $"{txtProductSerial.Text.Trim()}");
			if (!String.IsNullOrEmpty(txtBarcode.Text))
				parameters.Add($"barcode=", $"{txtBarcode.Text}");
			if (!String.IsNullOrEmpty(txtLocationCodeFrom.Text.Trim()))
				parameters.Add($"locationCodeFrom=", $"{txtLocationCodeFrom.Text.Trim()}");
			if (!String.IsNullOrEmpty(txtLocationCodeTo.Text.Trim()))
				parameters.Add($"locationCodeTo=", $"{txtLocationCodeTo.Text.Trim()}");
			if (!String.IsNullOrEmpty(txtLocationName.Text.Trim()))
				parameters.Add($"locationName=", $"{txtLocationName.Text.Trim()}");
			if (!String.IsNullOrEmpty(txtWarehouseCode.Text.Trim()))
				parameters.Add($"warehouseCode=", $"{txtWarehouseCode.Text.Trim()}");
			if (!String.IsNullOrEmpty(txtWarehouseName.Text.Trim()))
				parameters.Add($"warehouseName=", $"{txtWarehouseName.Text.Trim()}");
			// Check boxes only add a parameter when checked; an unchecked box sends nothing rather
			// than false.
			if (ceIgnoreLocation.Checked)
				parameters.Add($"ignoreLocation=", $"{true}");
			// Both this box and ceIgnoreLocation start checked in the designer, so a default load
			// already sends both options.
			if (ceShowOnlyDifferences.Checked)
				parameters.Add($"showOnlyDifferences=", $"{true}");
			if (ceShowBothZero.Checked)
				parameters.Add($"showBothZero=", $"{true}");
			if (ceShowInactiveArticles.Checked)
				parameters.Add($"showInactiveWarehouses=", $"{true}");
			// The last combo entry is the localised "show all" item added by FillNumberOfRows, so
			// rowCount is sent only for 1000 or 5000; choosing the last entry omits the limit
			// entirely. Adding items after "show all" would break this check.
			if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count - 1) parameters.Add($"rowCount=", $"{cbShowNumberOfRows.SelectedItem}");
			// The dictionary order follows the order of the Add calls above.
			return UriFriendly.getParameterString(parameters);
		}

		/// <summary>
		/// Also called with null arguments from getErpStock, so it must not use its sender or event
		/// arguments.
		/// </summary>
		private void btnFilter_Click(object sender, EventArgs e)
		{
			// Hides the progress bar before reloading, so a bar left over from an external stock
			// fetch disappears.
			progressErpStock.Visible = false;
			InitGrid();
		}

		/// <summary>
		/// Runs for every painted cell, so a mismatched row is pink across all its cells. Any
		/// exception while styling is swallowed and leaves that cell with its normal look.
		/// </summary>
		private void gvViewStockCompare_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			try
			{
				// Negative row handles belong to group and filter rows, which have no
				// ResponseStockCompare behind them.
				if (e.RowHandle >= 0)
				{
					// The view is bound to a list of ResponseStockCompare, so GetRow returns that
					// type for data rows.
					ResponseStockCompare stock = (ResponseStockCompare)gvViewStockCompare.GetRow(e.RowHandle);
					// A row turns pink when either the quantities or the due dates differ between
					// the two systems. Two null due dates compare equal, so a row where neither
					// system has a date is not flagged on that account.
					if ((stock.Amount_erp != stock.Amount_wms) || !(stock.Serial_due_date_erp == stock.Serial_due_date_wms))
					{
						e.Appearance.BackColor = System.Drawing.Color.Pink;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Exports what the view currently shows through GridExporter, asking for confirmation
		/// above 1000 data rows.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			// For more than 1000 rows the user must answer Yes; No and Cancel both abort the
			// export.
			if (gvViewStockCompare.DataRowCount > 1000)
			{
				DialogResult dialogResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
				if (dialogResult != System.Windows.Forms.DialogResult.Yes)
					return;
			}

			GridExporter exporter = new GridExporter();
			// The form name is passed along with the grid and view.
			exporter.ShowPreview(gcViewStockCompare, gvViewStockCompare, this.Name);
		}

		// SAVE GRID LAYOUT - START -> IT SHOULD BE ON EVERY FORM WITH GRID
		private void ViewStockCompare_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Column filters are cleared before saving, so the stored layout never reopens with a
			// hidden row filter.
			gvViewStockCompare.ClearColumnsFilter();
			// Saves under the same name and file that InitGrid loads, so column order and widths
			// carry over to the next opening.
			GridLocalisation gridLocalisation = new GridLocalisation();
			gridLocalisation.SaveGrid(gcViewStockCompare, FormName, gcViewStockCompare.Name + ".xml");
		}
		// SAVE GRID LAYOUT - END

		private void txtErpCompareWarehouse_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			DevExpress.XtraEditors.ButtonEdit button = (DevExpress.XtraEditors.ButtonEdit)sender;
			// Plus opens the location search, while Delete clears the choice. Other button kinds
			// do nothing, although only these two are defined.
			if (e.Button.Kind == ButtonPredefines.Plus)
			{
				// The search dialog is seeded with the location code to filter text.
				using (SearchLocation searchLocation = new SearchLocation(_settings, txtLocationCodeTo.Text, true, null, null, "", ""))
				{
					// Cancelling the dialog leaves the previous selection and Tag unchanged.
					if (searchLocation.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
					{
						// The chosen warehouse is also copied into the warehouse code filter, so
						// the reload after fetching external stock shows that warehouse.
						txtErpCompareWarehouse.Text = searchLocation._selectedLocation.barcode;
						// The Tag, not the Text, is what getErpStock reads to decide between one
						// warehouse and all.
						txtErpCompareWarehouse.Tag = searchLocation._selectedLocation;
						txtWarehouseCode.Text = searchLocation._selectedLocation.barcode;
					}
				}
			}
			else if (e.Button.Kind == ButtonPredefines.Delete)
			{
				// Clearing the Tag is what makes getErpStock fetch for all warehouses; the
				// warehouse code filter text is left as it was.
				txtErpCompareWarehouse.Text = "";
				// Setting the Tag to null is what decides between one warehouse and all; the text
				// alone does not.
				txtErpCompareWarehouse.Tag = null;
			}
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Only the controls inside navBarFilter are passed. The comparison options and the
			// row-count combo sit in a different panel outside it.
			SearchFilterControls.Clear(navBarFilter);
		}

		/// <summary>
		/// Builds the row context menu. The item it adds carries the clicked row in its Tag for
		/// ChangeDate_Click.
		/// </summary>
		private void gvViewStockCompare_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (e.MenuType == GridMenuType.Row)
			{
				GridViewMenu menu = e.Menu;
				// All default row menu items are removed before anything is added.
				menu.Items.Clear();

				// A right click outside any data row still reaches this point with a row menu
				// type, so GetRow can return null here.
				ResponseStockCompare selectedRow = (ResponseStockCompare)gvViewStockCompare.GetRow(e.HitInfo.RowHandle);
				if (selectedRow == null)
					return;

				// The change date item is offered only for product types 2 and 4; other rows get
				// an empty context menu because the default items were cleared above.
				if (selectedRow.Product_type_id == 2 || selectedRow.Product_type_id == 4)
				{
					// The handler receives this menu item as its sender and reads the row back
					// from its Tag.
					DXMenuItem changeDate = new DXMenuItem(ls.GetString("ViewStock_PopUpMenu_ChangeDate"), new EventHandler(ChangeDate_Click));
					changeDate.Tag = selectedRow;
					changeDate.BeginGroup = true;
					// The icon is used only if the image collection has that key; otherwise the
					// item shows without an image.
					if (navbarImageCollection.Images.Keys.Contains("Calendar_16x16.png"))
						changeDate.Image = navbarImageCollection.Images["Calendar_16x16.png"];
					menu.Items.Add(changeDate);
				}
			}
		}

		/// <summary>
		/// Checks the lot due date permission, opens a date picker seeded with the row's WMS date
		/// and, on OK, sends the new date to the server.
		/// </summary>
		private void ChangeDate_Click(object sender, EventArgs e)
		{
			// Index 6 of WorkerGroupPermissions is read as the lot due date permission, so the
			// list must hold at least seven entries in that fixed order. A null Bit_value throws
			// here.
			if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[6].Bit_value.Value) // spreminjanje datuma roka trajanja za lote
			{
				DXMenuItem item = sender as DXMenuItem;
				// The Tag was set to the clicked row in gvViewStockCompare_PopupMenuShowing.
				ResponseStockCompare selectedStock = (ResponseStockCompare)item.Tag;
				if (selectedStock != null)
				{
					// The picker starts from the WMS date, not the external system's date.
					using (CustomDatePicker picker = new CustomDatePicker(_settings, selectedStock.Serial_due_date_wms))
					{
						if (picker.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							// Not awaited, so the dialog closes and the method returns while the
							// update request is still running.
							updateSerialDueDate(selectedStock, picker.SelectedDateTime);
						}
					}
				}
			}
			else
			{
				// Shown whenever the settings or permission list is missing or empty, or the
				// permission bit is false.
				XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_DUE_DATE_FOR_LOT"));
			}
		}

		/// <summary>
		/// Posts the new due date for one product and serial pair. On a true answer it copies the
		/// date into every loaded row with the same pair, so the highlighting updates.
		/// </summary>
		private async System.Threading.Tasks.Task updateSerialDueDate(ResponseStockCompare selectedStock, DateTime? serialDueDate)
		{
			if (selectedStock == null)
				return;

			try
			{
				// Only the product id, serial and new date are sent; location and warehouse are
				// not part of the request.
				ProductSerial productSerial = new ProductSerial() { Id_product = selectedStock.Product_id, Serial = selectedStock.Serial, SerialDueDate = serialDueDate };
				this.Cursor = Cursors.AppStarting;
				// The object is serialized to a JSON string first and then posted as JSON, so the
				// body is a JSON string containing the serialized object, and the server side has
				// to read it that way.
				HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("product_serial/serial_due_date/update", Newtonsoft.Json.JsonConvert.SerializeObject(productSerial));
				if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;
					bool success = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(responseData);
					// A false answer changes nothing locally and shows no message; only the cursor
					// is reset.
					if (success)
					{
						// Every loaded row with the same product id and serial gets the new WMS
						// due date, since one lot can appear on several locations or warehouses.
						// RefreshDataSource then repaints the highlighting without another server
						// call.
						List<ResponseStockCompare> filteredStock = _stockCompareList.Where(stock => stock.Product_id == selectedStock.Product_id && stock.Serial == selectedStock.Serial).ToList();
						for (int i = 0; i < filteredStock.Count; i++)
						{
							// Because the rows are the same objects the grid is bound to, changing
							// them here changes what the grid shows once refreshed.
							filteredStock[i].Serial_due_date_wms = serialDueDate;
						}
						gcViewStockCompare.RefreshDataSource();
					}
					this.Cursor = Cursors.Default;
				}
				else
				{
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);
					this.Cursor = Cursors.Default;
				}
			}
			catch (Exception e)
			{
				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "updateSerialDueDate"));
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Replaces raw status numbers in the warehouse status column with localised text. The
		/// field name is upper-cased first, so any casing of the field matches.
		/// </summary>
		private void gvViewStockCompare_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			if (e.Column.FieldName.ToUpper() == "WAREHOUSE_STATUS")
			{
				// Status 801 shows as active and 809 as inactive; any other value, or a value that
				// is not an int, shows blank.
				if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.ACTIVE_LOCATION)
					e.DisplayText = ls.GetString("Location_Active");
				else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.INACTIVE_LOCATION)
					e.DisplayText = ls.GetString("Location_InActive");
				else
					e.DisplayText = "";
			}
		}

		/// <summary>
		/// Owns the two image collections created with it in InitializeComponent, so disposing the
		/// form disposes them.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The container is disposed only when disposing is true, before the base form releases its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and docks them, sets defaults and wires events. It makes btnFilter
		/// the form's accept button, so Enter runs the filter, and leaves the progress bar hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewStockCompare));
			this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
			this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
			this.groupFilterProduct = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.txtBarcode = new DevExpress.XtraEditors.TextEdit();
			this.lblBarcode = new DevExpress.XtraEditors.LabelControl();
			this.txtProductSerial = new DevExpress.XtraEditors.TextEdit();
			this.lblProductSerial = new DevExpress.XtraEditors.LabelControl();
			this.txtProductName = new DevExpress.XtraEditors.TextEdit();
			this.lblProductName = new DevExpress.XtraEditors.LabelControl();
			this.txtProductCode = new DevExpress.XtraEditors.TextEdit();
			this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
			this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.txtLocationName = new DevExpress.XtraEditors.TextEdit();
			this.lblLocationName = new DevExpress.XtraEditors.LabelControl();
			this.txtLocationCodeTo = new DevExpress.XtraEditors.TextEdit();
			this.lblLocationCodeTo = new DevExpress.XtraEditors.LabelControl();
			this.txtLocationCodeFrom = new DevExpress.XtraEditors.TextEdit();
			this.lblLocationCodeFrom = new DevExpress.XtraEditors.LabelControl();
			this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.txtWarehouseName = new DevExpress.XtraEditors.TextEdit();
			this.lblWarehouseName = new DevExpress.XtraEditors.LabelControl();
			this.txtWarehouseCode = new DevExpress.XtraEditors.TextEdit();
			this.lblWarehouseCode = new DevExpress.XtraEditors.LabelControl();
			this.groupFilterLocation = new DevExpress.XtraNavBar.NavBarGroup();
			this.groupFilterWarehouse = new DevExpress.XtraNavBar.NavBarGroup();
			this.pnlIgnoreColumns = new DevExpress.XtraEditors.GroupControl();
			this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
			this.ceShowBothZero = new DevExpress.XtraEditors.CheckEdit();
			this.ceShowOnlyDifferences = new DevExpress.XtraEditors.CheckEdit();
			this.ceIgnoreLocation = new DevExpress.XtraEditors.CheckEdit();
			this.pnlFilter = new DevExpress.XtraEditors.PanelControl();
			this.btnClear = new DevExpress.XtraEditors.SimpleButton();
			this.btnExport = new DevExpress.XtraEditors.SimpleButton();
			this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
			this.gcViewStockCompare = new DevExpress.XtraGrid.GridControl();
			this.gvViewStockCompare = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.pnlSyncWithErp = new DevExpress.XtraEditors.PanelControl();
			this.lblInstructions = new DevExpress.XtraEditors.LabelControl();
			this.progressErpStock = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.btnErpStock = new DevExpress.XtraEditors.SimpleButton();
			this.txtErpCompareWarehouse = new DevExpress.XtraEditors.ButtonEdit();
			this.navbarImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
			this.navbarImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.ceShowInactiveArticles = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
			this.splitContainerControl.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
			this.splitContainerControl.Panel2.SuspendLayout();
			this.splitContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
			this.navBarFilter.SuspendLayout();
			this.navBarGroupControlContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
			this.navBarGroupControlContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtLocationName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeFrom.Properties)).BeginInit();
			this.navBarGroupControlContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtWarehouseName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlIgnoreColumns)).BeginInit();
			this.pnlIgnoreColumns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceShowBothZero.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceShowOnlyDifferences.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceIgnoreLocation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlFilter)).BeginInit();
			this.pnlFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcViewStockCompare)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvViewStockCompare)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSyncWithErp)).BeginInit();
			this.pnlSyncWithErp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressErpStock.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtErpCompareWarehouse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.navbarImageCollectionLarge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceShowInactiveArticles.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainerControl
			// 
			this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl.Location = new System.Drawing.Point(0, 45);
			this.splitContainerControl.Name = "splitContainerControl";
			this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
			this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
			this.splitContainerControl.Panel1.Controls.Add(this.pnlIgnoreColumns);
			this.splitContainerControl.Panel1.Controls.Add(this.pnlFilter);
			this.splitContainerControl.Panel1.Text = "Panel1";
			this.splitContainerControl.Panel2.Controls.Add(this.gcViewStockCompare);
			this.splitContainerControl.Panel2.Text = "Panel2";
			this.splitContainerControl.Size = new System.Drawing.Size(1100, 655);
			this.splitContainerControl.SplitterPosition = 193;
			this.splitContainerControl.TabIndex = 1;
			this.splitContainerControl.Text = "splitContainerControl1";
			// 
			// navBarFilter
			// 
			this.navBarFilter.ActiveGroup = this.groupFilterProduct;
			this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
			this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
			this.navBarFilter.Controls.Add(this.navBarGroupControlContainer3);
			this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
			this.groupFilterProduct,
			this.groupFilterLocation,
			this.groupFilterWarehouse});
			this.navBarFilter.Location = new System.Drawing.Point(0, 255);
			this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			this.navBarFilter.Name = "navBarFilter";
			this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
			this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
			this.navBarFilter.Size = new System.Drawing.Size(193, 388);
			this.navBarFilter.TabIndex = 3;
			this.navBarFilter.Text = "navBarControl1";
			// 
			// groupFilterProduct
			// 
			this.groupFilterProduct.Caption = "Filter artiklov";
			this.groupFilterProduct.ControlContainer = this.navBarGroupControlContainer1;
			this.groupFilterProduct.Expanded = true;
			this.groupFilterProduct.GroupClientHeight = 186;
			this.groupFilterProduct.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.groupFilterProduct.Name = "groupFilterProduct";
			// 
			// navBarGroupControlContainer1
			// 
			this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
			this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
			this.navBarGroupControlContainer1.Size = new System.Drawing.Size(193, 186);
			this.navBarGroupControlContainer1.TabIndex = 3;
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.txtBarcode);
			this.panelControl1.Controls.Add(this.lblBarcode);
			this.panelControl1.Controls.Add(this.txtProductSerial);
			this.panelControl1.Controls.Add(this.lblProductSerial);
			this.panelControl1.Controls.Add(this.txtProductName);
			this.panelControl1.Controls.Add(this.lblProductName);
			this.panelControl1.Controls.Add(this.txtProductCode);
			this.panelControl1.Controls.Add(this.lblProductCode);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(193, 186);
			this.panelControl1.TabIndex = 0;
			// 
			// txtBarcode
			// 
			this.txtBarcode.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtBarcode.Location = new System.Drawing.Point(2, 154);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.Size = new System.Drawing.Size(189, 20);
			this.txtBarcode.TabIndex = 13;
			// 
			// lblBarcode
			// 
			this.lblBarcode.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBarcode.Location = new System.Drawing.Point(2, 131);
			this.lblBarcode.Name = "lblBarcode";
			this.lblBarcode.Padding = new System.Windows.Forms.Padding(5);
			this.lblBarcode.Size = new System.Drawing.Size(67, 23);
			this.lblBarcode.TabIndex = 12;
			this.lblBarcode.Text = "Črtna koda:";
			// 
			// txtProductSerial
			// 
			this.txtProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtProductSerial.Location = new System.Drawing.Point(2, 111);
			this.txtProductSerial.Name = "txtProductSerial";
			this.txtProductSerial.Size = new System.Drawing.Size(189, 20);
			this.txtProductSerial.TabIndex = 1;
			// 
			// lblProductSerial
			// 
			this.lblProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProductSerial.Location = new System.Drawing.Point(2, 88);
			this.lblProductSerial.Name = "lblProductSerial";
			this.lblProductSerial.Padding = new System.Windows.Forms.Padding(5);
			this.lblProductSerial.Size = new System.Drawing.Size(79, 23);
			this.lblProductSerial.TabIndex = 4;
			this.lblProductSerial.Text = "Serijska ali lot:";
			// 
			// txtProductName
			// 
			this.txtProductName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtProductName.Location = new System.Drawing.Point(2, 68);
			this.txtProductName.Name = "txtProductName";
			this.txtProductName.Size = new System.Drawing.Size(189, 20);
			this.txtProductName.TabIndex = 2;
			// 
			// lblProductName
			// 
			this.lblProductName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProductName.Location = new System.Drawing.Point(2, 45);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Padding = new System.Windows.Forms.Padding(5);
			this.lblProductName.Size = new System.Drawing.Size(72, 23);
			this.lblProductName.TabIndex = 2;
			this.lblProductName.Text = "Naziv artikla:";
			// 
			// txtProductCode
			// 
			this.txtProductCode.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtProductCode.Location = new System.Drawing.Point(2, 25);
			this.txtProductCode.Name = "txtProductCode";
			this.txtProductCode.Size = new System.Drawing.Size(189, 20);
			this.txtProductCode.TabIndex = 0;
			// 
			// lblProductCode
			// 
			this.lblProductCode.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProductCode.Location = new System.Drawing.Point(2, 2);
			this.lblProductCode.Name = "lblProductCode";
			this.lblProductCode.Padding = new System.Windows.Forms.Padding(5);
			this.lblProductCode.Size = new System.Drawing.Size(68, 23);
			this.lblProductCode.TabIndex = 0;
			this.lblProductCode.Text = "Šifra artikla:";
			// 
			// navBarGroupControlContainer2
			// 
			this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
			this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
			this.navBarGroupControlContainer2.Size = new System.Drawing.Size(193, 145);
			this.navBarGroupControlContainer2.TabIndex = 1;
			// 
			// panelControl2
			// 
			this.panelControl2.Controls.Add(this.txtLocationName);
			this.panelControl2.Controls.Add(this.lblLocationName);
			this.panelControl2.Controls.Add(this.txtLocationCodeTo);
			this.panelControl2.Controls.Add(this.lblLocationCodeTo);
			this.panelControl2.Controls.Add(this.txtLocationCodeFrom);
			this.panelControl2.Controls.Add(this.lblLocationCodeFrom);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl2.Location = new System.Drawing.Point(0, 0);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(193, 145);
			this.panelControl2.TabIndex = 0;
			// 
			// txtLocationName
			// 
			this.txtLocationName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtLocationName.Location = new System.Drawing.Point(2, 111);
			this.txtLocationName.Name = "txtLocationName";
			this.txtLocationName.Size = new System.Drawing.Size(189, 20);
			this.txtLocationName.TabIndex = 2;
			// 
			// lblLocationName
			// 
			this.lblLocationName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLocationName.Location = new System.Drawing.Point(2, 88);
			this.lblLocationName.Name = "lblLocationName";
			this.lblLocationName.Padding = new System.Windows.Forms.Padding(5);
			this.lblLocationName.Size = new System.Drawing.Size(78, 23);
			this.lblLocationName.TabIndex = 4;
			this.lblLocationName.Text = "Naziv lokacije:";
			// 
			// txtLocationCodeTo
			// 
			this.txtLocationCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtLocationCodeTo.Location = new System.Drawing.Point(2, 68);
			this.txtLocationCodeTo.Name = "txtLocationCodeTo";
			this.txtLocationCodeTo.Size = new System.Drawing.Size(189, 20);
			this.txtLocationCodeTo.TabIndex = 1;
			// 
			// lblLocationCodeTo
			// 
			this.lblLocationCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLocationCodeTo.Location = new System.Drawing.Point(2, 45);
			this.lblLocationCodeTo.Name = "lblLocationCodeTo";
			this.lblLocationCodeTo.Padding = new System.Windows.Forms.Padding(5);
			this.lblLocationCodeTo.Size = new System.Drawing.Size(97, 23);
			this.lblLocationCodeTo.TabIndex = 2;
			this.lblLocationCodeTo.Text = "Šifra lokacije (do):";
			// 
			// txtLocationCodeFrom
			// 
			this.txtLocationCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtLocationCodeFrom.Location = new System.Drawing.Point(2, 25);
			this.txtLocationCodeFrom.Name = "txtLocationCodeFrom";
			this.txtLocationCodeFrom.Size = new System.Drawing.Size(189, 20);
			this.txtLocationCodeFrom.TabIndex = 0;
			// 
			// lblLocationCodeFrom
			// 
			this.lblLocationCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLocationCodeFrom.Location = new System.Drawing.Point(2, 2);
			this.lblLocationCodeFrom.Name = "lblLocationCodeFrom";
			this.lblLocationCodeFrom.Padding = new System.Windows.Forms.Padding(5);
			this.lblLocationCodeFrom.Size = new System.Drawing.Size(97, 23);
			this.lblLocationCodeFrom.TabIndex = 0;
			this.lblLocationCodeFrom.Text = "Šifra lokacije (od):";
			// 
			// navBarGroupControlContainer3
			// 
			this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
			this.navBarGroupControlContainer3.Controls.Add(this.panelControl3);
			this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
			this.navBarGroupControlContainer3.Size = new System.Drawing.Size(193, 103);
			this.navBarGroupControlContainer3.TabIndex = 4;
			// 
			// panelControl3
			// 
			this.panelControl3.Controls.Add(this.txtWarehouseName);
			this.panelControl3.Controls.Add(this.lblWarehouseName);
			this.panelControl3.Controls.Add(this.txtWarehouseCode);
			this.panelControl3.Controls.Add(this.lblWarehouseCode);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl3.Location = new System.Drawing.Point(0, 0);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(193, 103);
			this.panelControl3.TabIndex = 1;
			// 
			// txtWarehouseName
			// 
			this.txtWarehouseName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtWarehouseName.Location = new System.Drawing.Point(2, 68);
			this.txtWarehouseName.Name = "txtWarehouseName";
			this.txtWarehouseName.Size = new System.Drawing.Size(189, 20);
			this.txtWarehouseName.TabIndex = 1;
			// 
			// lblWarehouseName
			// 
			this.lblWarehouseName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblWarehouseName.Location = new System.Drawing.Point(2, 45);
			this.lblWarehouseName.Name = "lblWarehouseName";
			this.lblWarehouseName.Padding = new System.Windows.Forms.Padding(5);
			this.lblWarehouseName.Size = new System.Drawing.Size(85, 23);
			this.lblWarehouseName.TabIndex = 2;
			this.lblWarehouseName.Text = "Naziv skladišča:";
			// 
			// txtWarehouseCode
			// 
			this.txtWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtWarehouseCode.Location = new System.Drawing.Point(2, 25);
			this.txtWarehouseCode.Name = "txtWarehouseCode";
			this.txtWarehouseCode.Size = new System.Drawing.Size(189, 20);
			this.txtWarehouseCode.TabIndex = 0;
			// 
			// lblWarehouseCode
			// 
			this.lblWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblWarehouseCode.Location = new System.Drawing.Point(2, 2);
			this.lblWarehouseCode.Name = "lblWarehouseCode";
			this.lblWarehouseCode.Padding = new System.Windows.Forms.Padding(5);
			this.lblWarehouseCode.Size = new System.Drawing.Size(81, 23);
			this.lblWarehouseCode.TabIndex = 0;
			this.lblWarehouseCode.Text = "Šifra skladišča:";
			// 
			// groupFilterLocation
			// 
			this.groupFilterLocation.Caption = "Filter lokacij";
			this.groupFilterLocation.ControlContainer = this.navBarGroupControlContainer2;
			this.groupFilterLocation.GroupClientHeight = 145;
			this.groupFilterLocation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.groupFilterLocation.Name = "groupFilterLocation";
			// 
			// groupFilterWarehouse
			// 
			this.groupFilterWarehouse.Caption = "Filter skladišč";
			this.groupFilterWarehouse.ControlContainer = this.navBarGroupControlContainer3;
			this.groupFilterWarehouse.Expanded = true;
			this.groupFilterWarehouse.GroupClientHeight = 103;
			this.groupFilterWarehouse.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.groupFilterWarehouse.Name = "groupFilterWarehouse";
			// 
			// pnlIgnoreColumns
			// 
			this.pnlIgnoreColumns.Controls.Add(this.cbShowNumberOfRows);
			this.pnlIgnoreColumns.Controls.Add(this.lblShowNumberOfRows);
			this.pnlIgnoreColumns.Controls.Add(this.ceShowInactiveArticles);
			this.pnlIgnoreColumns.Controls.Add(this.ceShowBothZero);
			this.pnlIgnoreColumns.Controls.Add(this.ceShowOnlyDifferences);
			this.pnlIgnoreColumns.Controls.Add(this.ceIgnoreLocation);
			this.pnlIgnoreColumns.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlIgnoreColumns.Location = new System.Drawing.Point(0, 102);
			this.pnlIgnoreColumns.Name = "pnlIgnoreColumns";
			this.pnlIgnoreColumns.Size = new System.Drawing.Size(193, 153);
			this.pnlIgnoreColumns.TabIndex = 2;
			this.pnlIgnoreColumns.Text = "Primerjava podatkov";
			// 
			// cbShowNumberOfRows
			// 
			this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 126);
			this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
			this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbShowNumberOfRows.Size = new System.Drawing.Size(189, 20);
			this.cbShowNumberOfRows.TabIndex = 23;
			// 
			// lblShowNumberOfRows
			// 
			this.lblShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblShowNumberOfRows.Location = new System.Drawing.Point(2, 103);
			this.lblShowNumberOfRows.Name = "lblShowNumberOfRows";
			this.lblShowNumberOfRows.Padding = new System.Windows.Forms.Padding(5);
			this.lblShowNumberOfRows.Size = new System.Drawing.Size(108, 23);
			this.lblShowNumberOfRows.TabIndex = 22;
			this.lblShowNumberOfRows.Text = "Št. prikazanih vrstic:";
			// 
			// ceShowBothZero
			// 
			this.ceShowBothZero.Dock = System.Windows.Forms.DockStyle.Top;
			this.ceShowBothZero.Location = new System.Drawing.Point(2, 63);
			this.ceShowBothZero.Name = "ceShowBothZero";
			this.ceShowBothZero.Properties.Caption = "Prikaži količine 0";
			this.ceShowBothZero.Size = new System.Drawing.Size(189, 20);
			this.ceShowBothZero.TabIndex = 2;
			// 
			// ceShowOnlyDifferences
			// 
			this.ceShowOnlyDifferences.Dock = System.Windows.Forms.DockStyle.Top;
			this.ceShowOnlyDifferences.EditValue = true;
			this.ceShowOnlyDifferences.Location = new System.Drawing.Point(2, 43);
			this.ceShowOnlyDifferences.Name = "ceShowOnlyDifferences";
			this.ceShowOnlyDifferences.Properties.Caption = "Prikaži samo razlike";
			this.ceShowOnlyDifferences.Size = new System.Drawing.Size(189, 20);
			this.ceShowOnlyDifferences.TabIndex = 1;
			// 
			// ceIgnoreLocation
			// 
			this.ceIgnoreLocation.Dock = System.Windows.Forms.DockStyle.Top;
			this.ceIgnoreLocation.EditValue = true;
			this.ceIgnoreLocation.Location = new System.Drawing.Point(2, 23);
			this.ceIgnoreLocation.Name = "ceIgnoreLocation";
			this.ceIgnoreLocation.Properties.Caption = "Ignoriraj lokacije";
			this.ceIgnoreLocation.Size = new System.Drawing.Size(189, 20);
			this.ceIgnoreLocation.TabIndex = 0;
			// 
			// pnlFilter
			// 
			this.pnlFilter.Controls.Add(this.btnClear);
			this.pnlFilter.Controls.Add(this.btnExport);
			this.pnlFilter.Controls.Add(this.btnFilter);
			this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFilter.Location = new System.Drawing.Point(0, 0);
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.Size = new System.Drawing.Size(193, 102);
			this.pnlFilter.TabIndex = 2;
			// 
			// btnClear
			// 
			this.btnClear.Appearance.Options.UseTextOptions = true;
			this.btnClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnClear.Location = new System.Drawing.Point(13, 53);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(81, 36);
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "Odstrani vse filtre";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnExport
			// 
			this.btnExport.Appearance.Options.UseTextOptions = true;
			this.btnExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnExport.Location = new System.Drawing.Point(100, 53);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(81, 36);
			this.btnExport.TabIndex = 2;
			this.btnExport.Text = "Izvozi trenutni pogled";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnFilter
			// 
			this.btnFilter.Location = new System.Drawing.Point(13, 10);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(168, 36);
			this.btnFilter.TabIndex = 1;
			this.btnFilter.Text = "Filtriraj rezultate";
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// gcViewStockCompare
			// 
			this.gcViewStockCompare.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcViewStockCompare.Location = new System.Drawing.Point(0, 0);
			this.gcViewStockCompare.MainView = this.gvViewStockCompare;
			this.gcViewStockCompare.Name = "gcViewStockCompare";
			this.gcViewStockCompare.Size = new System.Drawing.Size(885, 643);
			this.gcViewStockCompare.TabIndex = 0;
			this.gcViewStockCompare.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvViewStockCompare,
			this.gridView1});
			// 
			// gvViewStockCompare
			// 
			this.gvViewStockCompare.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gvViewStockCompare.GridControl = this.gcViewStockCompare;
			this.gvViewStockCompare.Name = "gvViewStockCompare";
			this.gvViewStockCompare.OptionsBehavior.Editable = false;
			this.gvViewStockCompare.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
			this.gvViewStockCompare.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
			this.gvViewStockCompare.OptionsSelection.MultiSelect = true;
			this.gvViewStockCompare.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.gvViewStockCompare.OptionsView.EnableAppearanceOddRow = true;
			this.gvViewStockCompare.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvViewStockCompare_RowCellStyle);
			this.gvViewStockCompare.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvViewStockCompare_PopupMenuShowing);
			this.gvViewStockCompare.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvViewStockCompare_CustomColumnDisplayText);
			// 
			// gridView1
			// 
			this.gridView1.GridControl = this.gcViewStockCompare;
			this.gridView1.Name = "gridView1";
			// 
			// pnlSyncWithErp
			// 
			this.pnlSyncWithErp.Controls.Add(this.lblInstructions);
			this.pnlSyncWithErp.Controls.Add(this.progressErpStock);
			this.pnlSyncWithErp.Controls.Add(this.btnErpStock);
			this.pnlSyncWithErp.Controls.Add(this.txtErpCompareWarehouse);
			this.pnlSyncWithErp.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSyncWithErp.Location = new System.Drawing.Point(0, 0);
			this.pnlSyncWithErp.Name = "pnlSyncWithErp";
			this.pnlSyncWithErp.Padding = new System.Windows.Forms.Padding(3);
			this.pnlSyncWithErp.Size = new System.Drawing.Size(1100, 45);
			this.pnlSyncWithErp.TabIndex = 1;
			// 
			// lblInstructions
			// 
			this.lblInstructions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblInstructions.Location = new System.Drawing.Point(5, 5);
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.Padding = new System.Windows.Forms.Padding(3);
			this.lblInstructions.Size = new System.Drawing.Size(509, 35);
			this.lblInstructions.TabIndex = 4;
			this.lblInstructions.Text = "Primerjava zaloge med QUANEVEL WMS in zunanjim računovodskim programom";
			// 
			// progressErpStock
			// 
			this.progressErpStock.Dock = System.Windows.Forms.DockStyle.Right;
			this.progressErpStock.EditValue = 0;
			this.progressErpStock.Location = new System.Drawing.Point(514, 5);
			this.progressErpStock.Name = "progressErpStock";
			this.progressErpStock.Size = new System.Drawing.Size(200, 35);
			this.progressErpStock.TabIndex = 3;
			this.progressErpStock.Visible = false;
			// 
			// btnErpStock
			// 
			this.btnErpStock.Appearance.Options.UseTextOptions = true;
			this.btnErpStock.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnErpStock.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnErpStock.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnErpStock.ImageOptions.Image")));
			this.btnErpStock.Location = new System.Drawing.Point(714, 5);
			this.btnErpStock.Name = "btnErpStock";
			this.btnErpStock.Size = new System.Drawing.Size(200, 35);
			this.btnErpStock.TabIndex = 2;
			this.btnErpStock.Text = "Pridobi podatke o zalogi iz zunanjega  sistema";
			this.btnErpStock.Click += new System.EventHandler(this.btnErpStock_Click);
			// 
			// txtErpCompareWarehouse
			// 
			this.txtErpCompareWarehouse.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtErpCompareWarehouse.Location = new System.Drawing.Point(914, 5);
			this.txtErpCompareWarehouse.Name = "txtErpCompareWarehouse";
			this.txtErpCompareWarehouse.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtErpCompareWarehouse.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtErpCompareWarehouse.Properties.AutoHeight = false;
			this.txtErpCompareWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.txtErpCompareWarehouse.Properties.ReadOnly = true;
			this.txtErpCompareWarehouse.Size = new System.Drawing.Size(181, 35);
			this.txtErpCompareWarehouse.TabIndex = 6;
			this.txtErpCompareWarehouse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtErpCompareWarehouse_ButtonClick);
			// 
			// navbarImageCollectionLarge
			// 
			this.navbarImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navbarImageCollectionLarge.ImageStream")));
			this.navbarImageCollectionLarge.TransparentColor = System.Drawing.Color.Transparent;
			this.navbarImageCollectionLarge.Images.SetKeyName(0, "Mail_16x16.png");
			this.navbarImageCollectionLarge.Images.SetKeyName(1, "Organizer_16x16.png");
			// 
			// navbarImageCollection
			// 
			this.navbarImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navbarImageCollection.ImageStream")));
			this.navbarImageCollection.TransparentColor = System.Drawing.Color.Transparent;
			this.navbarImageCollection.Images.SetKeyName(0, "Inbox_16x16.png");
			this.navbarImageCollection.Images.SetKeyName(1, "Outbox_16x16.png");
			this.navbarImageCollection.Images.SetKeyName(2, "Drafts_16x16.png");
			this.navbarImageCollection.Images.SetKeyName(3, "Trash_16x16.png");
			this.navbarImageCollection.Images.SetKeyName(4, "Calendar_16x16.png");
			this.navbarImageCollection.Images.SetKeyName(5, "Tasks_16x16.png");
			this.navbarImageCollection.Images.SetKeyName(6, "adateoccurring_16x16.png");
			// 
			// ceShowInactiveArticles
			// 
			this.ceShowInactiveArticles.Dock = System.Windows.Forms.DockStyle.Top;
			this.ceShowInactiveArticles.Location = new System.Drawing.Point(2, 83);
			this.ceShowInactiveArticles.Name = "ceShowInactiveArticles";
			this.ceShowInactiveArticles.Properties.Caption = "Prikaži neaktivna skladišča";
			this.ceShowInactiveArticles.Size = new System.Drawing.Size(189, 20);
			this.ceShowInactiveArticles.TabIndex = 24;
			// 
			// ViewStockCompare
			// 
			this.AcceptButton = this.btnFilter;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1100, 700);
			this.Controls.Add(this.splitContainerControl);
			this.Controls.Add(this.pnlSyncWithErp);
			this.Name = "ViewStockCompare";
			this.Text = "Primerjava zaloge";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewStockCompare_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
			this.splitContainerControl.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
			this.splitContainerControl.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
			this.splitContainerControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
			this.navBarFilter.ResumeLayout(false);
			this.navBarGroupControlContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
			this.navBarGroupControlContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtLocationName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeFrom.Properties)).EndInit();
			this.navBarGroupControlContainer3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			this.panelControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtWarehouseName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlIgnoreColumns)).EndInit();
			this.pnlIgnoreColumns.ResumeLayout(false);
			this.pnlIgnoreColumns.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceShowBothZero.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceShowOnlyDifferences.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceIgnoreLocation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlFilter)).EndInit();
			this.pnlFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcViewStockCompare)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvViewStockCompare)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSyncWithErp)).EndInit();
			this.pnlSyncWithErp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.progressErpStock.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtErpCompareWarehouse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.navbarImageCollectionLarge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceShowInactiveArticles.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
		private DevExpress.XtraNavBar.NavBarControl navBarFilter;
		private DevExpress.XtraNavBar.NavBarGroup groupFilterProduct;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.TextEdit txtProductSerial;
		private DevExpress.XtraEditors.LabelControl lblProductSerial;
		private DevExpress.XtraEditors.TextEdit txtProductName;
		private DevExpress.XtraEditors.LabelControl lblProductName;
		private DevExpress.XtraEditors.TextEdit txtProductCode;
		private DevExpress.XtraEditors.LabelControl lblProductCode;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.TextEdit txtLocationName;
		private DevExpress.XtraEditors.LabelControl lblLocationName;
		private DevExpress.XtraEditors.TextEdit txtLocationCodeTo;
		private DevExpress.XtraEditors.LabelControl lblLocationCodeTo;
		private DevExpress.XtraEditors.TextEdit txtLocationCodeFrom;
		private DevExpress.XtraEditors.LabelControl lblLocationCodeFrom;
		private DevExpress.XtraNavBar.NavBarGroup groupFilterLocation;
		private DevExpress.XtraEditors.PanelControl pnlFilter;
		private DevExpress.XtraEditors.SimpleButton btnClear;
		private DevExpress.XtraEditors.SimpleButton btnExport;
		private DevExpress.XtraEditors.SimpleButton btnFilter;
		private DevExpress.XtraGrid.GridControl gcViewStockCompare;
		private DevExpress.XtraGrid.Views.Grid.GridView gvViewStockCompare;
		/// <summary>
		/// A second view is registered with the grid but is never made the main view.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
		private DevExpress.XtraNavBar.NavBarGroup groupFilterWarehouse;
		private DevExpress.XtraEditors.CheckEdit ceIgnoreLocation;
		private DevExpress.XtraEditors.GroupControl pnlIgnoreColumns;
		private DevExpress.XtraEditors.PanelControl pnlSyncWithErp;
		/// <summary>
		/// A marquee bar that only signals that the external stock request is in progress.
		/// </summary>
		private DevExpress.XtraEditors.MarqueeProgressBarControl progressErpStock;
		private DevExpress.XtraEditors.SimpleButton btnErpStock;
		private DevExpress.XtraEditors.LabelControl lblInstructions;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.TextEdit txtWarehouseName;
		private DevExpress.XtraEditors.LabelControl lblWarehouseName;
		private DevExpress.XtraEditors.TextEdit txtWarehouseCode;
		private DevExpress.XtraEditors.LabelControl lblWarehouseCode;
		private DevExpress.XtraEditors.CheckEdit ceShowBothZero;
		private DevExpress.XtraEditors.CheckEdit ceShowOnlyDifferences;
		/// <summary>
		/// Read-only editor whose Tag holds the selected Location, or null for all warehouses.
		/// </summary>
		private DevExpress.XtraEditors.ButtonEdit txtErpCompareWarehouse;
		/// <summary>
		/// The editor does not accept typing, so the selected value is always one of the three
		/// items from FillNumberOfRows.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
		private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
		private DevExpress.XtraEditors.TextEdit txtBarcode;
		private DevExpress.XtraEditors.LabelControl lblBarcode;
		private DevExpress.Utils.ImageCollection navbarImageCollectionLarge;
		/// <summary>
		/// Supplies the calendar icon for the change date menu item, looked up by key.
		/// </summary>
		private DevExpress.Utils.ImageCollection navbarImageCollection;
		/// <summary>
		/// Its localised text concerns inactive warehouses and it sends showInactiveWarehouses,
		/// despite its name.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit ceShowInactiveArticles;
	}
}
