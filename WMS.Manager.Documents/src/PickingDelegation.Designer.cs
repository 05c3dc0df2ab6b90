namespace WMS.Manager.Documents {
    partial class PickingDelegation {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickingDelegation));
            this.gcPickingDelegation = new DevExpress.XtraGrid.GridControl();
            this.gvPickingDelegation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcPickingDelegation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickingDelegation)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcPickingDelegation
            // 
            this.gcPickingDelegation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPickingDelegation.Location = new System.Drawing.Point(0, 0);
            this.gcPickingDelegation.MainView = this.gvPickingDelegation;
            this.gcPickingDelegation.Name = "gcPickingDelegation";
            this.gcPickingDelegation.Size = new System.Drawing.Size(459, 307);
            this.gcPickingDelegation.TabIndex = 0;
            this.gcPickingDelegation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPickingDelegation});
            // 
            // gvPickingDelegation
            // 
            this.gvPickingDelegation.GridControl = this.gcPickingDelegation;
            this.gvPickingDelegation.Name = "gvPickingDelegation";
            this.gvPickingDelegation.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingDelegation.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingDelegation.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvPickingDelegation.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPickingDelegation.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingDelegation.OptionsSelection.MultiSelect = true;
            this.gvPickingDelegation.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPickingDelegation.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPickingDelegation_CellValueChanging);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 307);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.pnlBottom.Size = new System.Drawing.Size(459, 38);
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
            this.btnSave.Location = new System.Drawing.Point(374, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // PickingDelegation
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(459, 345);
            this.Controls.Add(this.gcPickingDelegation);
            this.Controls.Add(this.pnlBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PickingDelegation";
            this.Text = "PickingDelegation";
            ((System.ComponentModel.ISupportInitialize)(this.gcPickingDelegation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickingDelegation)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcPickingDelegation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickingDelegation;
        private System.Windows.Forms.Panel pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
