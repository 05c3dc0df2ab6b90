/*
 * Edits one picking position in a dialog: product code and name, expected amount, ERP order number
 * and position, and a grid of lot/serial detail rows bound to the position's detail list. A
 * product is picked through the SearchItem dialog, opened from either button edit or by pressing
 * Enter in it; picking one unlocks the grid and shows or hides serial columns by product type. Row
 * validation keeps the amount box equal to the sum of detail amounts. On closing, the box and
 * detail rows are reconciled and written back into the PickingPosition passed to the constructor,
 * or the close is cancelled on a mismatch.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Data;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common;

namespace WMS.Manager.Documents {
    public partial class CargoListAddItem : XtraForm {
        private const string FormName = "CargoListAddItem";
        #region Vars
        /// <summary>
        /// The three API services are built in the constructor from the settings and a service
        /// path.
        /// </summary>
        private ApiService apiServiceMasterData = null;
        private ApiService apiServiceManager = null;
        private ApiService apiServiceWarehouseData = null;

        private WMS.Manager.Common.Settings.WmsSettings _settings = null;
        private WMS.Manager.Common.Settings.LocalisedString ls = null;

        RibbonControl _mainRibbonControl = null;

        /// <summary>
        /// Column names handed to GridLocalisation to hide in the details grid; filled once by
        /// SetHiddenColumns.
        /// </summary>
        List<string> detailsHiddenColumns = new List<string>();

        /// <summary>
        /// Column name to localised caption for the details grid. It is filled with Dictionary.Add,
        /// so running SetColumnCaptions a second time throws on the duplicate keys.
        /// </summary>
        Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();
        
        /// <summary>
        /// The caller's position object. Every change on this form, including on closing, is made
        /// to it directly.
        /// </summary>
        private PickingPosition _position = null;

        #endregion Vars

        #region Constructors

        /// <summary>
        /// Localisation must run before FillPositionValues, because InitGrid reads the caption and
        /// hidden-column collections it fills.
        /// </summary>
        public CargoListAddItem(WmsSettings settings, RibbonControl ribbonControl, PickingPosition position) {
            this._settings = settings;
            this._mainRibbonControl = ribbonControl;
            this.ls = new LocalisedString(this._settings.CInfo);

            //Build and connect elements to logic
            InitializeComponent();

            //Initializing API variables
            this.apiServiceMasterData = new ApiService(this._settings, "/ManagerMasterDataApi.svc/");
            this.apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");
            this.apiServiceWarehouseData = new ApiService(_settings, "/ManagerWarehouseApi.svc/");

            LocaliseFormControls();
            _position = position;
            FillPositionValues();
            DialogResult = DialogResult.OK;
        }

        #endregion Constructors

        /// <summary>
        /// A null Expected_amount shows as "0" in the amount box.
        /// </summary>
        private void FillPositionValues() {
            if(_position.Product != null) {
                this.FillProductToControls(_position.Product);
            }
            this.txtExpectedAmount.Text = _position.Expected_amount == null ? "0" : _position.Expected_amount.ToString();
            this.txtOrderNumber.Text = _position.Erp_document_number;
            this.txtOrderPosition.Text = _position.Erp_position_number.ToString();
            this.InitGrid();
        }

        /// <summary>
        /// The designer starts the details grid read-only, so detail rows can only be edited once a
        /// product has been set here.
        /// </summary>
        private void FillProductToControls(Product product) {
            this.txtBtnItemCode.Text = product.code;
            this.txtBtnItemName.Text = product.name;
            gvDetails.OptionsBehavior.ReadOnly = false;
        }

        /// <summary>
        /// The grid is rebound to the current detail list every time, so replacing
        /// PositionDetailsDataList needs another call to show it. Column rules: type N allows no
        /// new rows and hides Serial and Serial_due_date; S hides Serial_due_date and shows Serial;
        /// K and E show both; any other type changes no columns.
        /// </summary>
        private void InitGrid() {
            gcDetails.DataSource = _position.PositionDetailsDataList;
            if(_position != null && _position.Product != null) {
                List<string> deactiveColumns = new List<string>();
                List<string> visibleColumns = new List<string>();
                gvDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
                gvDetails.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;

                if(_position.Product.product_type_id == Domain.IFC.PRODUCT_TYPE.N) {
                    gvDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
                    gvDetails.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                    deactiveColumns.Add("Serial");
                    deactiveColumns.Add("Serial_due_date");
                } else if(_position.Product.product_type_id == Domain.IFC.PRODUCT_TYPE.S) {
                    deactiveColumns.Add("Serial_due_date");
                    visibleColumns.Add("Serial");
                } else if(_position.Product.product_type_id == Domain.IFC.PRODUCT_TYPE.K || _position.Product.product_type_id == Domain.IFC.PRODUCT_TYPE.E) {
                    visibleColumns.Add("Serial");
                    visibleColumns.Add("Serial_due_date");
                }

                //Make deactive columns inactive
                for(int i = 0; i < deactiveColumns.Count; i++) {
                    if(gvDetails.Columns[deactiveColumns[i]] != null) {
                        gvDetails.Columns[deactiveColumns[i]].Visible = false;
                        gvDetails.Columns[deactiveColumns[i]].OptionsColumn.ShowInCustomizationForm = false;
                        gvDetails.Columns[deactiveColumns[i]].OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
                    }

                }

                //Make visible columns visible
                for(int i = 0; i < visibleColumns.Count; i++) {
                    if(gvDetails.Columns[visibleColumns[i]] != null) {
                        gvDetails.Columns[visibleColumns[i]].Visible = true;
                        gvDetails.Columns[visibleColumns[i]].OptionsColumn.ShowInCustomizationForm = true;
                        gvDetails.Columns[visibleColumns[i]].OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.True;
                    }

                }
            }
            // Gives e.g. "CargoListAddItem\gvDetails.xml" as the layout resource name.
            string layoutResourceName = FormName + "\\" + gvDetails.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(this.gvDetails, this.level1ColumnCaptions, detailsHiddenColumns, layoutResourceName);
        }
        #region Complex methods

        /// <summary>
        /// Also fills the caption and hidden-column collections used later by InitGrid.
        /// </summary>
        private void LocaliseFormControls() {
            this.Text = this.ls.GetString("CargoList_FormTitle");
            SetColumnCaptions();
            SetHiddenColumns();
        }
        //Titles for Details
        private void SetColumnCaptions() {
            level1ColumnCaptions.Add("ID_PICKING_POSITION_DETAIL", this.ls.GetString("PickingPositionDetail_ID_PICKING_POSITION_DETAIL"));
            level1ColumnCaptions.Add("ID_PICKING_POSITION", this.ls.GetString("PickingPositionDetail_ID_PICKING_POSITION"));
            level1ColumnCaptions.Add("EXPECTED_AMOUNT", this.ls.GetString("PickingPositionDetail_EXPECTED_AMOUNT"));
            level1ColumnCaptions.Add("SERIAL", this.ls.GetString("PickingPositionDetail_SERIAL"));
            level1ColumnCaptions.Add("SERIAL_DUE_DATE", this.ls.GetString("PickingPositionDetail_SERIAL_DUE_DATE"));
        }

        private void SetHiddenColumns() {
            this.detailsHiddenColumns.Add("ID_PICKING_POSITION_DETAIL");
        }

        #endregion Complex methods

        #region Private Methods

        private void txtBtnItemCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            ShowSearchItem(this.txtBtnItemCode.Text.Trim());
        }
        private void txtBtnItemName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            ShowSearchItem(this.txtBtnItemName.Text.Trim());
        }
        /// <summary>
        /// Replacing a different product already on the position needs confirmation and clears the
        /// detail rows, since they belonged to the old product. Picking the same product, or a
        /// first product, keeps the existing details. Cancelling the search or the confirmation
        /// leaves everything unchanged.
        /// </summary>
        private void ShowSearchItem(string itemText) {
            using(SearchItem si = new SearchItem(this._settings, itemText, Domain.IFC.ROW_SELECTION_MODE.SINGLE_ROW_SELECTION)) {
                si.ShowDialog();
                if(si.DialogResult == DialogResult.OK && si.SelectedProductList != null && si.SelectedProductList.Count > 0) {
                    if(_position.Product != null && _position.Product.product_id != si.SelectedProductList[0].product_id) {
                        DialogResult dr = XtraMessageBox.Show(new XtraMessageBoxArgs() { Caption = "", Text = ls.GetString("CargoListAddItem_ReplaceProduct"), Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel } });
                        if(dr == DialogResult.Yes) {
                            _position.PositionDetailsDataList = new BindingList<PickingPositionDetail>();
                            _position.Product = si.SelectedProductList[0];
                            FillProductToControls(_position.Product);
                            InitGrid();
                        }
                    } else {
                        _position.Product = si.SelectedProductList[0];
                        FillProductToControls(_position.Product);
                        InitGrid();
                    }
                }
            }
        }
        /// <summary>
        /// Runs as a detail row is committed. For types S and E, a row with a non-blank Serial gets
        /// an amount of NSOjeLevel (1), so each serial counts as one unit. The position total and
        /// amount box are then rewritten with the sum of all rows, e.g. three serial rows give 3.
        /// With no product set, nothing is changed.
        /// </summary>
        private void gvDetails_ValidateRow(object sender, ValidateRowEventArgs e) {
            int NSOjeLevel = 1;
            if(_position.Product != null) {
                if((_position.Product.product_type_id == Domain.IFC.PRODUCT_TYPE.S || _position.Product.product_type_id == Domain.IFC.PRODUCT_TYPE.E) && !String.IsNullOrWhiteSpace(((PickingPositionDetail)e.Row).Serial)) {
                    ((PickingPositionDetail)e.Row).Expected_amount = NSOjeLevel;
                }
                decimal expectedAmout = 0;
                if(_position != null) {
                    expectedAmout = getExpectedSumAmount(_position.PositionDetailsDataList);
                }
                _position.Expected_amount = expectedAmout;
                this.txtExpectedAmount.Text = expectedAmout.ToString();
            }
        }
        /// <summary>
        /// Null rows and null amounts are skipped, so amounts 2, null, 3 sum to 5; a null or empty
        /// list gives 0.
        /// </summary>
        private decimal getExpectedSumAmount(BindingList<PickingPositionDetail> detailList) {
            decimal expectedAmout = 0;
            if(detailList != null && detailList.Count > 0) {
                foreach(PickingPositionDetail detail in detailList) {
                    if(detail != null && detail.Expected_amount != null) {
                        expectedAmout += (decimal)detail.Expected_amount;
                    }
                }
            }
            return expectedAmout;
        }

        /// <summary>
        /// Reconciles the amount box with the detail rows before the caller reads the position.
        /// Text that does not parse counts as 0. With no details, one detail is created holding the
        /// typed amount. With several details, a box of 5 against rows summing to 4 shows a message
        /// and cancels the close. With exactly one detail, that row takes the typed amount, or 1
        /// for types S and E.
        /// </summary>
        private void CargoListAddItem_FormClosing(object sender, FormClosingEventArgs e) {
            decimal expAmout = 0;
            decimal.TryParse(this.txtExpectedAmount.Text, out expAmout);
            if(_position.PositionDetailsDataList == null || _position.PositionDetailsDataList.Count == 0) {
                _position.Expected_amount = expAmout;
                _position.PositionDetailsDataList = new BindingList<PickingPositionDetail>();
                _position.PositionDetailsDataList.Add(new PickingPositionDetail() { Expected_amount = _position.Expected_amount ?? 0 });
            } else if(_position.PositionDetailsDataList.Count > 1) {
                decimal sum = getExpectedSumAmount(_position.PositionDetailsDataList);
                if(expAmout.CompareTo(sum) != 0) {
                    XtraMessageBox.Show(ls.GetString("CargoListAddItem_ExpectedAmountMissmatch"));
                    e.Cancel = true;
                    return;
                }
            } else {
                if(_position.Product != null && (_position.Product.product_type_id == Domain.IFC.PRODUCT_TYPE.S || _position.Product.product_type_id == Domain.IFC.PRODUCT_TYPE.E)) {
                    expAmout = 1;
                }
                _position.Expected_amount = expAmout;
                _position.PositionDetailsDataList[0].Expected_amount = expAmout;
            }
            // An order position that does not parse is stored as 0.
            _position.Erp_document_number = this.txtOrderNumber.Text;
            int ordPos;
            int.TryParse(this.txtOrderPosition.Text, out ordPos);
            _position.Erp_position_number = ordPos;
            if(_position != null) {
                _position.Import_code = null;
            }
        }

        /// <summary>
        /// Delete removes the selected rows only after confirmation and only when no cell is being
        /// edited; if the confirmation is cancelled the key is left unhandled.
        /// </summary>
        private void gcDetails_ProcessGridKey(object sender, KeyEventArgs e) {
            GridControl detailsGridControl = sender as GridControl;
            if(detailsGridControl == null || detailsGridControl.FocusedView == null) return;
            GridView detailsGridView = detailsGridControl.FocusedView as GridView;
            if(e.KeyData == Keys.Insert && detailsGridView.OptionsBehavior.AllowAddRows != DevExpress.Utils.DefaultBoolean.True) {
                detailsGridView.AddNewRow();
                detailsGridView.ShowEditForm();

                e.Handled = true;
            } else if(e.KeyData == Keys.Delete && detailsGridView.GetSelectedRows().Length > 0 && detailsGridView.IsEditing == false) {
                if(XtraMessageBox.Show(new XtraMessageBoxArgs() { Caption = "", Text = this.ls.GetString("CargoList_MBRemovePositionsConfirmationMessage"), Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel } }) == DialogResult.Yes) {
                    detailsGridView.DeleteSelectedRows();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Wired to KeyDown on both product button edits; the cast means it must only be attached
        /// to a ButtonEdit.
        /// </summary>
        private void SearchOnEnterKey(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Enter) {
                ShowSearchItem(((DevExpress.XtraEditors.ButtonEdit)sender).Text.Trim());
            }
        }

        #endregion Private Methods
    }
}
