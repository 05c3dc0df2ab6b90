/*
 * Edits one warehouse location in a dialog and saves it through the warehouse HTTP API. The
 * constructor shows either the supplied Location or a newly created one and fills the status and
 * usage combos from localized strings. It also starts two async requests: one fills the location
 * type combo, and one loads the location search result into the tree behind the parent picker. On
 * confirm the editor values are written back into the same Location object, and the barcode and
 * type are checked. A status change needs a permission bit and a Yes answer, and the object is
 * then posted to the add or edit endpoint; a true reply closes the form with OK and leaves the
 * chosen type's description in _locationDescription.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using System.Linq;
using DevExpress.XtraEditors.Mask;

namespace WMS.Manager.Warehouse
{
    public partial class EditLocation : XtraForm
    {
        #region fields
        /// <summary>
        /// The Location being edited. When the constructor receives null, LoadValues replaces it
        /// with a new instance. btnConfirm_Click writes the editor values into this same object
        /// before posting it, so a caller's instance is changed in place even when validation then
        /// stops the save.
        /// </summary>
        private Domain.Manager.Internal.Location _location;
        /// <summary>
        /// Set only by LoadValues when no Location was supplied; decides between the add and edit
        /// calls in btnConfirm_Click.
        /// </summary>
        private bool isNewLocation = false;
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Filled just before the form closes with OK, with the Description of the chosen location
        /// type, so the opener can read it afterwards.
        /// </summary>
        public string _locationDescription;
        /// <summary>
        /// Result of the location search; bound as the data source of treeListParentLocation and
        /// searched by ChildId to preselect the current parent.
        /// </summary>
        private List<ResponseLocation> _locationsList = null;
        /// <summary>
        /// Kept so btnConfirm_Click can map the combo selection back to a type Id; stays null until
        /// the type request succeeds.
        /// </summary>
        private List<Domain.Manager.Internal.LocationType> _locationTypeList = null;
        private LocalisedString ls = null;

        /// <summary>
        /// Filled by LocaliseFormControls and handed, together with columnCaptions, to
        /// GridLocalisation after the tree has been loaded.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        #endregion

        #region CTORS
        /// <summary>
        /// LoadValues must run before the loaders below, since it creates _location for a new entry
        /// and they read it. getLocationTypesAsync and getLocationData are async void, so the
        /// constructor goes on at their first await and their results are applied later on the UI
        /// thread. LocaliseFormControls fills the column collections synchronously here, and
        /// getLocationData uses them once its response arrives.
        /// </summary>
        public EditLocation(WmsSettings settings, Domain.Manager.Internal.Location location)
        {
            _location = location;
            _settings = settings;

            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");

            LoadValues(null);
            LoadLocationTypeAndStatus();
            LoadParentLocationTree();

            LocaliseFormControls();
        }
        #endregion

        #region methods
        private void LoadParentLocationTree()
        {
            // Both branches request the location search; the first appends whatever
            // ParseFilterQueryForUrl returns as the query part.
            if (_location != null)
            {
                getLocationData(ParseFilterQueryForUrl());
            }
            else
                getLocationData("");
        }
        private void LoadLocationTypeAndStatus()
        {
            getLocationTypesAsync();
            getLocationStatus();
            getUsageTypes();
        }
        private string ParseFilterQueryForUrl()
        {
            // The dictionary stays empty, so the result depends only on how
            // UriFriendly.getParameterString treats no parameters.
            Dictionary<string, string> parametersList = new Dictionary<string, string>();

            return UriFriendly.getParameterString(parametersList);
        }

        /// <summary>
        /// Fetches location types and fills cbLocationType; being async void it cannot be awaited,
        /// so the combo is filled only after the reply arrives.
        /// </summary>
        private async void getLocationTypesAsync()
        {
            try
            {
                // The AppStarting cursor marks background work; it is reset to Default on each
                // path below: success, error status or exception.
                Cursor = System.Windows.Forms.Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("location/type_list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<Domain.Manager.Internal.LocationType> locationTypeList = JsonConvert.DeserializeObject<List<Domain.Manager.Internal.LocationType>>(responseData);
                    if (locationTypeList != null)
                    {
                        foreach (Domain.Manager.Internal.LocationType lt in locationTypeList)
                        {
                            // Two known type Ids get localized descriptions in place of the server
                            // text. btnConfirm_Click later matches the selection by Description,
                            // so these replaced strings are what it compares.
                            if (lt.Id == (int)Constants.LocationType.REGAL)
                                lt.Description = ls.GetString("LocationType_REGAL");
                            else if (lt.Id == (int)Constants.LocationType.GROUND)
                                lt.Description = ls.GetString("LocationType_GROUND");
                        }
                        // The items are the LocationType objects themselves, not strings;
                        // InsertNewLocation and UpdateLocation cast EditValue back to
                        // LocationType.
                        cbLocationType.Properties.Items.AddRange(locationTypeList);
                        _locationTypeList = locationTypeList;

                        if (_location != null)
                        {
                            // Selects the entry whose Id equals the stored type. If none matches,
                            // the combo stays empty and confirming reports that no type was
                            // chosen.
                            foreach (Domain.Manager.Internal.LocationType lt in cbLocationType.Properties.Items)
                            {
                                if (lt.Id == _location.Id_location_type)
                                {
                                    cbLocationType.EditValue = lt;
                                }
                            }
                        }
                    }

                    Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    // A non-success status is turned into a CustomHTTPErrorDetail, and only its
                    // eCode is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationTypesAsync"));
            }
        }

        private void getLocationStatus()
        {
            // Item order matters: index 0 means active and index 1 inactive, and btnConfirm_Click
            // uses the same indexes to detect and apply a status change.
            cbLocationStatus.Properties.Items.Add(ls.GetString("Status_ACTIVE_LOCATION"));
            cbLocationStatus.Properties.Items.Add(ls.GetString("Status_INACTIVE_LOCATION"));

            if (_location != null)
            {
                // A status that matches neither constant leaves the combo without a selection.
                if (_location.id_status == (int)Constants.LocationStatus.ACTIVE_LOCATION)
                    cbLocationStatus.SelectedIndex = 0;
                else if (_location.id_status == (int)Constants.LocationStatus.NONACTIVE_LOCATION)
                    cbLocationStatus.SelectedIndex = 1;
            }
        }

        private void getUsageTypes()
        {
            // Index 0 is commission and 1 is silos. btnConfirm_Click stores SelectedIndex + 1, so
            // this order has to line up with the numeric usage types compared below.
            cbUsageType.Properties.Items.Add(ls.GetString("UsageType_COMMISSION"));
            cbUsageType.Properties.Items.Add(ls.GetString("UsageType_SILOS"));

            // Defaults to the first entry, so a location whose usage_type matches neither constant
            // still submits a usage type (index 0 gives 1).
            cbUsageType.SelectedIndex = 0;

            if (_location != null)
            {
                if (_location.usage_type == (int)Constants.UsageType.COMMISSION)
                    cbUsageType.SelectedIndex = 0;
                else if (_location.usage_type == (int)Constants.UsageType.SILOS)
                    cbUsageType.SelectedIndex = 1;
            }
        }

        private void LoadValues(ResponseLocation responseLoc)
        {
            // Called with null from the constructor, the form shows the stored Location, creating
            // an empty one for the add case. With a ResponseLocation it shows that record instead
            // and makes the code, weight, type and parent editors read-only. Name, status, usage
            // type and both check boxes stay editable.
            if (responseLoc == null)
            {
                if (_location == null)
                {
                    btnConfirm.Text = ls.GetString("EditLocation_btnConfirm_add");
                    _location = new Domain.Manager.Internal.Location();
                    isNewLocation = true;
                }
                else
                    btnConfirm.Text = ls.GetString("EditLocation_btnConfirm_edit");

                txtId.Text = _location.location_id.ToString();
                txtName.Text = _location.name;
                txtBarcode.Text = _location.barcode;
                txtCode.Text = _location.code;
                txtAlternateCode.Text = _location.alternate_code;
                // Weight is nullable, and Convert.ToString on a null value yields an empty string.
                // A location without weight therefore shows an empty box, while 250 shows "250".
                txtWeight.Text = Convert.ToString(_location.Weight);
                ceSyncWithErp.Checked = _location.sync_with_erp;
                ceBlockade.Checked = _location.blockade;
            }
            else
            {
                txtId.Text = responseLoc.ChildId.ToString();
                txtName.Text = responseLoc.Name;
                txtBarcode.Text = responseLoc.Barcode;
                txtCode.Text = responseLoc.Code;
                txtAlternateCode.Text = responseLoc.Alternate_code;
                txtWeight.Text = Convert.ToString(responseLoc.Weight);
                cbLocationType.EditValue = responseLoc.Location_description;
                ceSyncWithErp.Checked = responseLoc.Sync_with_erp;
                ceBlockade.Checked = responseLoc.Blockade;

                if (responseLoc.Id_status == (int)Constants.LocationStatus.ACTIVE_LOCATION)
                    cbLocationStatus.EditValue = ls.GetString("Status_ACTIVE_LOCATION");
                else if (responseLoc.Id_status == (int)Constants.LocationStatus.NONACTIVE_LOCATION)
                    cbLocationStatus.EditValue = ls.GetString("Status_INACTIVE_LOCATION");

                txtBarcode.ReadOnly = true;
                txtCode.ReadOnly = true;
                txtAlternateCode.ReadOnly = true;
                txtWeight.ReadOnly = true;
                cbLocationType.ReadOnly = true;
                treeListLookUpParentLocation.ReadOnly = true;
            }

            // The blockade check box stays visible only when the location's id equals its parent
            // id: id 7 with parent 7 keeps it, id 7 with parent 3 hides it. The test reads
            // _location even when a ResponseLocation was shown.
            if (_location.location_id != _location.Parent_location_id)
            {
                lciBlockade.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        private void fillTree()
        {
            // Setting the key and parent field names here replaces the designer's tempParent. The
            // tree then nests each ResponseLocation under the record whose ChildId equals its
            // ParentId.
            treeListParentLocation.DataSource = _locationsList;
            treeListParentLocation.ParentFieldName = "ParentId";
            treeListParentLocation.KeyFieldName = "ChildId";
            treeListParentLocation.CollapseAll();
            treeListParentLocation.BestFitColumns(true);

            // moramo dodeliti pravo drevo v popup (popup nima svojega drevesa, temveč se poveže na se obstoječe drevo)
            if( treeListLookUpParentLocation.Properties.TreeList.DataSource != null )
            {
                // Preselects the current parent by matching Parent_location_id against ChildId.
                // When nothing matches, EditValue stays null and the editor shows the NullText set
                // in the designer.
                ResponseLocation parentLocation = _locationsList.FirstOrDefault(q => q.ChildId == _location.Parent_location_id);
                if( parentLocation != null )
                {
                    treeListLookUpParentLocation.EditValue = parentLocation;
                }
            }
        }
        #endregion

        #region API methods
        /// <summary>
        /// Loads locations for the parent picker. On success it fills the tree and applies column
        /// captions; on failure it shows the error code and leaves the tree unbound.
        /// </summary>
        private async void getLocationData(string parametersUrl)
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("location/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseLocationList responseLocationList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);
                    // A null deserialization result is replaced by an empty list before the tree
                    // is filled.
                    if (responseLocationList != null)
                        _locationsList = responseLocationList.LocationsList;
                    else
                        _locationsList = new List<ResponseLocation>();

                    fillTree();

                    // The layout file path joins a fixed folder with the tree control's name. By
                    // now LocaliseFormControls has filled columnCaptions and hiddenColumns in the
                    // constructor.
                    string xmlFilePath = @"EditLocations\" + treeListParentLocation.Name + ".xml";
                    new GridLocalisation().RenameAndHideColumns(treeListParentLocation, columnCaptions, hiddenColumns, xmlFilePath);

                    Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationData"));
            }
        }
        #endregion

        #region localisation
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditLocation_FormTitle");

            lciName.Text = ls.GetString("EditLocation_lciName");
            lciCode.Text = ls.GetString("EditLocation_lciCode");
            lciBarcode.Text = ls.GetString("EditLocation_lciBarcode");
            lciAlternateCode.Text = ls.GetString("EditLocation_lciAlternateCode");
            lciWeight.Text = ls.GetString("EditLocation_lciWeight");
            lciLocationType.Text = ls.GetString("EditLocation_lciLocationType");
            lciParentLocation.Text = ls.GetString("EditLocation_lciParentLocation");
            lciLocationStatus.Text = ls.GetString("EditLocation_lciLocationStatus");
            lciUsageType.Text = ls.GetString("EditLocation_lciUsageType");
            ceSyncWithErp.Text = ls.GetString("EditLocation_ceSyncWithErp");
            ceBlockade.Text = ls.GetString("EditLocation_ceBlockade");
            btnCancel.Text = ls.GetString("EditLocation_btnCancel");

            SetColumnCaptions();
            SetHiddenColumns();
        }
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so this can run only once per form instance;
        /// the constructor calls it once through LocaliseFormControls.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("NAME", ls.GetString("ResponseLocation_NAME"));
            columnCaptions.Add("WEIGHT", ls.GetString("ResponseLocation_WEIGHT"));
            columnCaptions.Add("BARCODE", ls.GetString("ResponseLocation_BARCODE"));
            columnCaptions.Add("CODE", ls.GetString("ResponseLocation_CODE"));
            columnCaptions.Add("ALTERNATE_CODE", ls.GetString("ResponseLocation_ALTERNATE_CODE"));
            columnCaptions.Add("LOCATION_DESCRIPTION", ls.GetString("ResponseLocation_LOCATION_DESCRIPTION"));
        }
        private void SetHiddenColumns()
        {
            // Column keys are upper-case, the same style as columnCaptions; the id and parent-id
            // columns are hidden from the picker.
            hiddenColumns.Add("CHILDID");
            hiddenColumns.Add("PARENTID");
            hiddenColumns.Add("WEIGHT");
            hiddenColumns.Add("LOCATION_DESCRIPTION");
            hiddenColumns.Add("ALTERNATE_CODE");
        }
        #endregion

        #region dogodki
        /// <summary>
        /// Copies the editors into _location first and validates afterwards. A missing barcode
        /// returns at once, while a missing type is reported only after the parent, sync and
        /// blockade values have also been copied. Nothing is posted unless both checks pass.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            bool isCorrect = true; //za preverit ali je location type izbran

            _location.name = txtName.Text;
            // Whitespace-only text is stored as null, but other text is stored untrimmed: " A1 "
            // keeps its spaces, while "   " becomes null.
            _location.code = string.IsNullOrEmpty(txtCode.Text.Trim()) == true ? null : txtCode.Text;
            _location.barcode = string.IsNullOrEmpty(txtBarcode.Text.Trim()) == true ? null : txtBarcode.Text;
            _location.alternate_code = string.IsNullOrEmpty(txtAlternateCode.Text.Trim()) == true ? null : txtAlternateCode.Text;
            // The designer mask accepts only a digit string starting with 1 to 9, so "250" becomes
            // 250. Empty text clears the weight to null.
            _location.Weight = string.IsNullOrEmpty(txtWeight.Text.Trim()) == true ? null : (int?)Convert.ToInt32(txtWeight.Text);
            // Index plus one: the second entry (silos) is stored as 2.
            _location.usage_type = cbUsageType.SelectedIndex + 1;

            // Checked after the null conversion above, so blank or whitespace-only input is
            // rejected here.
            if (string.IsNullOrWhiteSpace(_location.barcode))
            {
                XtraMessageBox.Show(ls.GetString("EditLocation_BarcodeMandatory"));
                return;
            }

            if (cbLocationType.EditValue != null)
            {
                // Maps the selection back by comparing each type's Description with the string
                // form of EditValue. If none matches, Id_location_type keeps its previous value.
                foreach (Domain.Manager.Internal.LocationType lt in _locationTypeList)
                {
                    if (lt.Description == cbLocationType.EditValue.ToString())
                    {
                        _location.Id_location_type = lt.Id;
                    }
                }
            }
            else
            {
                isCorrect = false;
            }

            if (cbLocationStatus.EditValue != null)
            {

                // Only a real change is gated: stored active with the second entry chosen, or
                // stored inactive with the first. If the stored status is neither constant, the
                // combo choice is not applied at all.
                if (
                    (_location.id_status == (int)Constants.LocationStatus.ACTIVE_LOCATION && cbLocationStatus.SelectedIndex == 1)
                    || (_location.id_status == (int)Constants.LocationStatus.NONACTIVE_LOCATION && cbLocationStatus.SelectedIndex == 0)
                    )
                {
                    
                    // The permission list is indexed by the DefAppPermissions value. The length
                    // check keeps a shorter list from throwing, and the bit must be true.
                    if( _settings != null
                        && _settings.WorkerGroupPermissions != null
                        && _settings.WorkerGroupPermissions.Count > (int)DefAppPermissions.ACT_CHANGE_LOCATION_STATUS
                        && _settings.WorkerGroupPermissions[(int)DefAppPermissions.ACT_CHANGE_LOCATION_STATUS].Bit_value.Value )
                    {
                        var result = DevExpress.XtraEditors.XtraMessageBox.Show(new XtraMessageBoxArgs()
                        {
                            Text = ls.GetString("location_CHANGE_LOCATION_STATUS_WARNING"),
                            Caption = "",
                            Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No }
                        });
                        // Answering No abandons the whole save and leaves the form open; Yes
                        // writes the new status constant.
                        if (result == DialogResult.Yes)
                        {
                            if (cbLocationStatus.SelectedIndex == 0)
                                _location.id_status = (int)Constants.LocationStatus.ACTIVE_LOCATION;
                            else if (cbLocationStatus.SelectedIndex == 1)
                                _location.id_status = (int)Constants.LocationStatus.NONACTIVE_LOCATION;
                            else
                                XtraMessageBox.Show(ls.GetString("EditLocation_locationStatusNotSelected"));
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Without permission the user is told, but the save still continues with
                        // the stored status unchanged.
                        XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_LOCATION_STATUS"));
                    }
                    
                }
                
            }

            // shranjujemo ChildId - torej izbrano lokacijo (treeListLookUpParentLocation.EditValue -> ResponseLocation zapis v treeListLookUpParentLocation.EditValue)
            if( treeListLookUpParentLocation.EditValue != null )
            {
                _location.Parent_location_id = ((Domain.Manager.Response.ResponseLocation)treeListLookUpParentLocation.EditValue).ChildId;
            }
            _location.sync_with_erp = ceSyncWithErp.Checked;
            _location.blockade = ceBlockade.Checked;

            if (!isCorrect)
            {
                XtraMessageBox.Show(ls.GetString("EditLocation_LocationTypeNotSelected"));
                return;
            }
            else
            {
                // isNewLocation picks add versus edit. Both are async void, so this handler
                // returns before the response arrives, and the form closes only from their success
                // paths.
                if (isNewLocation)
                {
                    InsertNewLocation(_location);
                }
                else
                {
                    UpdateLocation(_location);
                }
            }
        }
        private async void InsertNewLocation(Domain.Manager.Internal.Location location)
        {
            try
            {
                // The body is the Location serialized as JSON; the reply is read as a bare JSON
                // boolean.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("location/add"), location);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = System.Windows.Forms.Cursors.Default;
                        if (!success)
                        {
                            // ne uspemo vpisati lokacoje -> šifra lokacije v skladišču že obstaja
                            XtraMessageBox.Show(string.Format(ls.GetString("InsertNewLocation_location_code_in_warehouse_already_exists"), location.code));
                        }
                        else
                        {
                            // The combo value is cast back to LocationType only here. Its
                            // Description becomes _locationDescription before the form closes with
                            // OK.
                            Domain.Manager.Internal.LocationType locationType = (Domain.Manager.Internal.LocationType)cbLocationType.EditValue;
                            this._locationDescription = locationType.Description;
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures while reading the reply or building the result, such as a body
                        // that is not a boolean, are shown as the raw exception message, and the
                        // form stays open.
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "InsertNewLocation"));
            }
        }
        private async void UpdateLocation(Domain.Manager.Internal.Location location)
        {
            try
            {
                // Same flow as InsertNewLocation, but the Location goes to the edit endpoint.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("location/edit"), location);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = System.Windows.Forms.Cursors.Default;
                        // A false reply shows nothing and keeps the form open, so the user can
                        // retry or cancel.
                        if (!success)
                        {
                        }
                        else
                        {
                            Domain.Manager.Internal.LocationType locationType = (Domain.Manager.Internal.LocationType)cbLocationType.EditValue;
                            this._locationDescription = locationType.Description;
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                        }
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
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "UpdateLocation"));
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also carries DialogResult.Cancel from the designer and is the form's
            // CancelButton, so a ShowDialog caller gets Cancel.
            this.Close();
        }
        #endregion
    }
}
