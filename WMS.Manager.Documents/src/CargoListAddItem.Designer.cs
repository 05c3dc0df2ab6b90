namespace WMS.Manager.Documents {
    partial class CargoListAddItem {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnlPositionDetails = new DevExpress.XtraEditors.PanelControl();
            this.gcDetails = new DevExpress.XtraGrid.GridControl();
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.pnlPosition = new DevExpress.XtraEditors.PanelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.lblOrderPosition = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderPosition = new DevExpress.XtraEditors.TextEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.lblOrderNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtOrderNumber = new DevExpress.XtraEditors.TextEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblExpectedAmount = new DevExpress.XtraEditors.LabelControl();
            this.txtExpectedAmount = new DevExpress.XtraEditors.TextEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lblItemName = new DevExpress.XtraEditors.LabelControl();
            this.txtBtnItemName = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblItemCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBtnItemCode = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPositionDetails)).BeginInit();
            this.pnlPositionDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPosition)).BeginInit();
            this.pnlPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.pnlPositionDetails);
            this.panelControl1.Controls.Add(this.pnlPosition);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(684, 422);
            this.panelControl1.TabIndex = 0;
            // 
            // pnlPositionDetails
            // 
            this.pnlPositionDetails.Controls.Add(this.gcDetails);
            this.pnlPositionDetails.Controls.Add(this.labelControl6);
            this.pnlPositionDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPositionDetails.Location = new System.Drawing.Point(2, 166);
            this.pnlPositionDetails.Name = "pnlPositionDetails";
            this.pnlPositionDetails.Size = new System.Drawing.Size(680, 254);
            this.pnlPositionDetails.TabIndex = 6;
            // 
            // gcDetails
            // 
            this.gcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetails.Location = new System.Drawing.Point(2, 25);
            this.gcDetails.MainView = this.gvDetails;
            this.gcDetails.Name = "gcDetails";
            this.gcDetails.Size = new System.Drawing.Size(676, 227);
            this.gcDetails.TabIndex = 1;
            this.gcDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetails});
            this.gcDetails.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcDetails_ProcessGridKey);
            // 
            // gvDetails
            // 
            this.gvDetails.GridControl = this.gcDetails;
            this.gvDetails.Name = "gvDetails";
            this.gvDetails.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
            this.gvDetails.OptionsBehavior.ReadOnly = true;
            this.gvDetails.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            this.gvDetails.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvDetails_ValidateRow);
            // 
            // labelControl6
            // 
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl6.Location = new System.Drawing.Point(2, 2);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Padding = new System.Windows.Forms.Padding(100, 5, 5, 5);
            this.labelControl6.Size = new System.Drawing.Size(171, 23);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Lot / Serijske:";
            // 
            // pnlPosition
            // 
            this.pnlPosition.Controls.Add(this.panelControl7);
            this.pnlPosition.Controls.Add(this.panelControl6);
            this.pnlPosition.Controls.Add(this.panelControl5);
            this.pnlPosition.Controls.Add(this.panelControl4);
            this.pnlPosition.Controls.Add(this.panelControl2);
            this.pnlPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPosition.Location = new System.Drawing.Point(2, 2);
            this.pnlPosition.Name = "pnlPosition";
            this.pnlPosition.Padding = new System.Windows.Forms.Padding(100, 10, 100, 10);
            this.pnlPosition.Size = new System.Drawing.Size(680, 164);
            this.pnlPosition.TabIndex = 2;
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.lblOrderPosition);
            this.panelControl7.Controls.Add(this.txtOrderPosition);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(102, 124);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl7.Size = new System.Drawing.Size(476, 28);
            this.panelControl7.TabIndex = 5;
            // 
            // lblOrderPosition
            // 
            this.lblOrderPosition.Appearance.Options.UseTextOptions = true;
            this.lblOrderPosition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrderPosition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrderPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrderPosition.Location = new System.Drawing.Point(4, 4);
            this.lblOrderPosition.Name = "lblOrderPosition";
            this.lblOrderPosition.Padding = new System.Windows.Forms.Padding(3);
            this.lblOrderPosition.Size = new System.Drawing.Size(234, 20);
            this.lblOrderPosition.TabIndex = 0;
            this.lblOrderPosition.Text = "Št. pozicije na naročilu:";
            // 
            // txtOrderPosition
            // 
            this.txtOrderPosition.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtOrderPosition.Location = new System.Drawing.Point(238, 4);
            this.txtOrderPosition.Name = "txtOrderPosition";
            this.txtOrderPosition.Size = new System.Drawing.Size(234, 20);
            this.txtOrderPosition.TabIndex = 1;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.lblOrderNumber);
            this.panelControl6.Controls.Add(this.txtOrderNumber);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(102, 96);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl6.Size = new System.Drawing.Size(476, 28);
            this.panelControl6.TabIndex = 4;
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.Appearance.Options.UseTextOptions = true;
            this.lblOrderNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrderNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrderNumber.Location = new System.Drawing.Point(4, 4);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Padding = new System.Windows.Forms.Padding(3);
            this.lblOrderNumber.Size = new System.Drawing.Size(234, 20);
            this.lblOrderNumber.TabIndex = 0;
            this.lblOrderNumber.Text = "Št. naročila:";
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtOrderNumber.Location = new System.Drawing.Point(238, 4);
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Size = new System.Drawing.Size(234, 20);
            this.txtOrderNumber.TabIndex = 1;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.lblExpectedAmount);
            this.panelControl5.Controls.Add(this.txtExpectedAmount);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(102, 68);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl5.Size = new System.Drawing.Size(476, 28);
            this.panelControl5.TabIndex = 3;
            // 
            // lblExpectedAmount
            // 
            this.lblExpectedAmount.Appearance.Options.UseTextOptions = true;
            this.lblExpectedAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblExpectedAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblExpectedAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExpectedAmount.Location = new System.Drawing.Point(4, 4);
            this.lblExpectedAmount.Name = "lblExpectedAmount";
            this.lblExpectedAmount.Padding = new System.Windows.Forms.Padding(3);
            this.lblExpectedAmount.Size = new System.Drawing.Size(234, 20);
            this.lblExpectedAmount.TabIndex = 0;
            this.lblExpectedAmount.Text = "Pričakovana količina:";
            // 
            // txtExpectedAmount
            // 
            this.txtExpectedAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtExpectedAmount.Location = new System.Drawing.Point(238, 4);
            this.txtExpectedAmount.Name = "txtExpectedAmount";
            this.txtExpectedAmount.Size = new System.Drawing.Size(234, 20);
            this.txtExpectedAmount.TabIndex = 1;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.lblItemName);
            this.panelControl4.Controls.Add(this.txtBtnItemName);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(102, 40);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl4.Size = new System.Drawing.Size(476, 28);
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
            this.lblItemName.Size = new System.Drawing.Size(234, 20);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "Naziv:";
            // 
            // txtBtnItemName
            // 
            this.txtBtnItemName.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtBtnItemName.Location = new System.Drawing.Point(238, 4);
            this.txtBtnItemName.Name = "txtBtnItemName";
            this.txtBtnItemName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo)});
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
            this.panelControl2.Location = new System.Drawing.Point(102, 12);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl2.Size = new System.Drawing.Size(476, 28);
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
            this.lblItemCode.Size = new System.Drawing.Size(234, 20);
            this.lblItemCode.TabIndex = 0;
            this.lblItemCode.Text = "Šifra artikla:";
            // 
            // txtBtnItemCode
            // 
            this.txtBtnItemCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtBtnItemCode.Location = new System.Drawing.Point(238, 4);
            this.txtBtnItemCode.Name = "txtBtnItemCode";
            this.txtBtnItemCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo)});
            this.txtBtnItemCode.Size = new System.Drawing.Size(234, 20);
            this.txtBtnItemCode.TabIndex = 1;
            this.txtBtnItemCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnItemCode_ButtonClick);
            this.txtBtnItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // CargoListAddItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 422);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CargoListAddItem";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj/Uredi artikel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CargoListAddItem_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPositionDetails)).EndInit();
            this.pnlPositionDetails.ResumeLayout(false);
            this.pnlPositionDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPosition)).EndInit();
            this.pnlPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnItemCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblItemCode;
        private DevExpress.XtraEditors.PanelControl pnlPosition;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.LabelControl lblOrderPosition;
        private DevExpress.XtraEditors.TextEdit txtOrderPosition;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl lblOrderNumber;
        private DevExpress.XtraEditors.TextEdit txtOrderNumber;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblExpectedAmount;
        private DevExpress.XtraEditors.TextEdit txtExpectedAmount;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl lblItemName;
        private DevExpress.XtraEditors.ButtonEdit txtBtnItemName;
        private DevExpress.XtraEditors.ButtonEdit txtBtnItemCode;
        private DevExpress.XtraEditors.PanelControl pnlPositionDetails;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
