namespace WMS.Manager.Warehouse
{
    partial class ViewRoutes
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
            this.pnlToolbar = new DevExpress.XtraEditors.PanelControl();
            this.teSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewRoute = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditRoute = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirmRoute = new DevExpress.XtraEditors.SimpleButton();
            this.lblMaxWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblMaxVolume = new DevExpress.XtraEditors.LabelControl();
            this.lblSumValue = new DevExpress.XtraEditors.LabelControl();
            this.gcPickings = new DevExpress.XtraGrid.GridControl();
            this.gvPickings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcRoutes = new DevExpress.XtraGrid.GridControl();
            this.gvRoutes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.teSearch);
            this.pnlToolbar.Controls.Add(this.btnFilter);
            this.pnlToolbar.Controls.Add(this.btnNewRoute);
            this.pnlToolbar.Controls.Add(this.btnEditRoute);
            this.pnlToolbar.Controls.Add(this.btnConfirmRoute);
            this.pnlToolbar.Controls.Add(this.lblMaxWeight);
            this.pnlToolbar.Controls.Add(this.lblMaxVolume);
            this.pnlToolbar.Controls.Add(this.lblSumValue);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(1000, 40);
            this.pnlToolbar.TabIndex = 0;
            // 
            // teSearch
            // 
            this.teSearch.Location = new System.Drawing.Point(12, 10);
            this.teSearch.Name = "teSearch";
            this.teSearch.Size = new System.Drawing.Size(180, 20);
            this.teSearch.TabIndex = 1;
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(198, 8);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(85, 24);
            this.btnFilter.TabIndex = 2;
            this.btnFilter.Text = "btnFilter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnNewRoute
            // 
            this.btnNewRoute.Location = new System.Drawing.Point(289, 8);
            this.btnNewRoute.Name = "btnNewRoute";
            this.btnNewRoute.Size = new System.Drawing.Size(85, 24);
            this.btnNewRoute.TabIndex = 3;
            this.btnNewRoute.Text = "btnNewRoute";
            this.btnNewRoute.Click += new System.EventHandler(this.btnNewRoute_Click);
            // 
            // btnEditRoute
            // 
            this.btnEditRoute.Location = new System.Drawing.Point(380, 8);
            this.btnEditRoute.Name = "btnEditRoute";
            this.btnEditRoute.Size = new System.Drawing.Size(85, 24);
            this.btnEditRoute.TabIndex = 4;
            this.btnEditRoute.Text = "btnEditRoute";
            this.btnEditRoute.Click += new System.EventHandler(this.btnEditRoute_Click);
            // 
            // btnConfirmRoute
            // 
            this.btnConfirmRoute.Location = new System.Drawing.Point(471, 8);
            this.btnConfirmRoute.Name = "btnConfirmRoute";
            this.btnConfirmRoute.Size = new System.Drawing.Size(110, 24);
            this.btnConfirmRoute.TabIndex = 5;
            this.btnConfirmRoute.Text = "btnConfirmRoute";
            this.btnConfirmRoute.Click += new System.EventHandler(this.btnConfirmRoute_Click);
            // 
            // lblMaxWeight
            // 
            this.lblMaxWeight.Location = new System.Drawing.Point(600, 13);
            this.lblMaxWeight.Name = "lblMaxWeight";
            this.lblMaxWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMaxWeight.Size = new System.Drawing.Size(130, 13);
            this.lblMaxWeight.TabIndex = 6;
            this.lblMaxWeight.Text = "lblMaxWeight";
            // 
            // lblMaxVolume
            // 
            this.lblMaxVolume.Location = new System.Drawing.Point(740, 13);
            this.lblMaxVolume.Name = "lblMaxVolume";
            this.lblMaxVolume.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMaxVolume.Size = new System.Drawing.Size(130, 13);
            this.lblMaxVolume.TabIndex = 7;
            this.lblMaxVolume.Text = "lblMaxVolume";
            // 
            // lblSumValue
            // 
            this.lblSumValue.Location = new System.Drawing.Point(880, 13);
            this.lblSumValue.Name = "lblSumValue";
            this.lblSumValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSumValue.Size = new System.Drawing.Size(110, 13);
            this.lblSumValue.TabIndex = 8;
            this.lblSumValue.Text = "lblSumValue";
            // 
            // gcPickings
            // 
            this.gcPickings.MainView = this.gvPickings;
            this.gcPickings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPickings.Name = "gcPickings";
            this.gcPickings.Size = new System.Drawing.Size(1000, 300);
            this.gcPickings.TabIndex = 9;
            // 
            // gvPickings
            // 
            this.gvPickings.GridControl = this.gcPickings;
            this.gvPickings.Name = "gvPickings";
            this.gvPickings.OptionsBehavior.Editable = false;
            this.gvPickings.OptionsView.ShowAutoFilterRow = true;
            // 
            // gcRoutes
            // 
            this.gcRoutes.MainView = this.gvRoutes;
            this.gcRoutes.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcRoutes.Name = "gcRoutes";
            this.gcRoutes.Size = new System.Drawing.Size(1000, 250);
            this.gcRoutes.TabIndex = 10;
            // 
            // gvRoutes
            // 
            this.gvRoutes.GridControl = this.gcRoutes;
            this.gvRoutes.Name = "gvRoutes";
            this.gvRoutes.OptionsBehavior.Editable = false;
            this.gvRoutes.OptionsView.ShowAutoFilterRow = true;
            this.gvRoutes.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvRoutes_FocusedRowChanged);
            this.gvRoutes.DoubleClick += new System.EventHandler(this.btnEditRoute_Click);
            // 
            // ViewRoutes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.gcRoutes);
            this.Controls.Add(this.gcPickings);
            this.Controls.Add(this.pnlToolbar);
            this.Load += new System.EventHandler(this.ViewRoutes_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewRoutes_FormClosing);
            this.Name = "ViewRoutes";
            this.Text = "ViewRoutes";
            this.pnlToolbar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlToolbar;
        private DevExpress.XtraEditors.TextEdit teSearch;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.SimpleButton btnNewRoute;
        private DevExpress.XtraEditors.SimpleButton btnEditRoute;
        private DevExpress.XtraEditors.SimpleButton btnConfirmRoute;
        private DevExpress.XtraEditors.LabelControl lblMaxWeight;
        private DevExpress.XtraEditors.LabelControl lblMaxVolume;
        private DevExpress.XtraEditors.LabelControl lblSumValue;
        private DevExpress.XtraGrid.GridControl gcPickings;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickings;
        private DevExpress.XtraGrid.GridControl gcRoutes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRoutes;
    }
}
