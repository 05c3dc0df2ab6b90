/*
 * Lets a user pick a saved picking import setting and a data file, turns the file's rows into a
 * picking head with positions and details, and posts it to the manager API. The import button
 * checks that a setting and a file are chosen and fetches the full setting by id. It then reads
 * the file into a DataTable, builds the head from the bound columns and sends it; each step calls
 * the next, and the two network steps run as async void methods on the UI thread. Rows are grouped
 * into positions by product code and into details by serial, with amounts summed. Details and
 * positions without a positive amount are dropped and recorded as error keys, which the send step
 * localises and shows beside the server's errors. When the server returns a new head id, the form
 * closes with DialogResult.OK and a ReturnResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.ExcelReader;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// The class is not partial, so control fields, layout and event wiring are all declared here,
    /// and the constructor must run InitializeComponent before localisation writes captions.
    /// </summary>
    public class ImportPicking : XtraForm
    {
        #region Values
        //Constants
        private const string FormName = "ImportPicking";

        //APIs
        ApiService apiServiceManager = null;
        /// <summary>
        /// Created in the constructor next to the manager service; the requests made in this class
        /// all go through apiServiceManager.
        /// </summary>
        ApiService apiServiceMasterData = null;

        //User settings
        WmsSettings _settings = null;

        //Localized Language
        LocalisedString ls = null;

        //Main Ribbon Control
        RibbonControl _mainRibbonControl = null;

        //Failed Import List
        List<string> _errorList = new List<string>();
        //Failed Products
        List<Product> _failedValues = new List<Product>();
        //Result Values
        public ReturnResult _result;

        // Selected picking import setting
        ResponsePickingImportSettingSearch _selectedPickingImportSetting = null;
        /// <summary>
        /// Switches between the ShippingList variant and every other type. It chooses captions and
        /// the report title, is passed to the search dialog and the preview form, and decides
        /// whether the setting's location is written as location_from_id or location_to_id.
        /// </summary>
        EnumDocumentType _listDocType = EnumDocumentType.PickingList; // po default se odpre Cargo List

        /// <summary>
        /// The needed components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Handles import document button action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // A setting must first be chosen in the search dialog. Only its Id is used here,
            // because the full PickingImportSetting with its column bindings is fetched from the
            // server before the file is read.
            if (_selectedPickingImportSetting == null)
            {
                XtraMessageBox.Show(ls.GetString("ImportPicking_import_select_import_settings"));
                return;
            }

            // Check File name
            if (string.IsNullOrEmpty(txtBtnFile.Text))
            {
                XtraMessageBox.Show(ls.GetString("ImportPicking_select_file_for_import"));
                return;
            }

            // Starts the chain of fetching the setting, reading the file, building the head and
            // posting it. This handler returns at once because getPickingImportSetting is async
            // void, so any error surfaces inside that chain.
            getPickingImportSetting(_selectedPickingImportSetting.Id);
        }

        /// <summary>
        /// Opens the preview for a setting without importing; Show is modeless, so this form stays
        /// usable while the preview is open.
        /// </summary>
        private void loadPreviewForm(PickingImportSetting importSetting)
        {
            //Open import document preview form
            ImportPickingPreview ipp = new ImportPickingPreview(_settings, _mainRibbonControl, importSetting, _listDocType);
            ipp.Show();
        }

        #region Local Functions

        /// <summary>
        /// Form localisation function
        /// </summary>
        private void LocaliseFormControls()
        {
            // Default captions are set first and then overwritten for ShippingList, so a new
            // caption needs a default and, where it differs, a shipping value.
            this.Text = ls.GetString("ImportPicking_FormTitle");
            lblSupplier.Text = ls.GetString("Supplier");

            btnImport.Text = ls.GetString("ImportPicking_btnImport");
            //Shipping list specific
            if (_listDocType == EnumDocumentType.ShippingList)
            {
                this.Text = ls.GetString("ImportPicking_FormTitle_Shipping");
                // For shipping lists the party is a customer, so the supplier label is reused for
                // it.
                lblSupplier.Text = ls.GetString("Customer");

                btnImport.Text = ls.GetString("ImportPicking_btnImport_Shipping");
            }

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Set column captions
        /// </summary>
        void SetColumnCaptions()
        {
        }

        /// <summary>
        /// Set hidden columns
        /// </summary>
        void SetHiddenColumns()
        {
        }
        #endregion


        #region API Methods
        /// <summary>
        /// Get Import document Head
        /// </summary>
        /// <param name="pickingImportSettingId"></param>
        private async void getPickingImportSetting(int pickingImportSettingId)
        {
            // Exceptions from the GET, from deserialising, and from reading the file and building
            // the head are caught here; the post step has its own handler.
            try
            {
                // The AppStarting cursor shows that work is running while the form stays
                // responsive; each exit path below sets it back to Default.
                this.Cursor = Cursors.AppStarting;
                //Get picking import setting
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync(
                    string.Format("picking_import_setting/{0}", pickingImportSettingId));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    PickingImportSetting importSetting = JsonConvert.DeserializeObject<PickingImportSetting>(responseData);

                    this.Cursor = Cursors.Default;
                    // A body that deserialises to null, such as the JSON literal null, skips the
                    // import without a message.
                    if (importSetting != null)
                    {
                        importPickingFile(txtBtnFile.Text, importSetting);
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    //Show Http Error
                    CustomHTTPErrorDetail errorDetail = (new ExceptionDeserializer(ls)).getErrorDetail(response);
                    // Only the error code from the parsed error detail is shown to the user.
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                //Show Exception Error
            	XtraMessageBox.Show((new ExceptionDeserializer(ls)).getCatchErrorDetail(ex, null, "getPickingImportSetting", new object[0]));
            }

        }

        /// <summary>
        /// import picking head
        /// </summary>
        /// <param name="head"></param>
        private async void importPickingHead(PickingHead head)
        {
            try
            {
                // A null head means createNewPickingHead found no PRODUCT_CODE or DETAIL_AMOUNT
                // binding, and the method returns without any message.
                if (head == null) return;

                this.Cursor = Cursors.AppStarting;
                // The head is first serialised to a JSON string, and PostAsJsonAsync<string> then
                // encodes that string as a JSON value, so the request body is a JSON-encoded
                // string holding the head's JSON.
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync<string>("picking/import", JsonConvert.SerializeObject(head));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    this.Cursor = Cursors.Default;
                    // The response carries the new head id, the changed values that are counted in
                    // the success message, and a list of server error keys.
                    ImpExchangeProduct mwsResponse = JsonConvert.DeserializeObject<ImpExchangeProduct>(responseData);
                    if (mwsResponse != null)
                    {
                        //Generate return result message
                        mwsResponse.ErrorList = ls.GetStringList(mwsResponse.ErrorList);
                        // Client-side entries from the removal loop in createNewPickingHead are
                        // localised and appended after the server's. Each has the form key;code or
                        // key;code;serial.
                        mwsResponse.ErrorList.AddRange(ls.GetStringList(_errorList));
                        List<string> successMessageList = new List<string>();
                        successMessageList.Add(String.Format(ls.GetString("ImportPicking_btnImport_Click_Success"), mwsResponse.ChangedValues.Count.ToString()));

                        string customReportTitle = (_listDocType == EnumDocumentType.ShippingList ? ls.GetString("ImportPicking_btnImport_Click_Shipping_List_Header") : ls.GetString("ImportPicking_btnImport_Click_Cargo_List_Header"));

                        //Open result form
                        CustomReportBox reportBox = new CustomReportBox(customReportTitle, ls.GetString("ImportPicking_btnImport_Click"),
                            ls.GetString("ImportPicking_btnImport_Click_Success_Import"), ls.GetString("ImportPicking_btnImport_Click_Failed_Import"), successMessageList, mwsResponse.ErrorList);
                        reportBox.StartPosition = FormStartPosition.CenterParent;
                        // Modal: execution waits here until the report is closed, and then the
                        // report is disposed.
                        reportBox.ShowDialog();
                        reportBox.Dispose();

                        //Close form if success
                        if (mwsResponse.Id_picking_head > 0)
                        {
                            // Only a positive head id counts as success. With 0 or less the report
                            // is still shown, but the form stays open so the user can try again.
                            DialogResult = DialogResult.OK;
                            // The caller reads this after DialogResult.OK; it pairs the ERP
                            // setting id from the head with the head id returned by the server.
                            _result = new ReturnResult(head.Id_document_erp_setting, mwsResponse.Id_picking_head);
                            Close();
                        }
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    //Show Http Error
                    CustomHTTPErrorDetail errorDetail = (new ExceptionDeserializer(ls)).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                //Show Exception Error
            	XtraMessageBox.Show((new ExceptionDeserializer(ls)).getCatchErrorDetail(ex, null, "importPickingHead", new object[0]));
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportPicking));
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.txtBtnSearchPickingImportSetting = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplier = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplier = new DevExpress.XtraEditors.TextEdit();
            this.txtWarehouse = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.txtDepartment = new DevExpress.XtraEditors.TextEdit();
            this.lblDepartment = new DevExpress.XtraEditors.LabelControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.txtBtnFile = new DevExpress.XtraEditors.ButtonEdit();
            this.txtDocument = new DevExpress.XtraEditors.TextEdit();
            this.lblDocument = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnSearchPickingImportSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocument.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnImport
            // 
            this.btnImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.btnImport.Appearance.Options.UseFont = true;
            this.btnImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.ImageOptions.Image")));
            this.btnImport.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(78, 332);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(188, 63);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "Uvozi tovorni list";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // txtBtnSearchPickingImportSetting
            // 
            this.txtBtnSearchPickingImportSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBtnSearchPickingImportSetting.Location = new System.Drawing.Point(20, 49);
            this.txtBtnSearchPickingImportSetting.Name = "txtBtnSearchPickingImportSetting";
            this.txtBtnSearchPickingImportSetting.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtBtnSearchPickingImportSetting.Properties.Appearance.Options.UseFont = true;
            this.txtBtnSearchPickingImportSetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtBtnSearchPickingImportSetting.Size = new System.Drawing.Size(300, 26);
            this.txtBtnSearchPickingImportSetting.TabIndex = 7;
            this.txtBtnSearchPickingImportSetting.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnSearchPickingImportSetting_ButtonPressed);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(20, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(5);
            this.labelControl1.Size = new System.Drawing.Size(180, 29);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Shranjena oblika uvoza:";
            // 
            // lblSupplier
            // 
            this.lblSupplier.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSupplier.Appearance.Options.UseFont = true;
            this.lblSupplier.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSupplier.Location = new System.Drawing.Point(20, 123);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Padding = new System.Windows.Forms.Padding(5);
            this.lblSupplier.Size = new System.Drawing.Size(71, 26);
            this.lblSupplier.TabIndex = 8;
            this.lblSupplier.Text = "Dobavitelj:";
            // 
            // txtSupplier
            // 
            this.txtSupplier.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSupplier.Location = new System.Drawing.Point(20, 149);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtSupplier.Properties.Appearance.Options.UseFont = true;
            this.txtSupplier.Properties.ReadOnly = true;
            this.txtSupplier.Size = new System.Drawing.Size(300, 22);
            this.txtSupplier.TabIndex = 9;
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouse.Location = new System.Drawing.Point(20, 197);
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtWarehouse.Properties.Appearance.Options.UseFont = true;
            this.txtWarehouse.Properties.ReadOnly = true;
            this.txtWarehouse.Size = new System.Drawing.Size(300, 22);
            this.txtWarehouse.TabIndex = 11;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblWarehouse.Appearance.Options.UseFont = true;
            this.lblWarehouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouse.Location = new System.Drawing.Point(20, 171);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouse.Size = new System.Drawing.Size(68, 26);
            this.lblWarehouse.TabIndex = 10;
            this.lblWarehouse.Text = "Skladišče:";
            // 
            // txtDepartment
            // 
            this.txtDepartment.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDepartment.Location = new System.Drawing.Point(20, 245);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtDepartment.Properties.Appearance.Options.UseFont = true;
            this.txtDepartment.Properties.ReadOnly = true;
            this.txtDepartment.Size = new System.Drawing.Size(300, 22);
            this.txtDepartment.TabIndex = 13;
            // 
            // lblDepartment
            // 
            this.lblDepartment.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDepartment.Appearance.Options.UseFont = true;
            this.lblDepartment.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDepartment.Location = new System.Drawing.Point(20, 219);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Padding = new System.Windows.Forms.Padding(5);
            this.lblDepartment.Size = new System.Drawing.Size(61, 26);
            this.lblDepartment.TabIndex = 12;
            this.lblDepartment.Text = "Oddelek:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblFile
            // 
            this.lblFile.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblFile.Appearance.Options.UseFont = true;
            this.lblFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFile.Location = new System.Drawing.Point(20, 267);
            this.lblFile.Name = "lblFile";
            this.lblFile.Padding = new System.Windows.Forms.Padding(5);
            this.lblFile.Size = new System.Drawing.Size(78, 29);
            this.lblFile.TabIndex = 14;
            this.lblFile.Text = "Datoteka:";
            // 
            // txtBtnFile
            // 
            this.txtBtnFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBtnFile.Location = new System.Drawing.Point(20, 296);
            this.txtBtnFile.Name = "txtBtnFile";
            this.txtBtnFile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtBtnFile.Properties.Appearance.Options.UseFont = true;
            this.txtBtnFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtBtnFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtBtnFile.Size = new System.Drawing.Size(300, 26);
            this.txtBtnFile.TabIndex = 15;
            this.txtBtnFile.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnFile_ButtonPressed);
            // 
            // txtDocument
            // 
            this.txtDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDocument.Location = new System.Drawing.Point(20, 101);
            this.txtDocument.Name = "txtDocument";
            this.txtDocument.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtDocument.Properties.Appearance.Options.UseFont = true;
            this.txtDocument.Properties.ReadOnly = true;
            this.txtDocument.Size = new System.Drawing.Size(300, 22);
            this.txtDocument.TabIndex = 17;
            // 
            // lblDocument
            // 
            this.lblDocument.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDocument.Appearance.Options.UseFont = true;
            this.lblDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDocument.Location = new System.Drawing.Point(20, 75);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Padding = new System.Windows.Forms.Padding(5);
            this.lblDocument.Size = new System.Drawing.Size(72, 26);
            this.lblDocument.TabIndex = 16;
            this.lblDocument.Text = "Dokument:";
            // 
            // ImportPicking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 407);
            this.Controls.Add(this.txtBtnFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.txtWarehouse);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.txtSupplier);
            this.Controls.Add(this.lblSupplier);
            this.Controls.Add(this.txtDocument);
            this.Controls.Add(this.lblDocument);
            this.Controls.Add(this.txtBtnSearchPickingImportSetting);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = FormName;
            this.Padding = new System.Windows.Forms.Padding(20);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Uvoz tovornega lista";
            this.Load += new System.EventHandler(this.ImportPicking_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnSearchPickingImportSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocument.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.ButtonEdit txtBtnSearchPickingImportSetting;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblSupplier;
        /// <summary>
        /// The document, supplier, warehouse and department boxes are read-only and are filled from
        /// the chosen setting, so the user can check them before importing.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSupplier;
        private DevExpress.XtraEditors.TextEdit txtWarehouse;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.TextEdit txtDepartment;
        private DevExpress.XtraEditors.LabelControl lblDepartment;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.LabelControl lblFile;
        /// <summary>
        /// Its text editor is disabled in InitializeComponent, so the path can only be set through
        /// the file dialog in txtBtnFile_ButtonPressed.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit txtBtnFile;
        private DevExpress.XtraEditors.TextEdit txtDocument;
        private DevExpress.XtraEditors.LabelControl lblDocument;

        #endregion

        /// <summary>
        /// listDocType is stored before LocaliseFormControls runs at the end of the constructor,
        /// because it switches the captions.
        /// </summary>
        public ImportPicking(WmsSettings settings, RibbonControl ribbonControl, EnumDocumentType listDocType)
        {
            _listDocType = listDocType;
            _settings = settings;
            _mainRibbonControl = ribbonControl;

            //Localisation
            ls = new LocalisedString(_settings.CInfo);

            // The controls must exist before LocaliseFormControls writes their captions, so this
            // call has to come before that method.
            InitializeComponent();

            //Instantiate new API service for Master data Inventory
            apiServiceMasterData = new ApiService(_settings, @"/ManagerMasterDataApi.svc/");

            //Instantiate new API service for Manager Inventory
            apiServiceManager = new ApiService(_settings, @"/ManagerApi.svc/");

            LocaliseFormControls();
        }

        private void ImportPicking_Load(object sender, EventArgs e)
        {
        }

        private void txtBtnSearchPickingImportSetting_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The current setting name and the document type are passed to the search dialog.
            SearchPickingImportSetting SearchPickingImportSetting = new SearchPickingImportSetting(_settings, _listDocType, txtBtnSearchPickingImportSetting.Text);

            // Cancelling keeps the previous selection and leaves the display fields as they were.
            if (SearchPickingImportSetting.ShowDialog() == DialogResult.OK)
            {
                // Retrieve SELECTED save type
                _selectedPickingImportSetting = SearchPickingImportSetting._selectedSetting;

                // Fill Picking Import Setting Name
                txtBtnSearchPickingImportSetting.Text = _selectedPickingImportSetting.Name;

                // Fill Document
                txtDocument.Text = _selectedPickingImportSetting.DocumentName ?? "";

                // Fill Department
                txtDepartment.Text = _selectedPickingImportSetting.DepartmentName ?? "";

                // Fill Supplier
                txtSupplier.Text = _selectedPickingImportSetting.SupplierName ?? "";

                // Fill Warehouse
                txtWarehouse.Text = _selectedPickingImportSetting.WarehouseName ?? "";
            }
        }

        private void txtBtnFile_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A new dialog is made on each press, so no filter from an earlier setting carries
            // over.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // Without a selected setting, or with an ImportFileType other than 0, 1 or 2, no
            // Filter is set and every file is listed.
            if (_selectedPickingImportSetting != null)
            {
                switch (_selectedPickingImportSetting.ImportFileType)
                {
                    // Type 0 is the spreadsheet type, but .csv files are also accepted here.
                    case 0:
                        //XLSX
                        openFileDialog.Filter = "Excel Files (*.xlsx, *.xls, *.xlsm, *.csv)|*.xlsx;*.xls;*.xlsm;*.csv";
                        break;

                    case 1:
                        //TXT/CSV
                        openFileDialog.Filter = "CSV Files (*.csv)|*.csv|Text Files (*.txt)|*.txt|All files (*.*)|*.*";
                        break;

                    case 2:
                        //XML
                        openFileDialog.Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*";
                        break;

                    default:
                        break;
                }
            }

            // FilterIndex is 1-based, so the first filter pair is preselected.
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = false;
            // The dialog refuses names of files that do not exist. importPickingFile checks again
            // before reading, because the file may vanish after it was chosen.
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(openFileDialog.FileName))
                {
                    txtBtnFile.Text = openFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Import picking file
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="importSetting"></param>
        private void importPickingFile(string filePath, PickingImportSetting importSetting)
        {
            // If the file is gone, nothing is imported and no message is shown.
            if (File.Exists(filePath))
            {
                // All reader options come from the fetched setting, so the same file can be read
                // differently under another setting.
                DataTable detailsList = new FileReadData().GetDataTable(filePath, importSetting.importFileType, importSetting.startWithRow, importSetting.fixedFieldMask, importSetting.ignoreText, false, importSetting.delimiter, importSetting.xmlTable, importSetting.encoding);

                // Nothing is imported when the reader returns null or the setting has no column
                // bindings, because the head builder looks up every column through its binding.
                if (detailsList != null && importSetting != null && importSetting.bindColumnList != null && importSetting.bindColumnList.Count > 0)
                {
                    //Create picking head
                    PickingHead head = createNewPickingHead(importSetting, detailsList, filePath);

                    //Import picking head
                    importPickingHead(head);
                }
            }
        }

        /// <summary>
        /// Create new picking head from imported data & import setting
        /// </summary>
        /// <param name="importSetting"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private PickingHead createNewPickingHead(PickingImportSetting importSetting, DataTable data, string filePath)
        {
            // Holds the three placeholder names in the order they appear in
            // erpDocumentNumberInFormat.
            string firstType = "";
            string secondType = "";
            string thiredType = "";

            // firstCut is the literal text between the first and second placeholder, and secondCut
            // is the text between the second and third; both are later used to split incoming ERP
            // numbers.
            string firstCut = "";
            string secondCut = "";

            PickingHead pickingHead = new PickingHead();
            pickingHead.Id_document_erp_setting = importSetting.documentErpSettingId;
            if (_listDocType == EnumDocumentType.ShippingList)
            {
                pickingHead.location_from_id = importSetting.locationId; // skladisce, iz katerega izdajamo material v izhodnem dokumentu
            }
            else
            {
                pickingHead.location_to_id = importSetting.locationId; // skladisce, v katerega sprejemamo material v vhodnem dokumentu
            }
            // customer_receiver is set from customerId for both document types.
            pickingHead.customer_receiver = new Customer() { customer_id = importSetting.customerId };
            if (importSetting.customerDepartmentId.HasValue && importSetting.customerDepartmentId.Value > 0)
            {
                // eg. Interno ali eksterno skladisce (lahko je tudi prazno potem ne uvazi dodatnega polja DEPARTMENT)
                pickingHead.customer_department = new Customer() { customer_id = importSetting.customerDepartmentId.Value };
            }
            // Positions are appended in row order and pruned after all rows are read.
            pickingHead.documentPositionList = new BindingList<PickingPosition>();

            // Index of the first position for each product code
            Dictionary<string, int> lastPickingHeadPositionIndex = new Dictionary<string, int>();

            // Formatting is prepared only when an input format is configured. Otherwise, ERP
            // numbers are copied from the cell as trimmed text.
            if (!string.IsNullOrEmpty(importSetting.erpDocumentNumberInFormat))
            {
                try
                {
                    //Manjkajoce vrednosti iz nastavitev uvoza dokumenta v prvo obliko
                    int firstIndex = importSetting.erpDocumentNumberInFormat.IndexOf("%erpDocCode%");
                    int secondIndex = importSetting.erpDocumentNumberInFormat.IndexOf("%erpDocNo%");
                    int thiredIndex = importSetting.erpDocumentNumberInFormat.IndexOf("%erpDocYear%");
                    // The keys are the placeholder positions, so sorting the keys gives the
                    // placeholders in the order they appear in the text.
                    Dictionary<int, string> indexDictioary = new Dictionary<int, string>();
                    // If two placeholders are missing, both IndexOf calls give -1 and the second
                    // Add throws; the catch then shows the formatting error and the cuts stay
                    // empty.
                    indexDictioary.Add(firstIndex, "%erpDocCode%");
                    indexDictioary.Add(secondIndex, "%erpDocNo%");
                    indexDictioary.Add(thiredIndex, "%erpDocYear%");
                    List<int> indexList = indexDictioary.Keys.ToList();
                    indexList.Sort();

                    firstType = indexDictioary[indexList[0]];
                    secondType = indexDictioary[indexList[1]];
                    thiredType = indexDictioary[indexList[2]];

                    // Example: for %erpDocCode%-%erpDocNo%/%erpDocYear% the keys are 0, 13 and 24.
                    // counter is 0 + 12 = 12 and counter2 is 13, so firstCut is "-". Below,
                    // counter is 13 + 10 = 23 and counter2 is 24, so secondCut is "/".
                    int counter = (importSetting.erpDocumentNumberInFormat.IndexOf(indexDictioary[indexList[0]]) + indexDictioary[indexList[0]].Length);
                    int counter2 = (importSetting.erpDocumentNumberInFormat.IndexOf(indexDictioary[indexList[1]]));
                    firstCut = importSetting.erpDocumentNumberInFormat.Substring(counter, (counter2 - counter));

                    counter = (importSetting.erpDocumentNumberInFormat.IndexOf(indexDictioary[indexList[1]]) + indexDictioary[indexList[1]].Length);
                    counter2 = (importSetting.erpDocumentNumberInFormat.IndexOf(indexDictioary[indexList[2]]));
                    secondCut = importSetting.erpDocumentNumberInFormat.Substring(counter, (counter2 - counter));
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(String.Format(ls.GetString("ImportPicking_erp_document_number_formating_error"), ex.Message));
                }
            }

            //Get picking detail information
            if (data != null)
            {
                // A negative index is treated as an unbound column. Without a product code or an
                // amount column no head can be built, and null is returned, which
                // importPickingHead ignores.
                int productColIndex = importSetting.getBindColumnIndex("PRODUCT_CODE");
                if (productColIndex < 0) return null;

                // The serial, its due date, the ERP document number and the ERP position are
                // optional bindings; each is read only when its index is zero or more.
                int serialNoIndex = importSetting.getBindColumnIndex("DETAIL_SERIAL");
                int serialExpiryIndex = importSetting.getBindColumnIndex("DETAIL_SERIAL_DUE_DATE");

                int amountColIndex = importSetting.getBindColumnIndex("DETAIL_AMOUNT");
                int erpDocNumbColIndex = importSetting.getBindColumnIndex("ERP_DOCUMENT_NUMBER");
                int erpPositionColIndex = importSetting.getBindColumnIndex("ERP_POSITION_NUMBER");

                if (amountColIndex < 0) return null;

                for (int i = 0; i < data.Rows.Count; i++)
                {
                    DataRow row = data.Rows[i];
                    PickingPosition pickingPosition = new PickingPosition();

                    //Set product code
                    string productCode = row[productColIndex].ToString().Trim();
                    // Rows with a blank product code are skipped entirely, so they add no amount
                    // and no position.
                    if (string.IsNullOrEmpty(productCode)) continue;

                    // Without an ERP document number column, rows of the same product share one position
                    if (erpDocNumbColIndex == -1 && lastPickingHeadPositionIndex.ContainsKey(productCode))
                    {
                        // The merged row adds its amount and serial to the first position created
                        // for this code.
                        pickingPosition = pickingHead.documentPositionList[lastPickingHeadPositionIndex[productCode]];
                    }
                    else
                    {
                        // When an ERP document number column is bound, every row becomes its own
                        // position even if the code repeats; the dictionary still keeps only the
                        // first index for each code.
                        pickingHead.documentPositionList.Add(pickingPosition);
                        if (!lastPickingHeadPositionIndex.ContainsKey(productCode))
                        {
                            lastPickingHeadPositionIndex.Add(productCode, pickingHead.documentPositionList.Count - 1);
                        }
                        pickingPosition.Product = new Product() { code = productCode };
                        pickingPosition.PositionDetailsDataList = new BindingList<PickingPositionDetail>();
                    }

					//Set serial number
					//Handle Details serials
					String serial = null;
                    // Each row resolves to exactly one detail of the position: either an existing
                    // one matched by serial, or a new one.
                    PickingPositionDetail pickingDetail = null;

                    if (serialNoIndex >= 0)
                    {
                        serial = row[serialNoIndex].ToString().Trim();
                    }

                    // A blank or missing serial joins the position's first detail that has no
                    // serial, so repeated serial-less rows of one product add into a single
                    // amount.
                    if (string.IsNullOrWhiteSpace(serial))
                    {
                        for (int s = 0; s < pickingPosition.PositionDetailsDataList.Count; s++)
                        {
                            if (string.IsNullOrWhiteSpace(pickingPosition.PositionDetailsDataList[s].Serial))
                            {
                                pickingDetail = pickingPosition.PositionDetailsDataList[s];
                                break;
                            }
                        }

                        if (pickingDetail == null)
                        {
                            // Create detail without serial
                            pickingDetail = new PickingPositionDetail();
                            pickingPosition.PositionDetailsDataList.Add(pickingDetail);
                        }
                    }
                    else
                    {
                        for (int s = 0; s < pickingPosition.PositionDetailsDataList.Count; s++)
                        {
                            if (!string.IsNullOrWhiteSpace(pickingPosition.PositionDetailsDataList[s].Serial))
                            {
                                // Serials match without regard to case, so ABC1 and abc1 add into
                                // one detail, and the spelling seen first is kept.
                                if (serial.Equals(pickingPosition.PositionDetailsDataList[s].Serial, StringComparison.OrdinalIgnoreCase))
                                {
                                    pickingDetail = pickingPosition.PositionDetailsDataList[s];
                                    break;
                                }
                            }
                        }

                        if (pickingDetail == null)
                        {
                            //Create document detail
                            pickingDetail = new PickingPositionDetail();
                            pickingPosition.PositionDetailsDataList.Add(pickingDetail);
                            pickingDetail.Serial = serial;
                        }

                        // Due dates are read only for rows with a serial and only when a due date
                        // column is bound. A value that fails to parse leaves the detail's earlier
                        // due date unchanged.
                        if (serialExpiryIndex >= 0)
                        {
                            DateTime serialExpiry = DateTime.Now.Date;
                            string serialExpiryCell = row[serialExpiryIndex].ToString().Trim();

                            //Set serial due date
                            if (!string.IsNullOrEmpty(serialExpiryCell) && row[serialExpiryIndex] is DateTime)
                            {
                                // A cell that already holds a DateTime is parsed back from its
                                // string; if that fails, the value is cast directly.
                                if (DateTime.TryParse(row[serialExpiryIndex].ToString().Trim(), out serialExpiry))
                                {
                                    pickingDetail.Serial_due_date = serialExpiry;
                                }
                                else
                                {
                                    pickingDetail.Serial_due_date = (DateTime)row[serialExpiryIndex];
                                }
                            }
                            else if (DateTime.TryParseExact(serialExpiryCell, importSetting.dateFormat, null, DateTimeStyles.None, out serialExpiry))
                            {
                                // Text cells must match importSetting.dateFormat exactly and are
                                // parsed with the current culture; only the date part is stored.
                                pickingDetail.Serial_due_date = serialExpiry.Date;
                            }
                        }
                    }

                    //Set amount
                    if (pickingDetail != null)
                    {
                        decimal amount = pickingDetail.Expected_amount ?? 0;	//Existing serial amount (it can be changed by multiple lines style)

                        string value = row[amountColIndex].ToString().Trim();
                        decimal parsedValue = 0;

                        // A configured decimalDelimiter of "." or "," decides the culture.
                        // Otherwise the separator that appears last is taken as the decimal mark
                        // and the other is stripped. Example: "1.234,5" has its comma at 5, after
                        // the dot at 1, so the dots are removed and sl-SI reads 1234.5. "1,234.5"
                        // loses its commas and en-GB reads 1234.5. "12" has neither separator,
                        // both indexes are -1, and the invariant culture is used.
                        int commaLastIndex = value.LastIndexOf(",", StringComparison.OrdinalIgnoreCase);
                        int dotLastIndex = value.LastIndexOf(".", StringComparison.OrdinalIgnoreCase);
                        // prvo uvozne nastavitve, potem pozicija locil
                        // en-GB
                        if (importSetting.decimalDelimiter == ".")
                        {
                            decimal.TryParse(value, NumberStyles.Any, new CultureInfo("en-GB"), out parsedValue);
                        }
                        // sl-SI
                        else if (importSetting.decimalDelimiter == ",")
                        {
                            decimal.TryParse(value, NumberStyles.Any, new CultureInfo("sl-SI"), out parsedValue);
                        }
                        else if (commaLastIndex > dotLastIndex)
                        {
                            // izpred je Tisoc zato .
                            value = value.Replace(".", "");
                            // sl-SI
                            decimal.TryParse(value, NumberStyles.Any, new CultureInfo("sl-SI"), out parsedValue);
                        }
                        else if (dotLastIndex > commaLastIndex)
                        {
                            // izpred je Tisoc zato ,
                            value = value.Replace(",", "");
                            // en-GB
                            decimal.TryParse(value, NumberStyles.Any, new CultureInfo("en-GB"), out parsedValue);
                        }
                        else
                        {
                            // Invariant culture
                            decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out parsedValue);
                        }

                        // A cell that fails to parse leaves parsedValue at 0, so the amount stays
                        // the same. If the amount stays 0, the detail is pruned below.
                        pickingDetail.Expected_amount = amount + parsedValue;
                    }

                    //Set Erp invoice number
                    if (erpDocNumbColIndex >= 0)
                    {
                        // CUT ERP No. Compare To Settings
                        if (row[erpDocNumbColIndex] != null && importSetting != null && !String.IsNullOrEmpty(importSetting.erpDocumentNumberInFormat) && !String.IsNullOrEmpty(importSetting.erpDocumentNumberOutFormat) && firstType != null && secondType != null && thiredType != null)
                        {
                            // Any exception while cutting the number, for example when firstCut is
                            // not in the cell and Substring gets a length of -1, shows the
                            // formatting error and falls back to the trimmed raw value.
                            try
                            {
                                // Example with cuts "-" and "/": "A-77/5" gives rem1 "A" (the text
                                // before the first "-"), rem2 "77" (the second piece of a split on
                                // either cut) and rem3 "5" (the text after "/").
                                string incomingDocumentNumber = row[erpDocNumbColIndex].ToString();
                                string rem1 = incomingDocumentNumber.Substring(0, incomingDocumentNumber.IndexOf(firstCut));
                                string rem2 = incomingDocumentNumber.Split(new string[] { firstCut, secondCut }, 3, StringSplitOptions.None)[1];
                                string rem3 = "";

                                // Equal cuts need a second search. With "-" twice, "A-77-5" finds
                                // the first "-" at 1 and the next one, searched from 2, at 4, so
                                // rem3 becomes "5".
                                if (firstCut == secondCut)
                                {
                                    int rem3Index = incomingDocumentNumber.IndexOf(secondCut, (incomingDocumentNumber.IndexOf(secondCut) + 1));
                                    rem3 = incomingDocumentNumber.Substring(rem3Index + secondCut.Length);
                                }
                                else
                                {
                                    rem3 = incomingDocumentNumber.Substring(incomingDocumentNumber.IndexOf(secondCut) + secondCut.Length);
                                }

                                // Each placeholder of the out format gets the piece from the
                                // matching position in the in format, so placeholders can be
                                // reordered. With the example above,
                                // "%erpDocYear%-%erpDocCode%%erpDocNo%" yields "5-A77".
                                string outDocumentNumber = importSetting.erpDocumentNumberOutFormat;

                                switch (firstType)
                                {
                                    case "%erpDocCode%":
                                        outDocumentNumber = outDocumentNumber.Replace("%erpDocCode%", rem1);
                                        break;
                                    case "%erpDocNo%":
                                        outDocumentNumber = outDocumentNumber.Replace("%erpDocNo%", rem1);
                                        break;
                                    case "%erpDocYear%":
                                        outDocumentNumber = outDocumentNumber.Replace("%erpDocYear%", rem1);
                                        break;
                                    default:
                                        break;
                                }

                                switch (secondType)
                                {
                                    case "%erpDocCode%":
                                        outDocumentNumber = outDocumentNumber.Replace("%erpDocCode%", rem2);
                                        break;
                                    case "%erpDocNo%":
                                        outDocumentNumber = outDocumentNumber.Replace("%erpDocNo%", rem2);
                                        break;
                                    case "%erpDocYear%":
                                        outDocumentNumber = outDocumentNumber.Replace("%erpDocYear%", rem2);
                                        break;
                                    default:
                                        break;
                                }

                                switch (thiredType)
                                {
                                    case "%erpDocCode%":
                                        outDocumentNumber = outDocumentNumber.Replace("%erpDocCode%", rem3);
                                        break;
                                    case "%erpDocNo%":
                                        outDocumentNumber = outDocumentNumber.Replace("%erpDocNo%", rem3);
                                        break;
                                    case "%erpDocYear%":
                                        outDocumentNumber = outDocumentNumber.Replace("%erpDocYear%", rem3);
                                        break;
                                    default:
                                        break;
                                }

                                pickingPosition.Erp_document_number = outDocumentNumber;
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show(String.Format(ls.GetString("ImportPicking_erp_document_number_formating_error"), ex.Message));

                                // This fallback and the unformatted branch below both store the
                                // trimmed cell text, or null when the cell is blank.
                                pickingPosition.Erp_document_number = (row[erpDocNumbColIndex] != null && !String.IsNullOrWhiteSpace(row[erpDocNumbColIndex].ToString())) ? row[erpDocNumbColIndex].ToString().Trim() : null;
                            }
                        }
                        else
                            pickingPosition.Erp_document_number = (row[erpDocNumbColIndex] != null && !String.IsNullOrWhiteSpace(row[erpDocNumbColIndex].ToString())) ? row[erpDocNumbColIndex].ToString().Trim() : null;
                    }

                    //Set Erp position number
                    if (erpPositionColIndex >= 0)
                    {
                        int pos = -1;

                        //Try to parse, otherwise set empty
                        int.TryParse(row[erpPositionColIndex].ToString(), out pos);
                        // int.TryParse resets pos to 0 on failure, so a non-numeric cell gives
                        // position number 0, not -1.
                        pickingPosition.Erp_position_number = pos;
                    }
                    else
                    {
                        // Without a bound column, the number is the zero-based index of the last
                        // position in the list, which for a newly added position is its own index.
                        pickingPosition.Erp_position_number = pickingHead.documentPositionList.Count - 1;
                    }
                }
            }

            // Remove all positions with no expected amount
            if (pickingHead != null && pickingHead.documentPositionList != null)
            {
                // Runs backwards so that RemoveAt on details and positions never shifts an entry
                // that has not been visited yet.
                for (int index = pickingHead.documentPositionList.Count - 1; index >= 0; index--)
                {
                    // A position survives only if at least one detail keeps a positive amount. A
                    // position with no details at all is removed too.
                    bool removePosition = true;

                    if (pickingHead.documentPositionList[index] != null && pickingHead.documentPositionList[index].PositionDetailsDataList != null)
                    {
                        for (int ind = pickingHead.documentPositionList[index].PositionDetailsDataList.Count - 1; ind >= 0; ind--)
                        {
                            // Missing, zero and negative amounts all fail. For example, rows of 3
                            // and -3 for one detail sum to 0, and that detail is removed.
                            if (!pickingHead.documentPositionList[index].PositionDetailsDataList[ind].Expected_amount.HasValue || pickingHead.documentPositionList[index].PositionDetailsDataList[ind].Expected_amount.Value <= 0)
                            {
                                if (!string.IsNullOrEmpty(pickingHead.documentPositionList[index].PositionDetailsDataList[ind].Serial))
                                {
                                    // Each removed detail records its product and a
                                    // key;code;serial entry, which importPickingHead localises and
                                    // lists as failed in the report.
                                    _failedValues.Add(pickingHead.documentPositionList[index].Product);
                                    _errorList.Add("DbCommPickingHead_UpdatePickingDocumentPosition_SerialNoAmount;" + pickingHead.documentPositionList[index].Product.code + ";" + pickingHead.documentPositionList[index].PositionDetailsDataList[ind].Serial);
                                }
                                else
                                {
                                    _failedValues.Add(pickingHead.documentPositionList[index].Product);
                                    _errorList.Add("DbCommPickingHead_UpdatePickingDocumentPosition_NoAmount;" + pickingHead.documentPositionList[index].Product.code);
                                }

                                pickingHead.documentPositionList[index].PositionDetailsDataList.RemoveAt(ind);
                            }
                            else
                            {
                                removePosition = false;
                            }
                        }
                    }

                    if (removePosition)
                    {
                        pickingHead.documentPositionList.RemoveAt(index);
                    }
                }
            }

            // The setting id and the file's base name (for example "picks" from "picks.xlsx") are
            // set after pruning and are sent to the server with the head.
            pickingHead.picking_import_setting_id = importSetting.id;

            pickingHead.importFileName = Path.GetFileNameWithoutExtension(filePath);

            // The head is returned even when every position was pruned, in which case the server
            // receives a head with an empty position list.
            return pickingHead;
        }
    }
}
