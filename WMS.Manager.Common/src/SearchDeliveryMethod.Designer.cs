namespace WMS.Manager.Common
{
    partial class SearchDeliveryMethod
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region SupportCode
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDeliveryMethod));
            this.gcSearchDeliveryMethod = new DevExpress.XtraGrid.GridControl();
            this.gvSearchDeliveryMethod = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchDeliveryMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchDeliveryMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcSearchDeliveryMethod
            // 
            this.gcSearchDeliveryMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchDeliveryMethod.Location = new System.Drawing.Point(0, 0);
            this.gcSearchDeliveryMethod.MainView = this.gvSearchDeliveryMethod;
            this.gcSearchDeliveryMethod.Name = "gcSearchDeliveryMethod";
            this.gcSearchDeliveryMethod.Size = new System.Drawing.Size(721, 283);
            this.gcSearchDeliveryMethod.TabIndex = 2;
            this.gcSearchDeliveryMethod.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchDeliveryMethod});
            this.gcSearchDeliveryMethod.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchDeliveryMethod_ProcessGridKey);
            // 
            // gvSearchDeliveryMethod
            // 
            this.gvSearchDeliveryMethod.GridControl = this.gcSearchDeliveryMethod;
            this.gvSearchDeliveryMethod.Name = "gvSearchDeliveryMethod";
            this.gvSearchDeliveryMethod.OptionsBehavior.Editable = false;
            this.gvSearchDeliveryMethod.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchDeliveryMethod.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchDeliveryMethod.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchDeliveryMethod.OptionsView.ShowGroupPanel = false;
            this.gvSearchDeliveryMethod.DoubleClick += new System.EventHandler(this.gvSearchDeliveryMethod_DoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelect.Location = new System.Drawing.Point(626, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 29);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Izberi";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemCount.Location = new System.Drawing.Point(5, 5);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(621, 29);
            this.lblItemCount.TabIndex = 4;
            this.lblItemCount.Text = "Št. rezultatov:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblItemCount);
            this.panelControl1.Controls.Add(this.btnSelect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 283);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(721, 39);
            this.panelControl1.TabIndex = 5;
            // 
            // SearchDeliveryMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 322);
            this.Controls.Add(this.gcSearchDeliveryMethod);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = FormName;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Išči ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchDeliveryMethod_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchDeliveryMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchDeliveryMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraGrid.GridControl gcSearchDeliveryMethod;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchDeliveryMethod;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
