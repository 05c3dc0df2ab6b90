using WMS.Manager.Common.Settings;

namespace WMS.Manager.Settings
{
    partial class WorkerGroupPermissionsView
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

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gcWorkerGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkerGroups;
        private DevExpress.XtraEditors.LabelControl lblSelectedWorkerGroupText;
        private DevExpress.XtraGrid.GridControl gcWorkerGroupPermissions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkerGroupPermissions;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblSelectPermissionsForWorkerGroupText;
        private DevExpress.Utils.ImageCollection navbarImageCollection;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkerGroupPermissionsView));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcWorkerGroups = new DevExpress.XtraGrid.GridControl();
            this.gvWorkerGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblSelectedWorkerGroupText = new DevExpress.XtraEditors.LabelControl();
            this.gcWorkerGroupPermissions = new DevExpress.XtraGrid.GridControl();
            this.gvWorkerGroupPermissions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblSelectPermissionsForWorkerGroupText = new DevExpress.XtraEditors.LabelControl();
            this.navbarImageCollection = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkerGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkerGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkerGroupPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkerGroupPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gcWorkerGroups);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.gcWorkerGroupPermissions);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(871, 435);
            this.splitContainerControl1.SplitterPosition = 306;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gcWorkerGroups
            // 
            this.gcWorkerGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWorkerGroups.Location = new System.Drawing.Point(0, 51);
            this.gcWorkerGroups.MainView = this.gvWorkerGroups;
            this.gcWorkerGroups.Name = "gcWorkerGroups";
            this.gcWorkerGroups.Size = new System.Drawing.Size(306, 384);
            this.gcWorkerGroups.TabIndex = 2;
            this.gcWorkerGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWorkerGroups});
            // 
            // gvWorkerGroups
            // 
            this.gvWorkerGroups.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvWorkerGroups.GridControl = this.gcWorkerGroups;
            this.gvWorkerGroups.Name = "gvWorkerGroups";
            this.gvWorkerGroups.OptionsBehavior.Editable = false;
            this.gvWorkerGroups.OptionsBehavior.ReadOnly = true;
            this.gvWorkerGroups.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvWorkerGroups.OptionsDetail.EnableMasterViewMode = false;
            this.gvWorkerGroups.OptionsSelection.MultiSelect = true;
            this.gvWorkerGroups.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvWorkerGroups.OptionsView.ShowAutoFilterRow = true;
            this.gvWorkerGroups.OptionsView.ShowGroupPanel = false;
            this.gvWorkerGroups.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvWorkerGroups_RowClick);
            this.gvWorkerGroups.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvWorkerGroups_PopupMenuShowing);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblSelectedWorkerGroupText);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(10);
            this.panelControl1.Size = new System.Drawing.Size(306, 51);
            this.panelControl1.TabIndex = 1;
            // 
            // lblSelectedWorkerGroupText
            // 
            this.lblSelectedWorkerGroupText.Appearance.Options.UseTextOptions = true;
            this.lblSelectedWorkerGroupText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblSelectedWorkerGroupText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSelectedWorkerGroupText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedWorkerGroupText.Location = new System.Drawing.Point(12, 12);
            this.lblSelectedWorkerGroupText.Name = "lblSelectedWorkerGroupText";
            this.lblSelectedWorkerGroupText.Size = new System.Drawing.Size(282, 27);
            this.lblSelectedWorkerGroupText.TabIndex = 0;
            this.lblSelectedWorkerGroupText.Text = "Izberite skupino uporabnikov, ki jo želite urediti";
            // 
            // gcWorkerGroupPermissions
            // 
            this.gcWorkerGroupPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWorkerGroupPermissions.Location = new System.Drawing.Point(0, 51);
            this.gcWorkerGroupPermissions.MainView = this.gvWorkerGroupPermissions;
            this.gcWorkerGroupPermissions.Name = "gcWorkerGroupPermissions";
            this.gcWorkerGroupPermissions.Size = new System.Drawing.Size(560, 384);
            this.gcWorkerGroupPermissions.TabIndex = 0;
            this.gcWorkerGroupPermissions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWorkerGroupPermissions});
            // 
            // gvWorkerGroupPermissions
            // 
            this.gvWorkerGroupPermissions.GridControl = this.gcWorkerGroupPermissions;
            this.gvWorkerGroupPermissions.Name = "gvWorkerGroupPermissions";
            this.gvWorkerGroupPermissions.OptionsBehavior.Editable = false;
            this.gvWorkerGroupPermissions.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvWorkerGroupPermissions.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvWorkerGroupPermissions.OptionsSelection.MultiSelect = true;
            this.gvWorkerGroupPermissions.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvWorkerGroupPermissions.OptionsView.ShowAutoFilterRow = true;
            this.gvWorkerGroupPermissions.OptionsView.ShowGroupPanel = false;
            this.gvWorkerGroupPermissions.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvWorkerDocuments_RowCellClick);
            this.gvWorkerGroupPermissions.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvWorkerGroupPermissions_CustomColumnDisplayText);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblSelectPermissionsForWorkerGroupText);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(10);
            this.panelControl2.Size = new System.Drawing.Size(560, 51);
            this.panelControl2.TabIndex = 2;
            // 
            // lblSelectPermissionsForWorkerGroupText
            // 
            this.lblSelectPermissionsForWorkerGroupText.Appearance.Options.UseTextOptions = true;
            this.lblSelectPermissionsForWorkerGroupText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSelectPermissionsForWorkerGroupText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblSelectPermissionsForWorkerGroupText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSelectPermissionsForWorkerGroupText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectPermissionsForWorkerGroupText.Location = new System.Drawing.Point(12, 12);
            this.lblSelectPermissionsForWorkerGroupText.Name = "lblSelectPermissionsForWorkerGroupText";
            this.lblSelectPermissionsForWorkerGroupText.Size = new System.Drawing.Size(536, 27);
            this.lblSelectPermissionsForWorkerGroupText.TabIndex = 0;
            this.lblSelectPermissionsForWorkerGroupText.Text = "V spodnjem seznamu označite dovoljenja, ki jih želite dodeliti izbrani skupini";
            // 
            // navbarImageCollection
            // 
            this.navbarImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navbarImageCollection.ImageStream")));
            this.navbarImageCollection.Images.SetKeyName(0, "cancel_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(1, "apply_16x16.png");
            // 
            // WorkerGroupPermissionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 435);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = WorkerGroupPermissionsView.FormName;
            this.Text = "BindWorkerDocument";
            this.Activated += new System.EventHandler(this.WorkerGroupPermissionsView_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorkerGroupPermissionsView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkerGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkerGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkerGroupPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkerGroupPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).EndInit();
            this.ResumeLayout(false);
            
        }

        #endregion
    }
}
