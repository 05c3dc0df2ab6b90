namespace WMS.Manager.MasterData
{
    partial class ViewAnalytics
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
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterAnalytics = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtAnalyticName = new DevExpress.XtraEditors.TextEdit();
            this.lblAnalyticName = new DevExpress.XtraEditors.LabelControl();
            this.txtAnalyticCode = new DevExpress.XtraEditors.TextEdit();
            this.lblAnalyticCode = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterAnalytics = new DevExpress.XtraEditors.SimpleButton();
            this.gcViewAnalytics = new DevExpress.XtraGrid.GridControl();
            this.gvViewAnalytics = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnalyticName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnalyticCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewAnalytics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewAnalytics)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl7);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewAnalytics);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1100, 700);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 2;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterAnalytics;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterAnalytics});
            this.navBarFilter.Location = new System.Drawing.Point(0, 152);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 536);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // groupFilterAnalytics
            // 
            this.groupFilterAnalytics.Caption = "Filter analitike";
            this.groupFilterAnalytics.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterAnalytics.Expanded = true;
            this.groupFilterAnalytics.GroupClientHeight = 99;
            this.groupFilterAnalytics.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterAnalytics.Name = "groupFilterAnalytics";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(185, 95);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txtAnalyticName);
            this.panelControl1.Controls.Add(this.lblAnalyticName);
            this.panelControl1.Controls.Add(this.txtAnalyticCode);
            this.panelControl1.Controls.Add(this.lblAnalyticCode);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(185, 95);
            this.panelControl1.TabIndex = 0;
            // 
            // txtAnalyticName
            // 
            this.txtAnalyticName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtAnalyticName.Location = new System.Drawing.Point(2, 68);
            this.txtAnalyticName.Name = "txtAnalyticName";
            this.txtAnalyticName.Size = new System.Drawing.Size(181, 20);
            this.txtAnalyticName.TabIndex = 2;
            // 
            // lblAnalyticName
            // 
            this.lblAnalyticName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAnalyticName.Location = new System.Drawing.Point(2, 45);
            this.lblAnalyticName.Name = "lblAnalyticName";
            this.lblAnalyticName.Padding = new System.Windows.Forms.Padding(5);
            this.lblAnalyticName.Size = new System.Drawing.Size(82, 23);
            this.lblAnalyticName.TabIndex = 2;
            this.lblAnalyticName.Text = "Naziv analitike:";
            // 
            // txtAnalyticCode
            // 
            this.txtAnalyticCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtAnalyticCode.Location = new System.Drawing.Point(2, 25);
            this.txtAnalyticCode.Name = "txtAnalyticCode";
            this.txtAnalyticCode.Size = new System.Drawing.Size(181, 20);
            this.txtAnalyticCode.TabIndex = 0;
            // 
            // lblAnalyticCode
            // 
            this.lblAnalyticCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAnalyticCode.Location = new System.Drawing.Point(2, 2);
            this.lblAnalyticCode.Name = "lblAnalyticCode";
            this.lblAnalyticCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblAnalyticCode.Size = new System.Drawing.Size(78, 23);
            this.lblAnalyticCode.TabIndex = 0;
            this.lblAnalyticCode.Text = "Šifra analitike:";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl7.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 102);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(193, 50);
            this.panelControl7.TabIndex = 6;
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 25);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnFilterClear);
            this.panelControl3.Controls.Add(this.btnExportView);
            this.panelControl3.Controls.Add(this.btnFilterAnalytics);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(193, 102);
            this.panelControl3.TabIndex = 5;
            // 
            // btnFilterClear
            // 
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFilterClear.Location = new System.Drawing.Point(13, 53);
            this.btnFilterClear.Name = "btnFilterClear";
            this.btnFilterClear.Size = new System.Drawing.Size(81, 36);
            this.btnFilterClear.TabIndex = 3;
            this.btnFilterClear.Text = "Odstrani vse filtre";
            this.btnFilterClear.Click += new System.EventHandler(this.btnFilterClear_Click);
            // 
            // btnExportView
            // 
            this.btnExportView.Appearance.Options.UseTextOptions = true;
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportView.Location = new System.Drawing.Point(100, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 2;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            // 
            // btnFilterAnalytics
            // 
            this.btnFilterAnalytics.Location = new System.Drawing.Point(13, 10);
            this.btnFilterAnalytics.Name = "btnFilterAnalytics";
            this.btnFilterAnalytics.Size = new System.Drawing.Size(168, 36);
            this.btnFilterAnalytics.TabIndex = 1;
            this.btnFilterAnalytics.Text = "Filtriraj rezultate";
            this.btnFilterAnalytics.Click += new System.EventHandler(this.btnFilterAnalytics_Click);
            // 
            // gcViewAnalytics
            // 
            this.gcViewAnalytics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewAnalytics.Location = new System.Drawing.Point(0, 0);
            this.gcViewAnalytics.MainView = this.gvViewAnalytics;
            this.gcViewAnalytics.Name = "gcViewAnalytics";
            this.gcViewAnalytics.Size = new System.Drawing.Size(890, 688);
            this.gcViewAnalytics.TabIndex = 0;
            this.gcViewAnalytics.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewAnalytics});
            // 
            // gvViewAnalytics
            // 
            this.gvViewAnalytics.GridControl = this.gcViewAnalytics;
            this.gvViewAnalytics.Name = "gvViewAnalytics";
            this.gvViewAnalytics.OptionsBehavior.Editable = false;
            this.gvViewAnalytics.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewAnalytics.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvViewAnalytics.OptionsSelection.MultiSelect = true;
            this.gvViewAnalytics.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvViewAnalytics.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvViewAnalytics_CustomColumnDisplayText);
            // 
            // ViewAnalytics
            // 
            this.AcceptButton = this.btnFilterAnalytics;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.splitContainerControl);
            this.Name = FormName;
            this.Text = FormName;
            this.Activated += new System.EventHandler(this.ViewCustomers_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewCustomers_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnalyticName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnalyticCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcViewAnalytics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewAnalytics)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterAnalytics;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtAnalyticName;
        private DevExpress.XtraEditors.LabelControl lblAnalyticName;
        private DevExpress.XtraEditors.TextEdit txtAnalyticCode;
        private DevExpress.XtraEditors.LabelControl lblAnalyticCode;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilterAnalytics;
        private DevExpress.XtraGrid.GridControl gcViewAnalytics;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewAnalytics;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
    }
}
