/*
 * Shows a search dialog that fetches document settings from the server and lets the user pick one
 * or more of them as the dialog result. The constructor localises the texts, builds the captions
 * and hidden-column lists, creates the ApiService, restores the saved grid layout and starts the
 * first search with the text passed in. Each search builds a query from the search box and the two
 * type filters, reads a JSON list of Document rows, binds it, and then reapplies the captions and
 * hidden columns. The Select button, Enter in the grid and a double-click on a row all fill
 * _selectedDocumentList, and also _selectedDocument when one row is chosen, then set DialogResult
 * to OK and close. Closing saves the grid layout that the constructor loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;
using System.Net.Http;
using WMS.Domain.Manager;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using DevExpress.Data;

namespace WMS.Manager.Common
{
	public partial class SearchDocumentErpSetting : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Folder and form key passed to GridLocalisation when the layout is loaded in the
		/// constructor and saved on closing, so both calls must use the same value.
		/// </summary>
		private const string FormName = "SearchDocumentErpSetting";
		private string _itemText;
		private ApiService apiService = null;
		private WmsSettings _settings = null;
		/// <summary>
		/// Field names of the Document columns that are hidden after every load. Filled once by
		/// SetHiddenColumns.
		/// </summary>
		private List<string> hiddenColumns = new List<string>();
		/// <summary>
		/// Maps Document field names to localised column captions. Filled once by SetColumnCaptions
		/// and reapplied after every load.
		/// </summary>
		private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
		private LocalisedString ls = null;
		/// <summary>
		/// Replaced on every successful search. Set to an empty list rather than null when the
		/// response deserialises to null, so the grid and the count label stay valid.
		/// </summary>
		private List<Document> _documentErpSettingList = null;
		/// <summary>
		/// Set only when exactly one row is chosen. After a multi-row Select or Enter it keeps
		/// whatever value it had before, which is null if nothing was chosen earlier.
		/// </summary>
		public Document _selectedDocument { get; internal set; }
		/// <summary>
		/// Filled on every successful pick. It holds one item for a single choice and every
		/// selected row for a multi-row choice.
		/// </summary>
		public List<Document> _selectedDocumentList { get; internal set; }
		/// <summary>
		/// Always sent as documentTypeSelector in the query.
		/// </summary>
		int _documentTypeSelector  = -1;
		/// <summary>
		/// Zero means no type filter: ParseFilterQueryForUrl leaves documentTypeId out of the query
		/// in that case.
		/// </summary>
		int _documentTypeId = 0;

		public SearchDocumentErpSetting(WmsSettings settings, string itemText, int documentTypeSelector, int documentTypeId, bool multiselect = false)
		{
			// Must run first because every control used below is created here.
			InitializeComponent();
			_settings = settings;
			// ls has to exist before LocaliseFormControls, which reads every caption through it.
			ls = new LocalisedString(_settings.CInfo);
			LocaliseFormControls();
			apiService = new ApiService(_settings, @"/ManagerDocumentSettingApi.svc/");

			// Multi-row selection is off unless the caller asks for it, so by default
			// GetSelectedRows returns at most one handle.
			if (multiselect)
				gvSearchDocumentErpSetting.OptionsSelection.MultiSelect = true;

			_itemText = itemText;
			_documentTypeSelector = documentTypeSelector;
			_documentTypeId = documentTypeId;

			teSearchDocumentErpSetting.Text = _itemText;
			// Selects the prefilled text so typing replaces it. The Load handler does this again
			// once the form is shown.
			teSearchDocumentErpSetting.SelectAll();
			// Binds an empty list so the grid has a data source before the first response arrives.
			gcSearchDocumentErpSetting.DataSource = new List<Document>();

			var gridLocalisation = new GridLocalisation();
			// Restores the saved layout under the same FormName and file name that the FormClosing
			// handler writes.
			gridLocalisation.InitGrid(gcSearchDocumentErpSetting, FormName, gcSearchDocumentErpSetting.Name + ".xml");
			// getDocumentData is async void and is not awaited, so the constructor returns while
			// the request is still running. The rows appear later.
			getDocumentData(ParseFilterQueryForUrl());
			// Cancel is the starting result. Only the three selection paths change it to OK.
			this.DialogResult = DialogResult.Cancel;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape closes the dialog without touching the selection or DialogResult. Returning
			// true stops the key from being processed further.
			if (keyData == Keys.Escape)
			{
				this.Close();
				return (true);
			}

			return (base.ProcessDialogKey(keyData));
		}
		private void teSearchDocumentErpSettingHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			getDocumentData(ParseFilterQueryForUrl());
		}
		/// <summary>
		/// Only Enter starts a search. Other keys just edit the text.
		/// </summary>
		private void teSearchDocumentErpSettingHead_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Return)
			{
				getDocumentData(ParseFilterQueryForUrl());
			}
		}

		/// <summary>
		/// Fetches and binds search results for the given query string. Every path resets the
		/// cursor and hides the loading panel: success, an HTTP error status, and any thrown
		/// exception, including network and JSON failures. No exception escapes, because a thrown
		/// exception is shown in a message box instead.
		/// </summary>
		private async void getDocumentData(string parametersUrl)
		{
			try
			{
				Cursor = Cursors.AppStarting;
				gvSearchDocumentErpSetting.ShowLoadingPanel();

				// The query string from ParseFilterQueryForUrl is appended directly to the
				// relative path, so it must carry its own separator.
				HttpResponseMessage response = await apiService.Client.GetAsync("documents/list/search" + parametersUrl);
				if (response.IsSuccessStatusCode)
				{
					// Reads the body by blocking on the content task; the status check above
					// guarantees a success response here.
					var responseData = response.Content.ReadAsStringAsync().Result;

					// A body that deserialises to null is handled below and becomes an empty list.
					var documentList = JsonConvert.DeserializeObject<List<Document>>(responseData);
					if (documentList != null) 
						_documentErpSettingList = documentList;
					else
						_documentErpSettingList = new List<Document>();

					gcSearchDocumentErpSetting.DataSource = _documentErpSettingList;

					// Sizes the columns to the newly bound rows before the captions and hidden
					// columns are applied.
					gvSearchDocumentErpSetting.BestFitColumns();
					// The localised format string takes the row count as its only argument. For
					// example, 3 returned documents fill the placeholder with 3.
					lblItemCount.Text = string.Format(ls.GetString("SearchDocumentErpSetting_lblDocumentCount"), _documentErpSettingList.Count);
					var xmlFilePath = @"SearchDocumentErpSetting\" + gvSearchDocumentErpSetting.Name + ".xml";
					var gridLocalisation = new GridLocalisation();
					// Runs after each binding so the captions and hidden columns apply to the
					// columns of the newly bound data source. The xml path matches the one in
					// RenameAndHideColumns.
					gridLocalisation.RenameAndHideColumns(gvSearchDocumentErpSetting, columnCaptions, hiddenColumns, xmlFilePath);
					Cursor = Cursors.Default;
					gvSearchDocumentErpSetting.HideLoadingPanel();
				}
				else
				{
					// On a non-success status the error detail is read from the response and only
					// its eCode is shown. The grid keeps its previous rows.
					var errorDetailObject = new ExceptionDeserializer(ls);
					CustomHTTPErrorDetail errorDetail = errorDetailObject.getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);

					Cursor = Cursors.Default;
					gvSearchDocumentErpSetting.HideLoadingPanel();
				}
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				gvSearchDocumentErpSetting.HideLoadingPanel();
				// Reports any failure from the request or the deserialising, tagged with this
				// method's name.
				XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocumentData"));

			}
		}

		/// <summary>
		/// Builds the query for documents/list/search. Keys carry their trailing '=' and
		/// UriFriendly.getParameterString joins the pairs. For example, the text " abc ", selector
		/// 2 and type id 0 give searchText=abc, documentTypeSelector=2 and
		/// showOnlyPickingOrders=True, with no documentTypeId. A new dictionary on every call means
		/// Add never meets a duplicate key.
		/// </summary>
		private string ParseFilterQueryForUrl()
		{
			var parameters = new Dictionary<string, string>();

			// Blank or whitespace-only text leaves searchText out of the query altogether instead
			// of sending an empty value.
			if (!String.IsNullOrEmpty(teSearchDocumentErpSetting.Text.Trim()))
				parameters.Add("searchText=", teSearchDocumentErpSetting.Text.Trim());

			parameters.Add("documentTypeSelector=", _documentTypeSelector.ToString());

			if (_documentTypeId != 0)
				parameters.Add("documentTypeId=", _documentTypeId.ToString());

			// Always sent, so every search here asks for picking orders only.
			parameters.Add("showOnlyPickingOrders=", "True");

			return UriFriendly.getParameterString(parameters);
		}

		/// <summary>
		/// Returns the chosen rows. With no row selected nothing happens and the dialog stays open.
		/// </summary>
		private void btnSelect_Click(object sender, EventArgs e)
		{
			if (gvSearchDocumentErpSetting.GetSelectedRows().Length == 1)
			{
				// GetSelectedRows returns row handles; GetRow maps each handle back to its bound
				// Document.
				_selectedDocument = (Document)this.gvSearchDocumentErpSetting.GetRow(this.gvSearchDocumentErpSetting.GetSelectedRows()[0]);
				_selectedDocumentList = new List<Document>();
				_selectedDocumentList.Add(_selectedDocument);

				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else if (gvSearchDocumentErpSetting.GetSelectedRows().Length > 1)
			{
				// In the multi-row branch only the list is rebuilt; _selectedDocument is left
				// unchanged.
				_selectedDocumentList = new List<Document>();
				for (int i = 0; i < gvSearchDocumentErpSetting.GetSelectedRows().Length; i++)
				{
					_selectedDocumentList.Add((Document)this.gvSearchDocumentErpSetting.GetRow(this.gvSearchDocumentErpSetting.GetSelectedRows()[i]));
				}
				this.DialogResult = DialogResult.OK;
				this.Close();
			}

		}
		/// <summary>
		/// Picks the row under the mouse, not the current selection, so in multi-select mode a
		/// double-click returns only that one row.
		/// </summary>
		private void gvSearchDocumentErpSetting_DoubleClick(object sender, EventArgs e)
		{
			// The mouse position is screen-based, so it is converted to grid client coordinates
			// before the hit test.
			Point point = gcSearchDocumentErpSetting.PointToClient(Control.MousePosition);
			GridHitInfo info = gvSearchDocumentErpSetting.CalcHitInfo(point);
			// Double-clicks on headers, empty space or other non-cell areas are ignored.
			if (info.InRowCell)
			{
				var rowHandle = info.RowHandle;
				if (rowHandle != GridControl.InvalidRowHandle)
				{
					_selectedDocument = (Document)this.gvSearchDocumentErpSetting.GetRow(rowHandle);
					_selectedDocumentList = new List<Document>();
					_selectedDocumentList.Add(_selectedDocument);

					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}

		/// <summary>
		/// Called once from the constructor. It fills the caption dictionary and the hidden list
		/// that every later load reuses.
		/// </summary>
		private void LocaliseFormControls()
		{
			this.Text = ls.GetString("SearchDocumentErpSetting_FormTitle");
			btnSelect.Text = ls.GetString("SearchDocumentErpSetting_btnSelect");
			// Shows a count of 0 until the first search returns.
			lblItemCount.Text = string.Format(ls.GetString("SearchDocumentErpSetting_lblDocumentCount"), 0);
			SetColumnCaptions();
			SetHiddenColumns();
		}

		/// <summary>
		/// Dictionary.Add throws on a repeated key, so this must run only once per form and each
		/// field name may appear only once. Most resource keys use the COLUMN_DocumentErpSetting_
		/// prefix and the rest use Column_, exactly as written.
		/// </summary>
		private void SetColumnCaptions()
		{
			columnCaptions.Add("ERP_SETTING_ID", ls.GetString("COLUMN_DocumentErpSetting_ERP_SETTING_ID"));
			columnCaptions.Add("TITLE", ls.GetString("COLUMN_DocumentErpSetting_TITLE"));
			columnCaptions.Add("DESCRIPTION", ls.GetString("COLUMN_DocumentErpSetting_DESCRIPTION"));
			columnCaptions.Add("WMS_MASK", ls.GetString("COLUMN_DocumentErpSetting_WMS_MASK"));
			columnCaptions.Add("ERP_DOCUMENT_TYPE", ls.GetString("COLUMN_DocumentErpSetting_ERP_DOCUMENT_TYPE"));
			columnCaptions.Add("ADD_PACK_AMOUNT_ON_POSITION", ls.GetString("COLUMN_DocumentErpSetting_ADD_PACK_AMOUNT_ON_POSITION"));
			columnCaptions.Add("ERPID", ls.GetString("COLUMN_DocumentErpSetting_ERPID"));
			columnCaptions.Add("DEPARTMENT_REQUIRED", ls.GetString("COLUMN_DocumentErpSetting_DEPARTMENT_REQUIRED"));
			columnCaptions.Add("DOCUMENT_TYPE_ID", ls.GetString("COLUMN_DocumentErpSetting_DOCUMENT_TYPE_ID"));
			columnCaptions.Add("ID_STATUS", ls.GetString("COLUMN_DocumentErpSetting_ID_STATUS"));
			columnCaptions.Add("LAST_USED_ERP_NUM", ls.GetString("COLUMN_DocumentErpSetting_LAST_USED_ERP_NUM"));
			columnCaptions.Add("LAST_USED_WMS_NUM", ls.GetString("COLUMN_DocumentErpSetting_LAST_USED_WMS_NUM"));
			columnCaptions.Add("LOCATION_FROM_REQUIRED", ls.GetString("COLUMN_DocumentErpSetting_LOCATION_FROM_REQUIRED"));
			columnCaptions.Add("LOCATION_TO_REQUIRED", ls.GetString("COLUMN_DocumentErpSetting_LOCATION_TO_REQUIRED"));
			columnCaptions.Add("WORKER_ID", ls.GetString("COLUMN_DocumentErpSetting_WORKER_ID"));
			columnCaptions.Add("DEFAULT_ORDER_CONFIRM_STATUS", ls.GetString("COLUMN_DocumentErpSetting_DEFAULT_ORDER_CONFIRM_STATUS"));
			columnCaptions.Add("CUSTOM_FIELD_1_NAME", ls.GetString("COLUMN_DocumentErpSetting_CUSTOM_FIELD_1_NAME"));
			columnCaptions.Add("CUSTOM_FIELD_2_NAME", ls.GetString("COLUMN_DocumentErpSetting_CUSTOM_FIELD_2_NAME"));
			columnCaptions.Add("LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES", ls.GetString("Column_LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES"));
			columnCaptions.Add("HIDE_DOCUMENT_NOTE", ls.GetString("Column_HIDE_DOCUMENT_NOTE"));
			columnCaptions.Add("HIDE_DOCUMENT_INTERNAL_NOTE", ls.GetString("Column_HIDE_DOCUMENT_INTERNAL_NOTE"));
			columnCaptions.Add("HIDE_POSITION_NOTE", ls.GetString("Column_HIDE_POSITION_NOTE"));
			columnCaptions.Add("HIDE_POSITION_INTERNAL_NOTE", ls.GetString("Column_HIDE_POSITION_INTERNAL_NOTE"));
			columnCaptions.Add("AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT", ls.GetString("Column_AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT"));
			columnCaptions.Add("EXPORT_POSITION_ORDER", ls.GetString("Column_EXPORT_POSITION_ORDER"));
			columnCaptions.Add("ID_PRINTER", ls.GetString("Column_ID_PRINTER"));
			columnCaptions.Add("DEFAULT_PRINTER_ON_DOCUMENT", ls.GetString("Column_DEFAULT_PRINTER_ON_DOCUMENT"));
			columnCaptions.Add("PRINTER_PRIORITY_ON_DOCUMENT", ls.GetString("Column_PRINTER_PRIORITY_ON_DOCUMENT"));
			columnCaptions.Add("PANTHEON_SHOW_CERTIFICATE_WARNING", ls.GetString("Column_PANTHEON_SHOW_CERTIFICATE_WARNING"));
			columnCaptions.Add("PANTHEON_SHOW_NOTE_WARNING", ls.GetString("Column_PANTHEON_SHOW_NOTE_WARNING"));
			columnCaptions.Add("PANTHEON_SHOW_DESCRIPTION_WARNING", ls.GetString("Column_PANTHEON_SHOW_DESCRIPTION_WARNING"));
			columnCaptions.Add("PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING", ls.GetString("Column_PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING"));
			columnCaptions.Add("PRICER_ENABLED", ls.GetString("Column_PRICER_ENABLED"));
			columnCaptions.Add("JUNGHEINRICH_ENABLED", ls.GetString("Column_JUNGHEINRICH_ENABLED"));
			columnCaptions.Add("WMS_ORDER", ls.GetString("Column_WMS_ORDER"));
			columnCaptions.Add("EXPORT_DOCUMENT_AS_ISSUE_WITH_CONSIGNMENT_WAREHOUSE", ls.GetString("Column_EXPORT_DOCUMENT_AS_ISSUE_WITH_CONSIGNMENT_WAREHOUSE"));
			columnCaptions.Add("SHOW_ROUTE_PLAN_SEARCH", ls.GetString("Column_SHOW_ROUTE_PLAN_SEARCH"));
			columnCaptions.Add("ADD_AMOUNT_IN_GS1_WHEN_SCANNED", ls.GetString("Column_ADD_AMOUNT_IN_GS1_WHEN_SCANNED"));
			columnCaptions.Add("ADD_AMOUNT_IN_PACKING_WHEN_SCANNED", ls.GetString("Column_ADD_AMOUNT_IN_PACKING_WHEN_SCANNED"));
			columnCaptions.Add("ADD_ONE_PIECE_WHEN_SCANNED", ls.GetString("Column_ADD_ONE_PIECE_WHEN_SCANNED"));
			columnCaptions.Add("ALLOW_CONNECTING_MULTIPLE_DOCUMENTS", ls.GetString("Column_ALLOW_CONNECTING_MULTIPLE_DOCUMENTS"));
			columnCaptions.Add("ALLOW_ISSUE_LOT_NOT_ON_STOCK", ls.GetString("Column_ALLOW_ISSUE_LOT_NOT_ON_STOCK"));
			columnCaptions.Add("ALLOW_NEGATIVE_AMOUNT_ON_POSITION", ls.GetString("Column_ALLOW_NEGATIVE_AMOUNT_ON_POSITION"));
			columnCaptions.Add("AUTOMATIC_PRODUCT_CONFIRM", ls.GetString("Column_AUTOMATIC_PRODUCT_CONFIRM"));
			columnCaptions.Add("BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED", ls.GetString("Column_BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED"));
			columnCaptions.Add("BLOCK_EXPORT", ls.GetString("Column_BLOCK_EXPORT"));
			columnCaptions.Add("CLOSE_ERP_DOCUMENT_ON_EXPORT", ls.GetString("Column_CLOSE_ERP_DOCUMENT_ON_EXPORT"));
			columnCaptions.Add("CONVERT_RECEIVE_TO_SALE_ON_EXPORT", ls.GetString("Column_CONVERT_RECEIVE_TO_SALE_ON_EXPORT"));
			columnCaptions.Add("DISABLE_AUTOMATIC_POSTING_IN_ERP", ls.GetString("Column_DISABLE_AUTOMATIC_POSTING_IN_ERP"));
			columnCaptions.Add("EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER", ls.GetString("Column_EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER"));
			columnCaptions.Add("EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER", ls.GetString("Column_EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER"));
			columnCaptions.Add("FEFO_ISSUE_MANDATORY", ls.GetString("Column_FEFO_ISSUE_MANDATORY"));
			columnCaptions.Add("FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED", ls.GetString("Column_FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED"));
			columnCaptions.Add("GENERATE_LABEL", ls.GetString("Column_GENERATE_LABEL"));
			columnCaptions.Add("SAOP_GET_PDF_FOR_DOCUMENT", ls.GetString("Column_SAOP_GET_PDF_FOR_DOCUMENT"));
			columnCaptions.Add("SAOP_REPORT_ID_FOR_DOCUMENT", ls.GetString("Column_SAOP_REPORT_ID_FOR_DOCUMENT"));
			columnCaptions.Add("SCANNED_CODE_REFLECTION", ls.GetString("Column_SCANNED_CODE_REFLECTION"));
			columnCaptions.Add("SERIAL_NUMBER_IS_OPTIONAL", ls.GetString("Column_SERIAL_NUMBER_IS_OPTIONAL"));
			columnCaptions.Add("SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS", ls.GetString("Column_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS"));
			columnCaptions.Add("SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_STRING", ls.GetString("Column_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_STRING"));
			columnCaptions.Add("SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER", ls.GetString("Column_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER"));
			columnCaptions.Add("SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER_STRING", ls.GetString("Column_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER_STRING"));
			columnCaptions.Add("SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED", ls.GetString("Column_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED"));
			columnCaptions.Add("SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED_STRING", ls.GetString("Column_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED_STRING"));
			columnCaptions.Add("NUMBER_OF_PACKAGES", ls.GetString("Column_NUMBER_OF_PACKAGES"));
		}

		/// <summary>
		/// Names listed here are passed to GridLocalisation as columns to hide after each load.
		/// Those left out, such as TITLE, DESCRIPTION, WMS_MASK and ERP_DOCUMENT_TYPE, stay
		/// visible.
		/// </summary>
		private void SetHiddenColumns()
		{
			hiddenColumns.Add("ERP_SETTING_ID");
			hiddenColumns.Add("DOCUMENT_TYPE_ID");
			hiddenColumns.Add("LAST_USED_WMS_NUM");
			hiddenColumns.Add("LAST_USED_ERP_NUM");
			hiddenColumns.Add("ID_STATUS");
			hiddenColumns.Add("LOCATION_FROM_REQUIRED");
			hiddenColumns.Add("LOCATION_TO_REQUIRED");
			hiddenColumns.Add("DEPARTMENT_REQUIRED");
			hiddenColumns.Add("WORKER_ID");
			hiddenColumns.Add("ADD_PACK_AMOUNT_ON_POSITION");
			hiddenColumns.Add("ERPID");
			hiddenColumns.Add("DEPARTMENT_REQUIRED");
			hiddenColumns.Add("LAST_USED_ERP_NUM");
			hiddenColumns.Add("LAST_USED_WMS_NUM");
			hiddenColumns.Add("DEFAULT_ORDER_CONFIRM_STATUS");
			hiddenColumns.Add("CUSTOM_FIELD_1_NAME");
			hiddenColumns.Add("CUSTOM_FIELD_2_NAME");
			hiddenColumns.Add("SCANNED_CODE_REFLECTION");
			hiddenColumns.Add("GENERATE_LABEL");
			hiddenColumns.Add("SAOP_REPORT_ID_FOR_DOCUMENT");
			hiddenColumns.Add("SAOP_GET_PDF_FOR_DOCUMENT");
			hiddenColumns.Add("ALLOW_ISSUE_LOT_NOT_ON_STOCK");
			hiddenColumns.Add("ADD_ONE_PIECE_WHEN_SCANNED");
			hiddenColumns.Add("FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED");
			hiddenColumns.Add("ADD_AMOUNT_IN_PACKING_WHEN_SCANNED");
			hiddenColumns.Add("ADD_AMOUNT_IN_GS1_WHEN_SCANNED");
			hiddenColumns.Add("FEFO_ISSUE_MANDATORY");
			hiddenColumns.Add("DISABLE_AUTOMATIC_POSTING_IN_ERP");
			hiddenColumns.Add("CLOSE_ERP_DOCUMENT_ON_EXPORT");
			hiddenColumns.Add("CONVERT_RECEIVE_TO_SALE_ON_EXPORT");
			hiddenColumns.Add("BLOCK_EXPORT");
			hiddenColumns.Add("NUMBER_OF_PACKAGES");
			hiddenColumns.Add("ALLOW_CONNECTING_MULTIPLE_DOCUMENTS");
			hiddenColumns.Add("EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER");
			hiddenColumns.Add("AUTOMATIC_PRODUCT_CONFIRM");
			hiddenColumns.Add("BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED");
			hiddenColumns.Add("ALLOW_NEGATIVE_AMOUNT_ON_POSITION");
			hiddenColumns.Add("SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED");
			hiddenColumns.Add("SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED_STRING");
			hiddenColumns.Add("SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER");
			hiddenColumns.Add("SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER_STRING");
			hiddenColumns.Add("SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS");
			hiddenColumns.Add("SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_STRING");
			hiddenColumns.Add("SERIAL_NUMBER_IS_OPTIONAL");
			hiddenColumns.Add("EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER");
			hiddenColumns.Add("LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES");
			hiddenColumns.Add("HIDE_DOCUMENT_NOTE");
			hiddenColumns.Add("HIDE_DOCUMENT_INTERNAL_NOTE");
			hiddenColumns.Add("HIDE_POSITION_NOTE");
			hiddenColumns.Add("HIDE_POSITION_INTERNAL_NOTE");
			hiddenColumns.Add("AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT");
			hiddenColumns.Add("EXPORT_POSITION_ORDER");
			hiddenColumns.Add("ID_PRINTER");
			hiddenColumns.Add("DEFAULT_PRINTER_ON_DOCUMENT");
			hiddenColumns.Add("PRINTER_PRIORITY_ON_DOCUMENT");
			hiddenColumns.Add("PANTHEON_SHOW_CERTIFICATE_WARNING");
			hiddenColumns.Add("PANTHEON_SHOW_NOTE_WARNING");
			hiddenColumns.Add("PANTHEON_SHOW_DESCRIPTION_WARNING");
			hiddenColumns.Add("PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING");
			hiddenColumns.Add("PRICER_ENABLED");
			hiddenColumns.Add("JUNGHEINRICH_ENABLED");
			hiddenColumns.Add("WMS_ORDER");
			hiddenColumns.Add("EXPORT_DOCUMENT_AS_ISSUE_WITH_CONSIGNMENT_WAREHOUSE");
			hiddenColumns.Add("SHOW_ROUTE_PLAN_SEARCH");
		}

		/// <summary>
		/// Applies the given captions and hidden columns using the same xml path that
		/// getDocumentData builds inline.
		/// </summary>
		private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
		{
			var xmlFilePath = @"SearchDocumentErpSetting\" + gridView.Name + ".xml";
			var gridLocalisation = new GridLocalisation();
			gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
		}

		/// <summary>
		/// Clears the column filters first so the saved layout is stored without them. The save
		/// uses the same FormName and file name that the constructor loads.
		/// </summary>
		private void SearchDocumentErpSetting_FormClosing(object sender, FormClosingEventArgs e)
		{
			gvSearchDocumentErpSetting.ClearColumnsFilter();
			var gridLocalisation = new GridLocalisation();
			gridLocalisation.SaveGrid(gcSearchDocumentErpSetting, FormName, gcSearchDocumentErpSetting.Name + ".xml");
		}

		/// <summary>
		/// Enter in the grid confirms the selection the same way the Select button does. The
		/// handler returns early when no grid or focused view is available.
		/// </summary>
		private void gcSearchDocumentErpSetting_ProcessGridKey(object sender, KeyEventArgs e)
		{
			var grid = sender as GridControl;
			if (grid == null || grid.FocusedView == null)
				return;

			// The designer gives the grid only gvSearchDocumentErpSetting as a view, so the
			// handles read from view are valid for GetRow on that same view.
			GridView view = grid.FocusedView as GridView;
			if (e.KeyData == Keys.Return)
			{
				if (view.GetSelectedRows().Length == 1)
				{
					_selectedDocument = (Document)this.gvSearchDocumentErpSetting.GetRow(view.GetSelectedRows()[0]);
					_selectedDocumentList = new List<Document>();
					_selectedDocumentList.Add(_selectedDocument);
					this.DialogResult = DialogResult.OK;
					// Marking the key as handled stops the grid from acting on this Enter itself
					// while the dialog closes.
					e.Handled = true;
					this.Close();
				}
				else if (view.GetSelectedRows().Length > 1)
				{
					// As with the button, a multi-row pick rebuilds only the list and leaves
					// _selectedDocument unchanged.
					_selectedDocumentList = new List<Document>();

					for (int i = 0; i < view.GetSelectedRows().Length; i++)
					{
						_selectedDocumentList.Add((Document)this.gvSearchDocumentErpSetting.GetRow(view.GetSelectedRows()[i]));
					}

					this.DialogResult = DialogResult.OK;
					e.Handled = true;
					this.Close();
				}
			}
		}

		/// <summary>
		/// Repeats the constructor's SelectAll once the form is shown, so the first keystroke
		/// replaces the prefilled search text.
		/// </summary>
		private void SearchDocumentErpSetting_Load(object sender, EventArgs e)
		{
			teSearchDocumentErpSetting.SelectAll();
		}
	}
}
