namespace WMS.Manager.Common
{
    partial class SearchLocation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchLocation));
            this.gcSearchLocation = new DevExpress.XtraGrid.GridControl();
            this.gvSearchLocation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ceFloorLocationOnly = new DevExpress.XtraEditors.CheckEdit();
            this.ceHideWarehouses = new DevExpress.XtraEditors.CheckEdit();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterLocation = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.ceLocationsWithStock = new DevExpress.XtraEditors.CheckEdit();
            this.ceEmptyLocationOnly = new DevExpress.XtraEditors.CheckEdit();
            this.teSearchLocation = new DevExpress.XtraEditors.TextEdit();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.txtProductSerialLot = new DevExpress.XtraEditors.TextEdit();
            this.lblProductSerialLot = new DevExpress.XtraEditors.LabelControl();
            this.beProductCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.groupFilterProduct = new DevExpress.XtraNavBar.NavBarGroup();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup4 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup5 = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceFloorLocationOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideWarehouses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceLocationsWithStock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEmptyLocationOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchLocation.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerialLot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcSearchLocation
            // 
            this.gcSearchLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchLocation.Location = new System.Drawing.Point(0, 0);
            this.gcSearchLocation.MainView = this.gvSearchLocation;
            this.gcSearchLocation.Name = "gcSearchLocation";
            this.gcSearchLocation.Size = new System.Drawing.Size(731, 498);
            this.gcSearchLocation.TabIndex = 2;
            this.gcSearchLocation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchLocation});
            this.gcSearchLocation.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchLocation_ProcessGridKey);
            // 
            // gvSearchLocation
            // 
            this.gvSearchLocation.GridControl = this.gcSearchLocation;
            this.gvSearchLocation.Name = "gvSearchLocation";
            this.gvSearchLocation.OptionsBehavior.Editable = false;
            this.gvSearchLocation.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchLocation.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchLocation.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchLocation.OptionsView.ShowGroupPanel = false;
            this.gvSearchLocation.DoubleClick += new System.EventHandler(this.gvSearchLocation_DoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelect.Location = new System.Drawing.Point(837, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 29);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Izberi";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemCount.Location = new System.Drawing.Point(5, 5);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(832, 29);
            this.lblItemCount.TabIndex = 4;
            this.lblItemCount.Text = "Št. artiklov:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblItemCount);
            this.panelControl1.Controls.Add(this.btnSelect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 498);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(932, 39);
            this.panelControl1.TabIndex = 5;
            // 
            // ceFloorLocationOnly
            // 
            this.ceFloorLocationOnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceFloorLocationOnly.EditValue = true;
            this.ceFloorLocationOnly.Location = new System.Drawing.Point(2, 83);
            this.ceFloorLocationOnly.Name = "ceFloorLocationOnly";
            this.ceFloorLocationOnly.Properties.AutoHeight = false;
            this.ceFloorLocationOnly.Properties.AutoWidth = true;
            this.ceFloorLocationOnly.Properties.Caption = "Prikaži samo talne lokacije";
            this.ceFloorLocationOnly.Size = new System.Drawing.Size(187, 19);
            this.ceFloorLocationOnly.TabIndex = 6;
            this.ceFloorLocationOnly.CheckedChanged += new System.EventHandler(this.ceFloorLocationOnly_CheckedChanged);
            // 
            // ceHideWarehouses
            // 
            this.ceHideWarehouses.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceHideWarehouses.EditValue = true;
            this.ceHideWarehouses.Location = new System.Drawing.Point(2, 102);
            this.ceHideWarehouses.Name = "ceHideWarehouses";
            this.ceHideWarehouses.Properties.AutoHeight = false;
            this.ceHideWarehouses.Properties.AutoWidth = true;
            this.ceHideWarehouses.Properties.Caption = "Skrij skladišča";
            this.ceHideWarehouses.Size = new System.Drawing.Size(187, 19);
            this.ceHideWarehouses.TabIndex = 7;
            this.ceHideWarehouses.CheckedChanged += new System.EventHandler(this.ceHideWarehouses_CheckedChanged);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl7);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.gcSearchLocation);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(932, 498);
            this.splitContainerControl1.SplitterPosition = 191;
            this.splitContainerControl1.TabIndex = 27;
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterLocation;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterLocation,
            this.groupFilterProduct});
            this.navBarFilter.Location = new System.Drawing.Point(0, 146);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 191;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(191, 352);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterLocation
            // 
            this.groupFilterLocation.Caption = "Filter lokacij";
            this.groupFilterLocation.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterLocation.Expanded = true;
            this.groupFilterLocation.GroupClientHeight = 131;
            this.groupFilterLocation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterLocation.Name = "groupFilterLocation";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(191, 131);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.ceHideWarehouses);
            this.panelControl2.Controls.Add(this.ceFloorLocationOnly);
            this.panelControl2.Controls.Add(this.ceLocationsWithStock);
            this.panelControl2.Controls.Add(this.ceEmptyLocationOnly);
            this.panelControl2.Controls.Add(this.teSearchLocation);
            this.panelControl2.Controls.Add(this.lblLocation);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(191, 131);
            this.panelControl2.TabIndex = 0;
            // 
            // ceLocationsWithStock
            // 
            this.ceLocationsWithStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceLocationsWithStock.Location = new System.Drawing.Point(2, 64);
            this.ceLocationsWithStock.Name = "ceLocationsWithStock";
            this.ceLocationsWithStock.Properties.AutoHeight = false;
            this.ceLocationsWithStock.Properties.AutoWidth = true;
            this.ceLocationsWithStock.Properties.Caption = "Prikaži lokacije z zalogo";
            this.ceLocationsWithStock.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.ceLocationsWithStock.Size = new System.Drawing.Size(187, 19);
            this.ceLocationsWithStock.TabIndex = 9;
            this.ceLocationsWithStock.CheckedChanged += new System.EventHandler(this.ceLocationsWithStock_CheckedChanged);
            // 
            // ceEmptyLocationOnly
            // 
            this.ceEmptyLocationOnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceEmptyLocationOnly.Location = new System.Drawing.Point(2, 45);
            this.ceEmptyLocationOnly.Name = "ceEmptyLocationOnly";
            this.ceEmptyLocationOnly.Properties.AutoHeight = false;
            this.ceEmptyLocationOnly.Properties.AutoWidth = true;
            this.ceEmptyLocationOnly.Properties.Caption = "Prikaži samo prazne lokacije";
            this.ceEmptyLocationOnly.Size = new System.Drawing.Size(187, 19);
            this.ceEmptyLocationOnly.TabIndex = 8;
            this.ceEmptyLocationOnly.CheckedChanged += new System.EventHandler(this.ceEmptyLocationOnly_CheckedChanged);
            // 
            // teSearchLocation
            // 
            this.teSearchLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.teSearchLocation.Location = new System.Drawing.Point(2, 25);
            this.teSearchLocation.Name = "teSearchLocation";
            this.teSearchLocation.Size = new System.Drawing.Size(187, 20);
            this.teSearchLocation.TabIndex = 0;
            // 
            // lblLocation
            // 
            this.lblLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLocation.Location = new System.Drawing.Point(2, 2);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Padding = new System.Windows.Forms.Padding(5);
            this.lblLocation.Size = new System.Drawing.Size(96, 23);
            this.lblLocation.TabIndex = 11;
            this.lblLocation.Text = "Skladišče/lokacija:";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.panelControl3);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(191, 98);
            this.navBarGroupControlContainer3.TabIndex = 3;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.txtProductSerialLot);
            this.panelControl3.Controls.Add(this.lblProductSerialLot);
            this.panelControl3.Controls.Add(this.beProductCode);
            this.panelControl3.Controls.Add(this.lblProductCode);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(191, 98);
            this.panelControl3.TabIndex = 1;
            // 
            // txtProductSerialLot
            // 
            this.txtProductSerialLot.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductSerialLot.Location = new System.Drawing.Point(2, 68);
            this.txtProductSerialLot.Name = "txtProductSerialLot";
            this.txtProductSerialLot.Properties.ReadOnly = true;
            this.txtProductSerialLot.Size = new System.Drawing.Size(187, 20);
            this.txtProductSerialLot.TabIndex = 13;
            // 
            // lblProductSerialLot
            // 
            this.lblProductSerialLot.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductSerialLot.Location = new System.Drawing.Point(2, 45);
            this.lblProductSerialLot.Name = "lblProductSerialLot";
            this.lblProductSerialLot.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductSerialLot.Size = new System.Drawing.Size(67, 23);
            this.lblProductSerialLot.TabIndex = 12;
            this.lblProductSerialLot.Text = "Serijska/lot:";
            // 
            // beProductCode
            // 
            this.beProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.beProductCode.Location = new System.Drawing.Point(2, 25);
            this.beProductCode.Name = "beProductCode";
            this.beProductCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beProductCode.Size = new System.Drawing.Size(187, 20);
            this.beProductCode.TabIndex = 14;
            this.beProductCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beProductCode_ButtonClick);
            // 
            // lblProductCode
            // 
            this.lblProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductCode.Location = new System.Drawing.Point(2, 2);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductCode.Size = new System.Drawing.Size(68, 23);
            this.lblProductCode.TabIndex = 10;
            this.lblProductCode.Text = "Šifra artikla:";
            // 
            // groupFilterProduct
            // 
            this.groupFilterProduct.Caption = "Filter artiklov";
            this.groupFilterProduct.ControlContainer = this.navBarGroupControlContainer3;
            this.groupFilterProduct.Expanded = true;
            this.groupFilterProduct.GroupClientHeight = 98;
            this.groupFilterProduct.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterProduct.Name = "groupFilterProduct";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl7.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 96);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(191, 50);
            this.panelControl7.TabIndex = 8;
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 25);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbShowNumberOfRows.Size = new System.Drawing.Size(187, 20);
            this.cbShowNumberOfRows.TabIndex = 21;
            // 
            // lblShowNumberOfRows
            // 
            this.lblShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblShowNumberOfRows.Location = new System.Drawing.Point(2, 2);
            this.lblShowNumberOfRows.Name = "lblShowNumberOfRows";
            this.lblShowNumberOfRows.Padding = new System.Windows.Forms.Padding(5);
            this.lblShowNumberOfRows.Size = new System.Drawing.Size(108, 23);
            this.lblShowNumberOfRows.TabIndex = 20;
            this.lblShowNumberOfRows.Text = "Št. prikazanih vrstic:";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnClear);
            this.panelControl4.Controls.Add(this.btnExport);
            this.panelControl4.Controls.Add(this.btnFilter);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(191, 96);
            this.panelControl4.TabIndex = 5;
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Options.UseTextOptions = true;
            this.btnClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnClear.Location = new System.Drawing.Point(13, 53);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(81, 36);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Odstrani vse filtre";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Options.UseTextOptions = true;
            this.btnExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExport.Location = new System.Drawing.Point(100, 53);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(81, 36);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Izvozi trenutni pogled";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(13, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(168, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navBarGroup3
            // 
            this.navBarGroup3.Name = "navBarGroup3";
            // 
            // navBarGroup4
            // 
            this.navBarGroup4.Name = "navBarGroup4";
            // 
            // navBarGroup5
            // 
            this.navBarGroup5.Name = "navBarGroup5";
            // 
            // SearchLocation
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 537);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SearchLocation.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchLocation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Išči lokacijo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchLocation_FormClosing);
            this.Load += new System.EventHandler(this.SearchLocation_Load);
            this.Shown += new System.EventHandler(this.SearchLocation_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceFloorLocationOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideWarehouses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceLocationsWithStock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEmptyLocationOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchLocation.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerialLot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSearchLocation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchLocation;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit ceFloorLocationOnly;
        private DevExpress.XtraEditors.CheckEdit ceHideWarehouses;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterLocation;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit ceLocationsWithStock;
        private DevExpress.XtraEditors.CheckEdit ceEmptyLocationOnly;
        private DevExpress.XtraEditors.TextEdit txtProductSerialLot;
        private DevExpress.XtraEditors.LabelControl lblProductSerialLot;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.LabelControl lblLocation;
        private DevExpress.XtraEditors.TextEdit teSearchLocation;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProduct;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup4;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup5;
        private DevExpress.XtraEditors.ButtonEdit beProductCode;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
    }
}
