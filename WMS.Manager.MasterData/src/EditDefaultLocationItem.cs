/*
 * Lets the user pick a warehouse and then a location in it as a product's default location, and
 * sends that choice to the warehouse API. The constructor can prefill both editors. Choosing a
 * warehouse clears the location, and the location search opens only while a warehouse object sits
 * in txtWarehouse.Tag. Saving starts SetDefaultLocation, which sends the location held in
 * txtDefaultLocation.Tag, and, when both editors have text, addDefaultLocationsAsync, which sends
 * the locationId field, stores the boolean reply in _defaultLocationItemAdded and closes the form.
 * State passes between handlers through the editors' Tag properties and the public fields the
 * caller reads after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Documents;

using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using DevExpress.XtraEditors;
using WMS.Domain;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Internal;

using DevExpress.XtraPrinting.BarCode;

namespace WMS.Manager.MasterData
{
  public partial class EditDefaultLocationItem : DevExpress.XtraEditors.XtraForm {

    private const string FormName = "EditProduct";
    
    /// <summary>
    /// Two clients on different service paths; both set_default requests go through
    /// _apiServiceWarewhouse.
    /// </summary>
    private ApiService _apiService = null;
    private ApiService _apiServiceWarewhouse = null;
    private WmsSettings _settings = null;
    private LocalisedString ls = null;

    private List<string> hiddenColumns = new List<string>();
    private List<string> hiddenColumnsBarCodeSerial = new List<string>();
    private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

    private Product _product = null;

    public Product GetProduct() {
        return _product;
    }

    /// <summary>
    /// Public so the caller can read them after the dialog closes. _defaultLocationItemAdded stays
    /// false unless the server answers true, and locationId stays -1 until a location is picked in
    /// the search dialog.
    /// </summary>
    public bool _defaultLocationItemAdded = false;
    public int _warehouseId = -1;
    public int locationId = -1;
    public DefaultLocationItem _defaultLocationItem;
    
    private Code128Generator _code128 = new Code128Generator();
    private EAN128Generator _ean128 = new EAN128Generator();
    
    public EditDefaultLocationItem(WmsSettings settings, Product product, string warehouseName, string locationName, int warehouseId) {
    
        _settings = settings;
        // ls has to exist before LocaliseFormControls runs at the end of the constructor, since
        // every caption comes from it.
        ls = new LocalisedString(_settings.CInfo);
        InitializeComponent();

        _apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
        _apiServiceWarewhouse = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
		
        _product = product;
        _warehouseId = warehouseId;

        // Prefill happens only when both names are non-empty; a warehouse name alone leaves both
        // editors blank.
        if (!string.IsNullOrEmpty(warehouseName) && !string.IsNullOrEmpty(locationName)) {
            this.txtWarehouse.Text = warehouseName;
            // The Tag object carries only warehouse_id, which is what
            // txtDefaultLocation_ButtonClick needs to open the location search, e.g. warehouseId 5
            // limits the search to warehouse 5. txtDefaultLocation.Tag stays null, so saving
            // without a new pick sends nothing from SetDefaultLocation and
            // addDefaultLocationsAsync sends locationId -1.
            if (_warehouseId != -1) {
                // fake warehouse
                WarehouseProductDefaultLocation defaultLocation = new WarehouseProductDefaultLocation();
                defaultLocation.warehouse_id = _warehouseId;
                this.txtWarehouse.Tag = defaultLocation;
            }
            this.txtDefaultLocation.Text = locationName;
        }

        LocaliseFormControls();
    }

    /// <summary>
    /// The collections are filled with Dictionary.Add and List.Add, so a second call would throw on
    /// the repeated caption keys.
    /// </summary>
    private void LocaliseFormControls() {

      this.Text = ls.GetString("EditProduct_FormTitle");

      SetColumnCaptions();
      SetHiddenColumns();
      SetHiddenColumnsBarCodeSerial();
    }

    private void SetColumnCaptions() {

      columnCaptions.Add("SERIAL", ls.GetString("Column_SERIAL"));
      columnCaptions.Add("SERIALDUEDATE", ls.GetString("Column_SERIALDUEDATE"));
      columnCaptions.Add("SERIALLOT", ls.GetString("Column_SERIALLOT"));
      columnCaptions.Add("ID_PRODUCT", ls.GetString("Column_ID_PRODUCT"));
      columnCaptions.Add("ID", ls.GetString("Column_serial_lot_ID"));
    }

    private void SetHiddenColumns() {

      hiddenColumns.Add("ID_PRODUCT");
      hiddenColumns.Add("ID");
    }

    private void SetHiddenColumnsBarCodeSerial() {

      hiddenColumnsBarCodeSerial.Add("SERIALDUEDATE");
      hiddenColumnsBarCodeSerial.Add("SERIALLOT");
      hiddenColumnsBarCodeSerial.Add("ID_PRODUCT");
      hiddenColumnsBarCodeSerial.Add("ID");
    }
    

    private async void MergeProduct(bool mainSaveButtonClicked) {
      try {

        this.Cursor = Cursors.AppStarting;

        HttpResponseMessage response = await _apiService.Client.GetAsync("product/merge?product=" + JsonConvert.SerializeObject(_product));

        if (response.IsSuccessStatusCode) {

          string responseData = response.Content.ReadAsStringAsync().Result;
          Product productResponse = JsonConvert.DeserializeObject<Product>(responseData);

          this.Cursor = Cursors.Default;

          _product = productResponse;

          if (mainSaveButtonClicked) {
            this.DialogResult = DialogResult.OK;
            this.Close();
          }

        } else {

          CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
          XtraMessageBox.Show(errorDetail.eCode);
          this.Cursor = Cursors.Default;
        }
      } catch (Exception exc) {

        this.Cursor = Cursors.Default;
        XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "MergeProduct"));
      }
    }

    /// <summary>
    /// The keys already end in "=", and the result is appended straight after
    /// "location/set_default", so any query separator has to come from getParameterString. A null
    /// _product throws here, inside the callers' try blocks, and ends as an error message.
    /// </summary>
    private String ParseDefaultLocationForUrl(String locationId)
    {
        Dictionary<string, string> pairs = new Dictionary<string, string>();
        pairs.Add("productId=", _product.product_id.ToString());
        pairs.Add("locationId=", locationId.ToString());

        return UriFriendly.getParameterString(pairs);
    }

    /// <summary>
    /// Sends the location object stored in txtDefaultLocation.Tag; because the method is async
    /// void, callers continue as soon as it reaches its first await.
    /// </summary>
    private async void SetDefaultLocation()
    {
        try
        {

            this.Cursor = Cursors.AppStarting;

            // Tag holds either null or the Location chosen in the search dialog; null skips the
            // request without any message.
            Location defaulLocation = (Location)this.txtDefaultLocation.Tag;
            if (defaulLocation != null) {

                HttpResponseMessage response = await _apiServiceWarewhouse.Client.GetAsync("location/set_default" + ParseDefaultLocationForUrl(defaulLocation.location_id.ToString()));

                if (response.IsSuccessStatusCode) {

                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);

                    this.Cursor = Cursors.Default;

                    // A successful HTTP status with a false body still counts as a failure and is
                    // reported with the request details.
                    if (success == false)
                    {
                        XtraMessageBox.Show(ls.GetString("EditProduct_save_defaultLocation_error") + " " + response?.RequestMessage);
                    }
                } else {

                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
        }
        catch (Exception exc) {

            this.Cursor = Cursors.Default;
            XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "SetDefaultLocation"));
        }

        // Also resets the cursor on the null-Tag path, where neither branch above does.
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Plus opens the search in warehouse mode filtered by the current text and product id; Delete
    /// empties both editors.
    /// </summary>
    private void txtWarehouse_ButtonClick(object sender,
        DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
        DevExpress.XtraEditors.ButtonEdit edit = (DevExpress.XtraEditors.ButtonEdit) sender;
        if (e.Button.Kind ==
            DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) {
            using(SearchLocation locationDialog = new SearchLocation(_settings, this.txtWarehouse.Text, true, null, _product.product_id)) {
                if (locationDialog.ShowDialog(this) ==
                    DialogResult.OK) {
                    this.txtWarehouse.Text =
                        locationDialog._selectedWarehouseProductDefaultLocation.warehouse_barcode;
                    this.txtWarehouse.Tag = locationDialog._selectedWarehouseProductDefaultLocation;

                    // The previous location belonged to the old warehouse, so it is cleared and
                    // must be picked again.
                    this.txtDefaultLocation.Text = "";
                    this.txtDefaultLocation.Tag = null;
                }
            }
        }
        else if (e.Button.Kind ==
                 DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) {
            this.txtWarehouse.Text = "";
            this.txtWarehouse.Tag = null;

            this.txtDefaultLocation.Text = "";
            this.txtDefaultLocation.Tag = null;
        }
    }

    private void txtDefaultLocation_ButtonClick(object sender,
        DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
        // Without a chosen warehouse neither button does anything, because the search needs
        // warehouse_id.
        if (this.txtWarehouse.Tag != null)
        {
            WarehouseProductDefaultLocation warehouseProductDefaultLocation =
             (WarehouseProductDefaultLocation)this.txtWarehouse.Tag;

            DevExpress.XtraEditors.ButtonEdit edit = (DevExpress.XtraEditors.ButtonEdit)sender;
            if (e.Button.Kind ==
                DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                using (SearchLocation locationDialog = new SearchLocation(_settings, this.txtDefaultLocation.Text, false, warehouseProductDefaultLocation.warehouse_id))
                {
                    if (locationDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.txtDefaultLocation.Text = locationDialog._selectedLocation.barcode;
                        this.txtDefaultLocation.Tag = locationDialog._selectedLocation;
                        // Kept separately from Tag because addDefaultLocationsAsync reads this
                        // field, not the editor.
                        locationId = locationDialog._selectedLocation.location_id;
                    }
                }
            }
            else if (e.Button.Kind ==
                     DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // locationId keeps its last value here; the empty-text check in saveData then
                // stops addDefaultLocationsAsync from sending it.
                this.txtDefaultLocation.Text = "";
                this.txtDefaultLocation.Tag = null;
            }
        }
    }

    private void btnSaveDefaulLocation_Click(object sender, EventArgs e)
    {
        saveData(false);
    }

    private void saveData(bool mainSaveButtonClicked)
    {
        // SetDefaultLocation returns at its first await, so the request below starts without
        // waiting for it; both post location/set_default, one with Tag's location_id and one with
        // locationId, which agree after a pick in the dialog.
        SetDefaultLocation();

        // If either editor is empty, only SetDefaultLocation runs and the form stays open.
        if (this.txtWarehouse.Text != "" && this.txtDefaultLocation.Text != "")
            addDefaultLocationsAsync();
    }

    /// <summary>
    /// Ends the dialog in every path: the boolean reply goes to _defaultLocationItemAdded, and
    /// Close runs after both the success and the exception branch.
    /// </summary>
    private async void addDefaultLocationsAsync()
    {
        try
        {
            this.Cursor = Cursors.AppStarting;
            
            String parametersUrl = ParseDefaultLocationForUrl(locationId.ToString());
            HttpResponseMessage response = await _apiServiceWarewhouse.Client.GetAsync("location/set_default" + parametersUrl);
            if (response.IsSuccessStatusCode)
            {
                string responseData = response.Content.ReadAsStringAsync().Result;
                bool addDefaultLocationResponse = JsonConvert.DeserializeObject<bool>(responseData);
                this.Cursor = Cursors.Default;
                _defaultLocationItemAdded = addDefaultLocationResponse;
            }
            else
            {
                CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                XtraMessageBox.Show(errorDetail.eCode);
                this.Cursor = Cursors.Default;
            }
            // OK is set even after an HTTP error was shown, so the caller has to check
            // _defaultLocationItemAdded; only an exception yields Cancel.
            this.DialogResult = DialogResult.OK;
        }
        catch (Exception exc)
        {
            this.Cursor = Cursors.Default;
            XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "addDefaultLocationsAsync"));
            this.DialogResult = DialogResult.Cancel;
        }
        this.Close();
    }

  }
}
