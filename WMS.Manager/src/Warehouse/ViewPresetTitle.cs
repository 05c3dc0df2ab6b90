/*
 * Shows preset titles fetched from the manager web API in a read-only grid, lets the user create
 * or edit one in an EditPresetTitle dialog, and deletes the checked rows from a row context menu.
 * The constructor must fill the caption and hidden-column maps before the first load, because each
 * load applies them to the grid. Every successful create, edit or delete reloads the whole list
 * from the server into _presetTitlesList. The load and delete methods are async void, so callers
 * cannot await them. Each of these methods restores the cursor and hides the loading panel on
 * success, HTTP error and exception alike.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common.Settings;
using WMS.Manager.Settings;
using DevExpress.XtraBars.Ribbon;

namespace WMS.Manager.Warehouse
{
    public partial class ViewPresetTitle : XtraForm
    {
        /// <summary>
        /// Also used by the designer as the form's Name, and as the folder part of the grid layout
        /// file path.
        /// </summary>
        private const string FormName = "ViewPresetTitle";
        /// <summary>
        /// Grid column whose display format is set to "g" (short date and time) after every reload.
        /// </summary>
        private const string OrderFieldName = "Insert_datetime";

        ApiService apiService = null;
        WmsSettings _settings = null;
        List<ResponsePresetTitle> _presetTitlesList = null;
        RibbonControl _mainRibbonControl = null;

        LocalisedString ls = null;

        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// ls must exist before LocaliseFormControls, and apiService before getPresetTitleData. The
        /// first load is fire-and-forget, so the constructor returns before any rows arrive.
        /// </summary>
        public ViewPresetTitle(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            InitGrid();
            getPresetTitleData();
            LayoutControl.AllowCustomizationDefaultValue = false;
        }

        private void InitGrid()
        {
            // Forces the view to be created, and binds an empty list so the grid has columns
            // before InitGrid applies its saved layout.
            gcPresetTitles.ForceInitialize();
            gcPresetTitles.DataSource = new List<ResponsePresetTitle>();
            new GridLocalisation().InitGrid(gcPresetTitles, FormName, gcPresetTitles.Name + ".xml");
        }


        private void btnFilter_Click(object sender, EventArgs e)
        {
            getPresetTitleData();
        }

        /// <summary>
        /// Sends no filter values and always requests the full list, so the Filter button and every
        /// refresh after an edit run the same search.
        /// </summary>
        private async void getPresetTitleData()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvPresetTitles.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("preset-title/search");
                if (response.IsSuccessStatusCode)
                {
                    //Get response data
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ResponsePresetTitle> responsePresetTitleList = JsonConvert.DeserializeObject<List<ResponsePresetTitle>>(responseData);
                    // A body that deserializes to null, such as the JSON literal null, is replaced
                    // by an empty list, so the grid is never bound to null.
                    if (responsePresetTitleList != null)
                        _presetTitlesList = responsePresetTitleList;
                    else
                        _presetTitlesList = new List<ResponsePresetTitle>();
                    gcPresetTitles.DataSource = _presetTitlesList;
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPresetTitles);

                    gvPresetTitles.OptionsView.ColumnAutoWidth = false;
                    gvPresetTitles.ClearSelection();
                    // Captions and hidden columns are applied after every bind, using the layout
                    // file at FormName\gvPresetTitles.xml.
                    string xmlFilePath = FormName + @"\" + gvPresetTitles.Name + ".xml";
                    new GridLocalisation().RenameAndHideColumns(gvPresetTitles, columnCaptions, hiddenColumns, xmlFilePath);
                    gvPresetTitles.Columns[OrderFieldName].DisplayFormat.FormatString = "g";
                    gcPresetTitles.RefreshDataSource();

                    this.Cursor = Cursors.Default;
                    gvPresetTitles.HideLoadingPanel();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    // Only the error code from the response is shown to the user.
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvPresetTitles.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvPresetTitles.HideLoadingPanel();
                // The "getLocationData" label is passed through as the context for the error text.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationData"));
            }
        }

        private void LocaliseFormControls()
        {
            //FormTitle
            this.Text = ls.GetString("ViewPresetTitle_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnClear.Text = ls.GetString("Button_btnClear");
            btnExport.Text = ls.GetString("Button_btnExport");
            btnNewPreset.Text = ls.GetString("ViewPresetTitle_btnNewPreset");

            //Datagrid column captions
            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this and SetHiddenColumns must run only
        /// once per form instance.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("Column_ID"));
            columnCaptions.Add("TITLE", ls.GetString("Column_TITLE"));
            columnCaptions.Add("INSERT_DATETIME", ls.GetString("Column_INSERT_DATETIME"));
        }

        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
        }

        /// <summary>
        /// Passing null opens the dialog for a new title. The list is reloaded only when the dialog
        /// closes with OK.
        /// </summary>
        private void btnNewLocation_Click(object sender, EventArgs e)
        {
            using (var childForm = new EditPresetTitle(null, _settings))
            {
                childForm.StartPosition = FormStartPosition.CenterParent;
                childForm.ShowDialog();
                if (childForm.DialogResult == DialogResult.OK)
                {
                    getPresetTitleData();
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears only the navigation filter controls. No reload happens until Filter is
            // pressed.
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // More than 1000 rows asks first. Exactly 1000 rows goes straight to the preview. Any
            // answer other than Yes, including Cancel or closing the box, aborts the export.
            if (gvPresetTitles.DataRowCount > 1000)
            {
                DialogResult msgResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (msgResult != DialogResult.Yes)
                    return;
            }
            // base.Name is FormName, as set in the designer.
            new GridExporter().ShowPreview(gcPresetTitles, gvPresetTitles, base.Name);
        }

        private void gvLocationGroups_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick carries no position, so the screen mouse position is converted to grid
            // coordinates and hit-tested. Only data cells open the editor.
            Point pt = gcPresetTitles.PointToClient(Control.MousePosition);
            GridHitInfo info = gvPresetTitles.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int rowhandle = info.RowHandle;
                // The auto-filter row also reports InRowCell, but it holds no ResponsePresetTitle,
                // so it is skipped.
                if (rowhandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    ShowEditLocationGroups((ResponsePresetTitle)gvPresetTitles.GetRow(rowhandle));
                }
            }
        }

        private void ShowEditLocationGroups(ResponsePresetTitle locationGroup)
        {
            using (var childForm = new EditPresetTitle(locationGroup, _settings))
            {
                childForm.StartPosition = FormStartPosition.CenterParent;
                childForm.ShowDialog();
                if (childForm.DialogResult == DialogResult.OK)
                {
                    getPresetTitleData();
                }
            }
        }

        /// <summary>
        /// Replaces the default row menu with one delete item. That item acts on all checked rows,
        /// which need not include the row that was right-clicked. With nothing checked it carries
        /// an empty list.
        /// </summary>
        private void gvLocationGroups_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();

                int[] rowHandles = gvPresetTitles.GetSelectedRows();
                List<ResponsePresetTitle> selOrdList = new List<ResponsePresetTitle>();
                for (int j = 0; j < rowHandles.Length; j++)
                {
                    selOrdList.Add((ResponsePresetTitle)gvPresetTitles.GetRow(rowHandles[j]));
                }

                menu.Items.Add(CreateSubMenuDeletePresetTitle(selOrdList));
            }
        }

        DXMenuItem CreateSubMenuDeletePresetTitle(List<ResponsePresetTitle> selDocumentList)
        {
            // The selected rows travel in Tag to MoveDocumentDeletePresetTitle_Click. The icon is
            // set only when its key is in the image collection.
            DXMenuItem subMenuCancelSalesOrder = new DXMenuItem(ls.GetString("ViewPrestTitle_delete"), new EventHandler(MoveDocumentDeletePresetTitle_Click));
            subMenuCancelSalesOrder.Tag = selDocumentList;
            if (navbarImageCollection.Images.Keys.Contains("cancel_16x16.png"))
                subMenuCancelSalesOrder.Image = navbarImageCollection.Images["cancel_16x16.png"];
            return subMenuCancelSalesOrder;
        }

        async void MoveDocumentDeletePresetTitle_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("ViewPrestTitle_delete_title");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
            DialogResult result = XtraMessageBox.Show(args);
            if (result == DialogResult.Yes)
            {
                // deletePresetTitle is not awaited, so the next line runs at its first await,
                // before the server answers. deletePresetTitle sets its own cursor states.
                deletePresetTitle((List<ResponsePresetTitle>)item.Tag);
                this.Cursor = Cursors.Default;
            }
        }

        private async void deletePresetTitle(List<ResponsePresetTitle> presetTitle)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvPresetTitles.ShowLoadingPanel();

                // The list is first serialized to a JSON string, and PostAsJsonAsync then
                // serializes that string again. The body is therefore a JSON string literal that
                // contains the array text.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("preset-title/delete"), JsonConvert.SerializeObject(presetTitle));

                if (response.IsSuccessStatusCode)
                {
                    // On success the loading panel stays up, because getPresetTitleData hides it
                    // when the reload finishes.
                    getPresetTitleData();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvPresetTitles.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvPresetTitles.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "deletePresetTitle"));
            }
        }


    }
}
