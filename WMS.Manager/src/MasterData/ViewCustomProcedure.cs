/*
 * Lets the user pick a server-side custom procedure, fill in its parameters and view the returned
 * table in a grid. The constructor requests the procedure list. Selecting a procedure rebuilds the
 * parameter editors from its ParameterList. The execute button turns the non-empty editor values
 * into "name = value" strings and posts them with the procedure's SpecificName. The reply is a
 * JSON string holding Base64 of UTF-8 JSON, which becomes a DataTable. Grid layouts are saved and
 * restored per procedure, using a file name built from the grid name and currentXmlLayout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using Newtonsoft.Json;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;

using WMS.Domain.Manager.Request;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;


namespace WMS.Manager.MasterData
{
    public class ViewCustomProcedure : XtraForm
    {
        /// <summary>
        /// Used both as the form's Name and as the key under which GridLocalisation loads and saves
        /// grid layouts.
        /// </summary>
        private const string FormName = "ViewCustomProcedure";
        private SplitContainerControl splitContainerControl;
        private NavBarControl navBarFilter;
        private NavBarGroup nbgParameter;
        private PanelControl panelControl3;
        private ComboBoxEdit cbeProcedures;
        private LabelControl lblProcedureHeader;
        private SimpleButton btnFilterClear;
        private SimpleButton btnExportView;
        private SimpleButton btnExecuteScript;
        private GridControl gcViewCustomProcedure;
        private GridView gvViewCustomProcedure;
        private NavBarGroupControlContainer navBarGroupControlContainer1;
        private PanelControl pnlParameter;
        private PanelControl pnlDescription;
        private LabelControl lblDescriptionTitle;
        private LabelControl lblDescription;
        private LabelControl lblVersion;
        private XtraScrollableControl xtraScrollableControl1;
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;

        /// <summary>
        /// SpecificName of the selected procedure, used in the layout file name: a procedure "X"
        /// gives "gcViewCustomProcedure-X.xml". It stays empty until a procedure is selected.
        /// </summary>
        private string currentXmlLayout = "";
        /// <summary>
        /// Set only after a successful execution. A selection change saves the grid layout only
        /// when this is true, so a grid that never showed results does not overwrite a stored
        /// layout.
        /// </summary>
        private bool displayData = false;
        private IContainer components = null;

        public ViewCustomProcedure(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            _mainRibbonControl = ribbonControl;
            // Controls must exist before LocaliseFormControls sets their texts and before
            // LoadProcedures fills the combo.
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();
            // LoadProcedures is async void, so the constructor returns before the list arrives;
            // the combo is filled later, when the request completes.
            LoadProcedures();

        }

        private async void LoadProcedures()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                // On success the body is read as a JSON array of ProcedureData.
                var response = await apiService.Client.GetAsync("customProcedure/list");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var procedureList = JsonConvert.DeserializeObject<List<ProcedureData>>(responseData);

                    // A null list leaves any existing items in place; only a non-null list
                    // replaces them.
                    if (procedureList != null)
                    {
                        cbeProcedures.Properties.Items.Clear();
                        for (var i = 0; i < procedureList.Count; i++)
                        {
                            cbeProcedures.Properties.Items.Add(procedureList[i]);
                        }
                    }

                    // With no procedures the combo is made read-only, so nothing can be selected
                    // or executed.
                    if (cbeProcedures.Properties.Items.Count == 0)
                        cbeProcedures.ReadOnly = true;
                    else
                    {
                        cbeProcedures.SelectedIndex = 0;
                        // Builds the parameter editors for the first procedure. The handler uses
                        // neither sender nor e, so passing nulls is fine.
                        cbeProcedures_SelectedIndexChanged(null, null);
                    }

                }
                else
                {
                    // Only the eCode of the decoded error is shown to the user.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "LoadProcedures"));
            }

            // Reached on every path, so the busy cursor never stays after the request ends.
            Cursor = Cursors.Default;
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
                Cursor = Cursors.AppStarting;

                // The request is serialized to a string first, and that string is what
                // PostAsJsonAsync sends as the JSON body.
                var response = await apiService.Client.PostAsJsonAsync("customProcedure/execute",
                    JsonConvert.SerializeObject(new RequestExecuteProcedure()
                    {
                        ParamsList = paramsList,
                        ProcedureName = procedureName
                    }));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // Unwraps the reply in three steps: the JSON body is a string, that string is
                    // Base64, and the decoded bytes are UTF-8 text of a JSON table.
                    var resultBase64 = JsonConvert.DeserializeObject<string>(responseData);
                    var base64EncodedBytes = System.Convert.FromBase64String(resultBase64);
                    var base64 = System.Text.Encoding.UTF8.GetString(base64EncodedBytes);

                    // Json.NET builds the DataTable's columns from the JSON row objects, so the
                    // grid's columns depend entirely on what the procedure returned.
                    var result = JsonConvert.DeserializeObject<DataTable>(base64);
                    // A null result becomes an empty table, so the grid always has a data source.
                    gcViewCustomProcedure.DataSource = result ?? new DataTable();
                    // Restores the layout saved for this procedure. It runs after DataSource is
                    // set, so the columns it refers to already exist.
                    new GridLocalisation().InitGrid(gcViewCustomProcedure, FormName,
                        gcViewCustomProcedure.Name + "-" + currentXmlLayout + ".xml");
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl,ls, gvViewCustomProcedure);
                    // Applied after the layout restore, so Sum summaries loaded from the layout
                    // get this display format.
                    SetColumnSummaryCustomFormat();
                    gvViewCustomProcedure.OptionsView.ColumnAutoWidth = false;
                    gvViewCustomProcedure.OptionsView.ShowFooter = true;
                    gvViewCustomProcedure.ClearSelection();
                    // Selects the first row only when there is one; an empty result leaves nothing
                    // selected.
                    if (gvViewCustomProcedure.RowCount > 0)
                        gvViewCustomProcedure.SelectRow(0);
                    Cursor = Cursors.Default;
                    gcViewCustomProcedure.RefreshDataSource();
                    // Set only on this success path, which marks the current layout as worth
                    // saving on the next procedure change.
                    displayData = true;
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "ExecuteProcedure"));
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Walks every summary item of every column and changes only Sum items. The format groups
        /// thousands and keeps up to two decimals, so 1234567.891 shows as 1,234,567.89 after the
        /// prefix.
        /// </summary>
        private void SetColumnSummaryCustomFormat()
        {
            for (var c = 0; c < gvViewCustomProcedure.Columns.Count; c++)
            {
                if (gvViewCustomProcedure.Columns[c].Summary.Count > 0)
                {
                    for (var i = 0; i < gvViewCustomProcedure.Columns[c].Summary.Count; i++)
                    {
                        if (gvViewCustomProcedure.Columns[c].Summary[i].SummaryType == DevExpress.Data.SummaryItemType.Sum)
                            gvViewCustomProcedure.Columns[c].Summary[i].DisplayFormat = "VSOTA={0:#,###,###.##}";
                    }
                }
            }
        }


        private void SBGridExport_Click(object sender, EventArgs e)
        {
            // Above 1000 data rows the user must confirm; No and Cancel both abort the export.
            if (gvViewCustomProcedure.DataRowCount > 1000)
            {
                DialogResult dr = XtraMessageBox.Show(
                    ls.GetString("TooManyRowsToPrint"),
                    ls.GetString("Question"), MessageBoxButtons.YesNoCancel);


                if (dr != DialogResult.Yes)
                    return;
            }

            var ge = new GridExporter();

            ge.ShowPreview(gcViewCustomProcedure, gvViewCustomProcedure, Name);
        }

        /// <summary>
        /// Resets column filters, grouping and the find-panel text, but leaves the loaded data and
        /// columns unchanged.
        /// </summary>
        private void SBClearFilter_Click(object sender, EventArgs e)
        {
            gvViewCustomProcedure.ClearColumnsFilter();
            gvViewCustomProcedure.ClearGrouping();
            gvViewCustomProcedure.FindFilterText = "";
        }


        /// <summary>
        /// Keeps the ribbon's row count in line with the rows left after filtering.
        /// </summary>
        private void gvViewCustomProcedure_ColumnFilterChanged(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl,ls, gvViewCustomProcedure);
        }

        /// <summary>
        /// Builds the parameter strings from the editors in pnlParameter, each identified by the
        /// ProcedureParameter in its Tag. Labels are LabelControl and match neither branch, so they
        /// are skipped.
        /// </summary>
        private void confirmSQLFilterBtn_Click(object sender, EventArgs e)
        {
            if (cbeProcedures.SelectedItem is ProcedureData procedureSelected)
            {
                List<string> paramsList = new List<string>();
                for (var i = 0; i < pnlParameter.Controls.Count; i++)
                {
                    // DateEdit is tested before TextEdit because DateEdit derives from TextEdit
                    // and would otherwise be caught by the text branch.
                    if (pnlParameter.Controls[i] is DevExpress.XtraEditors.DateEdit)
                    {
                        DevExpress.XtraEditors.DateEdit dateEdit = (DevExpress.XtraEditors.DateEdit) pnlParameter.Controls[i];
                        ProcedureParameter currentParam = (ProcedureParameter)pnlParameter.Controls[i].Tag;
                        // An empty or DBNull date yields "" and is skipped, so that parameter is
                        // left out of the list entirely.
                        string value = (dateEdit.EditValue == null || dateEdit.EditValue == DBNull.Value) ? "" : dateEdit.DateTime.ToString("yyyy-MM-dd HH:mm:ss");
                        if (value.Trim() != "")
                        { 
                            paramsList.Add(String.Format("{0} = '{1}'",currentParam.ParamName, value));
                        }
                    }
                    else if (pnlParameter.Controls[i] is DevExpress.XtraEditors.TextEdit )
                    {
                        // Invisible editors are still walked, so the hidden FIRM editor's value is
                        // always sent.
                        ProcedureParameter currentParam = (ProcedureParameter)pnlParameter.Controls[i].Tag;
                        string value = ((DevExpress.XtraEditors.TextEdit) pnlParameter.Controls[i]).Text;
                        if (value.Trim() != "")
                        {
                            paramsList.Add(String.Format("{0} = {1}",currentParam.ParamName, value));
                        }
                    }
                }
                this.ExecuteProcedure(paramsList,procedureSelected.SpecificName);
            }
        }

        /// <summary>
        /// The ribbon row count is shared with other forms, so it is refreshed whenever this form
        /// becomes active.
        /// </summary>
        private void ProcedureView_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl,ls, gvViewCustomProcedure);
        }

        private void cbeProcedures_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (displayData)
               new GridLocalisation().SaveGrid(gcViewCustomProcedure, FormName,
                gcViewCustomProcedure.Name + "-" + currentXmlLayout + ".xml");
            displayData = false;

            // Removes the old editors, data and columns, so the next layout restore starts from an
            // empty grid.
            pnlParameter.Controls.Clear();
            gcViewCustomProcedure.DataSource = null;
            gcViewCustomProcedure.RefreshDataSource();
            gvViewCustomProcedure.Columns.Clear();

            if (cbeProcedures.SelectedItem is ProcedureData procedureSelected)
            {
                currentXmlLayout = procedureSelected.SpecificName;
                lblDescription.Text = procedureSelected.Description;
                lblVersion.Text = procedureSelected.Version;

                for (var i = 0; i < procedureSelected.ParameterList.Count; i++)
                {
                    nbgParameter.Visible = true;
                    bool isHidden = false;
                    // A parameter named FIRM, in any letter case, gets its label hidden. If it is
                    // a text parameter, it also gets a hidden editor filled from the settings'
                    // Firm, so the user never types it.
                    if (procedureSelected.ParameterList[i].Name.ToUpper() == "FIRM") isHidden = true;

                    if (procedureSelected.ParameterList[i].DataType ==
                        ParameterDataType.Datetime)
                    {
                        DevExpress.XtraEditors.DateEdit dateEdit = new DevExpress.XtraEditors.DateEdit();
                        dateEdit.Dock = DockStyle.Top;
                        dateEdit.Name = procedureSelected.ParameterList[i].Name;
                        dateEdit.Tag = procedureSelected.ParameterList[i];
                        dateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
                        dateEdit.Properties.UseMaskAsDisplayFormat = true;
                        // The "G" mask edits the date together with the time. CalendarTimeEditing
                        // also allows the time to be changed from the popup.
                        dateEdit.Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
                        dateEdit.Properties.Mask.EditMask = "G";
                        if (procedureSelected.ParameterList[i].DataType ==
                            ParameterDataType.Text)
                            dateEdit.Properties.MaxLength = procedureSelected.ParameterList[i].MaxLength;
                        pnlParameter.Controls.Add(dateEdit);
                    }
                    else
                    {
                        DevExpress.XtraEditors.TextEdit textEdit = new DevExpress.XtraEditors.TextEdit();
                        textEdit.Dock = DockStyle.Top;
                        textEdit.Name = procedureSelected.ParameterList[i].Name;
                        textEdit.Tag = procedureSelected.ParameterList[i];
                        if (procedureSelected.ParameterList[i].DataType ==
                            ParameterDataType.Text)
                            textEdit.Properties.MaxLength = procedureSelected.ParameterList[i].MaxLength;
                        if (isHidden)
                        {
                            textEdit.Visible = false;
                            textEdit.Text = _settings.Firm.ToString();
                        }

                        pnlParameter.Controls.Add(textEdit);
                    }

                    // The label is added after its editor. With both docked Top, WinForms lays out
                    // later-added controls first, which puts the label above its editor.
                    LabelControl label = new LabelControl();
                    label.Dock = DockStyle.Top;
                    label.Text = procedureSelected.ParameterList[i].Name;
                    label.Name = "lbl" + procedureSelected.ParameterList[i].Name;
                    label.Padding = new Padding(5);
                    label.Tag = procedureSelected.ParameterList[i];
                    label.Visible = !isHidden;
                    pnlParameter.Controls.Add(label);
                }
            }

            // Recomputes the group's visibility after the loop. A procedure with no parameters, or
            // with only a hidden FIRM, leaves the parameter group hidden.
            showOrHideParams();
        }

        /// <summary>
        /// Shows the parameter group only if at least one control in pnlParameter is visible.
        /// </summary>
        private void showOrHideParams()
        {
            bool hasVisible = false;
            for (int i = 0; i < pnlParameter.Controls.Count; i++)
            {
                if (pnlParameter.Controls[i].Visible) hasVisible = true;
            }

            nbgParameter.Visible = hasVisible;
        }

        private void ViewCustomProcedure_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared before saving, so the stored layout does not reopen with
            // them applied.
            gvViewCustomProcedure.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcViewCustomProcedure, FormName,
                gcViewCustomProcedure.Name + "-" + currentXmlLayout + ".xml");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: combo selection, the three buttons, the grid's
        /// filter change, form activation and closing. Setting AcceptButton to the execute button
        /// makes Enter run the selected procedure.
        /// </summary>
        private void InitializeComponent()
        {
            splitContainerControl = new SplitContainerControl();
            navBarFilter = new NavBarControl();
            nbgParameter = new NavBarGroup();
            navBarGroupControlContainer1 = new NavBarGroupControlContainer();
            pnlParameter = new PanelControl();
            pnlDescription = new PanelControl();
            lblDescriptionTitle = new LabelControl();
            lblDescription = new LabelControl();
            lblVersion = new LabelControl();
            panelControl3 = new PanelControl();
            cbeProcedures = new ComboBoxEdit();
            lblProcedureHeader = new LabelControl();
            btnFilterClear = new SimpleButton();
            btnExportView = new SimpleButton();
            btnExecuteScript = new SimpleButton();
            gcViewCustomProcedure = new GridControl();
            gvViewCustomProcedure = new GridView();
            xtraScrollableControl1 = new XtraScrollableControl();
            ((ISupportInitialize)splitContainerControl).BeginInit();
            ((ISupportInitialize)splitContainerControl.Panel1).BeginInit();
            splitContainerControl.Panel1.SuspendLayout();
            ((ISupportInitialize)splitContainerControl.Panel2).BeginInit();
            splitContainerControl.Panel2.SuspendLayout();
            splitContainerControl.SuspendLayout();
            ((ISupportInitialize)navBarFilter).BeginInit();
            navBarFilter.SuspendLayout();
            navBarGroupControlContainer1.SuspendLayout();
            ((ISupportInitialize)pnlParameter).BeginInit();
            ((ISupportInitialize)pnlDescription).BeginInit();
            pnlDescription.SuspendLayout();
            ((ISupportInitialize)panelControl3).BeginInit();
            panelControl3.SuspendLayout();
            ((ISupportInitialize)cbeProcedures.Properties).BeginInit();
            ((ISupportInitialize)gcViewCustomProcedure).BeginInit();
            ((ISupportInitialize)gvViewCustomProcedure).BeginInit();
            xtraScrollableControl1.SuspendLayout();
            SuspendLayout();
            // splitContainerControl
            splitContainerControl.Dock = DockStyle.Fill;
            splitContainerControl.Location = new Point(0, 0);
            splitContainerControl.Name = "splitContainerControl";
            splitContainerControl.Padding = new Padding(6);
            splitContainerControl.Panel1.Controls.Add(navBarFilter);
            splitContainerControl.Panel1.Controls.Add(pnlDescription);
            splitContainerControl.Panel1.Controls.Add(panelControl3);
            splitContainerControl.Panel2.Controls.Add(gcViewCustomProcedure);
            splitContainerControl.Panel2.Text = "Panel2";
            splitContainerControl.Size = new Size(973, 542);
            splitContainerControl.SplitterPosition = 193;
            splitContainerControl.TabIndex = 3;
            splitContainerControl.Text = "splitContainerControl1";
            // navBarFilter
            navBarFilter.ActiveGroup = nbgParameter;
            navBarFilter.Controls.Add(navBarGroupControlContainer1);
            navBarFilter.Dock = DockStyle.Fill;
            navBarFilter.Groups.AddRange(new NavBarGroup[] { nbgParameter });
            navBarFilter.Location = new Point(0, 142);
            navBarFilter.Margin = new Padding(3, 3, 3, 10);
            navBarFilter.Name = "navBarFilter";
            navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            navBarFilter.Padding = new Padding(0, 0, 0, 10);
            navBarFilter.Size = new Size(193, 305);
            navBarFilter.TabIndex = 4;
            navBarFilter.Text = "navBarControl2";
            // nbgParameter
            nbgParameter.Caption = "Parametri";
            nbgParameter.ControlContainer = navBarGroupControlContainer1;
            nbgParameter.Expanded = true;
            nbgParameter.GroupClientHeight = 269;
            nbgParameter.GroupStyle = NavBarGroupStyle.ControlContainer;
            nbgParameter.Name = "nbgParameter";
            // navBarGroupControlContainer1
            navBarGroupControlContainer1.Appearance.BackColor = SystemColors.Control;
            navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            navBarGroupControlContainer1.Controls.Add(xtraScrollableControl1);
            navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            navBarGroupControlContainer1.Size = new Size(193, 269);
            navBarGroupControlContainer1.TabIndex = 0;
            // pnlParameter
            pnlParameter.AutoSize = true;
            pnlParameter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlParameter.Dock = DockStyle.Top;
            pnlParameter.Location = new Point(0, 0);
            pnlParameter.Name = "pnlParameter";
            pnlParameter.Size = new Size(193, 4);
            pnlParameter.TabIndex = 0;
            // pnlDescription
            pnlDescription.AutoSize = true;
            pnlDescription.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlDescription.Controls.Add(lblDescriptionTitle);
            pnlDescription.Controls.Add(lblDescription);
            pnlDescription.Controls.Add(lblVersion);
            pnlDescription.Dock = DockStyle.Bottom;
            pnlDescription.Location = new Point(0, 447);
            pnlDescription.Name = "pnlDescription";
            pnlDescription.Padding = new Padding(5);
            pnlDescription.Size = new Size(193, 83);
            pnlDescription.TabIndex = 6;
            // lblDescriptionTitle
            lblDescriptionTitle.Dock = DockStyle.Bottom;
            lblDescriptionTitle.Location = new Point(7, 7);
            lblDescriptionTitle.Margin = new Padding(3, 10, 3, 3);
            lblDescriptionTitle.Name = "lblDescriptionTitle";
            lblDescriptionTitle.Padding = new Padding(5);
            lblDescriptionTitle.Size = new Size(35, 23);
            lblDescriptionTitle.TabIndex = 2;
            lblDescriptionTitle.Text = "Opis:";
            // lblDescription
            lblDescription.Appearance.Options.UseTextOptions = true;
            lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lblDescription.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblDescription.Dock = DockStyle.Bottom;
            lblDescription.Location = new Point(7, 30);
            lblDescription.Name = "lblDescription";
            lblDescription.Padding = new Padding(5);
            lblDescription.Size = new Size(179, 23);
            lblDescription.TabIndex = 1;
            lblDescription.Text = "...";
            // lblVersion
            lblVersion.Appearance.Options.UseTextOptions = true;
            lblVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblVersion.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblVersion.Dock = DockStyle.Bottom;
            lblVersion.Location = new Point(7, 53);
            lblVersion.Name = "lblVersion";
            lblVersion.Padding = new Padding(5);
            lblVersion.Size = new Size(179, 23);
            lblVersion.TabIndex = 3;
            lblVersion.Text = "v1.0";
            // panelControl3
            panelControl3.Controls.Add(cbeProcedures);
            panelControl3.Controls.Add(lblProcedureHeader);
            panelControl3.Controls.Add(btnFilterClear);
            panelControl3.Controls.Add(btnExportView);
            panelControl3.Controls.Add(btnExecuteScript);
            panelControl3.Dock = DockStyle.Top;
            panelControl3.Location = new Point(0, 0);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new Size(193, 142);
            panelControl3.TabIndex = 5;
            // cbeProcedures
            cbeProcedures.Location = new Point(10, 25);
            cbeProcedures.Name = "cbeProcedures";
            cbeProcedures.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cbeProcedures.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            cbeProcedures.Size = new Size(168, 20);
            cbeProcedures.TabIndex = 7;
            cbeProcedures.SelectedIndexChanged += cbeProcedures_SelectedIndexChanged;
            // lblProcedureHeader
            lblProcedureHeader.Location = new Point(10, 6);
            lblProcedureHeader.Name = "lblProcedureHeader";
            lblProcedureHeader.Size = new Size(75, 13);
            lblProcedureHeader.TabIndex = 6;
            lblProcedureHeader.Text = "Skripte po meri:";
            // btnFilterClear
            btnFilterClear.Appearance.Options.UseTextOptions = true;
            btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnFilterClear.Location = new Point(10, 93);
            btnFilterClear.Name = "btnFilterClear";
            btnFilterClear.Size = new Size(81, 36);
            btnFilterClear.TabIndex = 3;
            btnFilterClear.Text = "Odstrani vse parametre";
            btnFilterClear.Click += SBClearFilter_Click;
            // btnExportView
            btnExportView.Appearance.Options.UseTextOptions = true;
            btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnExportView.Location = new Point(97, 93);
            btnExportView.Name = "btnExportView";
            btnExportView.Size = new Size(81, 36);
            btnExportView.TabIndex = 2;
            btnExportView.Text = "Izvozi trenutni pogled";
            btnExportView.Click += SBGridExport_Click;
            // btnExecuteScript
            btnExecuteScript.Location = new Point(10, 51);
            btnExecuteScript.Name = "btnExecuteScript";
            btnExecuteScript.Size = new Size(168, 36);
            btnExecuteScript.TabIndex = 1;
            btnExecuteScript.Text = "Sproži skripto";
            btnExecuteScript.Click += confirmSQLFilterBtn_Click;
            // gcViewCustomProcedure
            gcViewCustomProcedure.Dock = DockStyle.Fill;
            gcViewCustomProcedure.Location = new Point(0, 0);
            gcViewCustomProcedure.MainView = gvViewCustomProcedure;
            gcViewCustomProcedure.Name = "gcViewCustomProcedure";
            gcViewCustomProcedure.Size = new Size(758, 530);
            gcViewCustomProcedure.TabIndex = 0;
            gcViewCustomProcedure.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvViewCustomProcedure });
            // gvViewCustomProcedure
            gvViewCustomProcedure.GridControl = gcViewCustomProcedure;
            gvViewCustomProcedure.Name = "gvViewCustomProcedure";
            gvViewCustomProcedure.OptionsBehavior.Editable = false;
            gvViewCustomProcedure.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            gvViewCustomProcedure.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            gvViewCustomProcedure.OptionsSelection.MultiSelect = true;
            gvViewCustomProcedure.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            gvViewCustomProcedure.ColumnFilterChanged += gvViewCustomProcedure_ColumnFilterChanged;
            // xtraScrollableControl1
            xtraScrollableControl1.Controls.Add(pnlParameter);
            xtraScrollableControl1.Dock = DockStyle.Fill;
            xtraScrollableControl1.FireScrollEventOnMouseWheel = true;
            xtraScrollableControl1.Location = new Point(0, 0);
            xtraScrollableControl1.Name = "xtraScrollableControl1";
            xtraScrollableControl1.Size = new Size(193, 269);
            xtraScrollableControl1.TabIndex = 0;
            // ViewCustomProcedure
            AcceptButton = btnExecuteScript;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(973, 542);
            Controls.Add(splitContainerControl);
            Name = FormName;
            Text = "Skripte po meri";
            Activated += ProcedureView_Activated;
            FormClosing += ViewCustomProcedure_FormClosing;
            ((ISupportInitialize)splitContainerControl.Panel1).EndInit();
            splitContainerControl.Panel1.ResumeLayout(false);
            splitContainerControl.Panel1.PerformLayout();
            ((ISupportInitialize)splitContainerControl.Panel2).EndInit();
            splitContainerControl.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl).EndInit();
            splitContainerControl.ResumeLayout(false);
            ((ISupportInitialize)navBarFilter).EndInit();
            navBarFilter.ResumeLayout(false);
            navBarGroupControlContainer1.ResumeLayout(false);
            ((ISupportInitialize)pnlParameter).EndInit();
            ((ISupportInitialize)pnlDescription).EndInit();
            pnlDescription.ResumeLayout(false);
            pnlDescription.PerformLayout();
            ((ISupportInitialize)panelControl3).EndInit();
            panelControl3.ResumeLayout(false);
            panelControl3.PerformLayout();
            ((ISupportInitialize)cbeProcedures.Properties).EndInit();
            ((ISupportInitialize)gcViewCustomProcedure).EndInit();
            ((ISupportInitialize)gvViewCustomProcedure).EndInit();
            xtraScrollableControl1.ResumeLayout(false);
            xtraScrollableControl1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
