/*
 * Lists server-side custom procedures, builds an input box for each parameter of the chosen one,
 * runs it through the manager API and shows the returned table in a read-only grid. The
 * constructor calls LoadProcedures, which fills the combo box and selects the first entry. That
 * selection fires cbeProcedures_SelectedIndexChanged, which rebuilds the parameter panel and
 * clears the grid. The execute button then collects the non-blank parameter boxes into "name =
 * value" strings for ExecuteProcedure. The grid's saved layout file is keyed by the selected
 * procedure's SpecificName, held in currentXmlLayout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using System.Net.Http;
using Newtonsoft.Json;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Internal;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using System.Text;

namespace WMS.Manager.MasterData
{
    public partial class ViewCustomProcedure : XtraForm
    {
        /// <summary>
        /// Passed to GridLocalisation as the form key under which grid layouts are loaded and
        /// saved.
        /// </summary>
        private const string FormName = "ViewCustomProcedure";
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// SpecificName of the selected procedure, used in the layout file name; it stays empty
        /// until a procedure is selected, giving "gcViewCustomProcedure-.xml".
        /// </summary>
        private string currentXmlLayout = "";


        public ViewCustomProcedure(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            _mainRibbonControl = ribbonControl;
            InitializeComponent();

            // Must come after InitializeComponent, because LoadProcedures uses apiService and
            // writes into the designer-created combo box.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            // Runs as async void and is not awaited, so the constructor returns before the list
            // arrives and the form can show with an empty combo box.
            LoadProcedures();
        }

        private async void LoadProcedures()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                // The cursor is reset on the error path, in the catch block and again after the
                // try, so every exit ends with the default cursor.
                var response = await apiService.Client.GetAsync("customProcedure/list");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var procedureList = JsonConvert.DeserializeObject<List<ProcedureData>>(responseData);

                    // When the list deserialises to null the old items are kept, and the count
                    // check below decides on them.
                    if (procedureList != null)
                    {
                        cbeProcedures.Properties.Items.Clear();
                        for (int i = 0; i < procedureList.Count; i++)
                        {
                            cbeProcedures.Properties.Items.Add(procedureList[i]);
                        }
                    }
                    // With no procedures the combo box is made read-only. Otherwise selecting
                    // index 0 raises SelectedIndexChanged, which builds the first procedure's
                    // parameter controls.
                    if (cbeProcedures.Properties.Items.Count == 0)
                        cbeProcedures.ReadOnly = true;
                    else
                        cbeProcedures.SelectedIndex = 0;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "LoadProcedures"));
            }
            this.Cursor = Cursors.Default;
        }

        private void LocaliseFormControls()
        {
            Text = ls.GetString("ViewCustomProcedure_FormTitle");
            btnExecuteScript.Text = ls.GetString("ViewCustomProcedure_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewCustomProcedure_btnClear");
            btnExportView.Text = ls.GetString("ViewCustomProcedure_btnExport");
            nbgParameter.Caption = ls.GetString("ViewCustomProcedure_nbgParameter");
            lblDescriptionTitle.Text = ls.GetString("ViewCustomProcedure_lblDescriptionTitle");
            lblProcedureHeader.Text = ls.GetString("ViewCustomProcedure_lblProcedureHeader");

            // Both calls are empty, so localisation only changes the static captions set here.
            SetColumnCaptions();
            SetHiddenColumns();
        }


        private void SetColumnCaptions()
        {
        }

        private void SetHiddenColumns()
        {
        }

        private async void ExecuteProcedure(List<string> paramsList, string procedureName)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // The request object is serialised to a JSON string first, and that string is what
                // PostAsJsonAsync sends as the body.
                var response = await apiService.Client.PostAsJsonAsync("customProcedure/execute",
                    JsonConvert.SerializeObject(new RequestExecuteProcedure
                    {
                        ParamsList = paramsList,
                        ProcedureName = procedureName
                    }
                    ));
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // The response is a JSON string holding base64 text of UTF-8 JSON for a table.
                    // It is unwrapped in three steps: JSON string, then bytes, then DataTable.
                    string base64String = JsonConvert.DeserializeObject<string>(responseData);
                    byte[] base64EncodedBytes = System.Convert.FromBase64String(base64String);
                    string base64DecodedString = Encoding.UTF8.GetString(base64EncodedBytes); 
                    var result = JsonConvert.DeserializeObject<DataTable>(base64DecodedString);

                    // A null table becomes an empty DataTable, so the grid and the row count never
                    // work on a null source.
                    gcViewCustomProcedure.DataSource = result ?? new DataTable();
                    // Loads the per-procedure layout, for example "gcViewCustomProcedure-P1.xml"
                    // for SpecificName P1. It runs after the data is bound so the layout can apply
                    // to the new columns.
                    new GridLocalisation().InitGrid(gcViewCustomProcedure, FormName, gcViewCustomProcedure.Name + '-' + this.currentXmlLayout + ".xml"); ;

                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewCustomProcedure);
                    // Formats summaries after InitGrid, since any Sum summaries come from the
                    // layout that was just loaded.
                    SetColumnSummaryCustomFormat();
                    gvViewCustomProcedure.OptionsView.ColumnAutoWidth = false;
                    gvViewCustomProcedure.OptionsView.ShowFooter = true;
                    gvViewCustomProcedure.ClearSelection();
                    // Selects the first row only when one exists; an empty result is left with no
                    // selection.
                    if (gvViewCustomProcedure.RowCount > 0)
                        gvViewCustomProcedure.SelectRow(0);
                    this.Cursor = Cursors.Default;
                    gcViewCustomProcedure.RefreshDataSource();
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "LoadProcedures"));
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rewrites the display format of every Sum summary on every column and leaves other
        /// summary types alone. With comma grouping and dot decimals, 1234567.891 shows as
        /// "VSOTA=1,234,567.89", and a sum of 0 shows as "VSOTA=" because the pattern uses only
        /// optional digits.
        /// </summary>
        private void SetColumnSummaryCustomFormat()
        {
            for (int i = 0; i < gvViewCustomProcedure.Columns.Count; i++)
            {
                if (gvViewCustomProcedure.Columns[i].Summary.Count > 0)
                {
                    for (int j = 0; j < gvViewCustomProcedure.Columns[i].Summary.Count; j++)
                    {
                        if (gvViewCustomProcedure.Columns[i].Summary[j].SummaryType == DevExpress.Data.SummaryItemType.Sum)
                            gvViewCustomProcedure.Columns[i].Summary[j].DisplayFormat = "VSOTA={0:#,###,###.##}";
                    }
                }
            }
        }

        private void SBGridExport_Click(object sender, EventArgs e)
        {
            // Prompts only above 1000 rows, so exactly 1000 exports without asking. Both No and
            // Cancel stop the export.
            if (gvViewCustomProcedure.DataRowCount > 1000)
            {
                DialogResult r = DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (r != DialogResult.Yes)
                    return;
            }

            new GridExporter().ShowPreview(gcViewCustomProcedure, gvViewCustomProcedure, Name);
        }

        /// <summary>
        /// Resets only how the grid shows the data: column filters, grouping and find-panel text.
        /// The parameter boxes and the loaded rows are kept.
        /// </summary>
        private void SBClearFilter_Click(object sender, EventArgs e)
        {
            gvViewCustomProcedure.ClearColumnsFilter();
            gvViewCustomProcedure.ClearGrouping();
            gvViewCustomProcedure.FindFilterText = "";
        }

        private void gvViewCustomProcedure_ColumnFilterChanged(object sender, EventArgs e)
        {
            // Keeps the ribbon row count in step with the filtered row count.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewCustomProcedure);
        }


        private void confirmSQLFilterBtn_Click(object sender, EventArgs e)
        {
            // Does nothing when no procedure is selected, for example when the list came back
            // empty.
            var selectedProcedure = cbeProcedures.SelectedItem as ProcedureData;
            if (selectedProcedure != null)
            {
                List<string> paramsList = new List<string>();
                for (int i = 0; i < pnlParameter.Controls.Count; i++)
                {
                    // Only TextEdits carry a ProcedureParameter in Tag; the labels in the same
                    // panel are skipped by this type check.
                    if (pnlParameter.Controls[i] is TextEdit)
                    {
                        ProcedureParameter procedureParam = (ProcedureParameter)pnlParameter.Controls[i].Tag;
                        string paramValue = ((TextEdit)pnlParameter.Controls[i]).Text;
                        // Blank boxes are left out instead of sent empty. The hidden FIRM box is
                        // filled in advance, so it is always sent; for example "Qty = 5".
                        if (!String.IsNullOrWhiteSpace(paramValue))
                        {
                            paramsList.Add(String.Format("{0} = {1}", procedureParam.ParamName, paramValue));
                        }
                    }
                }
                ExecuteProcedure(paramsList, selectedProcedure.SpecificName);
            }

        }

        private void ProcedureView_Activated(object sender, EventArgs e)
        {
            // Refreshes the shared ribbon row count whenever this form becomes active, since other
            // forms write to the same ribbon.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewCustomProcedure);
        }

        private void cbeProcedures_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Removes the old procedure's parameter controls, data and columns so that none of
            // them carry over to the new one.
            pnlParameter.Controls.Clear();
            gcViewCustomProcedure.DataSource = null;
            gcViewCustomProcedure.RefreshDataSource();
            gvViewCustomProcedure.Columns.Clear();

            var selectedProcedure = cbeProcedures.SelectedItem as ProcedureData;
            if (selectedProcedure != null)
            {
                this.currentXmlLayout = selectedProcedure.SpecificName;
                lblDescription.Text = selectedProcedure.Description;
                lblVersion.Text = selectedProcedure.Version;
                for (int i = 0; i < selectedProcedure.ParameterList.Count; i++)
                {
                    nbgParameter.Visible = true;
                    bool isFirm = false;
                    // A parameter named FIRM in any letter case is filled from the settings' Firm
                    // and hidden together with its label.
                    if (selectedProcedure.ParameterList[i].Name.ToUpper() == "FIRM") isFirm = true;

                    TextEdit tb = new TextEdit();
                    tb.Dock = DockStyle.Top;
                    tb.Name = selectedProcedure.ParameterList[i].Name;
                    tb.Tag = selectedProcedure.ParameterList[i];
                    // Only string parameters get a length limit taken from MaxLength.
                    if (selectedProcedure.ParameterList[i].DataType == ParameterDataType.str)
                        tb.Properties.MaxLength = selectedProcedure.ParameterList[i].MaxLength;
                    if (isFirm)
                    {
                        tb.Visible = false;
                        tb.Text = _settings.Firm.ToString();
                    }
                    // The box is added before its label. With both docked to the top, the control
                    // added later sits higher, so each label appears above its box.
                    pnlParameter.Controls.Add(tb);
                    LabelControl lbl = new LabelControl();
                    lbl.Dock = DockStyle.Top;
                    lbl.Text = selectedProcedure.ParameterList[i].Name;
                    lbl.Name = "lbl" + selectedProcedure.ParameterList[i].Name;
                    lbl.Padding = new System.Windows.Forms.Padding(5);
                    lbl.Tag = selectedProcedure.ParameterList[i];
                    lbl.Visible = !isFirm;
                    pnlParameter.Controls.Add(lbl);

                }
            }
            // Recomputes the group's visibility after the loop, which can reverse the true set
            // inside it.
            showOrHideParams();
        }

        /// <summary>
        /// Hides the parameter group when no control in the panel reports itself visible, for
        /// example when the only parameter is FIRM or there are none.
        /// </summary>
        private void showOrHideParams()
        {
            bool isVisible = false;
            for (int i = 0; i < pnlParameter.Controls.Count; i++)
            {
                if (pnlParameter.Controls[i].Visible == true)
                    isVisible = true;
            }
            nbgParameter.Visible = isVisible;
        }

        private void ProcedureViews_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears column filters before saving, so the saved layout holds no filter for the
            // next load.
            gvViewCustomProcedure.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcViewCustomProcedure, FormName, gcViewCustomProcedure.Name + '-' + this.currentXmlLayout + ".xml"); ;
        }


    }
}
