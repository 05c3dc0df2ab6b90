/*
 * Edits one document position: the product it refers to and the serial/lot detail rows under it.
 * The constructor localises the form and then loads the product into the code and name boxes and
 * binds the detail grid. Details for a saved position are read from the Android issue service. A
 * double-click on the grid's new-item row lets the user pick stock, builds a detail with amount 1
 * and posts it to document_position/position on the common service. Committed cell edits are
 * posted the same way, and the Delete key removes the selected details through the picking service
 * and reloads the list. `_position` is the shared state: its product decides which columns are
 * editable, and its position_id is filled from the first create response and cleared when a delete
 * leaves the grid empty.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Internal;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Request;
using Newtonsoft.Json;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using System.Net.Http;

namespace WMS.Manager.Documents
{
    public partial class EditDocumentPosition : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each client is built in the constructor from the same settings and its own service path.
        /// Creating and updating goes through apiServiceAndroidCommon, deleting through
        /// apiServiceAndroidIssuePicking, and loading details through apiServiceAndroidIssue.
        /// </summary>
        ApiService apiService = null;
        ApiService apiServiceAndroidIssuePicking = null;
        ApiService apiServiceAndroidRecieve = null;
        ApiService apiServiceAndroidCommon = null;
        ApiService apiServiceAndroidIssue = null;
        WmsSettings _settings = null;
        /// <summary>
        /// Upper-case field names of grid columns that RenameAndHideColumns should hide;
        /// SetHiddenColumns fills it once during construction.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Upper-case field name to localised caption. Dictionary.Add throws on a repeated key, so
        /// SetColumnCaptions must run only once per form instance.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        LocalisedString ls = null;

        /// <summary>
        /// Used as the layout folder name: InitGrid passes it next to "gcPositionDetail.xml", and
        /// RenameAndHideColumns builds "EditDocumentPosition\gvPositionDetail.xml" from it.
        /// </summary>
        const string FormName = "EditDocumentPosition";
        private DocumentHead _documentHead;
        /// <summary>
        /// Changed in place by this form: its product can be replaced, position_id is set after the
        /// first successful save, and it is reset to null after deleting every detail.
        /// </summary>
        private DocumentPosition _position = null;
        /// <summary>
        /// The last list received from the server; it becomes the grid's DataSource, replacing the
        /// empty list bound in InitGrid.
        /// </summary>
        List<ResponseDocumentPositionDetail> _responsePositionDetailList = null;
        ResponseDocumentPositionDetail _currentPositionDetail = null;

        /// <summary>
        /// The order matters. ls must exist before LocaliseFormControls, InitializeComponent must
        /// create the controls before their captions are set, and the caption and hidden-column
        /// lists must be filled before FillDocumentControls starts the grid setup that uses them.
        /// </summary>
        public EditDocumentPosition(WmsSettings settings, DocumentHead documentHead, DocumentPosition selectedDocumentPosition)
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceAndroidIssuePicking = new ApiService(_settings, "/AndroidIssuePickingApi.svc/");
            apiServiceAndroidRecieve = new ApiService(_settings, "/AndroidReceiveApi.svc/");
            apiServiceAndroidCommon = new ApiService(_settings, "/AndroidCommonApi.svc/");
            apiServiceAndroidIssue = new ApiService(_settings, "/AndroidIssueApi.svc/");
            _documentHead = documentHead;
            _position = selectedDocumentPosition;
            LocaliseFormControls();
            // Runs last because it needs the localised column lists and the API clients created
            // above.
            FillDocumentControls();
        }
        private void FillDocumentControls()
        {
            try
            {
                // A position that already has a product keeps it: both search boxes are disabled
                // so the product cannot be swapped under existing details.
                if (_position.product != null)
                {
                    FillProductToControls(_position.product);
                    txtBtnCode.Enabled = false;
                    txtBtnName.Enabled = false;                  
                }
                else
                {
                    // A new position gets an empty Product so later code can read
                    // _position.product.code and product_type_id without a null product.
                    Product product = new Product();
                    _position.product = product;
                    FillProductToControls(product);
                }
            }
            catch (Exception e)
            {
                // A failure while filling the product only shows a message; grid setup below still
                // runs.
                XtraMessageBox.Show(e.Message);
            }
            // InitGrid runs synchronously up to its first await, so the grid is already bound to
            // an empty detail list when SetEditColumns and SetControlsByProductType look up
            // columns by field name.
            InitGrid();
            // The new-item row is where a double-click starts adding a detail, so it is kept at
            // the bottom of the list.
            gvPositionDetail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            SetEditColumns();
            SetControlsByProductType();
        }

        /// <summary>
        /// Serial-tracked products (SN or LOT_AND_SERIAL) get a read-only detail_amount; every
        /// other type can edit it in the grid, and such an edit is posted by
        /// gvPositionDetail_CellValueChanged.
        /// </summary>
        private void SetControlsByProductType()
        {
            if (_position.product.product_type_id == (ushort)WMS.Domain.IFC.PRODUCT_TYPE.SN || _position.product.product_type_id == (ushort)WMS.Domain.IFC.PRODUCT_TYPE.LOT_AND_SERIAL)
            {
                gvPositionDetail.Columns["detail_amount"].OptionsColumn.AllowEdit = false;
            }
            else
            {
                gvPositionDetail.Columns["detail_amount"].OptionsColumn.AllowEdit = true;
            }
        }

        /// <summary>
        /// Only code and name are shown; other product fields stay on _position.product and are
        /// read by later methods.
        /// </summary>
        private void FillProductToControls(WMS.Domain.Manager.Internal.Product product)
        {
            txtBtnCode.Text = product.code;
            txtBtnName.Text = product.name;
        }
        /// <summary>
        /// async void, so FillDocumentControls does not wait for the details to load before it
        /// continues.
        /// </summary>
        private async void InitGrid()
        {
            // Binding an empty list of the detail type first gives the grid its columns even when
            // nothing is loaded.
            gcPositionDetail.DataSource = new List<ResponseDocumentPositionDetail>();
            WMS.Manager.Common.SupportClasses.GridLocalisation gridLocalisation = new WMS.Manager.Common.SupportClasses.GridLocalisation();
            gridLocalisation.InitGrid(this.gcPositionDetail, FormName, this.gcPositionDetail.Name + ".xml");
            // Only a saved position has details on the server; a new position keeps the empty
            // list.
            if (_position.position_id.HasValue)
            {
                await getDocumentPositionDetails(_position.position_id.Value);
            }
            // When details are loaded, this runs after the await, after FillDocumentControls has
            // already returned. Without a position_id it runs at once.
            RenameAndHideColumns(gvPositionDetail, columnCaptions, hiddenColumns);
            gvPositionDetail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        }
        /// <summary>
        /// Locks every listed column against editing. For non-serial products detail_amount is left
        /// editable, and it is the one amount column not locked here.
        /// </summary>
        private void SetEditColumns()
        {
            gvPositionDetail.Columns["id"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["id_document_position"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["product_code"].OptionsColumn.AllowEdit = false;
            // Repeats the serial-product rule from SetControlsByProductType, which runs right
            // after this and also sets the editable case.
            if (_position.product.product_type_id == (ushort)WMS.Domain.IFC.PRODUCT_TYPE.SN || _position.product.product_type_id == (ushort)WMS.Domain.IFC.PRODUCT_TYPE.LOT_AND_SERIAL)
            {
                gvPositionDetail.Columns["detail_amount"].OptionsColumn.AllowEdit = false;
            }
            gvPositionDetail.Columns["detail_expected_amount"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["position_sum_amount"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["complete_position_sum_amount"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["position_expected_amount"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["amount_in_pack"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["serial"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["serial_due_date"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["serial_lot"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["unchangeable_serial_or_lot"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["serial_due_date_dt"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["id_stock_from"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["location_from_barcode"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["location_from_id"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["location_to_barcode"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["location_to_id"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["id_worker"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["id_product"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["positionSumAmount"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["affectedRows"].OptionsColumn.AllowEdit = false;
            gvPositionDetail.Columns["parentPositionDeleted"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Sets the form and layout texts from localised strings, then fills the two column lists
        /// used when the grid is set up.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditDocumentPosition_FormTitle");
            this.lciName.Text = ls.GetString("EditDocumentPosition_lciName");
            this.lciSerialCode.Text = ls.GetString("EditDocumentPosition_lciSerialCode");
            this.groupPositionDetail.Text = ls.GetString("EditDocumentPosition_groupPositionDetail");
            SetColumnCaptions();
            SetHiddenColumns();
        }
        /// <summary>
        /// Keys are upper-case field names. SERIAL_DUE_DATE and SERIAL_DUE_DATE_DT get the same
        /// caption, and SetHiddenColumns hides SERIAL_DUE_DATE, so only the _DT column shows it.
        /// </summary>
        private void SetColumnCaptions()
        {
            this.columnCaptions.Add("ID", ls.GetString("Column_ID_PICKING_POSITION_DETAIL"));
            this.columnCaptions.Add("ID_DOCUMENT_POSITION", ls.GetString("Column_DOCUMENT_POSITION_ID"));
            this.columnCaptions.Add("PRODUCT_CODE", ls.GetString("Column_PRODUCT_CODE"));
            this.columnCaptions.Add("DETAIL_EXPECTED_AMOUNT", ls.GetString("Column_EXPECTED_AMOUNT"));
            this.columnCaptions.Add("DETAIL_AMOUNT", ls.GetString("Column_DETAIL_AMOUNT"));
            this.columnCaptions.Add("POSITION_SUM_AMOUNT", ls.GetString("Column_SUM_AMOUNT"));
            this.columnCaptions.Add("AMOUNT_IN_PACK", ls.GetString("Column_alternative_barcode_AMOUNTINPACK"));
            this.columnCaptions.Add("SERIAL", ls.GetString("Column_SERIAL"));
            this.columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("Column_SERIAL_DUE_DATE"));
            this.columnCaptions.Add("SERIAL_DUE_DATE_DT", ls.GetString("Column_SERIAL_DUE_DATE"));
            this.columnCaptions.Add("SERIAL_LOT", ls.GetString("Column_SERIALLOT"));
            this.columnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionDetail_AMOUNT"));
            this.columnCaptions.Add("LOCATION_FROM_BARCODE", ls.GetString("Column_LOCATION_FROM_CODE"));
            this.columnCaptions.Add("LOCATION_FROM_ID", ls.GetString("Column_LOCATION_FROM_ID"));
            this.columnCaptions.Add("LOCATION_TO_BARCODE", ls.GetString("Column_LOCATION_TO_CODE"));
            this.columnCaptions.Add("LOCATION_TO_ID", ls.GetString("Column_LOCATION_TO_ID"));
        }
        /// <summary>
        /// Upper-case field names, matching the keys of columnCaptions.
        /// </summary>
        private void SetHiddenColumns()
        {
            this.hiddenColumns.Add("ID");
            this.hiddenColumns.Add("ID_DOCUMENT_POSITION");
            this.hiddenColumns.Add("PRODUCT_CODE");
            this.hiddenColumns.Add("POSITION_SUM_AMOUNT");
            this.hiddenColumns.Add("COMPLETE_POSITION_SUM_AMOUNT");
            this.hiddenColumns.Add("POSITION_EXPECTED_AMOUNT");
            this.hiddenColumns.Add("UNCHANGEABLE_SERIAL_OR_LOT");
            this.hiddenColumns.Add("SERIAL_DUE_DATE");
            this.hiddenColumns.Add("ID_STOCK_TO");
            this.hiddenColumns.Add("ID_STOCK_FROM");
            this.hiddenColumns.Add("LOCATION_FROM_ID");
            this.hiddenColumns.Add("LOCATION_TO_ID");
            this.hiddenColumns.Add("ID_WORKER");
            this.hiddenColumns.Add("ID_PRODUCT");
            this.hiddenColumns.Add("POSITIONSUMAMOUNT");
            this.hiddenColumns.Add("AFFECTEDROWS");
            this.hiddenColumns.Add("PARENTPOSITIONDELETED");
        }
        /// <summary>
        /// Builds the layout path "EditDocumentPosition\gvPositionDetail.xml" and leaves renaming
        /// and hiding to GridLocalisation.
        /// </summary>
        private void RenameAndHideColumns(DevExpress.XtraGrid.Views.Grid.GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string XMLpath = FormName + @"\" + gridView.Name + ".xml";
            WMS.Manager.Common.SupportClasses.GridLocalisation gridLocalisation = new WMS.Manager.Common.SupportClasses.GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, XMLpath);
        }
        /// <summary>
        /// Adds a detail when the new-item row is double-clicked; double-clicks on existing rows or
        /// outside cells do nothing.
        /// </summary>
        private void gvPositionDetail_DoubleClick(object sender, EventArgs e)
        {
            // Every detail added this way starts with an amount of 1.
            int add = 1;
            // A product must be chosen first, because the stock search below is filtered by
            // _position.product.product_id.
            if ((txtBtnCode.Text == "" && txtBtnName.Text == ""))
            {
                XtraMessageBox.Show(ls.GetString("EditDocumentPosition_Must_Select_Product"));
            }
            else
            {
                // Converts the screen mouse position to grid coordinates so the hit test can tell
                // which row and cell were clicked.
                Point pt = gcPositionDetail.PointToClient(Control.MousePosition);
                GridHitInfo info = gvPositionDetail.CalcHitInfo(pt);
                if (info.InRowCell)
                {
                    string replaced_amount = "";
                    ResponseStock stock = new ResponseStock();
                    int rowHandle = info.RowHandle;
                    if (rowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle)
                    {
                        replaced_amount = "";
                        int? location_id = null;
                        // The stock search location comes from the document head. Receipt-like
                        // types use location_from and issue-like types use location_to; for an
                        // ISSUE document, for example, SearchStock gets
                        // _documentHead.location_to.location_id.
                        if (_documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.RECEIPT || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.INVENTORY_INPUT || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.PRODUCTION_RECEIPT || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.PRODUCTION_COMPLIANCE)
                        {
                            location_id = _documentHead.location_from.location_id;
                        }
                        else if (_documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.ISSUE || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.STATUS_CHANGE || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.INVENTORY_OUTPUT || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.PRODUCTION_ISSUE)
                        {
                            location_id = _documentHead.location_to.location_id;
                        }
                        // Opens a modal stock search with empty search text for this product and
                        // location. _selectedStock is read after the dialog closes and is null if
                        // nothing was chosen.
                        SearchStock searchStock = new SearchStock(this._settings, "", _position.product.product_id, location_id.Value);
                        searchStock.StartPosition = FormStartPosition.CenterParent;
                        searchStock.ShowDialog();
                        stock = searchStock._selectedStock;
                        if (stock != null)
                        {
                            // The new detail takes product code, pack amount, serial and due date
                            // from the chosen stock. Its id stays null, and the worker id comes
                            // from the settings.
                            ResponseDocumentPositionDetail detail = new ResponseDocumentPositionDetail
                            {
                                id = null,
                                product_code = stock.Product_code,
                                detail_amount = add,
                                detail_expected_amount = null,
                                position_sum_amount = null,
                                complete_position_sum_amount = null,
                                position_expected_amount = null,
                                amount_in_pack = stock.Amount_in_pack,
                                serial = stock.Serial,
                                serial_due_date_dt = stock.Serial_due_date,
                                id_stock_from = null,
                                location_from_id = null,
                                id_stock_to = null,
                                location_to_id = null,
                                id_worker = _settings.UserIdx,
                                id_product = _position.product.product_id
                            };
                            // A new position has no id yet; it is left unset here and filled from
                            // the server response in createUpdateDocumentPositions.
                            if (_position.position_id != null)
                            {
                                detail.id_document_position = _position.position_id.Value;
                            }
                            // An issue-like document takes the chosen stock away, so its location
                            // is the detail's source (location_from_id), as the scanner's issue
                            // sends it to document_position/position.
                            if (_documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.RECEIPT || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.INVENTORY_INPUT || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.PRODUCTION_RECEIPT || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.PRODUCTION_COMPLIANCE)
                            {
                                detail.location_from_id = stock.Location_id;
                            }
                            else if (_documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.ISSUE || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.STATUS_CHANGE || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.INVENTORY_OUTPUT || _documentHead.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.PRODUCTION_ISSUE)
                            {
                                detail.location_from_id = stock.Location_id;
                            }
                            // The same call that posts grid edits also creates the new detail.
                            CreateUpdatePositionDetail(_position, detail);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps the position and one detail into a RequestDocumentPosition and posts it. The
        /// detail's serial is sent both as serial and as barcode, and new_amount is detail_amount,
        /// so the detail must carry an amount.
        /// </summary>
        private async void CreateUpdatePositionDetail(DocumentPosition documentPosition, ResponseDocumentPositionDetail documentPositionDetail)
        {
            RequestDocumentPosition requestDocumentPosition = new RequestDocumentPosition
            {
                id_worker = _settings.UserIdx,
                id = documentPosition.position_id,
                id_document_head = documentPosition.id_document_head,
                document_position_detail_id = documentPositionDetail.id,
                id_product = documentPosition.product.product_id,
                new_amount = documentPositionDetail.detail_amount.Value,
                serial = documentPositionDetail.serial,
                serial_lot = documentPositionDetail.serial_lot,
                serial_due_date_dt = documentPositionDetail.serial_due_date_dt,
                barcode = documentPositionDetail.serial,
                id_location_from = documentPositionDetail.location_from_id,
                id_location_to = documentPositionDetail.location_to_id,
                id_picking_position = documentPosition.id_picking_position
            };
            // Locks product selection once the first detail of a new position is being sent,
            // matching the lock FillDocumentControls applies to saved positions.
            if (!_position.position_id.HasValue)
            {
                txtBtnCode.Enabled = false;
                txtBtnName.Enabled = false;
            }
            // The success flag is not checked. The reload below runs whenever position_id has a
            // value, including one just set by this save.
            var result = await createUpdateDocumentPositions(requestDocumentPosition);
            if (_position.position_id.HasValue)
            {
                // Not awaited, so this method ends before the reloaded details are bound to the
                // grid.
                getDocumentPositionDetails(_position.position_id.Value);
            }
        }

        /// <summary>
        /// Posts the request to document_position/position and returns true for any success status
        /// and false for a rejected request or a failed call. The only state it changes is
        /// _position.position_id.
        /// </summary>
        private async Task<bool> createUpdateDocumentPositions(RequestDocumentPosition requestDocumentPosition)
        {
            if (requestDocumentPosition == null || _position == null)
                return false;
            try
            {
                var response = await apiServiceAndroidCommon.Client.PostAsJsonAsync("document_position/position", requestDocumentPosition);
                if (response.IsSuccessStatusCode)
                {
                    // Blocks until the body is read, then parses it as a single detail.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var responseDocumentPositionDetail = JsonConvert.DeserializeObject<ResponseDocumentPositionDetail>(responseData);
                    if (responseDocumentPositionDetail != null)
                    {
                        // Only the first save of a new position takes position_id from the
                        // response; later saves keep the existing id.
                        if (!_position.position_id.HasValue)
                            _position.position_id = responseDocumentPositionDetail.id_document_position;
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("EditDocumentPosition_Update_Position_Failed\t"));
                    }
                    this.Cursor = Cursors.Default;
                    return true;
                }
                else
                {
                    // On an error status, the code from the error detail is shown and false is
                    // returned.
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    return false;
                }
            }
            catch (Exception e)
            {
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(e, null, "createNewDocumentPositions"));
                this.Cursor = Cursors.Default;
                return false;
            }
        }
        /// <summary>
        /// Both search buttons, and Enter in either box, open the same product search.
        /// </summary>
        private void txtBtnCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowSearchItem(this.txtBtnCode.Text.Trim());
        }
        private void txtBtnName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowSearchItem(this.txtBtnName.Text.Trim());
        }
        /// <summary>
        /// Only the Return key starts a search; the text of whichever box raised the event is
        /// passed on.
        /// </summary>
        private void SearchOnEnterKey(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                ShowSearchItem(((DevExpress.XtraEditors.ButtonEdit)sender).Text.Trim());
            }
        }
        /// <summary>
        /// Opens the product dialog and applies a selection only when the dialog returns OK with a
        /// product.
        /// </summary>
        private void ShowSearchItem(string itemText)
        {
            using (SearchProduct searchProduct = new SearchProduct(this._settings))
            {
                searchProduct.ShowDialog();
                if (searchProduct.DialogResult == DialogResult.OK && searchProduct._selectedProduct != null)
                {
                    // A different product replacing one that already has a code needs a Yes, which
                    // also clears positionDetailsDataList. On Cancel the old product stays.
                    if (_position.product.code != null && _position.product.product_id != searchProduct._selectedProduct.product_id)
                    {
                        XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                        args.Caption = "";
                        args.Text = ls.GetString("DocumentAddItem_ReplaceProduct");
                        args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                        DialogResult result = XtraMessageBox.Show(args);
                        if (result == DialogResult.Yes)
                        {
                            _position.positionDetailsDataList = new BindingList<DocumentPositionDetail>();
                            _position.product = searchProduct._selectedProduct;
                            FillProductToControls(_position.product);
                        }
                    }
                    else
                    {
                        // Reached on the first choice, or when the same product is picked again.
                        _position.product = searchProduct._selectedProduct;
                        FillProductToControls(_position.product);
                        if (_position.product.product_type_id == PRODUCT_TYPE.N)
                        {
                            this.gvPositionDetail.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
                            gvPositionDetail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
                        }
                    }
                }
                // Runs after every search, including a cancelled dialog, and leaves the new-item
                // row at the bottom.
                gvPositionDetail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            }
        }

        /// <summary>
        /// Delete with at least one selected cell starts the delete flow. Handled stops the grid
        /// from running its own Delete action on the cells.
        /// </summary>
        private void gcPositionDetail_ProcessGridKey(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            DevExpress.XtraGrid.GridControl gridControl = sender as DevExpress.XtraGrid.GridControl;
            if (gridControl == null) return;
            if (e.KeyData == Keys.Delete)
            {
                // With multi-select in cell mode, GetSelectedRows returns the rows that have any
                // selected cell.
                if (gvPositionDetail.GetSelectedRows().Length > 0)
                {
                    // Not awaited. DeleteDetail shows its confirmation before its first await, so
                    // the question is answered before Handled is set.
                    DeleteDetail(gvPositionDetail);
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Asks for confirmation, collects the ids of all selected rows, sends them in one request,
        /// then reloads the position's details.
        /// </summary>
        private async Task<bool> DeleteDetail(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            if (_documentHead != null)
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("EditDocumentPosition_RemoveDetails_Question");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                DialogResult result = XtraMessageBox.Show(args);
                if (result == DialogResult.Yes)
                {
                    List<int> documentPositionDetailIds = new List<int>();
                    for (int i = 0; i < view.GetSelectedRows().Length; i++)
                    {
                        var documentPositionDetail = (ResponseDocumentPositionDetail)gvPositionDetail.GetRow(view.GetSelectedRows()[i]);
                        // Each selected row must be a saved detail with an id.
                        documentPositionDetailIds.Add(documentPositionDetail.id.Value);
                    }
                    var response = await deletePositionDetail(_documentHead.document_head_id, documentPositionDetailIds);
                    // The reload runs whatever the delete call returned, so the grid shows the
                    // server's current state.
                    await getDocumentPositionDetails(_position.position_id.Value);
                    // If a delete leaves no rows, the position id is cleared. The next added
                    // detail is then sent with a null position id and receives a new id from the
                    // response.
                    if (gvPositionDetail.RowCount == 0)
                    {
                        _position.position_id = null;
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends the detail ids with the worker and head ids to the picking service. It returns
        /// true only when the response has a success status and its body parses to a non-null
        /// detail.
        /// </summary>
        private async Task<bool> deletePositionDetail(int current_head_id, List<int> documentPositionDetailIds)
        {
            if (_position == null || documentPositionDetailIds == null)
            {
                return false;
            }
            try
            {
                var requestDocumentPositionDetailIds = new RequestDocumentPositionDetailIds
                {
                    id_worker = _settings.UserIdx,
                    id_document_head = current_head_id,
                    documentPositionDetailIds = documentPositionDetailIds
                };
                // AppStarting marks the request as running; each exit path sets the cursor back to
                // Default.
                this.Cursor = Cursors.AppStarting;
                var response = await apiServiceAndroidIssuePicking.Client.PostAsJsonAsync("picking_document_position_details/detail_id_list", requestDocumentPositionDetailIds);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var documentPositionDetail = JsonConvert.DeserializeObject<ResponseDocumentPositionDetail>(responseData);
                    if (documentPositionDetail != null)
                    {
                        this.Cursor = Cursors.Default;
                        return true;
                    }
                    // A success status whose body parses to null still ends with false.
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "deletePositionDetail"));
                this.Cursor = Cursors.Default;
            }
            return false;
        }
        /// <summary>
        /// Reads all details of one position. For id 42 the request path is
        /// "document_position/42/document_position_details".
        /// </summary>
        private async Task<bool> getDocumentPositionDetails(int document_position_id)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // The loading panel covers the grid during the request and is hidden on every exit
                // path.
                this.gvPositionDetail.ShowLoadingPanel();
                var response = await apiServiceAndroidIssue.Client.GetAsync("document_position/" + document_position_id + "/document_position_details");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var responseDocumentPosition = JsonConvert.DeserializeObject<ResponseDocumentPositionDetailList>(responseData);
                    // A body that parses to null clears the grid by binding an empty list.
                    if (responseDocumentPosition != null)
                        _responsePositionDetailList = responseDocumentPosition.documentPositionDetailList;
                    else
                        _responsePositionDetailList = new List<ResponseDocumentPositionDetail>();
                    gcPositionDetail.DataSource = _responsePositionDetailList;
                    this.Cursor = Cursors.Default;
                    this.gvPositionDetail.HideLoadingPanel();
                    return true;
                }
                else
                {
                    // On an error status the previous DataSource stays bound and false is
                    // returned.
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvPositionDetail.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                // Network or parsing failures are reported under the label getDocumentPosition,
                // and the grid keeps its previous rows.
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getDocumentPosition"));
                this.Cursor = Cursors.Default;
                gvPositionDetail.HideLoadingPanel();
            }
            return false;
        }
        /// <summary>
        /// Each committed cell edit posts the whole row. With the columns locked by SetEditColumns,
        /// this is mainly detail_amount for non-serial products.
        /// </summary>
        private void gvPositionDetail_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            ResponseDocumentPositionDetail detail = (ResponseDocumentPositionDetail)gvPositionDetail.GetRow(e.RowHandle);
            CreateUpdatePositionDetail(_position, detail);
        }
        /// <summary>
        /// A value still being typed is committed before the form closes, so CellValueChanged fires
        /// and the edit is posted.
        /// </summary>
        private void EditDocumentPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gvPositionDetail.IsEditorFocused)
            {
                gvPositionDetail.CloseEditor();
            }
        }
        /// <summary>
        /// The new-item row cannot be edited in place, so new details only come from the
        /// double-click stock search.
        /// </summary>
        private void gvPositionDetail_ShowingEditor(object sender, CancelEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            int rowHandle = view.FocusedRowHandle;
            if (rowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle)
            {
                e.Cancel = true;
            }
        }
    }
}
