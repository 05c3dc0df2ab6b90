/*
 * Hosts a DevExpress report designer for editing print templates that it fetches from the WMS
 * manager API. On load it fetches the template types, sorted by description, and builds the New
 * Report drop-down from them, with one submenu per type and one entry per template. Choosing an
 * entry either opens a placeholder template directly or fetches the full template by id.
 * ShowReport then turns the template's stored layout string into an XtraReport for the designer.
 * Whenever the designer loads a design panel, a save handler is attached that holds the current
 * _selectedTemplate, the settings and the type list, so the template must be set before the report
 * is opened.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System;
using System.Collections.Generic;
using System.IO;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using Newtonsoft.Json;
using System.Threading.Tasks;
using WMS.Manager.Common.SupportClasses;
using System.Net.Http;
using Settings = WMS.Manager.Common.Settings;
using enumPrintTemplateType = WMS.Domain.Manager.Print.Enums.PrintTemplateTypes;

namespace WMS.Manager.Settings
{
    public partial class ReportEditor : XtraForm
    {
        private LocalisedString ls = null;
        private ApiService apiService = null;
        /// <summary>
        /// The template being edited. The constructor, New Report, menu clicks and API fetches
        /// replace it, and the save handler captures it when a design panel loads.
        /// </summary>
        PrintTemplate _selectedTemplate = new PrintTemplate();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Localisation and the API client are built from the settings before InitializeComponent.
        /// A given template is opened at once, so the designer shows it before the form loads; null
        /// gives a blank template of type 0.
        /// </summary>
        public ReportEditor(WmsSettings settings, PrintTemplate selectedTemplate)
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            InitializeComponent();
            LocaliseFormControls();
            this.btnSaveAll.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.btnLoadReport.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            if (selectedTemplate != null)
            {
                _selectedTemplate = selectedTemplate;
                ShowReport();
            }
            else
            {
                _selectedTemplate = new PrintTemplate { print_template_type_id = 0 };
            }
        }

        /// <summary>
        /// Fetches the template type list into _templateTypes and sorts it in place by description,
        /// so descriptions Inventory and Document come out as Document, Inventory. Returns true
        /// only on a success status. An error status shows the error code, restores the cursor,
        /// returns false and leaves _templateTypes unchanged.
        /// </summary>
        public async Task<bool> getPrintTemplateTypes()
        {
            // The AppStarting cursor shows while the request runs, and every exit path sets it
            // back to Default.
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("report-editor/print-template-types/get");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    if(_templateTypes == null) _templateTypes = new List<PrintTemplateTypes>();
                    _templateTypes = JsonConvert.DeserializeObject<List<PrintTemplateTypes>>(responseData);
                    _templateTypes.Sort((x, y) => x.description.CompareTo(y.description));
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return true;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPrintTemplateTypes"));
            }
            return false;
        }

        private void LocaliseFormControls()
        {
            // The form title comes from the localised string table, using the culture held in the
            // settings.
            this.Text = ls.GetString("ReportEditor_FormTitle");
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {

        }

        private void SetHiddenColumns()
        {

        }

        #region ButtonEvents

        private void btnNewReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Resets to a blank type 0 template and opens a blank report for it, whose design
                // panel gets a save handler holding the new template.
                _selectedTemplate = new PrintTemplate { print_template_type_id = 0 };
                reportDesigner1.OpenReport(new XtraReport());
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnNewReport_ItemClick"));
            }
        }

        private void ShowReport()
        {
            // A template with no layout opens nothing, so the designer keeps showing whatever
            // report it already had.
            if (_selectedTemplate != null && _selectedTemplate.report_layout != null)
            {
                // Open the report in Report Designer
                using (StreamWriter reader = new StreamWriter(new MemoryStream()))
                {
                    reader.Write(_selectedTemplate.report_layout);
                    reader.Flush();
                    reader.BaseStream.Position = 0;
                    // The second argument asks FromStream to load the saved report state along
                    // with the layout.
                    XtraReport xtraReport = XtraReport.FromStream(reader.BaseStream, true);

                    //Bind report display name to the report title 
                    xtraReport.DisplayName = _selectedTemplate.name;

                    // OpenReport makes the designer load a design panel, and the panel's save
                    // handler captures the _selectedTemplate that was set above.
                    reportDesigner1.OpenReport(xtraReport);
                }
            }
        }

        /// <summary>
        /// Raised when the designer loads a design panel. The new SaveCommandHandler takes the
        /// _selectedTemplate and _templateTypes references as they are at that moment, which is why
        /// every caller assigns _selectedTemplate before calling OpenReport.
        /// </summary>
        private void reportDesigner1_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel designPanel = (XRDesignPanel)sender;
            designPanel.AddCommandHandler(new SaveCommandHandler(designPanel, _selectedTemplate, _settings, _templateTypes));
        }

        /// <summary>
        /// Forces the dock manager to initialise, then awaits the type list before building the
        /// menu, because loadNewReportMenu reads _templateTypes. If the fetch fails while the list
        /// is still null, no type entries are added.
        /// </summary>
        private async void ReportEditor_Load(object sender, EventArgs e)
        {
            this.xrDesignDockManager1.ForceInitialize();
            await getPrintTemplateTypes();
            await loadNewReportMenu();
        }

        public async Task<bool> loadNewReportMenu()
        {
            // The New Report button's drop-down is cast to a PopupMenu, and the type group is
            // appended to that menu.
            DevExpress.XtraBars.PopupMenu popupMenu = (DevExpress.XtraBars.PopupMenu)btnNewReport.DropDownControl;
            if(_templateTypes != null)
            {
                DevExpress.XtraBars.BarManager barManager = new DevExpress.XtraBars.BarManager();
                DevExpress.XtraBars.BarButtonGroup barButtonGroup = new DevExpress.XtraBars.BarButtonGroup();
                foreach (PrintTemplateTypes templateType in _templateTypes)
                {
                    string barButtonCaption = "";
                    // The item is created with an empty caption, and the caption is set once the
                    // switch below has picked the localised text.
                    DevExpress.XtraBars.BarSubItem barButtonItem = new DevExpress.XtraBars.BarSubItem(barManager, barButtonCaption);
                    barButtonItem.Id = templateType.id;
                    barButtonItem.Tag = templateType.id;
                    // Type 0 and the three enum types get localised captions; any other type id
                    // keeps the empty caption.
                    switch (templateType.id)
                    {
                        case 0:
                            barButtonCaption = ls.GetString("TemplateType_UNASSIGNED");
                            break;
                        case (int)enumPrintTemplateType.PROOF_OF_DELIVERY:
                            barButtonCaption = ls.GetString("TemplateType_PROOF_OF_DELIVERY");
                            break;
                        case (int)enumPrintTemplateType.DOCUMENT:
                            barButtonCaption = ls.GetString("TemplateType_DOCUMENT");
                            break;
                        case (int)enumPrintTemplateType.INVENTORY:
                            barButtonCaption = ls.GetString("TemplateType_INVENTORY");
                            break;
                    }
                    barButtonItem.Caption = barButtonCaption;
                    barButtonItem.ItemClick += CustomButton_ItemClick;
                    
                    // Each type's template_list must be non-null, because every template in it
                    // becomes one entry in that type's submenu.
                    foreach (PrintTemplate printTemplate in templateType.template_list)
                    {
                        DevExpress.XtraBars.BarButtonItem subItem = new DevExpress.XtraBars.BarButtonItem(barManager, barButtonCaption);
                        // A template id of -10 marks a placeholder entry, which takes its type's
                        // localised name instead of a name of its own.
                        if (printTemplate.id == -10)
                            switch (templateType.id)
                            {
                                case 0:
                                    printTemplate.name = ls.GetString("TemplateType_UNASSIGNED");
                                    break;
                                case (int)enumPrintTemplateType.PROOF_OF_DELIVERY:
                                    printTemplate.name = ls.GetString("TemplateType_PROOF_OF_DELIVERY");
                                    break;
                                case (int)enumPrintTemplateType.DOCUMENT:
                                    printTemplate.name = ls.GetString("TemplateType_DOCUMENT");
                                    break;
                                case (int)enumPrintTemplateType.INVENTORY:
                                    printTemplate.name = ls.GetString("TemplateType_INVENTORY");
                                    break;
                            }
                        subItem.Id = printTemplate.id;
                        // The Tag holds the whole PrintTemplate so that the click handler can open
                        // a placeholder without making a request.
                        subItem.Tag = printTemplate;

                        bool isDefault = false;
                        // For a default template named Delivery Note, the caption becomes Delivery
                        // Note followed by a space and the localised default marker.
                        if (printTemplate.is_default)
                        {
                            subItem.Caption = printTemplate.name + " " + ls.GetString("ReportEditor_DEFAULT");
                            isDefault = true;
                        }
                        else
                            subItem.Caption = printTemplate.name;

                        //bold default template within drop down menu
                        if (isDefault)
                        {
                            // A throwaway LabelControl supplies the standard control font, and the
                            // bold font is derived from it.
                            DevExpress.XtraEditors.LabelControl lblTest = new DevExpress.XtraEditors.LabelControl();
                            subItem.Appearance.Font = new System.Drawing.Font(lblTest.Font, System.Drawing.FontStyle.Bold);
                        }
                        subItem.ItemClick += CustomButton_SubItemClick;

                        // The placeholder of the unassigned type 0 is shown but cannot be clicked.
                        if (printTemplate.id == -10 && printTemplate.print_template_type_id == 0)
                        {
                            subItem.Enabled = false;
                        }
                        barButtonItem.AddItem(subItem);
                    }
                    barButtonGroup.AddItem(barButtonItem);
                }
                popupMenu.AddItem(barButtonGroup);
                // Hooks the type click handler to the first two links and puts a group separator
                // above the third, so the menu must have at least three links or the ItemLinks
                // indexing throws.
                popupMenu.ItemLinks[0].Item.ItemClick += CustomButton_ItemClick;
                popupMenu.ItemLinks[1].Item.ItemClick += CustomButton_ItemClick;
                popupMenu.ItemLinks[2].BeginGroup = true;
            }
            return true;
        }

        private void CustomButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item.Tag != null)
            {
                // The Tag of a type submenu is the int type id set in loadNewReportMenu, so this
                // cast matches what was stored there.
                int printTemplateTypeId = (int)e.Item.Tag;
            }
        }

        /// <summary>
        /// Requests the default template for a type id, deserialises it into _selectedTemplate and
        /// opens it. Ids of 0 or below return false without a request, so type 0 has no default
        /// lookup. Error handling and cursor handling follow getPrintTemplateTypes.
        /// </summary>
        private async Task<bool> getDefaultPrintTemplate(int printTemplateTypeId)
        {
            if (printTemplateTypeId > 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                try
                {
                    HttpResponseMessage response = await apiService.Client.GetAsync($"report-editor/print-template/default/{printTemplateTypeId}");

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        _selectedTemplate = JsonConvert.DeserializeObject<PrintTemplate>(responseData);
                        ShowReport();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return true;
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDefaultPrintTemplate"));
                }
            }
            return false;
        }

        /// <summary>
        /// Tag holds the PrintTemplate stored in loadNewReportMenu. A -10 placeholder is opened
        /// straight from that object with no request, so it only opens if it already carries
        /// report_layout. Any other id is loaded from the API.
        /// </summary>
        private void CustomButton_SubItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintTemplate printTemplate = (PrintTemplate)e.Item.Tag;
            if (printTemplate.id == -10)
            {
                _selectedTemplate = printTemplate;
                ShowReport();
            }
            else
            {
                getPrintTemplate(printTemplate.id);
            }

        }

        /// <summary>
        /// Fetches the full template by id, including its layout, replaces _selectedTemplate and
        /// opens it through ShowReport. Ids of 0 or below return false without a request. Returns
        /// true only when the fetch succeeded and ShowReport ran.
        /// </summary>
        private async Task<bool> getPrintTemplate(int printTemplateId)
        {
            if (printTemplateId > 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                try
                {
                    HttpResponseMessage response = await apiService.Client.GetAsync($"report-editor/print-template/{printTemplateId}");

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        _selectedTemplate = JsonConvert.DeserializeObject<PrintTemplate>(responseData);
                        ShowReport();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return true;
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDefaultPrintTemplate"));
                }
            }
            return false;
        }

        private void btnSaveReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This runs the save command on the active design panel of reportDesigner1, where the
            // save handler is attached.
            XRDesignPanel designPanel = reportDesigner1.ActiveDesignPanel;
            // With no active panel, such as before any report is open, nothing is saved.
            if (designPanel != null)
                designPanel.ExecCommand(ReportCommand.SaveFile);

        }

        #endregion

        /// <summary>
        /// Disposes the designer-created components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
