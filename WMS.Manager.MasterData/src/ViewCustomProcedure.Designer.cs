namespace WMS.Manager.MasterData
{
    partial class ViewCustomProcedure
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
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgParameter = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.pnlParameter = new DevExpress.XtraEditors.PanelControl();
            this.pnlDescription = new DevExpress.XtraEditors.PanelControl();
            this.lblDescriptionTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.cbeProcedures = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblProcedureHeader = new DevExpress.XtraEditors.LabelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnExecuteScript = new DevExpress.XtraEditors.SimpleButton();
            this.gcViewCustomProcedure = new DevExpress.XtraGrid.GridControl();
            this.gvViewCustomProcedure = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDescription)).BeginInit();
            this.pnlDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeProcedures.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewCustomProcedure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewCustomProcedure)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.pnlDescription);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewCustomProcedure);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(973, 542);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 3;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.nbgParameter;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgParameter});
            this.navBarFilter.Location = new System.Drawing.Point(0, 142);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 305);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // nbgParameter
            // 
            this.nbgParameter.Caption = "Parametri";
            this.nbgParameter.ControlContainer = this.navBarGroupControlContainer1;
            this.nbgParameter.Expanded = true;
            this.nbgParameter.GroupClientHeight = 158;
            this.nbgParameter.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgParameter.Name = "nbgParameter";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.pnlParameter);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(185, 154);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // pnlParameter
            // 
            this.pnlParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParameter.Location = new System.Drawing.Point(0, 0);
            this.pnlParameter.Name = "pnlParameter";
            this.pnlParameter.Size = new System.Drawing.Size(185, 154);
            this.pnlParameter.TabIndex = 0;
            // 
            // pnlDescription
            // 
            this.pnlDescription.AutoSize = true;
            this.pnlDescription.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDescription.Controls.Add(this.lblDescriptionTitle);
            this.pnlDescription.Controls.Add(this.lblDescription);
            this.pnlDescription.Controls.Add(this.lblVersion);
            this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDescription.Location = new System.Drawing.Point(0, 447);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Padding = new System.Windows.Forms.Padding(5);
            this.pnlDescription.Size = new System.Drawing.Size(193, 83);
            this.pnlDescription.TabIndex = 6;
            // 
            // lblDescriptionTitle
            // 
            this.lblDescriptionTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDescriptionTitle.Location = new System.Drawing.Point(7, 7);
            this.lblDescriptionTitle.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.lblDescriptionTitle.Name = "lblDescriptionTitle";
            this.lblDescriptionTitle.Padding = new System.Windows.Forms.Padding(5);
            this.lblDescriptionTitle.Size = new System.Drawing.Size(35, 23);
            this.lblDescriptionTitle.TabIndex = 2;
            this.lblDescriptionTitle.Text = "Opis:";
            // 
            // lblDescription
            // 
            this.lblDescription.Appearance.Options.UseTextOptions = true;
            this.lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDescription.Location = new System.Drawing.Point(7, 30);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new System.Windows.Forms.Padding(5);
            this.lblDescription.Size = new System.Drawing.Size(179, 23);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "...";
            // 
            // lblVersion
            // 
            this.lblVersion.Appearance.Options.UseTextOptions = true;
            this.lblVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblVersion.Location = new System.Drawing.Point(7, 53);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Padding = new System.Windows.Forms.Padding(5);
            this.lblVersion.Size = new System.Drawing.Size(179, 23);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "v1.0";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.cbeProcedures);
            this.panelControl3.Controls.Add(this.lblProcedureHeader);
            this.panelControl3.Controls.Add(this.btnFilterClear);
            this.panelControl3.Controls.Add(this.btnExportView);
            this.panelControl3.Controls.Add(this.btnExecuteScript);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(193, 142);
            this.panelControl3.TabIndex = 5;
            // 
            // cbeProcedures
            // 
            this.cbeProcedures.Location = new System.Drawing.Point(10, 25);
            this.cbeProcedures.Name = "cbeProcedures";
            this.cbeProcedures.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeProcedures.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeProcedures.Size = new System.Drawing.Size(168, 20);
            this.cbeProcedures.TabIndex = 7;
            this.cbeProcedures.SelectedIndexChanged += new System.EventHandler(this.cbeProcedures_SelectedIndexChanged);
            // 
            // lblProcedureHeader
            // 
            this.lblProcedureHeader.Location = new System.Drawing.Point(10, 6);
            this.lblProcedureHeader.Name = "lblProcedureHeader";
            this.lblProcedureHeader.Size = new System.Drawing.Size(75, 13);
            this.lblProcedureHeader.TabIndex = 6;
            this.lblProcedureHeader.Text = "Skripte po meri:";
            // 
            // btnFilterClear
            // 
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFilterClear.Location = new System.Drawing.Point(10, 93);
            this.btnFilterClear.Name = "btnFilterClear";
            this.btnFilterClear.Size = new System.Drawing.Size(81, 36);
            this.btnFilterClear.TabIndex = 3;
            this.btnFilterClear.Text = "Odstrani vse parametre";
            this.btnFilterClear.Click += new System.EventHandler(this.SBClearFilter_Click);
            // 
            // btnExportView
            // 
            this.btnExportView.Appearance.Options.UseTextOptions = true;
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportView.Location = new System.Drawing.Point(97, 93);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 2;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.SBGridExport_Click);
            // 
            // btnExecuteScript
            // 
            this.btnExecuteScript.Location = new System.Drawing.Point(10, 51);
            this.btnExecuteScript.Name = "btnExecuteScript";
            this.btnExecuteScript.Size = new System.Drawing.Size(168, 36);
            this.btnExecuteScript.TabIndex = 1;
            this.btnExecuteScript.Text = "Sproži skripto";
            this.btnExecuteScript.Click += new System.EventHandler(this.confirmSQLFilterBtn_Click);
            // 
            // gcViewCustomProcedure
            // 
            this.gcViewCustomProcedure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewCustomProcedure.Location = new System.Drawing.Point(0, 0);
            this.gcViewCustomProcedure.MainView = this.gvViewCustomProcedure;
            this.gcViewCustomProcedure.Name = "gcViewCustomProcedure";
            this.gcViewCustomProcedure.Size = new System.Drawing.Size(763, 530);
            this.gcViewCustomProcedure.TabIndex = 0;
            this.gcViewCustomProcedure.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewCustomProcedure});
            // 
            // gvViewCustomProcedure
            // 
            this.gvViewCustomProcedure.GridControl = this.gcViewCustomProcedure;
            this.gvViewCustomProcedure.Name = "gvViewCustomProcedure";
            this.gvViewCustomProcedure.OptionsBehavior.Editable = false;
            this.gvViewCustomProcedure.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewCustomProcedure.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvViewCustomProcedure.OptionsSelection.MultiSelect = true;
            this.gvViewCustomProcedure.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvViewCustomProcedure.ColumnFilterChanged += new System.EventHandler(this.gvViewCustomProcedure_ColumnFilterChanged);
            // 
            // ViewCustomProcedure
            // 
            this.AcceptButton = this.btnExecuteScript;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 542);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "ViewCustomProcedure";
            this.Text = "Skripte po meri";
            this.Activated += new System.EventHandler(this.ProcedureView_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDescription)).EndInit();
            this.pnlDescription.ResumeLayout(false);
            this.pnlDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeProcedures.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewCustomProcedure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewCustomProcedure)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup nbgParameter;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbeProcedures;
        private DevExpress.XtraEditors.LabelControl lblProcedureHeader;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnExecuteScript;
        private DevExpress.XtraGrid.GridControl gcViewCustomProcedure;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewCustomProcedure;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl pnlParameter;
        private DevExpress.XtraEditors.PanelControl pnlDescription;
        private DevExpress.XtraEditors.LabelControl lblDescriptionTitle;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblVersion;
    }
}
