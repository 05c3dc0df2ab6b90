namespace WMS.Manager.Common
{
    partial class SearchPaymentMethod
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchPaymentMethod));
            this.gcSearchPaymentMethod = new DevExpress.XtraGrid.GridControl();
            this.gvSearchPaymentMethod = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcSearchPaymentMethod
            // 
            this.gcSearchPaymentMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchPaymentMethod.Location = new System.Drawing.Point(0, 0);
            this.gcSearchPaymentMethod.MainView = this.gvSearchPaymentMethod;
            this.gcSearchPaymentMethod.Name = "gcSearchPaymentMethod";
            this.gcSearchPaymentMethod.Size = new System.Drawing.Size(721, 283);
            this.gcSearchPaymentMethod.TabIndex = 2;
            this.gcSearchPaymentMethod.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchPaymentMethod});
            this.gcSearchPaymentMethod.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchDocumentErpSetting_ProcessGridKey);
            // 
            // gvSearchPaymentMethod
            // 
            this.gvSearchPaymentMethod.GridControl = this.gcSearchPaymentMethod;
            this.gvSearchPaymentMethod.Name = "gvSearchPaymentMethod";
            this.gvSearchPaymentMethod.OptionsBehavior.Editable = false;
            this.gvSearchPaymentMethod.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchPaymentMethod.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchPaymentMethod.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchPaymentMethod.OptionsView.ShowGroupPanel = false;
            this.gvSearchPaymentMethod.DoubleClick += new System.EventHandler(this.gvSearchPaymentMethod_DoubleClick);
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
            this.lblItemCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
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
            // SearchPaymentMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 322);
            this.Controls.Add(this.gcSearchPaymentMethod);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchPaymentMethod";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Išči ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchDocumentErpSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSearchPaymentMethod;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchPaymentMethod;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
