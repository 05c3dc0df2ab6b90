namespace WMS.Manager.Documents
{
    partial class SimpleProduction
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSimpleProduction = new DevExpress.XtraGrid.GridControl();
            this.gvSimpleProduction = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.documentHeadBindingSource = new System.Windows.Forms.BindingSource();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterProduct = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.dateCreatedPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateCreated = new DevExpress.XtraEditors.LabelControl();
            this.txtWmsNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblWmsNumber = new DevExpress.XtraEditors.LabelControl();
            this.groupFilterDocumentType = new DevExpress.XtraNavBar.NavBarGroup();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupFilterCustomer = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupFilterProductCategory = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupFilterWarehouse = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSimpleProduction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSimpleProduction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentHeadBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWmsNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcSimpleProduction;
            this.gridView1.Name = "gridView1";
            // 
            // gcSimpleProduction
            // 
            this.gcSimpleProduction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSimpleProduction.Location = new System.Drawing.Point(0, 0);
            this.gcSimpleProduction.MainView = this.gvSimpleProduction;
            this.gcSimpleProduction.Name = "gcSimpleProduction";
            this.gcSimpleProduction.Size = new System.Drawing.Size(880, 698);
            this.gcSimpleProduction.TabIndex = 0;
            this.gcSimpleProduction.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSimpleProduction,
            this.gridView1});
            // 
            // gvSimpleProduction
            // 
            this.gvSimpleProduction.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            gridFormatRule1.Name = "Format0";
            gridFormatRule1.Rule = null;
            this.gvSimpleProduction.FormatRules.Add(gridFormatRule1);
            this.gvSimpleProduction.GridControl = this.gcSimpleProduction;
            this.gvSimpleProduction.Name = "gvSimpleProduction";
            this.gvSimpleProduction.OptionsBehavior.Editable = false;
            this.gvSimpleProduction.OptionsBehavior.ReadOnly = true;
            this.gvSimpleProduction.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSimpleProduction.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSimpleProduction.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gvSimpleProduction.OptionsSelection.MultiSelect = true;
            this.gvSimpleProduction.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvSimpleProduction.OptionsView.EnableAppearanceOddRow = true;
            this.gvSimpleProduction.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvSimpleProduction_RowStyle);
            this.gvSimpleProduction.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(this.gvSimpleProduction_MasterRowEmpty);
            this.gvSimpleProduction.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.gvSimpleProduction_MasterRowExpanded);
            this.gvSimpleProduction.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.gvSimpleProduction_MasterRowGetChildList);
            this.gvSimpleProduction.MasterRowGetRelationDisplayCaption += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.gvSimpleProduction_MasterRowGetRelationDisplayCaption);
            this.gvSimpleProduction.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.gvSimpleProduction_MasterRowGetRelationCount);
            this.gvSimpleProduction.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvSimpleProduction_PopupMenuShowing);
            this.gvSimpleProduction.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvSimpleProduction_CustomColumnDisplayText);
            this.gvSimpleProduction.DoubleClick += new System.EventHandler(this.gvSimpleProduction_DoubleClick);
            // 
            // documentHeadBindingSource
            // 
            this.documentHeadBindingSource.DataSource = typeof(WMS.Domain.Manager.Internal.DocumentHead);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl5);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.gcSimpleProduction);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1090, 710);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 1;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterProduct;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterDocumentType});
            this.navBarFilter.Location = new System.Drawing.Point(0, 151);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 547);
            this.navBarFilter.TabIndex = 10;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterProduct
            // 
            this.groupFilterProduct.Caption = "Filter artiklov";
            this.groupFilterProduct.Name = "groupFilterProduct";
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer4.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer4.Controls.Add(this.panelControl8);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            this.navBarGroupControlContainer4.Size = new System.Drawing.Size(185, 90);
            this.navBarGroupControlContainer4.TabIndex = 8;
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.dateCreatedPicker);
            this.panelControl8.Controls.Add(this.lblDateCreated);
            this.panelControl8.Controls.Add(this.txtWmsNumber);
            this.panelControl8.Controls.Add(this.lblWmsNumber);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(185, 90);
            this.panelControl8.TabIndex = 5;
            // 
            // dateCreatedPicker
            // 
            this.dateCreatedPicker.EditValue = null;
            this.dateCreatedPicker.Location = new System.Drawing.Point(2, 65);
            this.dateCreatedPicker.Name = "dateCreatedPicker";
            this.dateCreatedPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCreatedPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCreatedPicker.Size = new System.Drawing.Size(181, 20);
            this.dateCreatedPicker.TabIndex = 22;
            // 
            // lblDateCreated
            // 
            this.lblDateCreated.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateCreated.Location = new System.Drawing.Point(2, 45);
            this.lblDateCreated.Name = "lblDateCreated";
            this.lblDateCreated.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateCreated.Size = new System.Drawing.Size(121, 23);
            this.lblDateCreated.TabIndex = 20;
            this.lblDateCreated.Text = "Dokumenti narejeni od:";
            // 
            // txtWmsNumber
            // 
            this.txtWmsNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWmsNumber.Location = new System.Drawing.Point(2, 25);
            this.txtWmsNumber.Name = "txtWmsNumber";
            this.txtWmsNumber.Size = new System.Drawing.Size(181, 20);
            this.txtWmsNumber.TabIndex = 27;
            // 
            // lblWmsNumber
            // 
            this.lblWmsNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWmsNumber.Location = new System.Drawing.Point(2, 2);
            this.lblWmsNumber.Name = "lblWmsNumber";
            this.lblWmsNumber.Padding = new System.Windows.Forms.Padding(5);
            this.lblWmsNumber.Size = new System.Drawing.Size(77, 23);
            this.lblWmsNumber.TabIndex = 22;
            this.lblWmsNumber.Text = "WMS številka:";
            // 
            // groupFilterDocumentType
            // 
            this.groupFilterDocumentType.Caption = "Filter tipa dokumentov";
            this.groupFilterDocumentType.ControlContainer = this.navBarGroupControlContainer4;
            this.groupFilterDocumentType.Expanded = true;
            this.groupFilterDocumentType.GroupClientHeight = 94;
            this.groupFilterDocumentType.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterDocumentType.Name = "groupFilterDocumentType";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl5.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 102);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(193, 49);
            this.panelControl5.TabIndex = 4;
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 25);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbShowNumberOfRows.Size = new System.Drawing.Size(189, 20);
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
            this.panelControl4.Size = new System.Drawing.Size(193, 102);
            this.panelControl4.TabIndex = 2;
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
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.comboBoxEdit1);
            this.panelControl10.Controls.Add(this.labelControl1);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl10.Location = new System.Drawing.Point(0, 0);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(185, 55);
            this.panelControl10.TabIndex = 6;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit1.Location = new System.Drawing.Point(2, 25);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(181, 20);
            this.comboBoxEdit1.TabIndex = 21;
            // 
            // labelControl1
            // 
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(5);
            this.labelControl1.Size = new System.Drawing.Size(62, 23);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "Dokument:";
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.comboBoxEdit2);
            this.panelControl11.Controls.Add(this.labelControl2);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl11.Location = new System.Drawing.Point(0, 0);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(185, 55);
            this.panelControl11.TabIndex = 7;
            // 
            // comboBoxEdit2
            // 
            this.comboBoxEdit2.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit2.Location = new System.Drawing.Point(2, 25);
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit2.Size = new System.Drawing.Size(181, 20);
            this.comboBoxEdit2.TabIndex = 21;
            // 
            // labelControl2
            // 
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl2.Location = new System.Drawing.Point(2, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(5);
            this.labelControl2.Size = new System.Drawing.Size(62, 23);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "Dokument:";
            // 
            // groupFilterCustomer
            // 
            this.groupFilterCustomer.Caption = "Filter strank";
            this.groupFilterCustomer.Name = "groupFilterCustomer";
            // 
            // groupFilterProductCategory
            // 
            this.groupFilterProductCategory.Caption = "Filter kategorij artikla";
            this.groupFilterProductCategory.Name = "groupFilterProductCategory";
            // 
            // groupFilterWarehouse
            // 
            this.groupFilterWarehouse.Caption = "Filter skladišč";
            this.groupFilterWarehouse.Name = "groupFilterWarehouse";
            // 
            // SimpleProduction
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 710);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "SimpleProduction";
            this.Text = "SimpleProduction";
            this.Activated += new System.EventHandler(this.SimpleProduction_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleProduction_FormClosing);
            this.Load += new System.EventHandler(this.SimpleProduction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSimpleProduction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSimpleProduction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentHeadBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWmsNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.panelControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            this.panelControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraGrid.GridControl gcSimpleProduction;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSimpleProduction;
        private System.Windows.Forms.BindingSource documentHeadBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblDateCreated;
        private DevExpress.XtraEditors.DateEdit dateCreatedPicker;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.TextEdit txtWmsNumber;
        private DevExpress.XtraEditors.LabelControl lblWmsNumber;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProduct;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterDocumentType;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterCustomer;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProductCategory;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterWarehouse;
    }
}
