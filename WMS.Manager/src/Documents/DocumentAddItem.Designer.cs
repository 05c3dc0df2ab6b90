namespace WMS.Manager.Documents
{
    partial class DocumentAddItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentAddItem));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnlPositionDetails = new DevExpress.XtraEditors.PanelControl();
            this.gcDetails = new DevExpress.XtraGrid.GridControl();
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblSerialAndLot = new DevExpress.XtraEditors.LabelControl();
            this.pnlPosition = new DevExpress.XtraEditors.PanelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintSample = new DevExpress.XtraEditors.SimpleButton();
            this.btnRepeatPrint = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lblStrEanValue = new DevExpress.XtraEditors.LabelControl();
            this.lblStrEanTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnAllDocumentsOnWorkOrder = new DevExpress.XtraEditors.SimpleButton();
            this.lblWorkOrder = new DevExpress.XtraEditors.LabelControl();
            this.lblWorkOrderTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblProductionLine = new DevExpress.XtraEditors.LabelControl();
            this.lblProductionLineTitle = new DevExpress.XtraEditors.LabelControl();
            this.cbRS232ScaleActive = new System.Windows.Forms.CheckBox();
            this.cbRS232PrinterActive = new System.Windows.Forms.CheckBox();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblAmount = new DevExpress.XtraEditors.LabelControl();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lblItemName = new DevExpress.XtraEditors.LabelControl();
            this.txtBtnItemName = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblItemCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBtnItemCode = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.lblTitle = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPositionDetails)).BeginInit();
            this.pnlPositionDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPosition)).BeginInit();
            this.pnlPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.pnlPositionDetails);
            this.panelControl1.Controls.Add(this.pnlPosition);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(758, 551);
            this.panelControl1.TabIndex = 0;
            // 
            // pnlPositionDetails
            // 
            this.pnlPositionDetails.Controls.Add(this.gcDetails);
            this.pnlPositionDetails.Controls.Add(this.lblSerialAndLot);
            this.pnlPositionDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPositionDetails.Location = new System.Drawing.Point(2, 262);
            this.pnlPositionDetails.Name = "pnlPositionDetails";
            this.pnlPositionDetails.Size = new System.Drawing.Size(754, 287);
            this.pnlPositionDetails.TabIndex = 6;
            // 
            // gcDetails
            // 
            this.gcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetails.Location = new System.Drawing.Point(2, 25);
            this.gcDetails.MainView = this.gvDetails;
            this.gcDetails.Name = "gcDetails";
            this.gcDetails.Size = new System.Drawing.Size(750, 260);
            this.gcDetails.TabIndex = 1;
            this.gcDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetails});
            this.gcDetails.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcDetails_ProcessGridKey);
            // 
            // gvDetails
            // 
            this.gvDetails.GridControl = this.gcDetails;
            this.gvDetails.Name = "gvDetails";
            this.gvDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDetails.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDetails.OptionsBehavior.Editable = false;
            this.gvDetails.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
            this.gvDetails.OptionsBehavior.ReadOnly = true;
            this.gvDetails.OptionsNavigation.AutoFocusNewRow = true;
            this.gvDetails.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            this.gvDetails.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvDetails_ShowingEditor);
            this.gvDetails.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvDetails_ValidateRow);
            // 
            // lblSerialAndLot
            // 
            this.lblSerialAndLot.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSerialAndLot.Location = new System.Drawing.Point(2, 2);
            this.lblSerialAndLot.Name = "lblSerialAndLot";
            this.lblSerialAndLot.Padding = new System.Windows.Forms.Padding(100, 5, 5, 5);
            this.lblSerialAndLot.Size = new System.Drawing.Size(171, 23);
            this.lblSerialAndLot.TabIndex = 0;
            this.lblSerialAndLot.Text = "Lot / Serijske:";
            // 
            // pnlPosition
            // 
            this.pnlPosition.Controls.Add(this.panelControl6);
            this.pnlPosition.Controls.Add(this.panelControl3);
            this.pnlPosition.Controls.Add(this.panelControl5);
            this.pnlPosition.Controls.Add(this.panelControl4);
            this.pnlPosition.Controls.Add(this.panelControl2);
            this.pnlPosition.Controls.Add(this.panelControl7);
            this.pnlPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPosition.Location = new System.Drawing.Point(2, 2);
            this.pnlPosition.Name = "pnlPosition";
            this.pnlPosition.Padding = new System.Windows.Forms.Padding(100, 10, 100, 10);
            this.pnlPosition.Size = new System.Drawing.Size(754, 260);
            this.pnlPosition.TabIndex = 2;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.simpleButton1);
            this.panelControl6.Controls.Add(this.btnPrintSample);
            this.panelControl6.Controls.Add(this.btnRepeatPrint);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(102, 204);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl6.Size = new System.Drawing.Size(550, 53);
            this.panelControl6.TabIndex = 6;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton1.Location = new System.Drawing.Point(176, 7);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(116, 40);
            this.simpleButton1.TabIndex = 8;
            this.simpleButton1.Text = "Natisni TEST";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnPrintSample
            // 
            this.btnPrintSample.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnPrintSample.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrintSample.ImageOptions.SvgImage")));
            this.btnPrintSample.Location = new System.Drawing.Point(298, 7);
            this.btnPrintSample.Name = "btnPrintSample";
            this.btnPrintSample.Size = new System.Drawing.Size(116, 40);
            this.btnPrintSample.TabIndex = 6;
            this.btnPrintSample.Text = "Natisni vzorec";
            this.btnPrintSample.Click += new System.EventHandler(this.btnPrintSample_Click);
            // 
            // btnRepeatPrint
            // 
            this.btnRepeatPrint.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRepeatPrint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRepeatPrint.ImageOptions.SvgImage")));
            this.btnRepeatPrint.Location = new System.Drawing.Point(420, 6);
            this.btnRepeatPrint.Name = "btnRepeatPrint";
            this.btnRepeatPrint.Size = new System.Drawing.Size(123, 40);
            this.btnRepeatPrint.TabIndex = 5;
            this.btnRepeatPrint.Text = "Ponovno natisni";
            this.btnRepeatPrint.Click += new System.EventHandler(this.btnRepeatPrint_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.lblStrEanValue);
            this.panelControl3.Controls.Add(this.lblStrEanTitle);
            this.panelControl3.Controls.Add(this.btnAllDocumentsOnWorkOrder);
            this.panelControl3.Controls.Add(this.lblWorkOrder);
            this.panelControl3.Controls.Add(this.lblWorkOrderTitle);
            this.panelControl3.Controls.Add(this.lblProductionLine);
            this.panelControl3.Controls.Add(this.lblProductionLineTitle);
            this.panelControl3.Controls.Add(this.cbRS232ScaleActive);
            this.panelControl3.Controls.Add(this.cbRS232PrinterActive);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(102, 131);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl3.Size = new System.Drawing.Size(550, 73);
            this.panelControl3.TabIndex = 4;
            // 
            // lblStrEanValue
            // 
            this.lblStrEanValue.Location = new System.Drawing.Point(66, 8);
            this.lblStrEanValue.Name = "lblStrEanValue";
            this.lblStrEanValue.Size = new System.Drawing.Size(4, 13);
            this.lblStrEanValue.TabIndex = 9;
            this.lblStrEanValue.Text = "/";
            // 
            // lblStrEanTitle
            // 
            this.lblStrEanTitle.Location = new System.Drawing.Point(7, 7);
            this.lblStrEanTitle.Name = "lblStrEanTitle";
            this.lblStrEanTitle.Size = new System.Drawing.Size(53, 13);
            this.lblStrEanTitle.TabIndex = 8;
            this.lblStrEanTitle.Text = "EAN/Code:";
            // 
            // btnAllDocumentsOnWorkOrder
            // 
            this.btnAllDocumentsOnWorkOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAllDocumentsOnWorkOrder.Location = new System.Drawing.Point(318, 30);
            this.btnAllDocumentsOnWorkOrder.Name = "btnAllDocumentsOnWorkOrder";
            this.btnAllDocumentsOnWorkOrder.Size = new System.Drawing.Size(28, 20);
            this.btnAllDocumentsOnWorkOrder.TabIndex = 7;
            this.btnAllDocumentsOnWorkOrder.Text = "...";
            this.btnAllDocumentsOnWorkOrder.Click += new System.EventHandler(this.btnAllDocumentsOnWorkOrder_Click);
            // 
            // lblWorkOrder
            // 
            this.lblWorkOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWorkOrder.Location = new System.Drawing.Point(244, 52);
            this.lblWorkOrder.Name = "lblWorkOrder";
            this.lblWorkOrder.Size = new System.Drawing.Size(4, 13);
            this.lblWorkOrder.TabIndex = 5;
            this.lblWorkOrder.Text = "/";
            // 
            // lblWorkOrderTitle
            // 
            this.lblWorkOrderTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWorkOrderTitle.Location = new System.Drawing.Point(244, 33);
            this.lblWorkOrderTitle.Name = "lblWorkOrderTitle";
            this.lblWorkOrderTitle.Size = new System.Drawing.Size(68, 13);
            this.lblWorkOrderTitle.TabIndex = 4;
            this.lblWorkOrderTitle.Text = "Delovni nalog:";
            // 
            // lblProductionLine
            // 
            this.lblProductionLine.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProductionLine.Location = new System.Drawing.Point(318, 8);
            this.lblProductionLine.Name = "lblProductionLine";
            this.lblProductionLine.Size = new System.Drawing.Size(4, 13);
            this.lblProductionLine.TabIndex = 3;
            this.lblProductionLine.Text = "/";
            // 
            // lblProductionLineTitle
            // 
            this.lblProductionLineTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProductionLineTitle.Location = new System.Drawing.Point(231, 7);
            this.lblProductionLineTitle.Name = "lblProductionLineTitle";
            this.lblProductionLineTitle.Size = new System.Drawing.Size(81, 13);
            this.lblProductionLineTitle.TabIndex = 2;
            this.lblProductionLineTitle.Text = "Proizvodna linija:";
            // 
            // cbRS232ScaleActive
            // 
            this.cbRS232ScaleActive.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbRS232ScaleActive.AutoSize = true;
            this.cbRS232ScaleActive.Enabled = false;
            this.cbRS232ScaleActive.Location = new System.Drawing.Point(420, 6);
            this.cbRS232ScaleActive.Name = "cbRS232ScaleActive";
            this.cbRS232ScaleActive.Size = new System.Drawing.Size(105, 17);
            this.cbRS232ScaleActive.TabIndex = 1;
            this.cbRS232ScaleActive.Text = "Tehtnica aktivna";
            this.cbRS232ScaleActive.UseVisualStyleBackColor = true;
            // 
            // cbRS232PrinterActive
            // 
            this.cbRS232PrinterActive.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbRS232PrinterActive.AutoSize = true;
            this.cbRS232PrinterActive.Enabled = false;
            this.cbRS232PrinterActive.Location = new System.Drawing.Point(420, 36);
            this.cbRS232PrinterActive.Name = "cbRS232PrinterActive";
            this.cbRS232PrinterActive.Size = new System.Drawing.Size(103, 17);
            this.cbRS232PrinterActive.TabIndex = 0;
            this.cbRS232PrinterActive.Text = "Tiskalnik aktiven";
            this.cbRS232PrinterActive.UseVisualStyleBackColor = true;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.lblAmount);
            this.panelControl5.Controls.Add(this.txtAmount);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(102, 103);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl5.Size = new System.Drawing.Size(550, 28);
            this.panelControl5.TabIndex = 3;
            // 
            // lblAmount
            // 
            this.lblAmount.Appearance.Options.UseTextOptions = true;
            this.lblAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmount.Location = new System.Drawing.Point(4, 4);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Padding = new System.Windows.Forms.Padding(3);
            this.lblAmount.Size = new System.Drawing.Size(308, 20);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "Količina:";
            // 
            // txtAmount
            // 
            this.txtAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtAmount.Location = new System.Drawing.Point(312, 4);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(234, 20);
            this.txtAmount.TabIndex = 1;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.lblItemName);
            this.panelControl4.Controls.Add(this.txtBtnItemName);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(102, 75);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl4.Size = new System.Drawing.Size(550, 28);
            this.panelControl4.TabIndex = 2;
            // 
            // lblItemName
            // 
            this.lblItemName.Appearance.Options.UseTextOptions = true;
            this.lblItemName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemName.Location = new System.Drawing.Point(4, 4);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Padding = new System.Windows.Forms.Padding(3);
            this.lblItemName.Size = new System.Drawing.Size(308, 20);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "Naziv:";
            // 
            // txtBtnItemName
            // 
            this.txtBtnItemName.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtBtnItemName.Location = new System.Drawing.Point(312, 4);
            this.txtBtnItemName.Name = "txtBtnItemName";
            this.txtBtnItemName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.txtBtnItemName.Size = new System.Drawing.Size(234, 20);
            this.txtBtnItemName.TabIndex = 1;
            this.txtBtnItemName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnItemName_ButtonClick);
            this.txtBtnItemName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblItemCode);
            this.panelControl2.Controls.Add(this.txtBtnItemCode);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(102, 47);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl2.Size = new System.Drawing.Size(550, 28);
            this.panelControl2.TabIndex = 1;
            // 
            // lblItemCode
            // 
            this.lblItemCode.Appearance.Options.UseTextOptions = true;
            this.lblItemCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemCode.Location = new System.Drawing.Point(4, 4);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Padding = new System.Windows.Forms.Padding(3);
            this.lblItemCode.Size = new System.Drawing.Size(308, 20);
            this.lblItemCode.TabIndex = 0;
            this.lblItemCode.Text = "Šifra artikla:";
            // 
            // txtBtnItemCode
            // 
            this.txtBtnItemCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtBtnItemCode.Location = new System.Drawing.Point(312, 4);
            this.txtBtnItemCode.Name = "txtBtnItemCode";
            this.txtBtnItemCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.txtBtnItemCode.Size = new System.Drawing.Size(234, 20);
            this.txtBtnItemCode.TabIndex = 1;
            this.txtBtnItemCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnItemCode_ButtonClick);
            this.txtBtnItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.lblTitle);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(102, 12);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(550, 35);
            this.panelControl7.TabIndex = 7;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTitle.Location = new System.Drawing.Point(2, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(546, 31);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Proizvodnja";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DocumentAddItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 551);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DocumentAddItem.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentAddItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj/Uredi artikel";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentListAddItem_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPositionDetails)).EndInit();
            this.pnlPositionDetails.ResumeLayout(false);
            this.pnlPositionDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPosition)).EndInit();
            this.pnlPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblItemCode;
        private DevExpress.XtraEditors.PanelControl pnlPosition;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl lblItemName;
        private DevExpress.XtraEditors.ButtonEdit txtBtnItemName;
        private DevExpress.XtraEditors.ButtonEdit txtBtnItemCode;
        private DevExpress.XtraEditors.PanelControl pnlPositionDetails;
        private DevExpress.XtraEditors.LabelControl lblSerialAndLot;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblAmount;
        private DevExpress.XtraEditors.TextEdit txtAmount;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl lblWorkOrder;
        private DevExpress.XtraEditors.LabelControl lblWorkOrderTitle;
        private DevExpress.XtraEditors.LabelControl lblProductionLine;
        private DevExpress.XtraEditors.LabelControl lblProductionLineTitle;
        private System.Windows.Forms.CheckBox cbRS232ScaleActive;
        private System.Windows.Forms.CheckBox cbRS232PrinterActive;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton btnPrintSample;
        private DevExpress.XtraEditors.SimpleButton btnRepeatPrint;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private System.Windows.Forms.Label lblTitle;
        private DevExpress.XtraEditors.SimpleButton btnAllDocumentsOnWorkOrder;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl lblStrEanValue;
        private DevExpress.XtraEditors.LabelControl lblStrEanTitle;
    }
}
