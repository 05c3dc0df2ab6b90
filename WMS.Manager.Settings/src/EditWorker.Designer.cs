namespace WMS.Manager.Settings
{
    partial class EditWorker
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditWorker));
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cbDefaultPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.hllNewPin = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.cbGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.etPin = new DevExpress.XtraEditors.TextEdit();
            this.etWorker = new DevExpress.XtraEditors.TextEdit();
            this.etErpId = new DevExpress.XtraEditors.TextEdit();
            this.teDomainWorker = new DevExpress.XtraEditors.TextEdit();
            this.ceDisableWorker = new DevExpress.XtraEditors.CheckEdit();
            this.cbDefaultScale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemErpId = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemWorker = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemWorker1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDefaultPrinter = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDefaultScale = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultPrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etPin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etWorker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etErpId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDomainWorker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDisableWorker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemErpId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWorker1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDefaultPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDefaultScale)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(144, 215);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(130, 22);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cbDefaultPrinter);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.hllNewPin);
            this.layoutControl1.Controls.Add(this.cbGroup);
            this.layoutControl1.Controls.Add(this.etPin);
            this.layoutControl1.Controls.Add(this.etWorker);
            this.layoutControl1.Controls.Add(this.etErpId);
            this.layoutControl1.Controls.Add(this.teDomainWorker);
            this.layoutControl1.Controls.Add(this.ceDisableWorker);
            this.layoutControl1.Controls.Add(this.cbDefaultScale);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(55, 147, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(286, 249);
            this.layoutControl1.TabIndex = 7;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cbDefaultPrinter
            // 
            this.cbDefaultPrinter.Location = new System.Drawing.Point(110, 132);
            this.cbDefaultPrinter.Name = "cbDefaultPrinter";
            this.cbDefaultPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDefaultPrinter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbDefaultPrinter.Size = new System.Drawing.Size(164, 20);
            this.cbDefaultPrinter.StyleController = this.layoutControl1;
            this.cbDefaultPrinter.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // hllNewPin
            // 
            this.hllNewPin.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.hllNewPin.Appearance.Options.UseFont = true;
            this.hllNewPin.Appearance.Options.UseTextOptions = true;
            this.hllNewPin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hllNewPin.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.hllNewPin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.hllNewPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hllNewPin.Location = new System.Drawing.Point(230, 36);
            this.hllNewPin.Name = "hllNewPin";
            this.hllNewPin.Size = new System.Drawing.Size(44, 14);
            this.hllNewPin.StyleController = this.layoutControl1;
            this.hllNewPin.TabIndex = 0;
            this.hllNewPin.Text = "Nov pin";
            this.hllNewPin.Click += new System.EventHandler(this.hllNewPin_Click);
            // 
            // cbGroup
            // 
            this.cbGroup.Location = new System.Drawing.Point(110, 108);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cbGroup.Properties.Appearance.Options.UseFont = true;
            this.cbGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbGroup.Size = new System.Drawing.Size(164, 20);
            this.cbGroup.StyleController = this.layoutControl1;
            this.cbGroup.TabIndex = 4;
            this.cbGroup.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbGroup_QueryPopUp);
            // 
            // etPin
            // 
            this.etPin.Location = new System.Drawing.Point(110, 36);
            this.etPin.Name = "etPin";
            this.etPin.Size = new System.Drawing.Size(116, 20);
            this.etPin.StyleController = this.layoutControl1;
            this.etPin.TabIndex = 7;
            // 
            // etWorker
            // 
            this.etWorker.Location = new System.Drawing.Point(110, 12);
            this.etWorker.Name = "etWorker";
            this.etWorker.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.etWorker.Properties.Appearance.Options.UseFont = true;
            this.etWorker.Size = new System.Drawing.Size(164, 20);
            this.etWorker.StyleController = this.layoutControl1;
            this.etWorker.TabIndex = 1;
            // 
            // etErpId
            // 
            this.etErpId.Location = new System.Drawing.Point(110, 60);
            this.etErpId.Name = "etErpId";
            this.etErpId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.etErpId.Properties.Appearance.Options.UseFont = true;
            this.etErpId.Properties.MaxLength = 10;
            this.etErpId.Size = new System.Drawing.Size(164, 20);
            this.etErpId.StyleController = this.layoutControl1;
            this.etErpId.TabIndex = 3;
            // 
            // teDomainWorker
            // 
            this.teDomainWorker.Location = new System.Drawing.Point(110, 84);
            this.teDomainWorker.Name = "teDomainWorker";
            this.teDomainWorker.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teDomainWorker.Properties.Appearance.Options.UseFont = true;
            this.teDomainWorker.Size = new System.Drawing.Size(164, 20);
            this.teDomainWorker.StyleController = this.layoutControl1;
            this.teDomainWorker.TabIndex = 1;
            // 
            // ceDisableWorker
            // 
            this.ceDisableWorker.Location = new System.Drawing.Point(12, 180);
            this.ceDisableWorker.Name = "ceDisableWorker";
            this.ceDisableWorker.Properties.Caption = "Onemogoči uporabnika";
            this.ceDisableWorker.Size = new System.Drawing.Size(262, 19);
            this.ceDisableWorker.StyleController = this.layoutControl1;
            this.ceDisableWorker.TabIndex = 9;
            // 
            // cbDefaultScale
            // 
            this.cbDefaultScale.Location = new System.Drawing.Point(110, 156);
            this.cbDefaultScale.Name = "cbDefaultScale";
            this.cbDefaultScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDefaultScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbDefaultScale.Size = new System.Drawing.Size(164, 20);
            this.cbDefaultScale.StyleController = this.layoutControl1;
            this.cbDefaultScale.TabIndex = 8;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPin,
            this.layoutControlItemGroup,
            this.layoutControlItemErpId,
            this.layoutControlItemWorker,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem1,
            this.layoutControlItemWorker1,
            this.layoutControlItemDefaultPrinter,
            this.layoutControlItem1,
            this.layoutControlItemDefaultScale});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(286, 249);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemPin
            // 
            this.layoutControlItemPin.Control = this.etPin;
            this.layoutControlItemPin.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemPin.Name = "layoutControlItemPin";
            this.layoutControlItemPin.Size = new System.Drawing.Size(218, 24);
            this.layoutControlItemPin.Text = "Pin";
            this.layoutControlItemPin.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItemGroup
            // 
            this.layoutControlItemGroup.Control = this.cbGroup;
            this.layoutControlItemGroup.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemGroup.Name = "layoutControlItemGroup";
            this.layoutControlItemGroup.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItemGroup.Text = "Skupina";
            this.layoutControlItemGroup.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItemErpId
            // 
            this.layoutControlItemErpId.Control = this.etErpId;
            this.layoutControlItemErpId.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemErpId.Name = "layoutControlItemErpId";
            this.layoutControlItemErpId.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItemErpId.Text = "Erp id";
            this.layoutControlItemErpId.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItemWorker
            // 
            this.layoutControlItemWorker.Control = this.etWorker;
            this.layoutControlItemWorker.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemWorker.Name = "layoutControlItemWorker";
            this.layoutControlItemWorker.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItemWorker.Text = "Delavec";
            this.layoutControlItemWorker.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.hllNewPin;
            this.layoutControlItem5.Location = new System.Drawing.Point(218, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(48, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnCancel;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 203);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(132, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnSave;
            this.layoutControlItem7.Location = new System.Drawing.Point(132, 203);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 191);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(266, 12);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemWorker1
            // 
            this.layoutControlItemWorker1.Control = this.teDomainWorker;
            this.layoutControlItemWorker1.CustomizationFormText = "Delavec";
            this.layoutControlItemWorker1.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemWorker1.Name = "layoutControlItemWorker1";
            this.layoutControlItemWorker1.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItemWorker1.Text = "Domenski uporabnik";
            this.layoutControlItemWorker1.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItemDefaultPrinter
            // 
            this.layoutControlItemDefaultPrinter.Control = this.cbDefaultPrinter;
            this.layoutControlItemDefaultPrinter.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItemDefaultPrinter.Name = "layoutControlItemDefaultPrinter";
            this.layoutControlItemDefaultPrinter.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItemDefaultPrinter.Text = "Tiskalnik";
            this.layoutControlItemDefaultPrinter.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ceDisableWorker;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(266, 23);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemDefaultScale
            // 
            this.layoutControlItemDefaultScale.Control = this.cbDefaultScale;
            this.layoutControlItemDefaultScale.CustomizationFormText = "Tiskalnik";
            this.layoutControlItemDefaultScale.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItemDefaultScale.Name = "layoutControlItemDefaultScale";
            this.layoutControlItemDefaultScale.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItemDefaultScale.Text = "Tehtnica";
            this.layoutControlItemDefaultScale.TextSize = new System.Drawing.Size(95, 13);
            // 
            // EditWorker
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(286, 249);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditWorker";
            this.Text = "Urejanje delavca";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultPrinter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etPin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etWorker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etErpId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDomainWorker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDisableWorker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemErpId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWorker1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDefaultPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDefaultScale)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemWorker;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit etErpId;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemErpId;
        private DevExpress.XtraEditors.TextEdit teDomainWorker;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemWorker1;
        private DevExpress.XtraEditors.ComboBoxEdit cbDefaultPrinter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDefaultPrinter;
        private DevExpress.XtraEditors.CheckEdit ceDisableWorker;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit cbDefaultScale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDefaultScale;
    }
}
