namespace WMS.Manager.Settings
{
    partial class SelectWorkerGroupPermissions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectWorkerGroupPermissions));
            this.gcPermissionDelegation = new DevExpress.XtraGrid.GridControl();
            this.gvPermissionDelegation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcPermissionDelegation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPermissionDelegation)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcPermissionDelegation
            // 
            this.gcPermissionDelegation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPermissionDelegation.Location = new System.Drawing.Point(0, 0);
            this.gcPermissionDelegation.MainView = this.gvPermissionDelegation;
            this.gcPermissionDelegation.Name = "gcPermissionDelegation";
            this.gcPermissionDelegation.Size = new System.Drawing.Size(862, 613);
            this.gcPermissionDelegation.TabIndex = 0;
            this.gcPermissionDelegation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPermissionDelegation});
            // 
            // gvPermissionDelegation
            // 
            this.gvPermissionDelegation.GridControl = this.gcPermissionDelegation;
            this.gvPermissionDelegation.Name = "gvPermissionDelegation";
            this.gvPermissionDelegation.OptionsBehavior.Editable = false;
            this.gvPermissionDelegation.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPermissionDelegation.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPermissionDelegation.OptionsSelection.MultiSelect = true;
            this.gvPermissionDelegation.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPermissionDelegation.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvPermissionDelegation_RowClick);
            this.gvPermissionDelegation.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvPermissionDelegation_CustomColumnDisplayText);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 613);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.pnlBottom.Size = new System.Drawing.Size(862, 38);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.btnCancel.Location = new System.Drawing.Point(10, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(777, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SelectWorkerGroupPermissions
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(862, 651);
            this.Controls.Add(this.gcPermissionDelegation);
            this.Controls.Add(this.pnlBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectWorkerGroupPermissions";
            this.Text = "PermissionDelegation";
            ((System.ComponentModel.ISupportInitialize)(this.gcPermissionDelegation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPermissionDelegation)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcPermissionDelegation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPermissionDelegation;
        private System.Windows.Forms.Panel pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
