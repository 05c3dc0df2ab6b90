namespace WMS.Manager.Common
{
	partial class SearchDocumentErpSetting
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDocumentErpSetting));
			this.teSearchDocumentErpSetting = new DevExpress.XtraEditors.ButtonEdit();
			this.gcSearchDocumentErpSetting = new DevExpress.XtraGrid.GridControl();
			this.gvSearchDocumentErpSetting = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
			this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.teSearchDocumentErpSetting.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcSearchDocumentErpSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSearchDocumentErpSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// teSearchDocumentErpSetting
			// 
			this.teSearchDocumentErpSetting.Dock = System.Windows.Forms.DockStyle.Top;
			this.teSearchDocumentErpSetting.Location = new System.Drawing.Point(0, 0);
			this.teSearchDocumentErpSetting.Name = "teSearchDocumentErpSetting";
			this.teSearchDocumentErpSetting.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.teSearchDocumentErpSetting.Properties.Appearance.Options.UseFont = true;
			this.teSearchDocumentErpSetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
			this.teSearchDocumentErpSetting.Size = new System.Drawing.Size(721, 26);
			this.teSearchDocumentErpSetting.TabIndex = 1;
			this.teSearchDocumentErpSetting.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teSearchDocumentErpSettingHead_ButtonClick);
			this.teSearchDocumentErpSetting.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teSearchDocumentErpSettingHead_KeyPress);
			// 
			// gcSearchDocumentErpSetting
			// 
			this.gcSearchDocumentErpSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcSearchDocumentErpSetting.Location = new System.Drawing.Point(0, 26);
			this.gcSearchDocumentErpSetting.MainView = this.gvSearchDocumentErpSetting;
			this.gcSearchDocumentErpSetting.Name = "gcSearchDocumentErpSetting";
			this.gcSearchDocumentErpSetting.Size = new System.Drawing.Size(721, 257);
			this.gcSearchDocumentErpSetting.TabIndex = 2;
			this.gcSearchDocumentErpSetting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvSearchDocumentErpSetting});
			this.gcSearchDocumentErpSetting.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchDocumentErpSetting_ProcessGridKey);
			// 
			// gvSearchDocumentErpSetting
			// 
			this.gvSearchDocumentErpSetting.GridControl = this.gcSearchDocumentErpSetting;
			this.gvSearchDocumentErpSetting.Name = "gvSearchDocumentErpSetting";
			this.gvSearchDocumentErpSetting.OptionsBehavior.Editable = false;
			this.gvSearchDocumentErpSetting.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
			this.gvSearchDocumentErpSetting.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
			this.gvSearchDocumentErpSetting.OptionsDetail.EnableMasterViewMode = false;
			this.gvSearchDocumentErpSetting.OptionsView.ShowGroupPanel = false;
			this.gvSearchDocumentErpSetting.DoubleClick += new System.EventHandler(this.gvSearchDocumentErpSetting_DoubleClick);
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
			// SearchDocumentErpSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(721, 322);
			this.Controls.Add(this.gcSearchDocumentErpSetting);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.teSearchDocumentErpSetting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SearchDocumentErpSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Išči ";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchDocumentErpSetting_FormClosing);
			this.Load += new System.EventHandler(this.SearchDocumentErpSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.teSearchDocumentErpSetting.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcSearchDocumentErpSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSearchDocumentErpSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private DevExpress.XtraEditors.ButtonEdit teSearchDocumentErpSetting;
		private DevExpress.XtraGrid.GridControl gcSearchDocumentErpSetting;
		private DevExpress.XtraGrid.Views.Grid.GridView gvSearchDocumentErpSetting;
		private DevExpress.XtraEditors.SimpleButton btnSelect;
		private DevExpress.XtraEditors.LabelControl lblItemCount;
		private DevExpress.XtraEditors.PanelControl panelControl1;
	}
}
