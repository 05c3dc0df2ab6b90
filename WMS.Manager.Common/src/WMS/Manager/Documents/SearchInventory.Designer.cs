namespace WMS.Manager.Documents
{
    partial class SearchInventory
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchInventory));
            this.gcSearchInventory = new DevExpress.XtraGrid.GridControl();
            this.gvSearchInventory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterInventory = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.teSearchInventoryHead = new DevExpress.XtraEditors.TextEdit();
            this.lblInventoryHead = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.navbarImageCollection = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchInventory)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.teSearchInventoryHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gcSearchInventory
            // 
            this.gcSearchInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchInventory.Location = new System.Drawing.Point(0, 0);
            this.gcSearchInventory.MainView = this.gvSearchInventory;
            this.gcSearchInventory.Name = "gcSearchInventory";
            this.gcSearchInventory.Size = new System.Drawing.Size(683, 442);
            this.gcSearchInventory.TabIndex = 2;
            this.gcSearchInventory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchInventory});
            // 
            // gvSearchInventory
            // 
            this.gvSearchInventory.GridControl = this.gcSearchInventory;
            this.gvSearchInventory.Name = "gvSearchInventory";
            this.gvSearchInventory.OptionsBehavior.Editable = false;
            this.gvSearchInventory.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchInventory.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchInventory.OptionsSelection.MultiSelect = true;
            this.gvSearchInventory.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvSearchInventory.OptionsView.ShowDetailButtons = false;
            this.gvSearchInventory.OptionsView.ShowGroupPanel = false;
            this.gvSearchInventory.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvSearchInventory_RowCellClick);
            this.gvSearchInventory.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvSearchInventory_PopupMenuShowing);
            this.gvSearchInventory.DoubleClick += new System.EventHandler(this.gvSearchDocument_DoubleClick);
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
            this.splitContainerControl1.Panel2.Controls.Add(this.gcSearchInventory);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(884, 442);
            this.splitContainerControl1.SplitterPosition = 191;
            this.splitContainerControl1.TabIndex = 28;
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterInventory;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterInventory});
            this.navBarFilter.Location = new System.Drawing.Point(0, 146);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 191;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(191, 296);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterInventory
            // 
            this.groupFilterInventory.Caption = "Filter inventure";
            this.groupFilterInventory.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterInventory.Expanded = true;
            this.groupFilterInventory.GroupClientHeight = 53;
            this.groupFilterInventory.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterInventory.Name = "groupFilterInventory";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(191, 53);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.teSearchInventoryHead);
            this.panelControl2.Controls.Add(this.lblInventoryHead);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(191, 53);
            this.panelControl2.TabIndex = 0;
            // 
            // teSearchInventoryHead
            // 
            this.teSearchInventoryHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.teSearchInventoryHead.Location = new System.Drawing.Point(2, 25);
            this.teSearchInventoryHead.Name = "teSearchInventoryHead";
            this.teSearchInventoryHead.Size = new System.Drawing.Size(187, 20);
            this.teSearchInventoryHead.TabIndex = 0;
            // 
            // lblInventoryHead
            // 
            this.lblInventoryHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInventoryHead.Location = new System.Drawing.Point(2, 2);
            this.lblInventoryHead.Name = "lblInventoryHead";
            this.lblInventoryHead.Padding = new System.Windows.Forms.Padding(5);
            this.lblInventoryHead.Size = new System.Drawing.Size(90, 23);
            this.lblInventoryHead.TabIndex = 11;
            this.lblInventoryHead.Text = "Glava inventure:";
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
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblItemCount);
            this.panelControl1.Controls.Add(this.btnSelect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 442);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(884, 39);
            this.panelControl1.TabIndex = 29;
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemCount.Location = new System.Drawing.Point(5, 5);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(784, 29);
            this.lblItemCount.TabIndex = 4;
            this.lblItemCount.Text = "Št. inventur:";
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelect.Location = new System.Drawing.Point(789, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 29);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Izberi";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // navbarImageCollection
            // 
            this.navbarImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navbarImageCollection.ImageStream")));
            this.navbarImageCollection.Images.SetKeyName(0, "cancel_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(1, "apply_16x16.png");
            // 
            // SearchInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 481);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SearchInventory.IconOptions.Icon")));
            this.Name = "SearchInventory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchInventory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchInventory_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchInventory)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.teSearchInventoryHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gcSearchInventory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchInventory;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterInventory;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit teSearchInventoryHead;
        private DevExpress.XtraEditors.LabelControl lblInventoryHead;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.Utils.ImageCollection navbarImageCollection;
    }
}
