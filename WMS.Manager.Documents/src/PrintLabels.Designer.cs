namespace WMS.Manager.Documents
{
	partial class PrintLabels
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintLabels));
			this.btnSetAmountFromDocument = new DevExpress.XtraEditors.SimpleButton();
			this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.gcPrintLabels = new DevExpress.XtraGrid.GridControl();
			this.gvPrintLabels = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.btnSetAmountInPack1 = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.lblGS1 = new System.Windows.Forms.Label();
			this.btnSetAmountInPack2Label = new DevExpress.XtraEditors.SimpleButton();
			this.btnSetAmountFromDocumentLabel = new DevExpress.XtraEditors.SimpleButton();
			this.btnSetAmountInPack1Label = new DevExpress.XtraEditors.SimpleButton();
			this.lblLabel = new System.Windows.Forms.Label();
			this.btnSetAmountInPack2 = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.gcPrintLabels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvPrintLabels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSetAmountFromDocument
			// 
			this.btnSetAmountFromDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSetAmountFromDocument.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnSetAmountFromDocument.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetAmountFromDocument.ImageOptions.SvgImage")));
			this.btnSetAmountFromDocument.Location = new System.Drawing.Point(737, 29);
			this.btnSetAmountFromDocument.Name = "btnSetAmountFromDocument";
			this.btnSetAmountFromDocument.Size = new System.Drawing.Size(40, 40);
			this.btnSetAmountFromDocument.TabIndex = 16;
			this.btnSetAmountFromDocument.Text = "Nastavi količino iz dokumenta za vsak artikel";
			this.btnSetAmountFromDocument.Click += new System.EventHandler(this.btnSetAmountFromDocument_Click);
			// 
			// btnConfirm
			// 
			this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnConfirm.Location = new System.Drawing.Point(755, 7);
			this.btnConfirm.Name = "btnConfirm";
			this.btnConfirm.Size = new System.Drawing.Size(250, 20);
			this.btnConfirm.TabIndex = 9;
			this.btnConfirm.Text = "Natisni etikete";
			this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(5, 7);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(250, 20);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Prekliči ";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gcPrintLabels
			// 
			this.gcPrintLabels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcPrintLabels.Location = new System.Drawing.Point(0, 80);
			this.gcPrintLabels.MainView = this.gvPrintLabels;
			this.gcPrintLabels.Name = "gcPrintLabels";
			this.gcPrintLabels.Size = new System.Drawing.Size(1010, 496);
			this.gcPrintLabels.TabIndex = 14;
			this.gcPrintLabels.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrintLabels});
			// 
			// gvPrintLabels
			// 
			this.gvPrintLabels.GridControl = this.gcPrintLabels;
			this.gvPrintLabels.Name = "gvPrintLabels";
			this.gvPrintLabels.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
			this.gvPrintLabels.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
			this.gvPrintLabels.OptionsSelection.MultiSelect = true;
			this.gvPrintLabels.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.gvPrintLabels.OptionsView.ShowAutoFilterRow = true;
			this.gvPrintLabels.OptionsView.ShowGroupPanel = false;
			this.gvPrintLabels.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvPrintLabels_RowCellClick);
			// 
			// btnSetAmountInPack1
			// 
			this.btnSetAmountInPack1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSetAmountInPack1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnSetAmountInPack1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetAmountInPack1.ImageOptions.SvgImage")));
			this.btnSetAmountInPack1.Location = new System.Drawing.Point(783, 29);
			this.btnSetAmountInPack1.Name = "btnSetAmountInPack1";
			this.btnSetAmountInPack1.Size = new System.Drawing.Size(40, 40);
			this.btnSetAmountInPack1.TabIndex = 15;
			this.btnSetAmountInPack1.Click += new System.EventHandler(this.btnSetAmountInPack_Click);
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.lblGS1);
			this.panelControl1.Controls.Add(this.btnSetAmountInPack2Label);
			this.panelControl1.Controls.Add(this.btnSetAmountFromDocumentLabel);
			this.panelControl1.Controls.Add(this.btnSetAmountInPack1Label);
			this.panelControl1.Controls.Add(this.lblLabel);
			this.panelControl1.Controls.Add(this.btnSetAmountInPack2);
			this.panelControl1.Controls.Add(this.btnSetAmountFromDocument);
			this.panelControl1.Controls.Add(this.btnSetAmountInPack1);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(1010, 80);
			this.panelControl1.TabIndex = 17;
			// 
			// lblGS1
			// 
			this.lblGS1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGS1.AutoSize = true;
			this.lblGS1.Font = new System.Drawing.Font("Tahoma", 10F);
			this.lblGS1.Location = new System.Drawing.Point(734, 9);
			this.lblGS1.Name = "lblGS1";
			this.lblGS1.Size = new System.Drawing.Size(271, 17);
			this.lblGS1.TabIndex = 22;
			this.lblGS1.Text = "Nastavi količino v pakiranju (GS1) glede na:";
			// 
			// btnSetAmountInPack2Label
			// 
			this.btnSetAmountInPack2Label.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnSetAmountInPack2Label.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetAmountInPack2Label.ImageOptions.SvgImage")));
			this.btnSetAmountInPack2Label.Location = new System.Drawing.Point(107, 29);
			this.btnSetAmountInPack2Label.Name = "btnSetAmountInPack2Label";
			this.btnSetAmountInPack2Label.Size = new System.Drawing.Size(40, 40);
			this.btnSetAmountInPack2Label.TabIndex = 21;
			this.btnSetAmountInPack2Label.Click += new System.EventHandler(this.btnSetAmountInPack2Label_Click);
			// 
			// btnSetAmountFromDocumentLabel
			// 
			this.btnSetAmountFromDocumentLabel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnSetAmountFromDocumentLabel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetAmountFromDocumentLabel.ImageOptions.SvgImage")));
			this.btnSetAmountFromDocumentLabel.Location = new System.Drawing.Point(15, 29);
			this.btnSetAmountFromDocumentLabel.Name = "btnSetAmountFromDocumentLabel";
			this.btnSetAmountFromDocumentLabel.Size = new System.Drawing.Size(40, 40);
			this.btnSetAmountFromDocumentLabel.TabIndex = 20;
			this.btnSetAmountFromDocumentLabel.Click += new System.EventHandler(this.btnSetAmountFromDocumentLabel_Click);
			// 
			// btnSetAmountInPack1Label
			// 
			this.btnSetAmountInPack1Label.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnSetAmountInPack1Label.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetAmountInPack1Label.ImageOptions.SvgImage")));
			this.btnSetAmountInPack1Label.Location = new System.Drawing.Point(61, 29);
			this.btnSetAmountInPack1Label.Name = "btnSetAmountInPack1Label";
			this.btnSetAmountInPack1Label.Size = new System.Drawing.Size(40, 40);
			this.btnSetAmountInPack1Label.TabIndex = 19;
			this.btnSetAmountInPack1Label.Click += new System.EventHandler(this.btnSetAmountInPack1Label_Click);
			// 
			// lblLabel
			// 
			this.lblLabel.AutoSize = true;
			this.lblLabel.Font = new System.Drawing.Font("Tahoma", 10F);
			this.lblLabel.Location = new System.Drawing.Point(12, 9);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new System.Drawing.Size(191, 17);
			this.lblLabel.TabIndex = 18;
			this.lblLabel.Text = "Nastavi število etiket glede na:";
			// 
			// btnSetAmountInPack2
			// 
			this.btnSetAmountInPack2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSetAmountInPack2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.btnSetAmountInPack2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetAmountInPack2.ImageOptions.SvgImage")));
			this.btnSetAmountInPack2.Location = new System.Drawing.Point(829, 29);
			this.btnSetAmountInPack2.Name = "btnSetAmountInPack2";
			this.btnSetAmountInPack2.Size = new System.Drawing.Size(40, 40);
			this.btnSetAmountInPack2.TabIndex = 17;
			this.btnSetAmountInPack2.Click += new System.EventHandler(this.btnSetAmountInPack2_Click);
			// 
			// panelControl2
			// 
			this.panelControl2.Controls.Add(this.btnConfirm);
			this.panelControl2.Controls.Add(this.btnCancel);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl2.Location = new System.Drawing.Point(0, 576);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(1010, 32);
			this.panelControl2.TabIndex = 18;
			// 
			// PrintLabels
			// 
			this.AcceptButton = this.btnConfirm;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1010, 608);
			this.Controls.Add(this.gcPrintLabels);
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.panelControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1020, 540);
			this.Name = FormName;
			this.Text = FormName;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintLabels_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.gcPrintLabels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvPrintLabels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
