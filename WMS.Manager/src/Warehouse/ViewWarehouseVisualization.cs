/*
 * Loads a warehouse or location-group floor plan (SVG or KML bytes from the server) into a
 * DevExpress map, links shapes to location codes, colors each coded shape red or white by whether
 * stock exists there, and lets the user filter by location or product, switch between location and
 * stock labels, re-tag shapes and upload the result as KML. Control runs from the constructor
 * through getWarehouseLayouts, which builds the layout dropdown, to SetWarehouseLayout, which
 * fetches locations and stock, writes a temp file and sets a file data adapter. Layer_DataLoaded
 * then moves every item into _mapItemStorage and makes that storage the layer's data source. Later
 * edits, filters and exports work on that storage. A coded shape's Tag holds its code as a string,
 * and a label element's Tag holds object[] { code, stock list }.
 */
using DevExpress.XtraBars;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraMap;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Warehouse
{
    public partial class ViewWarehouseVisualization : XtraForm
    {
        /// <summary>
        /// The order of steps matters: ls must exist before LocaliseFormControls and FillControls
        /// read strings, and the controls must exist (InitializeComponent) before they are
        /// captioned or filled. getWarehouseLayouts is started without await, so the dropdown is
        /// filled whenever the response arrives. SetWarehouseLayout is async void, so its loading
        /// also continues after the constructor returns.
        /// </summary>
        public ViewWarehouseVisualization(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl, WarehouseLayout layoutToOpen, string productCodeToSearch)
        {
            this._settings = settings;
            this._mainRibbonControl = ribbonControl;
            // Resource strings are looked up by key in the culture taken from the settings. Every
            // caption and combo item below comes from this object.
            this.ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            // Every relative request in this form, such as "warehouselayouts/get" or
            // "location/search", goes through this client under the given service path.
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            this.LocaliseFormControls();
            this.FillControls();

            // get map item on click event
            mapControl1.MapItemClick += OnMapItemClick;

            // define map coordinate system
            mapControl1.CoordinateSystem = new GeoMapCoordinateSystem();

            // initialize map overlay
            _mapOverlay = new MapOverlay()
            {
                Alignment = ContentAlignment.BottomRight,
                JoiningOrientation = Orientation.Vertical,
                Margin = new Padding(0, 4, 8, 8),
                Padding = new Padding(7),
            };
            // Exactly one text item is added. SetWarehouseLayout writes the layout name into
            // Items[0], so this item must stay first.
            _mapOverlay.Items.Add(new MapOverlayTextItem());
            mapControl1.Overlays.Add(_mapOverlay);

            // get warehouse layouts
            getWarehouseLayouts();

            // Edit mode needs a loaded layout. SetWarehouseLayout enables the button again.
            btnEditMode.Enabled = false;

            // Lets a caller open the form with a layout already shown, skipping the dropdown.
            if (layoutToOpen != null)
                SetWarehouseLayout(layoutToOpen);

            // The code is only stored here. Layer_DataLoaded reads it after the map data has
            // loaded, applies it through btnFilter_Click and then clears it.
            if (!string.IsNullOrEmpty(productCodeToSearch))
                this._productCodeToSearch = productCodeToSearch;
        }

        // API
        private ApiService apiService = null;

        // CLASS VARIABLES
        private WmsSettings _settings = null;
        /// <summary>
        /// Passed on to the child forms this one opens (EditWarehouseLayout, ViewStock).
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;

        // SHAPEFILE VARIABLES
        MapOverlay _mapOverlay = null;
        /// <summary>
        /// The single vector layer on the map. Its Data starts as a file adapter and is swapped for
        /// _mapItemStorage once loading finishes.
        /// </summary>
        VectorItemsLayer _itemsLayer = null;
        /// <summary>
        /// Holds both the layout shapes and the label elements. It is cleared each time a layout
        /// opens and refilled in Layer_DataLoaded.
        /// </summary>
        private MapItemStorage _mapItemStorage = new MapItemStorage();
        /// <summary>
        /// Set in SetWarehouseLayout. Its ids decide whether stock searches include warehouse
        /// details, and export copies its ids into the uploaded layout.
        /// </summary>
        private WarehouseLayout _currentLayout = null;
        /// <summary>
        /// Path of the temp file behind the current layout. ExportLayout derives its .kml output
        /// path from it.
        /// </summary>
        private string _openFilePath = null;

        // EDIT MODE VARIABLES
        bool _editModeEnabled = false;
        /// <summary>
        /// A pending product filter for the next data load. It is null once applied.
        /// </summary>
        private string _productCodeToSearch = null;
        /// <summary>
        /// Locations of the warehouse or group whose codes are not yet on any shape.
        /// Layer_DataLoaded removes codes it finds on the map, and edit mode shows and updates what
        /// remains.
        /// </summary>
        List<ResponseLocation> _locationsWithCodes = null;
        /// <summary>
        /// Stock rows for the whole layout, matched to shapes by LocationCode and
        /// DefaultLocationCode.
        /// </summary>
        List<WarehouseLayoutStock> _warehouseLayoutStock = null;
        /// <summary>
        /// Shapes recolored by the product filter (red ones turned white, and locations holding the
        /// product painted yellow). ResetMapItemColors paints them red again.
        /// </summary>
        List<MapItem> _locationsWithStockFiltered = new List<MapItem>();
        /// <summary>
        /// Shapes painted blue as the product's default location. ResetMapItemColors paints them
        /// white.
        /// </summary>
        List<MapItem> _defaultLocationsFiltered = new List<MapItem>();
        /// <summary>
        /// The location list window. It is non-null only while edit mode is on.
        /// </summary>
        ViewUpcomingEditModeLocations _editLocationListWindow = null;


        // LOCALISE UI
        private void LocaliseFormControls()
        {
            // Replaces the designer captions with the localised strings. Keys are looked up
            // exactly as written, including their varying spellings.
            this.Text = ls.GetString("ViewWarehouseVizualization_FormTitle");

            this.btnFilter.Text = ls.GetString("Button_btnFilter");
            this.btnClear.Text = ls.GetString("Button_btnClear");

            this.groupFilterLocation.Caption = ls.GetString("SearchLocation_groupFilterLocation");
            this.lblLocation.Text = ls.GetString("SearchLocation_lblLocation");
            this.enableLocationLabelsCe.Text = ls.GetString("ViewWarehouseVisualization_enableLocationLabels");
            this.enableStockLabelsCe.Text = ls.GetString("ViewWarehouseVisualization_enableStockLabels");

            this.groupFilterProduct.Caption = ls.GetString("ViewDocuments_groupFilterProduct");
            this.lblProductCode.Text = ls.GetString("ViewStock_lblProductCode");
            this.lblProductName.Text = ls.GetString("ViewDocuments_lblProductName");

            this.btnImportLayout.Text = ls.GetString("ViewWarehouseVisualization_importLayout");
            this.ddbLoadLayout.Text = ls.GetString("ViewWarehouseVizualization_loadLayout");
            this.btnEditMode.Text = ls.GetString("ViewWarehouseVisualization_editMode");
            this.btnExportLayout.Text = ls.GetString("ViewWarehouseVisualization_exportLayout");

            this.lblStockLocationSearchType.Text = ls.GetString("ViewWarehouseVisualization_stockLocationSearchType");
        }

        // FILL COMPONENTS
        private void FillControls()
        {
            // Items are added in a fixed order: index 0 searches stock by location code and index
            // 1 by default location code. The finally block ends the batch update even if adding
            // throws.
            var stockLocationSearchComboBoxItems = cbeStockLocationSearchType.Properties.Items;
            stockLocationSearchComboBoxItems.BeginUpdate();
            try
            {
                stockLocationSearchComboBoxItems.Add(ls.GetString("ViewWarehouseVisualization_locationCode"));
                stockLocationSearchComboBoxItems.Add(ls.GetString("ViewWarehouseVisualization_defaultLocationCode"));
            }
            finally
            {
                stockLocationSearchComboBoxItems.EndUpdate();
            }

            // Selects search by location code as the initial choice.
            cbeStockLocationSearchType.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens the import dialog and, on OK, builds a new layout from the file chosen there. A
        /// picked warehouse sets LocationId to its id and WarehouseGroupId to -1. Otherwise
        /// LocationId is -1 and the group's string GroupId is parsed as the group id. Imports are
        /// always typed as SVG.
        /// </summary>
        private async void btnImportLayout_Click(object sender, EventArgs e)
        {
            var editWarehouseLayoutForm = new EditWarehouseLayout(_settings, _mainRibbonControl);
            if (editWarehouseLayoutForm.ShowDialog() == DialogResult.OK)
            {
                WarehouseLayout layout = new WarehouseLayout
                {
                    FileBytes = File.ReadAllBytes(_openFilePath = editWarehouseLayoutForm._openFilePath),
                    FileType = LayoutFileType.SVG,
                    LayoutId = -1, // new layout has always id -1
                    LocationId = editWarehouseLayoutForm._warehouse != null ? editWarehouseLayoutForm._warehouse.location_id : -1,
                    WarehouseGroupId = editWarehouseLayoutForm._warehouse != null ? -1 : int.Parse(editWarehouseLayoutForm._warehouseGroup.GroupId),
                    LayoutName = editWarehouseLayoutForm._warehouse != null ? editWarehouseLayoutForm._warehouse.name : editWarehouseLayoutForm._warehouseGroup.GroupName,
                };

                // createWarehouseLayout returns -1 on any failure. The layout is reloaded and
                // opened only when the server assigned a real id.
                layout.LayoutId = await createWarehouseLayout(layout);
                if (layout.LayoutId != -1)
                {
                    // Awaited so the dropdown already lists the new layout before it is opened.
                    await getWarehouseLayouts(); // refresh layout loading options
                    SetWarehouseLayout(layout);
                }


            }
        }

        #region API functions

        /// <summary>
        /// Serialises the layout to a JSON string, and PostAsJsonAsync then encodes that string as
        /// JSON again, so the request body is a JSON string literal holding the layout. Returns the
        /// new id on success. Returns -1 when the server answers -1, when the status is not a
        /// success, or on any exception, showing a message box in the last two cases.
        /// </summary>
        private async Task<int> createWarehouseLayout(WarehouseLayout layout)
        {
            try
            {
                // Signals a running request until one of the reset branches runs.
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("warehouselayouts/create", JsonConvert.SerializeObject(layout));

                if (response.IsSuccessStatusCode)
                {
                    // Result blocks the calling thread until the response body has been read.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    int newLayoutId = JsonConvert.DeserializeObject<int>(responseData);
                    if (newLayoutId != -1)
                        return newLayoutId;

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    // On an error status the response is turned into an error detail, and only its
                    // eCode is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "createWarehouseLayout"));
            }

            return -1;
        }

        /// <summary>
        /// Fetches every saved layout and rebuilds the dropdown. A null body leaves the current
        /// menu in place, and failures show a message box.
        /// </summary>
        private async Task getWarehouseLayouts()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("warehouselayouts/get");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<WarehouseLayout> layouts = JsonConvert.DeserializeObject<List<WarehouseLayout>>(responseData);
                    if (layouts != null)
                        SetLayoutOptions(layouts);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWarehouseLayouts"));
            }
        }

        /// <summary>
        /// A new popup menu replaces the previous one on every call. Each button's lambda captures
        /// its own loop variable, so clicking a button opens that button's layout. The 5 is an
        /// index into imageCollection, the bar manager's image list.
        /// </summary>
        private void SetLayoutOptions(List<WarehouseLayout> layouts)
        {
            DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu(barManager1);

            foreach (var layout in layouts)
            {
                BarButtonItem loadLayoutButton = new BarButtonItem(this.barManager1, layout.LayoutName, 5);
                loadLayoutButton.ItemClick += (sender, e) =>
                {
                    SetWarehouseLayout(layout);
                };

                popupMenu.AddItem(loadLayoutButton);
            }

            this.ddbLoadLayout.DropDownControl = popupMenu;
        }

        /// <summary>
        /// Called without await, so callers continue while it fetches data. It resets state (codes,
        /// filters, edit mode) first, then awaits the location and stock requests one after
        /// another, then replaces the map layer. Layer_DataLoaded completes the setup once the new
        /// layer has loaded.
        /// </summary>
        private async void SetWarehouseLayout(WarehouseLayout layout)
        {
            this._currentLayout = layout;

            // Cleared at once so nothing uses the previous layout's codes while the new ones are
            // being fetched.
            _locationsWithCodes = null;  // should be invalidated when new layout or locations from location group opens to map

            // Runs while the storage still holds the previous layout's items, so their colors and
            // labels are reset and the inputs cleared.
            this.ClearFilters();

            // enable button for edit mode
            btnEditMode.Enabled = true;

            // when new layout or location group is about to open, edit mode should be always off
            if (this._editModeEnabled)
                ToggleEditMode();

            // Stock labels and the product filter are enabled only for KML layouts. Any other file
            // type leaves both controls as they were.
            if (layout.FileType == LayoutFileType.SVG)
            {
                enableStockLabelsCe.Enabled = false;
                beProductCode.Enabled = false;
            }
            else if (layout.FileType == LayoutFileType.KML)
            {
                enableStockLabelsCe.Enabled = true;
                beProductCode.Enabled = true;
            }

            // Only a set LocationId together with WarehouseGroupId -1 counts as a warehouse, and
            // everything else is read as a group. Example: LocationId 12 with group -1 is a
            // warehouse, and LocationId -1 with group 3 is a group.
            bool isLayoutForWarehouse = layout.LocationId != -1 && layout.WarehouseGroupId == -1;
            // Null results (failed requests) become empty lists, so the RemoveAll and FindAll
            // calls later need no null checks.
            _locationsWithCodes = (isLayoutForWarehouse ? await getWarehouseLocations(layout) : await getWarehouseGroupLocations(layout)) ?? new List<ResponseLocation>();
            _warehouseLayoutStock = (isLayoutForWarehouse ? await getWarehouseLayoutStock(layout) : await getWarehouseLayoutGroupStock(layout)) ?? new List<WarehouseLayoutStock>();

            this.mapControl1.Layers.Clear();

            VectorItemsLayer itemsLayerSvg = new VectorItemsLayer();
            this.mapControl1.Layers.Add(itemsLayerSvg);

            // remove map items that were previously added
            this._mapItemStorage.Items.Clear();

            // rework to temp file so it can be loaded into file data adapter
            string tempFilePath = Path.GetTempPath() + layout.LocationId + (layout.FileType == LayoutFileType.SVG ? ".svg" : ".kml");
            // The file name is the temp directory plus LocationId plus the extension, so every
            // group layout (LocationId -1) reuses "-1.svg" or "-1.kml", and reopening a warehouse
            // overwrites its own file.
            this._openFilePath = tempFilePath;
            // Both adapters read from a file URI, so the bytes must be on disk before the adapter
            // is set.
            File.WriteAllBytes(tempFilePath, layout.FileBytes);

            using (var stream = new MemoryStream(layout.FileBytes))
            {
                // The adapter is chosen by file type, both pointing at the temp file just written.
                if (layout.FileType == LayoutFileType.SVG)
                    itemsLayerSvg.Data = new SvgFileDataAdapter
                    {
                        FileUri = new Uri(tempFilePath)
                    };
                else if (layout.FileType == LayoutFileType.KML)
                    itemsLayerSvg.Data = new KmlFileDataAdapter
                    {
                        FileUri = new Uri(tempFilePath)
                    };
            }

            // Stored so Layer_DataLoaded and the filter, edit and export code work on this layer.
            _itemsLayer = itemsLayerSvg;
            // Layer_DataLoaded unsubscribes itself after it runs, so each layer gets exactly one
            // post-processing pass.
            itemsLayerSvg.DataLoaded += Layer_DataLoaded;
            (_mapOverlay.Items[0] as MapOverlayTextItem).Text = layout.LayoutName;
        }

        /// <summary>
        /// Returns the warehouse's location list. Returns null on an error status or an exception,
        /// after showing a message box.
        /// </summary>
        private async Task<List<ResponseLocation>> getWarehouseLocations(WarehouseLayout layout)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("location/search?warehouseId=" + layout.LocationId.ToString());

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseLocationList responseLocationList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);
                    this.Cursor = Cursors.Default;

                    return responseLocationList.LocationsList;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationData"));
            }

            return null;
        }

        /// <summary>
        /// Makes two levels of requests. The group search returns entries, and for each entry the
        /// locations of the warehouse named by its ParentId are fetched and appended. Example:
        /// entries with ParentId 4 and 7 give two requests and one combined list in that order. A
        /// failed inner request shows its error and is skipped, so the result may be partial. A
        /// null group response or an outer failure returns null.
        /// </summary>
        private async Task<List<ResponseLocation>> getWarehouseGroupLocations(WarehouseLayout layout)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("location_group/search/locations?groupId=" + layout.WarehouseGroupId.ToString());

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseLocationList responseLocationGroupList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);

                    if (responseLocationGroupList != null)
                    {
                        List<ResponseLocation> result = new List<ResponseLocation>();
                        foreach (ResponseLocationGroup locationGroup in responseLocationGroupList.LocationGroupsList)
                        {
                            HttpResponseMessage response2 = await apiService.Client.GetAsync("location/search?warehouseId=" + locationGroup.ParentId.ToString());

                            if (response2.IsSuccessStatusCode)
                            {
                                string responseData2 = response2.Content.ReadAsStringAsync().Result;
                                ResponseLocationList responseLocationList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData2);
                                result.AddRange(responseLocationList.LocationsList);
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                CustomHTTPErrorDetail errorDetail2 = new ExceptionDeserializer(ls).getErrorDetail(response2);
                                XtraMessageBox.Show(errorDetail2.eCode);
                            }
                        }
                        this.Cursor = Cursors.Default;

                        return result;
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationGroupData"));
            }

            return null;
        }

        /// <summary>
        /// Same pattern as the location requests, but without setting the busy cursor. Returns null
        /// when the request fails or the body is null.
        /// </summary>
        private async Task<List<WarehouseLayoutStock>> getWarehouseLayoutStock(WarehouseLayout layout)
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("warehouselayout/getstock?warehouseId=" + layout.LocationId.ToString());

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<WarehouseLayoutStock> stock = JsonConvert.DeserializeObject<List<WarehouseLayoutStock>>(responseData);
                    this.Cursor = Cursors.Default;
                    if (stock != null)
                        return stock;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWarehouseLayoutStock"));
            }

            return null;
        }

        /// <summary>
        /// The group variant of getWarehouseLayoutStock, keyed by WarehouseGroupId.
        /// </summary>
        private async Task<List<WarehouseLayoutStock>> getWarehouseLayoutGroupStock(WarehouseLayout layout)
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("warehouselayout/getGroupstock?warehouseGroupId=" + layout.WarehouseGroupId.ToString());

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<WarehouseLayoutStock> stock = JsonConvert.DeserializeObject<List<WarehouseLayoutStock>>(responseData);
                    this.Cursor = Cursors.Default;
                    if (stock != null)
                        return stock;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWarehouseLayoutStock"));
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Post-processes the loaded items. It normalises their look, turns each shape that has a
        /// LocationCode attribute into a coded shape with a centred label element, and colors it by
        /// stock. It then moves everything into _mapItemStorage and makes that storage the layer's
        /// data. Afterwards it enables export, applies any pending product search and redraws the
        /// labels for whichever checkbox is on.
        /// </summary>
        private void Layer_DataLoaded(object sender, DataLoadedEventArgs e)
        {
            // Zooms while the layer still shows the file adapter's items.
            mapControl1.ZoomToFitLayerItems();

            var mapDataAdapter = _itemsLayer.Data;
            var mapItems = mapDataAdapter.Items.ToArray();
            List<MapCustomElement> mapCustomElements = new List<MapCustomElement>();

            for (int i = 0; i < mapItems.Count(); i++)
            {
                var mapItem = mapItems[i];

                // Black fills are repainted white. Coded shapes are recolored again below anyway.
                if (mapItem.Fill == Color.Black)
                    mapItem.Fill = Color.White;
                mapItem.Stroke = Color.Black;
                mapItem.EnableSelection = DefaultBoolean.True;
                mapItem.EnableHighlighting = DefaultBoolean.False;
                // Selected shapes get a transparent fill, which the location filter relies on when
                // it selects a shape.
                mapItem.SelectedFill = Color.Transparent;

                // Only an attribute named exactly "LocationCode" marks a location. ExportLayout
                // writes this attribute, so a re-imported KML keeps its codes.
                var locationCodeAttribute = mapItem.Attributes.FirstOrDefault(attr => attr.Name == "LocationCode");
                if (locationCodeAttribute != null)
                {
                    // get location_code
                    string locationCode = locationCodeAttribute.Value.ToString().Trim();
                    mapItem.Tag = locationCode;

                    // Removes every location with this code, so what remains in the list is the
                    // locations not yet placed on the map.
                    _locationsWithCodes.RemoveAll(locationWithCode => locationWithCode.Code == locationCode);

                    // create location label
                    MapCustomElement mapCustomElementText = new MapCustomElement();
                    mapCustomElementText.Text = locationCode;
                    // The item is cast to MapShape for its centre. ReplaceMapItemLocationCode
                    // later finds this label by that same centre.
                    mapCustomElementText.Location = (mapItem as MapShape).GetCenter();
                    mapCustomElementText.TextColor = Color.Black;
                    mapCustomElementText.TextGlowColor = Color.White;
                    mapCustomElementText.EnableSelection = DefaultBoolean.False;
                    mapCustomElementText.EnableHighlighting = DefaultBoolean.False;

                    // search for stock for location
                    List<WarehouseLayoutStock> stockForLocation = this._warehouseLayoutStock.FindAll(stock => stock.LocationCode == locationCode);

                    // Slot 0 holds the code and slot 1 the stock list. ShowLocationLabels and
                    // ShowStockLabels read the label text from here.
                    mapCustomElementText.Tag = new object[] { locationCode, stockForLocation };

                    // Red means at least one stock row exists for the code. Example: two rows for
                    // "A-01" give red, and none gives white.
                    mapItem.Fill = stockForLocation.Count > 0 ? Color.Red : Color.White;

                    mapCustomElements.Add(mapCustomElementText);
                }
            }
            // Removed so the handler runs only once per layer.
            _itemsLayer.DataLoaded -= Layer_DataLoaded;
            this._mapItemStorage.Items.AddRange(mapItems);
            this._mapItemStorage.Items.AddRange(mapCustomElements);
            // From here on the map draws the storage. Code that adds or removes storage items
            // reassigns Data to refresh the view.
            _itemsLayer.Data = _mapItemStorage;

            this.btnExportLayout.Enabled = true;

            // search for product after import
            if(_productCodeToSearch != null)
            {
                // The pending product code is applied once through the normal filter path and then
                // dropped.
                this.beProductCode.Text = this._productCodeToSearch;
                this.btnFilter_Click(this, null);
                this._productCodeToSearch = null;
            }

            // show labels after layout/location opens
            if (this.enableLocationLabelsCe.Checked)
                enableLocationLabelsCe_CheckedChanged(this, null);
            else if (this.enableStockLabelsCe.Checked)
                enableStockLabelsCe_CheckedChanged(this, null);
        }

        #region edit mode functions
        /// <summary>
        /// Handles right clicks on MapPath and MapRectangle items only. Outside edit mode it builds
        /// a context menu. In edit mode it swaps the shape's code with the first selected location
        /// in the edit list window.
        /// </summary>
        private void OnMapItemClick(object sender, MapItemClickEventArgs e)
        {
            MapItem mapItem = e.Item;

            // right click on path or shape
            if (e.MouseArgs.Button == MouseButtons.Right && (mapItem is MapPath || mapItem is MapRectangle))
            {
                // context menu outside edit mode
                if (!this._editModeEnabled)
                {
                    // Scrolling is turned off while the menu is open, and PopupMenu_CloseUp turns
                    // it back on.
                    mapControl1.EnableScrolling = false;

                    PopupMenu popupMenu = new PopupMenu();
                    popupMenu.Manager = barManager1;
                    barManager1.Images = imageCollection;

                    // The numbers in these constructors (0, 1, 6) and the ImageIndex of 2 are
                    // indexes into imageCollection.
                    BarButtonItem editLocationButton = new BarButtonItem(this.barManager1, ls.GetString("ViewWarehouseVisualization_editLocation"), 0);
                    editLocationButton.ItemClick += (s, args) => EditMapPathInfo(mapItem);
                    editLocationButton.Tag = mapItem;

                    BarButtonItem setAsText = new BarButtonItem(this.barManager1, ls.GetString("ViewWarehouseVisualization_setAsText"), 1);
                    setAsText.ItemClick += (s, args) => SetAsText(mapItem);
                    setAsText.Tag = mapItem;

                    RepositoryItemColorEdit colorPicker = new RepositoryItemColorEdit();
                    BarEditItem colorPickerEdit = new BarEditItem(this.barManager1, colorPicker);
                    colorPickerEdit.EditValue = mapItem.Fill;
                    colorPickerEdit.ImageIndex = 2;
                    // Each color change is applied to the shape right away. No confirm step
                    // follows.
                    colorPicker.ColorChanged += (s, args) => ChangeItemColor(mapItem, ((ColorEdit)s).Color);

                    popupMenu.AddItems(new BarItem[] { editLocationButton, setAsText, colorPickerEdit });

                    // Stock lookups are offered only for shapes that carry a location code.
                    if (mapItem.Tag != null)
                    {
                        BarButtonItem searchStock = new BarButtonItem(this.barManager1, ls.GetString("ViewWarehouseVisualization_viewStockForLocation"), 6);
                        searchStock.ItemClick += (s, args) => SearchStockLocationCode(mapItem);
                        searchStock.Tag = mapItem;

                        BarButtonItem searchStockDefaultLocation = new BarButtonItem(this.barManager1, ls.GetString("ViewWarehouseVisualization_viewStockForDefaultLocation"), 6);
                        searchStockDefaultLocation.ItemClick += (s, args) => SearchStockDefaultLocationCode(mapItem);
                        searchStockDefaultLocation.Tag = mapItem;

                        popupMenu.AddItems(new BarItem[] { searchStock, searchStockDefaultLocation });
                    }

                    // Set as the form's context menu before it is shown at the cursor.
                    // PopupMenu_CloseUp removes it again.
                    barManager1.SetPopupContextMenu(this, popupMenu);
                    popupMenu.ShowPopup(MousePosition);

                    popupMenu.CloseUp += (s, args) => PopupMenu_CloseUp();
                }
                // replace location
                else
                {
                    // In edit mode only the first selected row is used. Example: a shape tagged
                    // "A-01" with "B-02" selected becomes "B-02", and the list loses "B-02" and
                    // gains a stub for "A-01". A shape with no tag adds a stub with a null code.
                    int[] selectedRows = _editLocationListWindow.gvUpcomingLocations.GetSelectedRows();
                    if (selectedRows.Length > 0)
                    {
                        ResponseLocation selectedLocation = (ResponseLocation)_editLocationListWindow.gcUpcomingLocations.MainView.GetRow(selectedRows[0]);
                        // The stub is built from the old tag before ReplaceMapItemLocationCode
                        // overwrites it.
                        ResponseLocation locationFromMap = new ResponseLocation { Code = mapItem.Tag as string, Barcode = mapItem.Tag as string, Name = mapItem.Tag as string };

                        // replace
                        ReplaceMapItemLocationCode(mapItem, selectedLocation.Code);
                        _editLocationListWindow.UpcomingLocations.Remove(selectedLocation);
                        _editLocationListWindow.UpcomingLocations.Add(locationFromMap);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the shape look like an outline with a transparent fill and a 2-wide black stroke.
        /// Its Tag and label stay as they are.
        /// </summary>
        private void SetAsText(MapItem editedMapItem)
        {
            editedMapItem.Fill = System.Drawing.Color.Transparent;
            editedMapItem.Stroke = System.Drawing.Color.Black;
            editedMapItem.StrokeWidth = 2;
        }

        private void ChangeItemColor(MapItem editedMapItem, System.Drawing.Color newColor)
        {
            editedMapItem.Fill = newColor;
        }

        /// <summary>
        /// Opens a stock view filtered by the shape's code as a sibling in the same MDI parent. It
        /// repeats the menu's conditions before acting.
        /// </summary>
        private void SearchStockLocationCode(MapItem editedMapItem)
        {
            if ((editedMapItem is MapPath || editedMapItem is MapRectangle) && !this._editModeEnabled && editedMapItem.Tag != null)
            {
                string locationCode = editedMapItem.Tag as string;

                // in case of location group, warehouse name and parent id are unknown, so only the code is used
                Location location = this._currentLayout.LocationId != -1 && this._currentLayout.WarehouseGroupId == -1 ?
                    new Location { location_id = _currentLayout.LocationId, name = _currentLayout.LayoutName, code = locationCode } :
                    new Location { code = locationCode };

                // Warehouse layouts also pass the warehouse id and the layout name. Group layouts
                // pass only the code.
                ViewStock viewStocks = new ViewStock(_settings, _mainRibbonControl, location);
                viewStocks.MdiParent = this.MdiParent;
                viewStocks.Show();
            }
        }

        /// <summary>
        /// Like SearchStockLocationCode, but the code goes into alternate_code, so stock is
        /// searched by default location.
        /// </summary>
        private void SearchStockDefaultLocationCode(MapItem editedMapItem)
        {
            if ((editedMapItem is MapPath || editedMapItem is MapRectangle) && !this._editModeEnabled && editedMapItem.Tag != null)
            {
                string locationCode = editedMapItem.Tag as string;

                // in case of location group, warehouse name and parent id are unknown, so only the code is used
                Location location = this._currentLayout.LocationId != -1 && this._currentLayout.WarehouseGroupId == -1 ?
                    new Location { location_id = _currentLayout.LocationId, name = _currentLayout.LayoutName, alternate_code = locationCode } :
                    new Location { alternate_code = locationCode };

                ViewStock viewStocks = new ViewStock(_settings, _mainRibbonControl, location);
                viewStocks.MdiParent = this.MdiParent;
                viewStocks.Show();
            }
        }

        /// <summary>
        /// Undoes what the context menu set up when it opened.
        /// </summary>
        private void PopupMenu_CloseUp()
        {
            barManager1.SetPopupContextMenu(this, null);
            mapControl1.EnableScrolling = true;
        }

        /// <summary>
        /// After the dialog, the previous code is added back to _locationsWithCodes as a stub built
        /// only from that code, and then the new code is removed from it.
        /// </summary>
        private void EditMapPathInfo(MapItem editedMapItem)
        {
            string currentLocationCode = editedMapItem.Tag as string;

            // The dialog opens with the current code, and on OK its _locationCode holds the chosen
            // code.
            EditWarehouseVisualizationMapItem editMapPathInfo = new EditWarehouseVisualizationMapItem(_settings, currentLocationCode);
            if (editMapPathInfo.ShowDialog() == DialogResult.OK)
            {
                // repalce or edit location code
                ReplaceMapItemLocationCode(editedMapItem, editMapPathInfo._locationCode);

                ResponseLocation locationFromMap = new ResponseLocation { Code = currentLocationCode, Barcode = currentLocationCode, Name = currentLocationCode };

                _locationsWithCodes.Add(locationFromMap);
                // The stub is added before the new code is removed, so when the code does not
                // change the net effect is nothing. Example: "A-01" to "A-01" adds a stub for
                // "A-01" and then removes every "A-01".
                _locationsWithCodes.RemoveAll(locationWithCode => editMapPathInfo._locationCode == locationWithCode.Code);
            }

        }

        /// <summary>
        /// Re-tags a shape and rebuilds its label, because an existing label element is not edited
        /// in place. The new label's Tag and the shape's fill are computed from stock for the new
        /// code. The old label is found by matching the shape's centre.
        /// </summary>
        private void ReplaceMapItemLocationCode(MapItem editedMapItem, string newLocationCode)
        {
            // update map item tag
            editedMapItem.Tag = newLocationCode;

            // update label

            MapCustomElement newLocationLabel = new MapCustomElement();
            newLocationLabel.Text = editedMapItem.Tag as string;
            MapShape mapShape = editedMapItem as MapShape;
            newLocationLabel.Location = mapShape.GetCenter();
            newLocationLabel.TextColor = System.Drawing.Color.Black;
            newLocationLabel.TextGlowColor = System.Drawing.Color.White;
            newLocationLabel.EnableSelection = DefaultBoolean.False;
            newLocationLabel.EnableHighlighting = DefaultBoolean.False;
            // The text is always the code. Visibility follows the location-label checkbox at the
            // moment of the change.
            newLocationLabel.Visible = enableLocationLabelsCe.Checked;

            // recalculate fill

            List<WarehouseLayoutStock> stockForLocation = this._warehouseLayoutStock.FindAll(stock => stock.LocationCode == newLocationLabel.Text);
            // Same Tag layout as in Layer_DataLoaded, so the label switching code can read it.
            newLocationLabel.Tag = new object[] { newLocationLabel.Text, stockForLocation };

            // find old label which is being replaced and remove/replace it from mapItems (can't edit label)
            MapItem oldLocationLabel = _mapItemStorage.Items.Find((mapItem) => mapItem is MapCustomElement && (mapItem as MapCustomElement).Location == mapShape.GetCenter());
            if (oldLocationLabel != null)
                _mapItemStorage.Items.Remove(oldLocationLabel);

            // Red if the new code has stock rows, white otherwise.
            editedMapItem.Fill = stockForLocation.Count > 0 ? System.Drawing.Color.Red : System.Drawing.Color.White;

            // add it
            _mapItemStorage.Items.Add(newLocationLabel);

            // Reassigning the storage makes the map show the removed and added label.
            _itemsLayer.Data = _mapItemStorage;
        }
        #endregion

        private async void btnExportLayout_Click(object sender, EventArgs e)
        {
            // The export runs without await, so the click handler returns before the upload
            // finishes.
            ExportLayout();
        }

        /// <summary>
        /// Writes each coded shape's Tag into a LocationCode attribute and takes the label elements
        /// out of the storage so only shapes are written. It then exports the layer to KML, uploads
        /// the file under the current LayoutId, reloads the dropdown and puts the labels back.
        /// </summary>
        private async void ExportLayout()
        {
            // separate element labels to custom elements and add location code attributes to location items
            var mapItems = _itemsLayer.Data.Items;
            List<MapItem> items = new List<MapItem>();
            List<MapCustomElement> customElements = new List<MapCustomElement>();
            foreach (MapItem mapItem in mapItems)
            {
                if (mapItem is MapCustomElement)
                    customElements.Add((MapCustomElement)mapItem);
                else
                {
                    string locationCode = mapItem.Tag as string;
                    if (locationCode != null)
                    {
                        // The attribute is reused if present and added otherwise, so
                        // Layer_DataLoaded can read the code again when the layout reopens.
                        MapItemAttribute attr = mapItem.Attributes.FirstOrDefault(a => a.Name == "LocationCode");
                        if (attr == null)
                        {
                            attr = new MapItemAttribute();
                            attr.Name = "LocationCode";
                            mapItem.Attributes.Add(attr);
                        }
                        attr.Value = locationCode;
                    }

                    items.Add(mapItem);
                }
            }

            // Labels are removed from the storage itself. The list collected above keeps them so
            // they can be added back afterwards.
            foreach (MapCustomElement customElement in customElements)
            {
                _mapItemStorage.Items.Remove(customElement);
            }

            _itemsLayer.Data = _mapItemStorage;

            // Print options are set to zoom, and the map control is then resized to a tenth of its
            // width and height.
            mapControl1.PrintOptions.SizeMode = MapPrintSizeMode.Zoom;

            Size currentMapSize = mapControl1.Size;
            mapControl1.Size = new Size { Height = currentMapSize.Height / 10, Width = currentMapSize.Width / 10 };    

            // layouts are always saved as kml so that attribute data is kept
            string newFilePath = _openFilePath.Replace(".svg", ".kml");
            // Example: a temp file ending "12.svg" is exported as "12.kml". A path already ending
            // in ".kml" is unchanged, so the temp file is overwritten.
            _itemsLayer.ExportToKml(newFilePath);

            // Always typed KML whatever the source type. The ids come from the current layout, so
            // the server updates that layout rather than making a new one.
            WarehouseLayout newLayout = new WarehouseLayout { FileBytes = File.ReadAllBytes(newFilePath), FileType = LayoutFileType.KML, LayoutId = _currentLayout.LayoutId, LocationId = _currentLayout.LocationId, WarehouseGroupId = _currentLayout.WarehouseGroupId };          
            bool updatedLayout = await updateWarehouseLayout(newLayout);
            // Reloads the list so reopening picks up the uploaded file.
            await getWarehouseLayouts();  // refresh to be able to open new layout
            
            // Labels go back into the storage and the layer is refreshed.
            _mapItemStorage.Items.AddRange(customElements);
            _itemsLayer.Data = _mapItemStorage;
        }

        /// <summary>
        /// Same request pattern as createWarehouseLayout. Returns true only when the server answers
        /// true.
        /// </summary>
        private async Task<bool> updateWarehouseLayout(WarehouseLayout layout)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("warehouselayouts/update", JsonConvert.SerializeObject(layout));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    this.Cursor = Cursors.Default;

                    if (success)
                        return true;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "saveWarehouseLayout"));
            }

            return false;
        }

        /// <summary>
        /// The two label checkboxes exclude each other. Unchecking the stock box fires its handler,
        /// which runs ResetLabels, before ShowLocationLabels writes the codes, so the order of
        /// these two steps matters.
        /// </summary>
        private void enableLocationLabelsCe_CheckedChanged(object sender, EventArgs e)
        {
            if (this.enableLocationLabelsCe.Checked)
            {
                this.enableStockLabelsCe.Checked = false;
                this.ShowLocationLabels();
            }
            else
            {
                this.ResetLabels();
            }
        }

        /// <summary>
        /// Stock labels are limited to the product in the product code box when it holds text.
        /// </summary>
        private void enableStockLabelsCe_CheckedChanged(object sender, EventArgs e)
        {
            if (this.enableStockLabelsCe.Checked)
            {
                this.enableLocationLabelsCe.Checked = false;
                // Blank or whitespace text counts as no product, so all stock is listed.
                this.ShowStockLabels(string.IsNullOrWhiteSpace(this.beProductCode.Text) ? null : this.beProductCode.Text);
            }
            else
            {
                this.ResetLabels();
            }
        }

        /// <summary>
        /// Rewrites every label with the code kept in slot 0 of its Tag.
        /// </summary>
        private void ShowLocationLabels()
        {
            foreach (var mapItem in this._mapItemStorage.Items)
            {
                if (mapItem is MapCustomElement)
                {
                    string locationCode = (mapItem.Tag as object[])[0] as string;
                    (mapItem as MapCustomElement).Text = locationCode;
                }
            }
        }

        /// <summary>
        /// Builds each label from slot 1 of its Tag, one "name: amount" line per stock row, sorted
        /// by product name. Example: rows Screws 5 and Bolts 3 give "Bolts: 3\nScrews: 5\n". With a
        /// product code, only rows whose code matches exactly are listed, so locations without that
        /// product get an empty label.
        /// </summary>
        private void ShowStockLabels(string productCode)
        {
            foreach (var mapItem in this._mapItemStorage.Items)
            {
                if (mapItem is MapCustomElement)
                {
                    var stock = (mapItem.Tag as object[])[1] as List<WarehouseLayoutStock>;
                    // ToList makes a new sorted list. The list stored in the Tag keeps its order.
                    stock = (stock.OrderBy(stockItem => stockItem.ProductName)).ToList();

                    (mapItem as MapCustomElement).Text = "";

                    if (!string.IsNullOrWhiteSpace(productCode))
                    {
                        foreach (var stockItem in stock)
                        {
                            if (stockItem.ProductCode == productCode)
                                (mapItem as MapCustomElement).Text += $"{stockItem.ProductName}: {stockItem.StockAmount}\n";
                        }
                    }
                    else
                    {
                        foreach (var stockItem in stock)
                        {
                            (mapItem as MapCustomElement).Text += $"{stockItem.ProductName}: {stockItem.StockAmount}\n";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blanks the text of every label. The label elements themselves stay on the map.
        /// </summary>
        private void ResetLabels()
        {
            foreach (var mapItem in this._mapItemStorage.Items)
            {
                if (mapItem is MapCustomElement)
                    (mapItem as MapCustomElement).Text = "";
            }
        }

        /// <summary>
        /// Blue shapes are painted white first and then the stock-filtered shapes red, so a shape
        /// in both lists ends red. New lists then replace the old ones.
        /// </summary>
        private void ResetMapItemColors()
        {
            foreach (var mapItem in this._defaultLocationsFiltered)
            {
                mapItem.Fill = System.Drawing.Color.White;
            }

            foreach (var mapItem in _locationsWithStockFiltered)
            {
                mapItem.Fill = System.Drawing.Color.Red;
            }
            _locationsWithStockFiltered = new List<MapItem>();
            _defaultLocationsFiltered = new List<MapItem>();
        }

        /// <summary>
        /// Checks the filters in a fixed order: location text first, then product code (only once
        /// stock is loaded), otherwise everything is cleared. The location match is exact on the
        /// shape's Tag, and when several shapes match, the last one stays selected and zoomed.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Restores the colors from any earlier filter before applying a new one.
            this.ResetMapItemColors(); 

            if (!string.IsNullOrWhiteSpace(teSearchLocation.Text))
            {
                foreach (var mapItem in _mapItemStorage.Items)
                {
                    if ((mapItem.Tag as string) == teSearchLocation.Text)
                    {
                        this._itemsLayer.SelectedItem = mapItem;
                        this.mapControl1.ZoomToFit(new MapItem[] { mapItem });
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(beProductCode.Text) && this._warehouseLayoutStock != null)
            {
                // Checking this box fires its handler, which shows stock labels for the entered
                // product.
                this.enableStockLabelsCe.Checked = true;

                // The stock rows for the product; their LocationCode and DefaultLocationCode pick
                // the shapes to highlight.
                var locationCodes = this._warehouseLayoutStock.FindAll(stock => stock.ProductCode == this.beProductCode.Text);
                List<MapItem> locationsWithProduct = new List<MapItem>();

                foreach (var mapItem in _mapItemStorage.Items)
                {
                    // Red (in-stock) shapes are dimmed to white so that only the product's
                    // locations stand out. ResetMapItemColors later repaints them red.
                    if(mapItem.Tag != null && mapItem.Fill == Color.Red)
                    {
                        mapItem.Fill = Color.White;
                        this._locationsWithStockFiltered.Add(mapItem);
                    }

                    // A stock location for the product turns yellow.
                    if (locationCodes.Find(stock => stock.LocationCode == (mapItem.Tag as string)) != null) 
                    {
                        locationsWithProduct.Add(mapItem);
                        mapItem.Fill = System.Drawing.Color.Yellow;
                        _locationsWithStockFiltered.Add(mapItem);
                    }

                    // A default location turns blue and overrides yellow when one shape matches
                    // both.
                    if (locationCodes.Find(stock => stock.DefaultLocationCode == (mapItem.Tag as string)) != null && mapItem.Tag != null)
                    {
                        locationsWithProduct.Add(mapItem);
                        mapItem.Fill = System.Drawing.Color.Blue;
                        this._defaultLocationsFiltered.Add(mapItem);
                    }

                    ShowStockLabels(this.beProductCode.Text);
                }

                // Zooms to every highlighted shape. Example: the product stored at two locations
                // with a third as its default gives three shapes, and the view fits all three.
                this.mapControl1.ZoomToFit(locationsWithProduct);
            }
            else
            {
                ClearFilters();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.ClearFilters();
        }

        /// <summary>
        /// Empties the three filter boxes, restores colors, zooms to the whole layer and redraws
        /// the labels for whichever checkbox is on. Stock labels are redrawn without a product
        /// filter.
        /// </summary>
        private void ClearFilters()
        {
            this.teSearchLocation.Text = "";
            this.beProductCode.Text = "";
            this.txtProductName.Text = "";
            ResetMapItemColors();
            this.mapControl1.ZoomToFitLayerItems();

            if (enableLocationLabelsCe.Checked)
                ShowLocationLabels();
            else if (enableStockLabelsCe.Checked)
                ShowStockLabels(null);
            else
                ResetLabels();
        }

        /// <summary>
        /// Fills the product code and name from the chosen product. The filter runs only when the
        /// filter button is pressed.
        /// </summary>
        private void beProductCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchProduct searchProduct = new SearchProduct(_settings))
            {
                if (searchProduct.ShowDialog(this) == DialogResult.OK)
                {
                    Product selectedProduct = searchProduct._selectedProduct;
                    this.beProductCode.Text = selectedProduct.code;
                    this.txtProductName.Text = selectedProduct.name;
                }
            }
        }

        private void btnEditMode_Click(object sender, EventArgs e)
        {
            ToggleEditMode();
        }

        /// <summary>
        /// Turning edit mode on opens the location list window with _locationsWithCodes. Turning it
        /// off copies the window's UpcomingLocations back into _locationsWithCodes and closes the
        /// window. The flag is flipped before Close is called, so the FormClosed handler sees edit
        /// mode already off and does not toggle again.
        /// </summary>
        private void ToggleEditMode()
        {
            this._editModeEnabled = !this._editModeEnabled;
            if (this._editModeEnabled)
            {
                // change button background image
                this.btnEditMode.ImageOptions.Image = this.imageCollection.Images[3];

                // show new window

                ViewUpcomingEditModeLocations viewEditMode = new ViewUpcomingEditModeLocations(_settings, _locationsWithCodes);
                this._editLocationListWindow = viewEditMode;
                this._editLocationListWindow.MdiParent = this.MdiParent;
                viewEditMode.Show();

                // function called to turn edit mode off when closed outside of button (when MDI is closed ToogleEditMode fires)
                viewEditMode.FormClosed +=(s, args) =>
                {
                    // Covers closing the list window directly, so the map's edit state follows the
                    // window.
                    if (this._editModeEnabled)
                        ToggleEditMode();
                };
            }
            else
            {
                // change button background image
                this.btnEditMode.ImageOptions.Image = this.imageCollection.Images[4];

                // update map with modified list

                if (this._editLocationListWindow != null)
                {
                    // Changes made in the window (such as stubs added when codes are swapped)
                    // become the form's list of unplaced locations.
                    _locationsWithCodes = this._editLocationListWindow.UpcomingLocations.ToList();
                    _editLocationListWindow.Close();
                    this._editLocationListWindow = null;
                }
            }
        }
    }
}
