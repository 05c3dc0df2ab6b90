namespace WMS.Manager.Documents {
    partial class DocumentExportError {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentExportError));
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterExportErrorDocuments = new DevExpress.XtraEditors.SimpleButton();
            this.gcExportErrorDocuments = new DevExpress.XtraGrid.GridControl();
            this.responseDocumentFullBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvExportErrorDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblErrorText = new DevExpress.XtraEditors.LabelControl();
            this.gcExportErrorMessages = new DevExpress.XtraGrid.GridControl();
            this.gvExportErrorMessages = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnDocFinish = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocExport = new DevExpress.XtraEditors.SimpleButton();
            this.navbarImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcExportErrorDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.responseDocumentFullBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExportErrorDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcExportErrorMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExportErrorMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl.Panel2.Controls.Add(this.gcExportErrorDocuments);
            this.splitContainerControl.Panel2.Controls.Add(this.panelControl2);
            this.splitContainerControl.Panel2.Controls.Add(this.gcExportErrorMessages);
            this.splitContainerControl.Panel2.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1110, 586);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 4;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Location = new System.Drawing.Point(0, 56);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 518);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnFilterExportErrorDocuments);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(193, 56);
            this.panelControl3.TabIndex = 5;
            // 
            // btnFilterExportErrorDocuments
            // 
            this.btnFilterExportErrorDocuments.Location = new System.Drawing.Point(13, 10);
            this.btnFilterExportErrorDocuments.Name = "btnFilterExportErrorDocuments";
            this.btnFilterExportErrorDocuments.Size = new System.Drawing.Size(168, 36);
            this.btnFilterExportErrorDocuments.TabIndex = 1;
            this.btnFilterExportErrorDocuments.Text = "Osveži";
            this.btnFilterExportErrorDocuments.Click += new System.EventHandler(this.btnFilterExportErrorDocuments_Click);
            // 
            // gcExportErrorDocuments
            // 
            this.gcExportErrorDocuments.DataSource = this.responseDocumentFullBindingSource;
            this.gcExportErrorDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcExportErrorDocuments.Location = new System.Drawing.Point(0, 0);
            this.gcExportErrorDocuments.MainView = this.gvExportErrorDocuments;
            this.gcExportErrorDocuments.Name = "gcExportErrorDocuments";
            this.gcExportErrorDocuments.Size = new System.Drawing.Size(900, 317);
            this.gcExportErrorDocuments.TabIndex = 0;
            this.gcExportErrorDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvExportErrorDocuments});
            // 
            // responseDocumentFullBindingSource
            // 
            this.responseDocumentFullBindingSource.DataSource = typeof(WMS.Domain.Manager.Response.ResponseDocumentFull);
            // 
            // gvExportErrorDocuments
            // 
            this.gvExportErrorDocuments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13});
            this.gvExportErrorDocuments.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvExportErrorDocuments.GridControl = this.gcExportErrorDocuments;
            this.gvExportErrorDocuments.Name = "gvExportErrorDocuments";
            this.gvExportErrorDocuments.OptionsBehavior.Editable = false;
            this.gvExportErrorDocuments.OptionsBehavior.ReadOnly = true;
            this.gvExportErrorDocuments.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvExportErrorDocuments.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvExportErrorDocuments.OptionsDetail.EnableMasterViewMode = false;
            this.gvExportErrorDocuments.OptionsSelection.MultiSelect = true;
            this.gvExportErrorDocuments.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvExportErrorDocuments.OptionsView.ShowAutoFilterRow = true;
            this.gvExportErrorDocuments.OptionsView.ShowGroupPanel = false;
            this.gvExportErrorDocuments.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvExportErrorDocuments_PopupMenuShowing);
            this.gvExportErrorDocuments.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvExportErrorDocuments_SelectionChanged);
            this.gvExportErrorDocuments.DoubleClick += new System.EventHandler(this.gvExportErrorDocuments_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "wms_head_number";
            this.gridColumn1.FieldName = "Head.wms_head_number";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "document_description";
            this.gridColumn2.FieldName = "Head.document_description";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "customer_receiver.name";
            this.gridColumn3.FieldName = "Head.customer_receiver.name";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "customer_receiver.erp_code";
            this.gridColumn4.FieldName = "Head.customer_receiver.erp_code";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "location_from.name";
            this.gridColumn5.FieldName = "Head.location_from.name";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "location_to.name";
            this.gridColumn6.FieldName = "Head.location_to.name";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "erp_head_number";
            this.gridColumn7.FieldName = "Head.erp_head_number";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "close_dt";
            this.gridColumn8.DisplayFormat.FormatString = "\"MM/dd/yyyy HH:mm:ss\"";
            this.gridColumn8.FieldName = "Head.closeDt";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "close_worker_name";
            this.gridColumn9.FieldName = "Head.closeWorkerName";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "erp_head";
            this.gridColumn10.FieldName = "pickingHead.erp_head";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "note";
            this.gridColumn11.FieldName = "pickingHead.note";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "internal_note";
            this.gridColumn12.FieldName = "pickingHead.internal_note";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 11;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "document_head_id";
            this.gridColumn13.FieldName = "Head.document_head_id";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 12;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblErrorText);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 317);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(900, 37);
            this.panelControl2.TabIndex = 6;
            // 
            // lblErrorText
            // 
            this.lblErrorText.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblErrorText.Appearance.Options.UseFont = true;
            this.lblErrorText.Location = new System.Drawing.Point(5, 15);
            this.lblErrorText.Name = "lblErrorText";
            this.lblErrorText.Size = new System.Drawing.Size(196, 16);
            this.lblErrorText.TabIndex = 4;
            this.lblErrorText.Text = "Napake izbranega dokumenta:";
            // 
            // gcExportErrorMessages
            // 
            this.gcExportErrorMessages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gcExportErrorMessages.Location = new System.Drawing.Point(0, 354);
            this.gcExportErrorMessages.MainView = this.gvExportErrorMessages;
            this.gcExportErrorMessages.Name = "gcExportErrorMessages";
            this.gcExportErrorMessages.Size = new System.Drawing.Size(900, 173);
            this.gcExportErrorMessages.TabIndex = 5;
            this.gcExportErrorMessages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvExportErrorMessages});
            // 
            // gvExportErrorMessages
            // 
            this.gvExportErrorMessages.GridControl = this.gcExportErrorMessages;
            this.gvExportErrorMessages.Name = "gvExportErrorMessages";
            this.gvExportErrorMessages.OptionsBehavior.Editable = false;
            this.gvExportErrorMessages.OptionsBehavior.ReadOnly = true;
            this.gvExportErrorMessages.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvExportErrorMessages.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvExportErrorMessages.OptionsDetail.EnableMasterViewMode = false;
            this.gvExportErrorMessages.OptionsSelection.MultiSelect = true;
            this.gvExportErrorMessages.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvExportErrorMessages.OptionsView.RowAutoHeight = true;
            this.gvExportErrorMessages.OptionsView.ShowGroupPanel = false;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnDocFinish);
            this.panelControl4.Controls.Add(this.btnDocExport);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 527);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(900, 47);
            this.panelControl4.TabIndex = 7;
            // 
            // btnDocFinish
            // 
            this.btnDocFinish.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDocFinish.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocFinish.ImageOptions.Image")));
            this.btnDocFinish.Location = new System.Drawing.Point(2, 2);
            this.btnDocFinish.Name = "btnDocFinish";
            this.btnDocFinish.Size = new System.Drawing.Size(184, 43);
            this.btnDocFinish.TabIndex = 1;
            this.btnDocFinish.Text = "Označi izvoženo";
            this.btnDocFinish.Click += new System.EventHandler(this.btnDocFinish_Click);
            // 
            // btnDocExport
            // 
            this.btnDocExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDocExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocExport.ImageOptions.Image")));
            this.btnDocExport.Location = new System.Drawing.Point(714, 2);
            this.btnDocExport.Name = "btnDocExport";
            this.btnDocExport.Size = new System.Drawing.Size(184, 43);
            this.btnDocExport.TabIndex = 0;
            this.btnDocExport.Text = "Ponovi izvoz";
            this.btnDocExport.Click += new System.EventHandler(this.btnDocExport_Click);
            // 
            // navbarImageCollection
            // 
            this.navbarImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navbarImageCollection.ImageStream")));
            this.navbarImageCollection.TransparentColor = System.Drawing.Color.Transparent;
            this.navbarImageCollection.InsertGalleryImage("reset_16x16.png", "images/actions/reset_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/reset_16x16.png"), 0);
            this.navbarImageCollection.Images.SetKeyName(0, "reset_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(1, "customer_16x16.png");
            // 
            // DocumentExportError
            // 
            this.AcceptButton = this.btnFilterExportErrorDocuments;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1110, 586);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "DocumentExportError";
            this.Text = "DocumentExportError";
            this.Activated += new System.EventHandler(this.DocumentExportError_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentExportError_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcExportErrorDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.responseDocumentFullBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExportErrorDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcExportErrorMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExportErrorMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnFilterExportErrorDocuments;
        private DevExpress.XtraGrid.GridControl gcExportErrorMessages;
        private DevExpress.XtraGrid.Views.Grid.GridView gvExportErrorMessages;
        private DevExpress.XtraEditors.LabelControl lblErrorText;
        private DevExpress.XtraGrid.GridControl gcExportErrorDocuments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvExportErrorDocuments;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnDocFinish;
        private DevExpress.XtraEditors.SimpleButton btnDocExport;
        private System.Windows.Forms.BindingSource responseDocumentFullBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.Utils.ImageCollection navbarImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
    }
}
