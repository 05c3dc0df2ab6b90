/*
 * Loads GS1 application-identifier settings into an editable grid and saves each change of the
 * Active flag through an HTTP API. The constructor localises captions and binds an empty typed
 * list. It then starts an asynchronous load that swaps in the server's list, and locks the Ai and
 * Name columns. Each Active edit builds a fresh setting from the row's Ai and Name values and
 * posts it at once. A message appears only when a load or save fails.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraTreeList;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using System.ComponentModel;

namespace WMS.Manager.SystemSettings
{
    public partial class GS1ParserAi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used as the folder part of the grid layout file paths, e.g.
        /// "GS1ParserAi\gvGS1ParserAi.xml" for the view.
        /// </summary>
        private const string FormName = "GS1ParserAi";
        private WmsSettings _settings = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private ApiService apiService = null;
        private LocalisedString ls = null;
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Applied to the view after every successful load, not at construction.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private Dictionary<string, string> helpCaptions = new Dictionary<string, string>();
        private Domain.Manager.Internal.GeneralSettings _generalSettings = null;
        private Domain.Manager.Internal.ConnectorSetting connectorSetting = null;
        /// <summary>
        /// After a successful load the grid is bound to this same instance.
        /// </summary>
        private BindingList<GS1ParserAiSetting> _responseGS1ParserAiList = null;
        private int i = 0;
        public GS1ParserAi(WmsSettings settings)
        {
            // Order matters: the controls must exist before localising, ls before any caption
            // lookup, and apiService before the load starts. getGS1ParserAiData is async void, so
            // it returns at its first await. SetEditColumns then relies on the columns created
            // from InitGrid's empty typed list, not on the loaded data.
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            apiService = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
            this.InitGrid();
            this.getGS1ParserAiData();
            this.SetEditColumns();
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("GS1ParserAi_FormTitle");
            SetColumnCaptions();
            SetHiddenColumns();
        }
        private void SetColumnCaptions()
        {
            columnCaptions.Add("AI", ls.GetString("GS1ParserAiView_AI"));
            columnCaptions.Add("NAME", ls.GetString("GS1ParserAiView_NAME"));
            columnCaptions.Add("ACTIVE", ls.GetString("GS1ParserAiView_ACTIVE"));
        }
        /// <summary>
        /// Nothing is added, so the hidden-column list passed on each load stays empty.
        /// </summary>
        private void SetHiddenColumns()
        {
        }
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string xmlFilePath = FormName + "\\" + gridView.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        private void InitGrid()
        {
            // A typed empty list lets the grid build its columns before any data arrives.
            this.gcGS1ParserAi.DataSource = new BindingList<GS1ParserAiSetting>();

            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(this.gcGS1ParserAi, FormName, this.gcGS1ParserAi.Name + ".xml");
        }

        private async void getGS1ParserAiData()
        {
            // Every branch below, including the catch, restores the cursor and hides the loading
            // panel.
            this.Cursor = Cursors.AppStarting;

            this.gvGS1ParserAi.ShowLoadingPanel();
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("gs1-parser-ai/get");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    BindingList<GS1ParserAiSetting> responseGS1ParserAi = Newtonsoft.Json.JsonConvert.DeserializeObject<BindingList<GS1ParserAiSetting>>(responseData);
                    // A body of JSON null deserialises to null; an empty list keeps the grid bound
                    // to something valid.
                    if (responseGS1ParserAi != null)
                    {
                        _responseGS1ParserAiList = responseGS1ParserAi;
                    }
                    else
                    {
                        _responseGS1ParserAiList = new BindingList<GS1ParserAiSetting>();
                    }

                    this.gcGS1ParserAi.DataSource = _responseGS1ParserAiList;

                    string xmlFilePath = FormName + "\\" + this.gvGS1ParserAi.Name + ".xml";
                    GridLocalisation gridLocalisation = new GridLocalisation();
                    gridLocalisation.RenameAndHideColumns(this.gvGS1ParserAi, this.columnCaptions, this.hiddenColumns, xmlFilePath);

                    // Scrolls back to the first row after the data source is replaced.
                    this.gvGS1ParserAi.TopRowIndex = 0;
                    this.Cursor = Cursors.Default;
                    this.gvGS1ParserAi.HideLoadingPanel();
                }
                else
                {
                    // Only the error code from the server's response is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    this.gvGS1ParserAi.HideLoadingPanel();
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                this.gvGS1ParserAi.HideLoadingPanel();

                // Network, read and JSON errors all land here, tagged with the operation name
                // passed as the last argument.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getGS1ParseAi"));
            }
        }

        private void SetEditColumns()
        {
            // Only Active stays editable, and only its edits are sent to the server.
            this.gvGS1ParserAi.Columns["Ai"].OptionsColumn.AllowEdit = false;
            this.gvGS1ParserAi.Columns["Name"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Left empty; saving happens in CellValueChanging instead.
        /// </summary>
        private void gvGS1ParserAi_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// The server answers with a JSON boolean, and false produces the localised failure
        /// message. As async void, callers cannot await it, so overlapping edits are posted
        /// independently.
        /// </summary>
        private async void updateGS1ParserAi(GS1ParserAiSetting gs1ParserAiSetting)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                bool success = false;
                HttpResponseMessage response = await this.apiService.Client.PostAsJsonAsync("gs1-parser-ai/update", gs1ParserAiSetting);
               
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;

                        // A body that is not a boolean throws here and is caught by the inner
                        // handler, which shows the raw exception message.
                        success = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(responseData);
                        this.Cursor = Cursors.Default;

                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditGS1ParserAi_update_unsuccesful"));
                        }
                    }
                    catch (Exception e)
                    {
                        XtraMessageBox.Show(e.Message);
                    }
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
                this.Cursor = Cursors.Default;

                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "updateGS1ParserAiAsync"));
            }
        }

        /// <summary>
        /// Runs while the edit is in progress, so e.Value carries the new check state while Ai and
        /// Name are read from the row as stored. For example, ticking a cleared box posts that
        /// row's Ai and Name with Active true.
        /// </summary>
        private void gvGS1ParserAi_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Active")
            {
                GS1ParserAiSetting gs1ParserAiSetting = new GS1ParserAiSetting();  
                gs1ParserAiSetting.Ai = this.gvGS1ParserAi.GetRowCellValue(e.RowHandle, "Ai").ToString();
                gs1ParserAiSetting.Name = this.gvGS1ParserAi.GetRowCellValue(e.RowHandle, "Name").ToString();
                gs1ParserAiSetting.Active = (bool)e.Value;

                this.updateGS1ParserAi(gs1ParserAiSetting);
            }
        }
    }
}
