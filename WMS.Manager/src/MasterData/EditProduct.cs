/*
 * Edits one product in a tabbed dialog and saves it, together with pending serial/lot edits, to
 * the master-data API. The constructor builds the localizer, the designer controls, the combo
 * items and the product fields, in that order. It then loads the serial grid, except for type 1
 * products, and the barcode preview. Serial edits and deletions are held in _productSerialChanged
 * and _deletedProductSerialIdList, laid back over each fresh server load by fillWithChanges, and
 * sent in one ProductSerialCombined by MergeProduct. The default-location and alternative-barcode
 * tabs load whenever their tab is selected, and saveData serves both Save buttons.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using static WMS.Domain.IFC;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraMap.Native;
using DevExpress.Data.Extensions;
using DevExpress.Utils.Extensions;
using WMS.Domain.Manager;
using Newtonsoft.Json.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using System.Threading.Tasks;
using WMS.Domain.Enumerators;

namespace WMS.Manager.MasterData
{
    public partial class EditProduct : DevExpress.XtraEditors.XtraForm
    {
        #region Global Variables Declarations

        /// <summary>
        /// Returns _product as it is now. After a successful MergeProduct this field holds the
        /// Product deserialized from the server response, so the returned reference can differ from
        /// the instance passed to the constructor and can carry server-assigned values.
        /// </summary>
        public Product GetProduct()
        {
            return _product;
        }


        /// <summary>
        /// Client for the "/ManagerMasterDataApi.svc/" service. It serves product merge, serial
        /// search, default-location search and delete, and alternative-barcode search.
        /// </summary>
        private ApiService _apiService = null;
        /// <summary>
        /// Client for the "/ManagerWarehouseApi.svc/" service. In this form only SetDefaultLocation
        /// uses it, for the location/set_default call.
        /// </summary>
        private ApiService _apiServiceWarewhouse = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Key under which InitGrid and SaveGrid store grid layouts. Each grid's file name is the
        /// grid control's Name plus ".xml", so loads and saves must keep using the same pair to
        /// find a layout again.
        /// </summary>
        private const string FormName = "EditProduct";
        /// <summary>
        /// Columns hidden in the serial grid. The same list is reused for the default-location and
        /// alternative-barcode grids, so a change here affects all three.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Hides more columns than hiddenColumns: due date and lot are hidden as well, so the
        /// barcode-selection grid shows the serial without lot details.
        /// </summary>
        private List<string> hiddenColumnsBarCodeSerial = new List<string>();
        /// <summary>
        /// Caption table shared by every grid in the form and filled once by SetColumnCaptions.
        /// Dictionary.Add throws on a duplicate key, so the filling must not run twice on the same
        /// form.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private Common.Settings.LocalisedString ls = null;
        /// <summary>
        /// The product being edited. The constructor reads product_type_id right after loading, so
        /// the instance passed in must not be null. MergeProduct replaces it with the server's
        /// response.
        /// </summary>
        private Product _product = null;

        /// <summary>
        /// Rows shown in the serial grid and, through the same object, in the barcode grid.
        /// getSerialsAsync replaces it with a new BindingList on every load, so references kept
        /// from an earlier load point at rows no longer on screen.
        /// </summary>
        private BindingList<ProductSerial> _productSerialList = null;
        /// <summary>
        /// Each serial rename adds an old/new pair here. Entries are appended and this form does
        /// not clear the list.
        /// </summary>
        private List<ProductChangedSerial> _productChangedSerialList = null;
        /// <summary>
        /// Rows edited or added locally and not yet merged. MergeProduct sends them as
        /// productSerialList. They are matched with Equals, so re-editing a row replaces its queued
        /// entry instead of adding a second one.
        /// </summary>
        private List<ProductSerial> _productSerialChanged = null;
        /// <summary>
        /// Ids of server rows the user deleted, sent with the merge. Only rows with Id greater than
        /// zero are recorded; locally created rows are simply dropped from the grid.
        /// </summary>
        private List<int> _deletedProductSerialIdList = null;

        /// <summary>
        /// Payload container that is reused. MergeProduct overwrites its three members on every
        /// save.
        /// </summary>
        private ProductSerialCombined _productSerialCombined = null;
        /// <summary>
        /// True when the dialog creates a product. LoadProductData then leaves the fields empty and
        /// makes code and product type editable.
        /// </summary>
        private bool _newProduct;
        private bool _onlyInStock;
        private Code128Generator _code128 = new Code128Generator();
        private EAN128Generator _ean128 = new EAN128Generator();
        private QRCodeGenerator _qrCode = new QRCodeGenerator();
        /// <summary>
        /// Row focused in the barcode grid. While it is null, setGS1BarcodeValues shows the plain
        /// product barcode even when the GS1 option is selected.
        /// </summary>
        private ProductSerial _lotOrSerialForBarcode;
        /// <summary>
        /// Rows for the default-location grid. Each call to getDefaultLocationsAsync replaces it,
        /// and an empty list stands in for a null response.
        /// </summary>
        private List<DefaultLocationItem> _defaultLocationList = null;
        /// <summary>
        /// Collects the item returned by EditDefaultLocationItem when that dialog closes with OK
        /// but its _defaultLocationItemAdded flag is false.
        /// </summary>
        private BindingList<DefaultLocationItem> defaultLocationItemList = new System.ComponentModel.BindingList<DefaultLocationItem>();

        /// <summary>
        /// Alternative barcodes for the read-only grid. Reloaded from the server every time that
        /// tab is selected.
        /// </summary>
        private List<ProductAlternativeBarcode> _alternativeBarcodes = null;

        /// <summary>
        /// Reset to false before each default-location delete call and checked right after it; a
        /// selected row is removed from the view only while it reads true.
        /// </summary>
        private bool _deleted = false;
        private bool firstLoad = true;

        #endregion

        #region Construktor
        /// <summary>
        /// Builds the form for one product. newProduct decides whether LoadProductData fills the
        /// fields or unlocks code and type. Serial loading starts through async void getSerials, so
        /// the constructor returns before the serial grid is filled.
        /// </summary>
        public EditProduct(WmsSettings settings, Product product, bool newProduct)
        {
            _settings = settings;
            // Created before InitializeComponent and before LoadComboBoxValues, because the combo
            // items take their display text from it.
            ls = new Common.Settings.LocalisedString(_settings.CInfo);

            InitializeComponent();
            _newProduct = newProduct;
            _apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            _apiServiceWarewhouse = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            // Must run before LoadProductData. That method picks status and type by index (0–1 and
            // 0–3), which selects nothing if the items do not exist yet.
            LoadComboBoxValues();
            _product = product;
            // The designer does not set Checked on ceOnlyInStock, so the first serial query sends
            // onlyInStock=false and lists all serials.
            _onlyInStock = ceOnlyInStock.Checked;
            // These collections must exist before getSerials, where fillWithChanges reads them,
            // and before saveData, which calls Where on _productSerialChanged.
            _productChangedSerialList = new List<ProductChangedSerial>();
            _productSerialChanged = new List<ProductSerial>();
            _deletedProductSerialIdList = new List<int>();
            _productSerialCombined = new ProductSerialCombined();

            // Localisation also fills the caption and hidden-column tables that every grid load
            // uses, so it has to come before getSerials.
            LocaliseFormControls();
            LoadProductData();

            // For product type 1 the serial/lot tab is hidden and no serial query runs.
            // _productSerialList stays null, which is why MergeProduct checks for null before
            // stamping product ids.
            if (_product.product_type_id == 1) //Normal
            {
                tabSerialLot.PageVisible = false;
            }
            else
            {
                // Async void, started without waiting. The grids fill when the response arrives,
                // after the constructor has finished.
                getSerials();
            }

            // Sets the symbology radio before SetBarcodeValues, because setGS1BarcodeValues
            // branches on rgBarcodeSymbology.SelectedIndex.
            FillBarcodeControls();
            SetBarcodeValues();
        }
        #endregion

        #region Localisation
        /// <summary>
        /// Replaces the designer's fixed captions with strings from ls for the current culture,
        /// then builds the grid caption and hidden-column tables. Runs once from the constructor; a
        /// second call would throw on the duplicate caption keys.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditProduct_FormTitle");

            lblStatus.Text = ls.GetString("EditProduct_lblStatus");
            lblCode.Text = ls.GetString("EditProduct_lblCode");
            lblBarcode.Text = ls.GetString("EditProduct_lblBarcode");
            lblName.Text = ls.GetString("EditProduct_lblName");
            lblProductType.Text = ls.GetString("EditProduct_lblProductType");
            lblUnitOfMeasurement.Text = ls.GetString("EditProduct_lblUnitOfMeasurement");
            lblCategory1.Text = ls.GetString("EditProduct_lblCategory1");
            lblCategory2.Text = ls.GetString("EditProduct_lblCategory2");
            lblDueDateExpirationLength.Text = ls.GetString("EditProduct_lblDueDateExpirationLength");
            lblPack.Text = ls.GetString("EditProduct_lblPack");
            lblPack2.Text = ls.GetString("EditProduct_lblPack2");
            lblDescription.Text = ls.GetString("EditProduct_lblDescription");
            lblTechnicalDescription.Text = ls.GetString("EditProduct_lblTechnicalDescription");
            lblNote.Text = ls.GetString("EditProduct_lblNote");
            lblCertificat.Text = ls.GetString("EditProduct_lblCertificat");

            ceOnlyInStock.Text = ls.GetString("EditProduct_ceOnlyInStock");

            // Naslovi tabov
            tabGeneral.Text = ls.GetString("EditProduct_tabGeneral");
            tabSerialLot.Text = ls.GetString("EditProduct_tabSerialLot");
            tabAlternativeBarcodes.Text = ls.GetString("EditProduct_tabAlternativeBarcodes");
            tabDescription.Text = ls.GetString("EditProduct_tabDescription");

            lblDueDateExpirationLengthReceive.Text = ls.GetString("EditProduct_lblDueDateExpirationLengthReceive");
            lblBookkeepingType.Text = ls.GetString("EditProduct_lblBookkeepingType");
            lblDueDateExpirationLengthIssue.Text = ls.GetString("EditProduct_lblDueDateExpirationLengthIssue");
            lblIgnoreDueDate.Text = ls.GetString("EditProduct_lblIgnoreDueDate");
            lblDoNotPrintByDefault.Text = ls.GetString("EditProduct_lblDoNotPrintByDefault");
            lblVisibleOnTerminal.Text = ls.GetString("EditProduct_lblVisibleOnTerminal");
            tabBarcode.Text = ls.GetString("EditProduct_tabBarcode");
            tabDefaultLocation.Text = ls.GetString("EditProduct_tabDefaultLocation");
            lblMissingCodeForGS1.Text = ls.GetString("EditProduct_lblMissingCodeForGS1");
            lblAmount.Text = ls.GetString("EditProduct_lblAmount");

            // Item 0 is labelled as product code and item 1 as serial code. setGS1BarcodeValues
            // treats index 0 as the plain product barcode and index 1 as the GS1 composition from
            // the selected row.
            rgBarcodeSymbology.Properties.Items[0].Description = ls.GetString("DocumentForms_rgBarcodeSymbology_ProductCode");
            rgBarcodeSymbology.Properties.Items[1].Description = ls.GetString("DocumentForms_rgBarcodeSymbology_SerialCode");

            tabDimensions.Text = ls.GetString("EditProduct_tabDimensions");
            lblWeight.Text = ls.GetString("EditProduct_lblWeight");
            lblLength.Text = ls.GetString("EditProduct_lblLength");
            lblWidth.Text = ls.GetString("EditProduct_lblWidth");
            lblHeight.Text = ls.GetString("EditProduct_lblHeight");
            lblVolume.Text = ls.GetString("EditProduct_lblVolume");
            // Gumbi
            btnSave.Text = ls.GetString("EditProduct_btnSave");
            btnCancel.Text = ls.GetString("EditProduct_btnCancel");

            // The three tables filled here are read by each grid load further down, so they must
            // be complete before any load runs.
            SetColumnCaptions();
            SetHiddenColumns();
            SetHiddenColumnsBarCodeSerial();

           

        }

        /// <summary>
        /// Macira za prevode pri stolpcih za gridView
        /// </summary>
        private void SetColumnCaptions()
        {
            // One table serves the serial, default-location and alternative-barcode grids. That is
            // why it holds serial, warehouse/location and barcode column keys side by side.
            columnCaptions.Add("SERIAL", ls.GetString("Column_SERIAL"));
            columnCaptions.Add("SERIALDUEDATE", ls.GetString("Column_SERIALDUEDATE"));
            columnCaptions.Add("SERIALLOT", ls.GetString("Column_SERIALLOT"));
            columnCaptions.Add("ID_PRODUCT", ls.GetString("Column_ID_PRODUCT"));
            columnCaptions.Add("ID", ls.GetString("Column_serial_lot_ID"));
            columnCaptions.Add("WAREHOUSECODE", ls.GetString("Column_location_warehouse_code"));
            columnCaptions.Add("WAREHOUSENAME", ls.GetString("Column_location_warehouse_name"));
            columnCaptions.Add("LOCATIONCODE", ls.GetString("Column_location_location_code"));
            columnCaptions.Add("LOCATIONNAME", ls.GetString("Column_location_location_name"));
            columnCaptions.Add("WAREHOUSEID", ls.GetString("Column_location_warehouse_id"));
            columnCaptions.Add("WAREHOUSEBARCODE", ls.GetString("Column_location_warehouse_barcode"));
            columnCaptions.Add("LOCATIONID", ls.GetString("Column_location_location_id"));
            columnCaptions.Add("LOCATIONBARCODE", ls.GetString("Column_location_location_barcode"));
            columnCaptions.Add("BARCODE", ls.GetString("Column_alternative_barcode_BARCODE"));
            columnCaptions.Add("ISDEFAULT", ls.GetString("Column_alternative_barcode_ISDEFAULT"));
            columnCaptions.Add("AMOUNTINPACK", ls.GetString("Column_alternative_barcode_AMOUNTINPACK"));
        }

        /// <summary>
        /// Posebej metoda, ker se mora glede na rezultat iskanja nastavljati tako ime stolpca, ki ga želmo pri originalnem id-ju stolpca, kot tudi skriti stolpec... 
        /// (Odvisno od povezave pri iskanju)
        /// </summary>
        private void SetHiddenColumns()
        {
            // ID_PRODUCT and ID are hidden in every grid that uses this list: serial, default
            // location and alternative barcodes.
            hiddenColumns.Add("ID_PRODUCT");
            hiddenColumns.Add("ID");
        }

        /// <summary>
        /// Posebej metoda, ker se mora glede na rezultat iskanja nastavljati tako ime stolpca, ki ga želmo pri originalnem id-ju stolpca, kot tudi skriti stolpec... 
        /// (Odvisno od povezave pri iskanju)
        /// </summary>
        private void SetHiddenColumnsBarCodeSerial()
        {
            // The barcode grid also hides due date and lot, leaving the serial as the visible
            // identifier for picking a row to encode.
            hiddenColumnsBarCodeSerial.Add("SERIALDUEDATE");
            hiddenColumnsBarCodeSerial.Add("SERIALLOT");
            hiddenColumnsBarCodeSerial.Add("ID_PRODUCT");
            hiddenColumnsBarCodeSerial.Add("ID");
        }

        #endregion

        #region Data Loaders
        /// <summary>
        /// Fills both combos with KeyValueObject items whose Key saveData reads back through
        /// CustomParsers.GetInt. The item order matters: LoadProductData selects by position,
        /// mapping product_type_id 1–4 to indices 0–3 and an active status to index 0.
        /// </summary>
        private void LoadComboBoxValues()
        {
            cbProductType.Properties.Items.Clear();
            cbProductType.Properties.Items.Add(new Common.SupportClasses.KeyValueObject(1, ls.GetString("ProductType_N")));
            cbProductType.Properties.Items.Add(new Common.SupportClasses.KeyValueObject(2, ls.GetString("ProductType_K")));
            cbProductType.Properties.Items.Add(new Common.SupportClasses.KeyValueObject(3, ls.GetString("ProductType_S")));
            cbProductType.Properties.Items.Add(new Common.SupportClasses.KeyValueObject(4, ls.GetString("ProductType_E")));

            cbStatus.Properties.Items.Clear();
            // Status keys are the EnumStatus product constants, so saveData writes one of these
            // two values into id_status.
            cbStatus.Properties.Items.Add(new Common.SupportClasses.KeyValueObject(EnumStatus.ACTIVE_PRODUCT, ls.GetString("Product_Active")));
            cbStatus.Properties.Items.Add(new Common.SupportClasses.KeyValueObject(EnumStatus.INACTIVE_PRODUCT, ls.GetString("Product_InActive")));
        }

        /// <summary>
        /// Copies an existing product into the editors. For a new product (or a null one) the
        /// fields stay empty and only the read-only flags on code and type are lifted.
        /// </summary>
        private void LoadProductData()
        {
            if (_product != null && !_newProduct)
            {
                // Any status other than ACTIVE_PRODUCT selects index 1, so an unexpected status
                // shows as inactive and is saved as INACTIVE_PRODUCT.
                cbStatus.SelectedIndex = (_product.id_status == EnumStatus.ACTIVE_PRODUCT ? 0 : 1);
                txtCode.Text = _product.code;
                txtBarcode.Text = _product.product_barcode_barcode;
                txtName.Text = _product.name;
                // A null length shows as an empty box rather than the text of a null value.
                txtDueDateExpirationLength.Text = _product.due_date_expiration_length == null ? "" : _product.due_date_expiration_length.ToString();
                txtEditDescription.Text = _product.description;
                txtEditTechnicalDecription.Text = _product.technical_description;
                txtEditNote.Text = _product.note;
                // Only the exact value 1 checks the box; null and any other number leave it
                // unchecked. saveData writes back 1 or 0, so a null stored value becomes 0 after
                // saving.
                if (_product.certificat_is_required != null && ((int)_product.certificat_is_required) == 1)
                {
                    ceCertificatIsRequired.Checked = true;
                }
                else
                {
                    ceCertificatIsRequired.Checked = false;
                }
                // Pack amounts are converted straight to text, while saveData parses them back
                // with GetDecimal, not a nullable parser.
                txtPack.Text = _product.amount_in_pack.ToString();
                txtPack2.Text = _product.amount_in_pack_2.ToString();


                //nova polja
                txtDueDateExpirationLengthIssue.Text = _product.due_date_expiration_length_issue == null ? "" : _product.due_date_expiration_length_issue.ToString();
                txtDueDateExpirationLengthReceive.Text = _product.due_date_expiration_length_receive == null ? "" : _product.due_date_expiration_length_receive.ToString();
                // Shown as text only: id_bookkeeping_type 1 gets the product label and every other
                // value the service label. The box is made read-only, and saveData does not write
                // it back.
                txtBookkeepingType.Text = _product.id_bookkeeping_type == 1 ? ls.GetString("EditProduct_bookkeepingType_product") : ls.GetString("EditProduct_bookkeepingType_service");
                txtBookkeepingType.ReadOnly = true;
                // The Tag holds a ProductCategory so saveData can recover the Id. The text alone
                // is not enough, because saveData needs both a non-blank text and a Tag.
                txtCategory1.Tag = _product.id_product_category_1 == null ? null : new ProductCategory()
                {
                    Id = (int)_product.id_product_category_1,
                    Name = _product.product_category_1_name
                };
                txtCategory1.Text = _product.product_category_1_name;
                txtCategory2.Tag = _product.id_product_category_2 == null ? null : new ProductCategory()
                {
                    Id = (int)_product.id_product_category_2,
                    Name = _product.product_category_2_name
                };
                txtCategory2.Text = _product.product_category_2_name;

                ceIgnoreDueDate.Checked = _product.ignore_due_date;
                ceDoNotPrintByDefault.Checked = _product.do_not_print_by_default;
                ceVisibleOnTerminal.Checked = _product.visible_on_terminal;
                // The visible-on-terminal box can be changed only for SERVICE bookkeeping. Its
                // value is still loaded and saved for every product.
                if (_product.id_bookkeeping_type == Domain.IFC.BOOKKEEPING_TYPE.SERVICE)
                {
                    ceVisibleOnTerminal.Enabled = true;
                }
                else
                {
                    ceVisibleOnTerminal.Enabled = false;
                }


                // product_type_id values outside 1–4 leave the combo unselected. saveData then
                // stops at its product-type check and focuses the combo instead of saving.
                switch (_product.product_type_id)
                {
                    case 1: cbProductType.SelectedIndex = 0;
                        break;
                    case 2: cbProductType.SelectedIndex = 1;
                        break;
                    case 3: cbProductType.SelectedIndex = 2;
                        break;
                    case 4: cbProductType.SelectedIndex = 3;
                        break;


                }

                // Empty text stands for null. The dimension editors use a regex mask that needs
                // digits, a comma and decimals, for example 12,5 (and up to nine decimals for
                // volume). On save, GetDecimalNullable reads each box back.
                txtWeight.Text = _product.weight.HasValue ? _product.weight.ToString() : "";
                txtWidth.Text = _product.width.HasValue ? _product.width.ToString() : "";
                txtLength.Text = _product.length.HasValue ? _product.length.ToString() : "";
                txtHeight.Text = _product.height.HasValue ? _product.height.ToString() : "";
                txtVolume.Text = _product.volume.HasValue ? _product.volume.ToString() : "";

                // Existing products keep their tracking type locked unless the settings report
                // super-admin mode.
                if (!_settings.SuperAdminActivated)
                    cbProductType.ReadOnly = true;
            }
            else
            {
                // The code box is editable only in this branch. saveData copies txtCode into the
                // product only when it has to create a new Product.
                txtCode.Properties.ReadOnly = false;
                cbProductType.ReadOnly = false;
            }
        }
        #endregion

        #region Button events
        /// <summary>
        /// The main Save passes true, so a successful merge sets DialogResult.OK and closes the
        /// form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            saveData(true);
        }

        /// <summary>
        /// Dodajanje artikla
        /// </summary>
        private async void MergeProduct(bool mainSaveButtonClicked)
        {
            // Async void, so saveData cannot wait for it. The whole combined object is serialized
            // to a JSON string with Json.NET, and that string is then sent through
            // PostAsJsonAsync. The request body is therefore a JSON string literal that wraps the
            // object, and the merge endpoint receives it in that shape.
            try
            {
                Cursor = Cursors.AppStarting;

                // Stamps the current product id on every loaded serial row. Rows queued from grid
                // edits are the same objects, so the queued entries carry the id too.
                if (_productSerialList != null && _productSerialList.Count > 0)
                    _productSerialList.ForEach(ps => ps.Id_product = _product.product_id);

                _productSerialCombined.product = _product;
                _productSerialCombined.productSerialList = _productSerialChanged;
                _productSerialCombined.deletedProductSerialIdList = _deletedProductSerialIdList;

                HttpResponseMessage response = await _apiService.Client.PostAsJsonAsync("product/merge", JsonConvert.SerializeObject(_productSerialCombined));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The server's Product replaces the local one, so later saves and GetProduct
                    // use the returned values, such as an id assigned on first save.
                    Product productResponse = JsonConvert.DeserializeObject<Product>(responseData);
                    Cursor = Cursors.Default;
                    _product = productResponse;

                    // The default-location Save passes false, so after a merge the form stays open
                    // on the current tab.
                    if (mainSaveButtonClicked)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    // For a non-success status, the server's error detail is decoded and its eCode
                    // is shown. _product keeps the values copied from the editors.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeProduct"));
            }
        }

        /// <summary>
        /// Builds the query for location/set_default from the current product id and the chosen
        /// location id. Keys already end in "=", like the other query builders in this form.
        /// </summary>
        private string ParseDefaultLocationForUrl(int locationId)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            dictionary.Add("productId=", this._product.product_id.ToString());
            dictionary.Add("locationId=", locationId.ToString());

            return UriFriendly.getParameterString(dictionary);
        }

        /// <summary>
        /// Nastavi privzeto lokacijo artikla
        /// </summary>
        private async void SetDefaultLocation()
        {
            // Does nothing unless a location has been picked in txtDefaultLocation; its Tag is set
            // by the location search dialog. saveData starts it right before MergeProduct, and
            // both are async void, so they run side by side and either can finish first.
            try
            {
                Cursor = Cursors.AppStarting;

                DevExpress.XtraEditors.ButtonEdit defaulLocationButton = txtDefaultLocation;

                // The Tag is the Location object stored by txtDefaultLocation_ButtonClick, or null
                // after Delete or after the warehouse changed.
                Location defaulLocation = (Location)defaulLocationButton.Tag;

                if (defaulLocation != null)
                {

                    HttpResponseMessage response = await _apiServiceWarewhouse.Client.GetAsync("location/set_default" + ParseDefaultLocationForUrl(defaulLocation.location_id));
                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The endpoint answers with a bool. false shows the localised error
                        // together with the request description, but nothing is rolled back here.
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditProduct_save_defaultLocation_error") + " " + response.RequestMessage?.ToString());

                        }
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        Cursor = Cursors.Default;
                    }
                }
                // Restores the cursor on the path where no location was selected and no request
                // was sent.
                Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "SetDefaultLocation"));
            }
        }
        #endregion

        #region Textbox events
        /// <summary>
        /// Shared by both category editors; sender tells which one was clicked. Plus opens
        /// SearchProductCategory pre-filled with the current text and stores the pick in Text and
        /// Tag. Delete empties both, which saveData reads as no category.
        /// </summary>
        private void txtCategory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit catTxtBox = (DevExpress.XtraEditors.ButtonEdit)sender;

            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                using (SearchProductCategory apc = new SearchProductCategory(_settings, catTxtBox.Text))
                {
                    if (apc.ShowDialog(this) == DialogResult.OK)
                    {
                        catTxtBox.Text = apc._selectedProductCategory.Name;
                        catTxtBox.Tag = apc._selectedProductCategory;
                    }
                }
            }
            else if (e.Button.Kind == ButtonPredefines.Delete)
            {
                catTxtBox.Text = "";
                catTxtBox.Tag = null;
            }
        }
        #endregion

        #region Checkbox events
        /// <summary>
        /// Reloads serials with the new stock filter. Pending local edits survive because
        /// getSerials re-applies them after the load.
        /// </summary>
        private void ceOnlyInStock_CheckedChanged(object sender, EventArgs e)
        {
            _onlyInStock = ceOnlyInStock.Checked;
            getSerials();
        }
        #endregion

        #region Serial/Lot GridView
        /// <summary>
        /// Nalaganje podatkov za gridView za Serijska/Lot
        /// </summary>
        private async void getSerials()
        {
            // getSerialsAsync swaps in fresh server rows. fillWithChanges must follow, or local
            // edits and deletions not yet merged would disappear from the grid until the next
            // save.
            await getSerialsAsync(ParseFilterQueryForUrl());
            fillWithChanges();
        }

        /// <summary>
        /// Za izpolnjevanje artiklov z urejenimi serijskimi številkami
        /// </summary>
        private void fillWithChanges()
        {
            // Lays pending edits over fresh rows. A queued row that Equals a loaded row replaces
            // it, so a locally changed due date shows instead of the server's. Queued rows not
            // found are appended only while the only-in-stock box is checked. Server rows marked
            // for deletion are then removed by Id.
            if (_productSerialChanged != null && _productSerialChanged.Count > 0)
            {
                foreach (ProductSerial productSerial in _productSerialChanged)
                {
                    int index = _productSerialList.FindIndex(ps => ps.Equals(productSerial));
                    if (index != -1) _productSerialList[index] = productSerial;
                    else
                    {
                        if (ceOnlyInStock.Checked) _productSerialList.Add(productSerial);
                    }
                }
            }
            if (_deletedProductSerialIdList != null)
            {
                foreach (int id in _deletedProductSerialIdList)
                {
                    // Only ids greater than zero are ever recorded, so this removes server rows
                    // the user deleted; it never looks for locally created rows.
                    int index = _productSerialList.FindIndex(ps => ps.Id == id);
                    if (index != -1) _productSerialList.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Pridobivanje podtkov za gridView za Serijska/Lot
        /// </summary>
        /// <param name="parametersUrl">filtri za iskanje</param>
        /// <returns></returns>
        private async Task<bool> getSerialsAsync(string parametersUrl)
        {         
            // GETs productSerialOrLot/search with the filter query and binds the result to both
            // the serial grid and the barcode grid. It applies captions, hidden columns and saved
            // layouts, locks every column, then reopens some by permission. Returns true only when
            // all of this succeeded; an HTTP error, a parse error or an exception gives false.
            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await _apiService.Client.GetAsync("productSerialOrLot/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        List<ProductSerial> serialList = JsonConvert.DeserializeObject<List<ProductSerial>>(responseData);

                        if (serialList != null)
                        {
                            // A null body becomes an empty list, so the grids and fillWithChanges
                            // always get a list after a successful response.
                            _productSerialList = new BindingList<ProductSerial>(serialList);
                        }
                        else
                        {
                            _productSerialList = new BindingList<ProductSerial>();
                        }

                        // Both grids are bound to the same BindingList, so adding or removing a
                        // row in the serial grid shows up in the barcode grid as well.
                        gcViewSerial.DataSource = _productSerialList;
                        gcViewBarCodeSerial.DataSource = _productSerialList;

                        string xmlFilePathSerial = "EditProduct\\" + gvViewSerial.Name + ".xml";
                        string xmlFilePathBarCodeSerial = "EditProduct\\" + gvViewBarCodeSerial.Name + ".xml";

                        new GridLocalisation().RenameAndHideColumns(gvViewSerial, columnCaptions, hiddenColumns, xmlFilePathSerial);
                        // Layouts are stored under FormName and the grid name plus ".xml", the
                        // same key EditProduct_FormClosing uses with SaveGrid, so the two calls
                        // must stay in step.
                        new GridLocalisation().InitGrid(gcViewSerial, FormName, gcViewSerial.Name + ".xml");

                        new GridLocalisation().RenameAndHideColumns(gvViewBarCodeSerial, columnCaptions, hiddenColumnsBarCodeSerial, xmlFilePathBarCodeSerial);
                        new GridLocalisation().InitGrid(gcViewBarCodeSerial, FormName, gcViewBarCodeSerial.Name + ".xml");

                        // Runs over gvViewSerial's columns and uses the same index on
                        // gvViewBarCodeSerial. Both views are bound to the same list, and the loop
                        // needs the barcode view to have at least as many columns.
                        for (int i = 0; i < gvViewSerial.Columns.Count; i++)
                        {
                            gvViewSerial.Columns[i].OptionsColumn.AllowEdit = false;
                            gvViewBarCodeSerial.Columns[i].OptionsColumn.AllowEdit = false;
                        }
                        // Runs after the lock-all loop, so the permission rules are the only way a
                        // serial column becomes editable.
                        setSerialEditByPermissions();

                        if (gvViewBarCodeSerial.Columns["Id"] != null)
                        {
                            // Shows the highest Id first in the barcode grid. Rows added locally
                            // get ids below the loaded minimum, so they sort at the bottom.
                            gvViewBarCodeSerial.Columns["Id"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                        }

                        Cursor = Cursors.Default;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // A failure while binding or laying out is shown as a plain message, and
                        // control falls through to the final return false.
                        XtraMessageBox.Show(ex.Message);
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
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getSerialsAsync"));
            }
            return false;
        }

        /// <summary>
        /// Urejanje dostopa do določenih polja glede na pravice
        /// </summary>
        private void setSerialEditByPermissions()
        {
            // Kje se bo na gridu dodajal nov redek... 
            gvViewSerial.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            // Preverjanje pravic na dodajanje serije
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count >= 18 && _settings.WorkerGroupPermissions[16].Bit_value.Value)
            {
                // This needs the permission at index 16, the flag whose absence shows
                // CHANGE_SERIAL_NUMBER_LOT elsewhere, and at least 18 entries in the list. It
                // opens the top new-item row and the Serial column; SerialLot opens as well, but
                // only for PRODUCT_TYPE.E.
                gvViewSerial.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;

                gvViewSerial.Columns["Serial"].OptionsColumn.AllowEdit = true;
                if (_product.product_type_id == PRODUCT_TYPE.E)
                {
                    gvViewSerial.Columns["SerialLot"].OptionsColumn.AllowEdit = true;
                }
            }
            // Preverjanje pravic na urejanje datuma
            if (_settings.WorkerGroupPermissions[6].Bit_value.Value && (_product.product_type_id == PRODUCT_TYPE.K || _product.product_type_id == PRODUCT_TYPE.E))
            {
                // The permission at index 6 opens the due-date column only for PRODUCT_TYPE.K and
                // PRODUCT_TYPE.E. For other types the column stays locked even when the permission
                // is granted.
                gvViewSerial.Columns["SerialDueDate"].OptionsColumn.AllowEdit = true;
            }
        }

        /// <summary>
        /// Naredi parameter string za url poziv
        /// </summary>
        /// <returns></returns>
        private string ParseFilterQueryForUrl()
        {
            // Builds the serial search query from the product id and the only-in-stock box. For
            // example, product 42 with the box checked gives the pairs productId=42 and
            // onlyInStock=true; the flag is always sent as lowercase true or false.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            if (!String.IsNullOrEmpty(_product.product_id.ToString())) dictionary.Add("productId=", _product.product_id.ToString());

            dictionary.Add("onlyInStock=", (ceOnlyInStock.Checked ? "true" : "false"));
            return UriFriendly.getParameterString(dictionary);
        }
        /// <summary>
        /// Naredi parameter string za url poziv
        /// </summary>
        /// <returns></returns>
        private string ParseFilterQueryForUrlDelete(string warehouseCode, string locationCode)
        {
            // The parameters are named warehouseCode and locationCode, and the query keys say
            // Code, but the delete handler passes the grid item's WarehouseId and LocationId
            // strings.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            dictionary.Add("productId=", this._product.product_id.ToString());
            dictionary.Add("warehouseCode=", warehouseCode);
            dictionary.Add("locationCode=", locationCode);

            return UriFriendly.getParameterString(dictionary);
        }

        /// <summary>
        /// Ob izklopu, zapomni se nastavitev GridView-a
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditProduct_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared before saving so a persisted layout does not reopen with an old
            // filter. Only the serial and barcode grids are saved on close.
            gvViewSerial.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcViewSerial, FormName, gcViewSerial.Name + ".xml");

            gvViewBarCodeSerial.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcViewBarCodeSerial, FormName, gcViewBarCodeSerial.Name + ".xml");
        }


        /// <summary>
        /// Obravnavanje spremembe datuma Serijske/Lot
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeSerialLotDate_Click(object sender, EventArgs e)
        {
            // Preverjanje pravic na urejanje datuma
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[6].Bit_value.Value)
            {
                // Pridobivanje artikla v spremenljivko
                DevExpress.Utils.Menu.DXMenuItem menuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
                // Expects sender to be a DXMenuItem whose Tag carries the row's ProductSerial. The
                // permission at index 6 is checked before this, requiring only that the list is
                // non-empty.
                ProductSerial productSerial = (ProductSerial)menuItem.Tag;

                if (productSerial != null)
                {
                    //Prikaže okno/dialog z koledarjem za izbira tocnega datuma
                    using (CustomDatePicker cdp = new CustomDatePicker(_settings, productSerial.SerialDueDate))
                    {
                        // On OK, the chosen date is written into the same object the grid shows,
                        // and the row is queued for the next merge.
                        if (cdp.ShowDialog() == DialogResult.OK)
                        {
                            // Pripiše novi datum, ki se je lahko spremenil ali ... 
                            productSerial.SerialDueDate = cdp.SelectedDateTime;
                            // Doda artikel v seznam artiklov z spremenjenim datumom
                            _productSerialChanged.Add(productSerial);
                        }
                    }
                }
            }
            else
            {
                // Without the index-6 permission, the due date is left as it is and the localised
                // denial message is shown.
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_DUE_DATE_FOR_LOT"));
            }
        }

        /// <summary>
        /// Obravnavanje spremembe serijske številke
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeSerialLot_Click(object sender, EventArgs e)
        {
            // Preverjanje pravic na urejanje serijske številke
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count >= 18 && _settings.WorkerGroupPermissions[16].Bit_value.Value)
            {
                // Pridobivanje artikla v spremenljivko
                DevExpress.Utils.Menu.DXMenuItem menuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
                // Uses the same menu Tag convention as the date change. Here the index-16
                // permission is required, with at least 18 entries in the list.
                ProductSerial productSerial = (ProductSerial)menuItem.Tag;

                if (productSerial != null)
                {
                    //Prikaže okno/dialog z inputom za izbiro tocne Serijske/Lot
                    using (CustomTextInput cti = new CustomTextInput(_settings, productSerial.Serial))
                    {
                        // On OK the rename is recorded as an old/new pair, applied to the row
                        // object, and queued. An already-queued matching row is replaced rather
                        // than added twice.
                        if (cti.ShowDialog() == DialogResult.OK)
                        {
                            ProductChangedSerial pcs = new ProductChangedSerial(); // Pridobivanje novega objekta

                            // Pripiše Id artikla 
                            pcs.Id_Product = productSerial.Id_product;
                            // Pripiše staro serijsko številko
                            pcs.Old_serial = productSerial.Serial;
                            // Pripiše novo izbrano serijsko številko
                            pcs.New_serial = cti.InputText;

                            // Doda spremembo v seznam spremenjenih serijskih številk
                            _productChangedSerialList.Add(pcs);

                            // Spremenjena serijska številka znotraj objekta productSerial
                            productSerial.Serial = pcs.New_serial;

                            // The renamed serial is queued for the next merge.
                            int index = _productSerialChanged.FindIndex(ps => ps.Equals(productSerial));
                            if (index != -1) _productSerialChanged[index] = productSerial;
                            else _productSerialChanged.Add(productSerial);
                        }
                    }
                }
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_SERIAL_NUMBER_LOT"));
            }
        }

        /// <summary>
        /// Metoda za spremembo datuma serijske številke
        /// </summary>
        /// <param name="productSerial">Objekt s podatki, ki jih bomo shranili</param>
        /// <param name="rowHandle">Handle do določene vrstice v grid-u; potrebno za posodobo stolpcev/vrstice na gridu</param>
        private async void UpdateProductSerialDueDate(ProductSerial productSerial, int rowHandle)
        {
            // Sends the whole ProductSerial as JSON in the query string of a GET to
            // productSerial/update. The server's bool decides the follow-up: true refreshes the
            // given grid row, and false reports the failure and reloads.
            try
            {
                Cursor = Cursors.AppStarting;

                // Webservice dostop
                HttpResponseMessage response = await _apiService.Client.GetAsync("productSerial/update?productSerial=" + JsonConvert.SerializeObject(productSerial));
                // Uspešen dostop....
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool productSerialUpdateDueDateResponse = JsonConvert.DeserializeObject<bool>(responseData);

                    // The cursor is reset before the result is examined, so the message box and
                    // any reload happen with the normal cursor.
                    Cursor = Cursors.Default;

                    // Odgovor na posodobo artikla v bazi je false
                    if (!productSerialUpdateDueDateResponse)
                    {
                        // Prikaži sporočilo z obvestilom, da se je pri spremembi zgodila napaka...
                        XtraMessageBox.Show(ls.GetString("EditProduct_changeSerialDateTime_unsuccessful"));

                        // Ponovno naloži podatke v gridu...
                        this.getSerials();
                    }
                    // Posodobi se, prikaz na vizualni strani, da prikaže spremembe na pregledu gridview-a
                    else
                    {
                        // RefreshRow redraws only this handle, so the handle passed in must still
                        // point at the same row.
                        this.gvViewSerial.RefreshRow(rowHandle);
                    }
                }
                //Neuspešen dostop; prikaže se obvestilo o napaki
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "UpdateProductSerialDueDate"));
            }
        }

        private void gvViewSerial_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }
        #endregion

        #region Bar code

        private void FillBarcodeControls()
        {
            // The GS1 warning label starts hidden. Type 1 products get a hidden, read-only radio
            // fixed at index 0, while every other type starts on index 1, the GS1 composition.
            lblMissingCodeForGS1.Visible = false;
            // Preveri, če so artikli izvedeni na normalen način. Tip vodenja = N
            if (_product.product_type_id == 1)
            {
                rgBarcodeSymbology.Visible = false;
                rgBarcodeSymbology.SelectedIndex = 0;
                rgBarcodeSymbology.ReadOnly = true;
            }
            else
            {
                rgBarcodeSymbology.SelectedIndex = 1;
            }

            // The amount panel is hidden for every product type.
            pnlBarcodeValuesAmount.Visible = false;
        }

        private void SetBarcodeValues()
        {
            // Type 1 shows the product code as the barcode. All other types go through
            // setGS1BarcodeValues, which falls back to the product barcode while no serial row is
            // selected.
            if (_product.product_type_id == 1)
            {
                barCodeControl.Text = _product.code;
            }
            else
            {
                setGS1BarcodeValues();
            }
        }

        private void rgBarcodeSymbology_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching between product code and serial code recomputes the preview from the
            // current row selection.
            setGS1BarcodeValues();
        }

        private void setGS1BarcodeValues()
        {
            // Type 1 products are skipped entirely, so for them the preview keeps the code set by
            // SetBarcodeValues.
            if (!(_product.product_type_id == 1))
            {
                // Index 0, or no row picked yet, shows the stored product barcode. A null barcode
                // falls back to the product code; an empty string is not null and is shown as it
                // is.
                if (rgBarcodeSymbology.SelectedIndex == 0 || _lotOrSerialForBarcode == null)
                {
                    lblMissingCodeForGS1.Visible = false;
                    barCodeControl.Visible = true;
                    barCodeControl.Text = _product.product_barcode_barcode != null ? _product.product_barcode_barcode : _product.code;
                }
                else if (_lotOrSerialForBarcode != null)
                {
                    string barcode = "";

                    //GS1 Symbology
                    string gs1_01 = "01";
                    string gs1_15 = "15";
                    string gs1_10 = "10";
                    string gs1_21 = "21";
                    string gs1_37 = "37";

                    // Serijska/Lot
                    if (_product.product_type_id == 2)
                    {
                        // Value needs a due date on the selected row; if there is none, it throws
                        // before the barcode text changes. Formatting with yyMMdd gives six
                        // digits: two-digit year, month and day.
                        DateTime sDueDate = _lotOrSerialForBarcode.SerialDueDate.Value;
                        string dueDateGS1_15 = sDueDate.ToString("yyMMdd");

                        lblMissingCodeForGS1.Visible = false;
                        barCodeControl.Visible = true;

                            //Form valid GS1 Barcode
                            if (_product.product_barcode_barcode?.Length == 13) //EAN13
                            {
                                // A 13-character product barcode gets a leading "0" to make 14
                                // digits after AI 01. The text reads 01, 0+barcode, 15, date, 10,
                                // lot. The lot comes last because it has variable length.
                                barCodeControl.Text = string.Format("{0}{1}{2}{3}{4}{5}", gs1_01, "0" + _product.product_barcode_barcode, gs1_15, dueDateGS1_15, gs1_10, _lotOrSerialForBarcode.Serial);
                            }
                            else //QR barcode
                            {
                                // Without a 13-character barcode the item number is left out, and
                                // only the date and lot elements are encoded.
                                barCodeControl.Text = string.Format("{0}{1}{2}{3}", gs1_15, dueDateGS1_15, gs1_10, _lotOrSerialForBarcode.Serial);
                            }                                      
                    }
                    // Serijska
                    else if (_product.product_type_id == 3)
                    {
                        lblMissingCodeForGS1.Visible = false;
                        barCodeControl.Visible = true;
                                              
                        //Form valid GS1 Barcode
                        if (_product.product_barcode_barcode?.Length == 13) //EAN13
                        {
                            // Serial-only products encode 01, the "0"-padded 13-character barcode,
                            // then 21 followed by the serial.
                            barCodeControl.Text = string.Format("{0}{1}{2}", gs1_01 + "0" + _product.product_barcode_barcode, gs1_21, _lotOrSerialForBarcode.Serial);
                        }

                        else //QR barcode
                        {
                            // Without a 13-character barcode, only the raw serial text is encoded.
                            barCodeControl.Text = _lotOrSerialForBarcode.Serial;
                        }
                        
                    }
                }
            }
        }

        private void gvViewBarCodeSerial_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Takes the first selected row, not the focused-row argument. Any exception here
                // is swallowed, so the preview simply keeps its previous content.
                if (gvViewBarCodeSerial.SelectedRowsCount > 0
                    && gvViewBarCodeSerial.GetRow(gvViewBarCodeSerial.GetSelectedRows()[0]) != null)
                {
                    _lotOrSerialForBarcode = (ProductSerial)gvViewBarCodeSerial.GetRow(gvViewBarCodeSerial.GetSelectedRows()[0]);
                    setGS1BarcodeValues();
                }
            }
            catch
            {

            }
        }

        private void teAmount_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the preview whenever the amount text changes.
            setGS1BarcodeValues();
        }

        #endregion

        #region DefaultLocation
        private void txtWarehouse_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Plus opens SearchLocation in warehouse mode (true), filtered by this product's id,
            // and stores the picked WarehouseProductDefaultLocation in Tag. The location is
            // cleared in both branches, because a location from the previous warehouse would not
            // belong to the new one.
            DevExpress.XtraEditors.ButtonEdit catTxtBox = (DevExpress.XtraEditors.ButtonEdit)sender;

            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                using (SearchLocation sl = new SearchLocation(_settings, txtWarehouse.Text, true, null, this._product.product_id))
                {

                    if (sl.ShowDialog(this) == DialogResult.OK)
                    {
                        txtWarehouse.Text = sl._selectedWarehouseProductDefaultLocation.warehouse_barcode;
                        txtWarehouse.Tag = sl._selectedWarehouseProductDefaultLocation;
                        txtDefaultLocation.Text = "";
                        txtDefaultLocation.Tag = null;
                    }
                }
            }
            else if (e.Button.Kind == ButtonPredefines.Delete)
            {
                txtWarehouse.Text = "";
                txtWarehouse.Tag = null;
                txtDefaultLocation.Text = "";
                txtDefaultLocation.Tag = null;
            }
        }

        private void txtDefaultLocation_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //Preveri do zavihka, kjer se izbere skladišče...
            if (txtWarehouse.Tag != null)
            {
                WarehouseProductDefaultLocation wdl = (WarehouseProductDefaultLocation)txtWarehouse.Tag;


                DevExpress.XtraEditors.ButtonEdit catTxtBox = (DevExpress.XtraEditors.ButtonEdit)sender;

                if (e.Button.Kind == ButtonPredefines.Plus)
                {
                    // Searches locations (false) only within the chosen warehouse, and stores the
                    // Location in Tag for SetDefaultLocation.
                    using (SearchLocation sl = new SearchLocation(_settings, txtDefaultLocation.Text, false, wdl.warehouse_id, null))
                    {

                        if (sl.ShowDialog(this) == DialogResult.OK)
                        {
                            txtDefaultLocation.Text = sl._selectedLocation.barcode;
                            txtDefaultLocation.Tag = sl._selectedLocation;
                        }
                    }
                }
                else if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    txtDefaultLocation.Text = "";
                    txtDefaultLocation.Tag = null;
                }
            }
        }
        private void btnSaveDefaulLocation_Click(object sender, EventArgs e)
        {
            // Passes false, so the whole product is saved as well, but the form stays open after
            // the merge.
            saveData(false);
        }
        #endregion

        /// <summary>
        /// Shared by both Save buttons. Status and type must be selected; a missing one gets focus
        /// and nothing is sent. All editor values are copied into _product. The save stops if a
        /// queued serial has no serial text; otherwise it starts SetDefaultLocation and
        /// MergeProduct, both async void, which do not wait for each other.
        /// </summary>
        private void saveData(bool mainSaveButtonClicked)
        {
            // button save and saveDefaultLocation
            if (cbStatus.SelectedItem == null)
            {
                cbStatus.Focus();
                return;
            }
            if (cbProductType.SelectedItem == null)
            {
                cbProductType.Focus();
                return;
            }
            if (_product == null)
            {
                // Only here is a Product created and its code taken from the editable code box. An
                // existing product keeps the code it was loaded with.
                _product = new Product();
                _product.code = txtCode.Text;
            }


            _product.name = txtName.Text;
            _product.id_status = CustomParsers.GetInt((cbStatus.SelectedItem as Common.SupportClasses.KeyValueObject).Key);
            _product.product_barcode_barcode = txtBarcode.Text;
            _product.name = txtName.Text;
            _product.product_type_id = CustomParsers.GetInt((cbProductType.SelectedItem as Common.SupportClasses.KeyValueObject).Key);
            _product.amount_in_pack = CustomParsers.GetDecimal(txtPack.Text);
            _product.amount_in_pack_2 = CustomParsers.GetDecimal(txtPack2.Text);
            _product.due_date_expiration_length = CustomParsers.GetIntNullable(txtDueDateExpirationLength.Text);

            _product.due_date_expiration_length_issue = CustomParsers.GetIntNullable(txtDueDateExpirationLengthIssue.Text);
            _product.due_date_expiration_length_receive = CustomParsers.GetIntNullable(txtDueDateExpirationLengthReceive.Text);
            _product.ignore_due_date = ceIgnoreDueDate.Checked;
            _product.do_not_print_by_default = ceDoNotPrintByDefault.Checked;
            _product.visible_on_terminal = ceVisibleOnTerminal.Checked;

            // A category is saved only when it has both a non-blank text and a Tag. Clearing it
            // with the Delete button nulls both its id and its name.
            if (!string.IsNullOrEmpty(txtCategory1.Text.Trim()) && txtCategory1.Tag != null)
            {
                _product.id_product_category_1 = ((ProductCategory)txtCategory1.Tag).Id;
                _product.product_category_1_name = txtCategory1.Text.Trim();
            }
            else
            {
                _product.id_product_category_1 = null;
                _product.product_category_1_name = null;
            }
            if (!string.IsNullOrEmpty(txtCategory2.Text.Trim()) && txtCategory2.Tag != null)
            {
                _product.id_product_category_2 = ((ProductCategory)txtCategory2.Tag).Id;
                _product.product_category_2_name = txtCategory2.Text.Trim();
            }
            else
            {
                _product.id_product_category_2 = null;
                _product.product_category_2_name = null;
            }
            // The unit is overwritten only when an item is selected; otherwise the value loaded
            // with the product is kept.
            if (cbUnitOfMeasurement.SelectedItem != null)
            {
                _product.unit_of_measure_short_code = ((cbUnitOfMeasurement.SelectedItem as Common.SupportClasses.KeyValueObject).Value).ToString();
            }
            _product.description = txtEditDescription.Text;
            _product.technical_description = txtEditTechnicalDecription.Text;
            _product.note = txtEditNote.Text;
            // Stored as 1 or 0, the same encoding LoadProductData checks with == 1.
            _product.certificat_is_required = ceCertificatIsRequired.Checked ? 1 : 0;


            _product.weight = CustomParsers.GetDecimalNullable(txtWeight.Text);
            _product.width = CustomParsers.GetDecimalNullable(txtWidth.Text);
            _product.height = CustomParsers.GetDecimalNullable(txtHeight.Text);
            _product.volume = CustomParsers.GetDecimalNullable(txtVolume.Text);
            _product.length = CustomParsers.GetDecimalNullable(txtLength.Text);

            // Any queued row with a null or empty Serial blocks the whole save, including the
            // default location. For example, a new grid row where only a due date was typed.
            bool serialIsNullOrEmpty = _productSerialChanged.Where(ps => ps.Serial == null || ps.Serial == "").ToList().Count > 0 ? true : false;

            if (serialIsNullOrEmpty)
            {
                XtraMessageBox.Show(ls.GetString("EditProduct_save_MissingSerial_error"));

            }
            else
            {
                SetDefaultLocation();
                MergeProduct(mainSaveButtonClicked);
            }
        }

        private void gcDefaultLocation_ProcessGridKey_1(object sender, KeyEventArgs e)
        {

            GridControl grid = sender as GridControl;
            if (grid == null || grid.FocusedView == null) return;
            GridView view = grid.FocusedView as GridView;

            // Insert opens the add dialog unless the view explicitly forbids adding rows. The key
            // is marked handled so the grid does nothing more with it.
            if (e.KeyData == Keys.Insert && view.OptionsBehavior.AllowAddRows != DefaultBoolean.False)
            {
                ShowAddLocationList();
                e.Handled = true;
            }

            // Delete is handled only outside cell editing and with a selection. Each selected
            // row's delete request is started without awaiting, and _deleted is read right after
            // the call. The list is then reloaded from the server either way.
            if (e.KeyData == Keys.Delete && view.GetSelectedRows().Length > 0 && !view.IsEditing)
            {
                DevExpress.XtraEditors.XtraMessageBoxArgs xmbArgs = new DevExpress.XtraEditors.XtraMessageBoxArgs
                {
                    Caption = "",
                    Text = ls.GetString("DeleteDefaultLocation"),
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }
                };

                if (DevExpress.XtraEditors.XtraMessageBox.Show(xmbArgs) == DialogResult.Yes)
                {
                    int[] selectedRows = gvDefaultLocation.GetSelectedRows();
                    for (int i = 0; i < selectedRows.Length; i++)
                    {
                        _deleted = false;

                        DefaultLocationItem dli = (DefaultLocationItem)gvDefaultLocation.GetRow(selectedRows[i]);
                        // Passes the item's WarehouseId and LocationId strings as the warehouse
                        // and location values of the delete query.
                        deleteDefaultLocationsAsync(ParseFilterQueryForUrlDelete(dli.WarehouseId, dli.LocationId));
                        if (_deleted)
                            view.DeleteSelectedRows();
                    }
                    refreshLocationList();
                    e.Handled = true;
                };
            }
        }

        private void gvDefaultLocation_DoubleClick(object sender, EventArgs e)
        {
            // Converts the screen mouse position to grid coordinates, so the hit test finds the
            // row that was actually double-clicked.
            Point view = gcDefaultLocation.PointToClient(Control.MousePosition);

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvDefaultLocation.CalcHitInfo(view);

            if (info.InRowCell)
            {
                int rowhandle = info.RowHandle;
                // A double-click on the new-item row acts like Insert and respects the same
                // AllowAddRows rule.
                if (rowhandle == GridControl.NewItemRowHandle)
                {
                    if (!(gvDefaultLocation.OptionsBehavior.AllowAddRows == DefaultBoolean.False))
                    {
                        ShowAddLocationList();
                    }
                    return;
                }
                DefaultLocationItem dli = (DefaultLocationItem)gvDefaultLocation.GetRow(rowhandle);

                // Opens the editor with the row's names and its warehouse id. int.Parse throws if
                // WarehouseId is not numeric text.
                using (EditDefaultLocationItem f = new EditDefaultLocationItem(this._settings, this._product, dli.WarehouseName, dli.LocationName, int.Parse(dli.WarehouseId)))
                {

                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // When the dialog reports the item as added, the grid is reloaded from the
                        // server; otherwise the returned item is appended to
                        // defaultLocationItemList.
                        if (f._defaultLocationItemAdded)
                        {
                            refreshLocationList();
                        }
                        else
                        {
                            defaultLocationItemList.Add(f._defaultLocationItem);
                        }
                    }
                }
            }
        }
        private void ShowAddLocationList()
        {
            // Opens the same editor as a double-click, but with null names and -1 in place of a
            // row's values.
            using (EditDefaultLocationItem f = new EditDefaultLocationItem(this._settings, this._product, null, null, -1))
            {

                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (f._defaultLocationItemAdded)
                    {
                        refreshLocationList();
                    }
                    else
                    {
                        defaultLocationItemList.Add(f._defaultLocationItem);
                    }
                }
            }
        }

        private void refreshLocationList()
        {
            // Starts the load without waiting; the grid updates when the response arrives.
            getDefaultLocationsAsync();
        }

        /// <summary>
        /// GETs defaultLocation/search for this product and binds the result, using an empty list
        /// for a null body. It reuses the shared captions and hiddenColumns, then locks every
        /// column. Unlike the serial grids, InitGrid here receives the view, and this grid's layout
        /// is not saved on close.
        /// </summary>
        private async void getDefaultLocationsAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await _apiService.Client.GetAsync("defaultLocation/search?productId=" + this._product.product_id);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // Despite the variable name, these are default-location items.
                        List<DefaultLocationItem> serialList = JsonConvert.DeserializeObject<List<DefaultLocationItem>>(responseData);

                        if (serialList != null)
                        {
                            _defaultLocationList = serialList;
                        }
                        else
                        {
                            _defaultLocationList = new List<DefaultLocationItem>();
                        }

                        gcDefaultLocation.DataSource = _defaultLocationList;

                        string xmlFilePathSerial = "EditProduct\\" + gvDefaultLocation.Name + ".xml";

                        new GridLocalisation().RenameAndHideColumns(gvDefaultLocation, columnCaptions, hiddenColumns, xmlFilePathSerial);
                        new GridLocalisation().InitGrid(gvDefaultLocation, FormName, gcDefaultLocation.Name + ".xml");

                        for (int i = 0; i < gvDefaultLocation.Columns.Count; i++)
                        {
                            gvDefaultLocation.Columns[i].OptionsColumn.AllowEdit = false;
                        }

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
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
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDefaultLocationsAsync"));
            }
        }

        /// <summary>
        /// Same pattern for the alternative-barcode tab: GET by product id, an empty list for a
        /// null body, shared captions and hidden columns, and all columns locked.
        /// </summary>
        private async void getAlternativeBarcodesAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await _apiService.Client.GetAsync("productSerialOrLot/alternativeBarcodes/search?productId=" + this._product.product_id);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        List<ProductAlternativeBarcode> alternativeBarcodeList = JsonConvert.DeserializeObject<List<ProductAlternativeBarcode>>(responseData);

                        if (alternativeBarcodeList != null)
                        {
                            _alternativeBarcodes = alternativeBarcodeList;
                        }
                        else
                        {
                            _alternativeBarcodes = new List<ProductAlternativeBarcode>();
                        }

                        gcAlternativeBarcodes.DataSource = _alternativeBarcodes;

                        string xmlFilePathSerial = "EditProduct\\" + gvAlternativeBarcodes.Name + ".xml";

                        new GridLocalisation().RenameAndHideColumns(gvAlternativeBarcodes, columnCaptions, hiddenColumns, xmlFilePathSerial);
                        new GridLocalisation().InitGrid(gvAlternativeBarcodes, FormName, gcAlternativeBarcodes.Name + ".xml");

                        for (int i = 0; i < gvAlternativeBarcodes.Columns.Count; i++)
                        {
                            gvAlternativeBarcodes.Columns[i].OptionsColumn.AllowEdit = false;
                        }

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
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
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getAlternativeBarcodesAsync"));
            }
        }

        /// <summary>
        /// Brisanje privzete lokacije artikla
        /// </summary>
        /// <param name="parametersUrl">parametri za url poziv</param>
        private async void deleteDefaultLocationsAsync(string parametersUrl)
        {
            try
            {
                Cursor = Cursors.AppStarting;

                // The delete goes out as a GET with the query built by
                // ParseFilterQueryForUrlDelete. An HTTP failure is reported through the server's
                // error detail.
                HttpResponseMessage response = await _apiService.Client.GetAsync("defaultLocation/delete" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    // Preberi response
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The server's bool answer is parsed into a local variable here.
                    bool addDefaultLocationResponse = JsonConvert.DeserializeObject<bool>(responseData);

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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "deleteDefaultLocationsAsync"));
            }
        }

        private void tabPnlContent_SelectedPageChanging_1(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Fires before the page changes, on every visit, so both tabs refetch each time they
            // are selected. Names are compared in upper case; other tabs load nothing here.
            if (e.Page.Name.ToUpper() == "TABDEFAULTLOCATION")
            {
                refreshLocationList();
            }

            else if (e.Page.Name.ToUpper() == "TABALTERNATIVEBARCODES")
            {
                getAlternativeBarcodesAsync();
            }
        }

        private void gcViewSerial_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl grid = sender as GridControl;
            if (grid == null) return;
            // Delete with a selection is always marked handled, even when DeleteSerial does
            // nothing for lack of permission. The grid's own delete therefore never runs.
            if (e.KeyData == Keys.Delete && gvViewSerial.GetSelectedRows().Length > 0)
            {
                DeleteSerial(gvViewSerial);
                e.Handled = true;
            }
        }

        private void DeleteSerial(GridView view)
        {
            // Needs the same index-16 permission as adding and renaming serials. Without it
            // nothing happens and no message is shown.
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count >= 18 && _settings.WorkerGroupPermissions[16].Bit_value.Value)
            {
                DevExpress.XtraEditors.XtraMessageBoxArgs xmbArgs = new DevExpress.XtraEditors.XtraMessageBoxArgs
                {
                    Caption = "",
                    Text = ls.GetString("EditProduct_RemoveSerial_Question"),
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }
                };

                if (DevExpress.XtraEditors.XtraMessageBox.Show(xmbArgs) == DialogResult.Yes)
                {
                    // Rows are collected before any removal, because removing from the bound list
                    // shifts row handles and later selected handles would point at other rows.
                    List<ProductSerial> list = new List<ProductSerial>();
                    for (int i = 0; i < view.GetSelectedRows().Length; i++)
                    {
                        list.Add((ProductSerial)gvViewSerial.GetRow(view.GetSelectedRows()[i]));
                    }
                    foreach (ProductSerial ps in list)
                    {
                        // Only rows with Id above zero are recorded for the server. A locally
                        // created row is just removed from the grid and from the pending-edit
                        // queue.
                        if (ps.Id > 0)
                        {
                            _deletedProductSerialIdList.Add(ps.Id);
                        }
                        _productSerialList.Remove(ps);
                        if (_productSerialChanged.Contains(ps)) _productSerialChanged.Remove(ps);
                    }

                }
            }
        }

        private void gvViewSerial_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            // Fires for any edited cell in an editable column. The edited row is then queued, or
            // replaces its queued copy when one Equals it.
            ProductSerial productSerial = (ProductSerial)gvViewSerial.GetRow(e.RowHandle);
            // posetek vnosa
            if (e.RowHandle == GridControl.NewItemRowHandle)
            {
                // A row still on the new-item handle gets an Id one below the smallest Id now in
                // the list. That keeps it different from every loaded Id, and it is reassigned on
                // each cell edit made before the row is committed.
                productSerial.Id = _productSerialList.Min(ps => ps.Id) - 1;
            }

            // Queueing uses Equals, the same match fillWithChanges uses, so the row's latest state
            // is what MergeProduct sends.
            int index = _productSerialChanged.FindIndex(ps => ps.Equals(productSerial));
            if (index != -1) _productSerialChanged[index] = productSerial;
            else _productSerialChanged.Add(productSerial);
        }
    }
}
