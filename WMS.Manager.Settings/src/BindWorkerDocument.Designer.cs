namespace WMS.Manager.Settings
{
    partial class BindWorkerDocument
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BindWorkerDocument));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcWorkers = new DevExpress.XtraGrid.GridControl();
            this.gvWorkers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblSelectedWorkerText = new DevExpress.XtraEditors.LabelControl();
            this.gcWorkerDocuments = new DevExpress.XtraGrid.GridControl();
            this.gvWorkerDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblSelectDocumentsForWorkerText = new DevExpress.XtraEditors.LabelControl();
            this.navbarImageCollection = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkerDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkerDocuments)).BeginInit();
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
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.gcWorkers);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.gcWorkerDocuments);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(871, 435);
            this.splitContainerControl1.SplitterPosition = 230;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gcWorkers
            // 
            this.gcWorkers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWorkers.Location = new System.Drawing.Point(0, 51);
            this.gcWorkers.MainView = this.gvWorkers;
            this.gcWorkers.Name = "gcWorkers";
            this.gcWorkers.Size = new System.Drawing.Size(230, 384);
            this.gcWorkers.TabIndex = 2;
            this.gcWorkers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWorkers});
            // 
            // gvWorkers
            // 
            this.gvWorkers.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvWorkers.GridControl = this.gcWorkers;
            this.gvWorkers.Name = "gvWorkers";
            this.gvWorkers.OptionsBehavior.Editable = false;
            this.gvWorkers.OptionsBehavior.ReadOnly = true;
            this.gvWorkers.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
            this.gvWorkers.OptionsView.ShowAutoFilterRow = true;
            this.gvWorkers.OptionsView.ShowGroupPanel = false;
            this.gvWorkers.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvWorkers_FocusedRowChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblSelectedWorkerText);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(10);
            this.panelControl1.Size = new System.Drawing.Size(230, 51);
            this.panelControl1.TabIndex = 1;
            // 
            // lblSelectedWorkerText
            // 
            this.lblSelectedWorkerText.Appearance.Options.UseTextOptions = true;
            this.lblSelectedWorkerText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblSelectedWorkerText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSelectedWorkerText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedWorkerText.Location = new System.Drawing.Point(12, 12);
            this.lblSelectedWorkerText.Name = "lblSelectedWorkerText";
            this.lblSelectedWorkerText.Size = new System.Drawing.Size(206, 27);
            this.lblSelectedWorkerText.TabIndex = 0;
            this.lblSelectedWorkerText.Text = "Izberite uporabnika, ki mu želite dodeliti dokumente";
            // 
            // gcWorkerDocuments
            // 
            this.gcWorkerDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWorkerDocuments.Location = new System.Drawing.Point(0, 51);
            this.gcWorkerDocuments.MainView = this.gvWorkerDocuments;
            this.gcWorkerDocuments.Name = "gcWorkerDocuments";
            this.gcWorkerDocuments.Size = new System.Drawing.Size(636, 384);
            this.gcWorkerDocuments.TabIndex = 0;
            this.gcWorkerDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWorkerDocuments});
            // 
            // gvWorkerDocuments
            // 
            this.gvWorkerDocuments.GridControl = this.gcWorkerDocuments;
            this.gvWorkerDocuments.Name = "gvWorkerDocuments";
            this.gvWorkerDocuments.OptionsBehavior.Editable = false;
            this.gvWorkerDocuments.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.gvWorkerDocuments.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
            this.gvWorkerDocuments.OptionsSelection.MultiSelect = true;
            this.gvWorkerDocuments.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvWorkerDocuments.OptionsView.ShowAutoFilterRow = true;
            this.gvWorkerDocuments.OptionsView.ShowGroupPanel = false;
            this.gvWorkerDocuments.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvWorkerDocuments_RowCellClick);
            this.gvWorkerDocuments.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvWorkerDocuments_PopupMenuShowing);
            this.gvWorkerDocuments.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvWorkerDocuments_CellValueChanging);
            this.gvWorkerDocuments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvWorkerDocuments_KeyDown);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblSelectDocumentsForWorkerText);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(10);
            this.panelControl2.Size = new System.Drawing.Size(636, 51);
            this.panelControl2.TabIndex = 2;
            // 
            // lblSelectDocumentsForWorkerText
            // 
            this.lblSelectDocumentsForWorkerText.Appearance.Options.UseTextOptions = true;
            this.lblSelectDocumentsForWorkerText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSelectDocumentsForWorkerText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblSelectDocumentsForWorkerText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSelectDocumentsForWorkerText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectDocumentsForWorkerText.Location = new System.Drawing.Point(12, 12);
            this.lblSelectDocumentsForWorkerText.Name = "lblSelectDocumentsForWorkerText";
            this.lblSelectDocumentsForWorkerText.Size = new System.Drawing.Size(612, 27);
            this.lblSelectDocumentsForWorkerText.TabIndex = 0;
            this.lblSelectDocumentsForWorkerText.Text = "V spodnjem seznamu označite dokumente, ki jih želite dodeliti izbranemu uporabniku" +
    "";
            // 
            // navbarImageCollection
            // 
            this.navbarImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navbarImageCollection.ImageStream")));
            this.navbarImageCollection.Images.SetKeyName(0, "cancel_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(1, "apply_16x16.png");
            // 
            // BindWorkerDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 435);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "BindWorkerDocument";
            this.Text = "BindWorkerDocument";
            this.Activated += new System.EventHandler(this.BindWorkerDocument_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BindWorkerDocument_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkerDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkerDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gcWorkers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkers;
        private DevExpress.XtraEditors.LabelControl lblSelectedWorkerText;
        private DevExpress.XtraGrid.GridControl gcWorkerDocuments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkerDocuments;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblSelectDocumentsForWorkerText;
        private DevExpress.Utils.ImageCollection navbarImageCollection;
    }
}
