namespace WMS.Manager.Warehouse
{
    partial class EditLocation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditLocation));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cbLocationStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceBlockade = new DevExpress.XtraEditors.CheckEdit();
            this.txtWeight = new DevExpress.XtraEditors.TextEdit();
            this.ceSyncWithErp = new DevExpress.XtraEditors.CheckEdit();
            this.treeListLookUpParentLocation = new DevExpress.XtraEditors.TreeListLookUpEdit();
            this.treeListParentLocation = new DevExpress.XtraTreeList.TreeList();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.txtBarcode = new DevExpress.XtraEditors.TextEdit();
            this.cbLocationType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtAlternateCode = new DevExpress.XtraEditors.TextEdit();
            this.txtId = new DevExpress.XtraEditors.TextEdit();
            this.cbUsageType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocationType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBarcode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAlternateCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciParentLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBlockade = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocationStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUsageType = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBlockade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSyncWithErp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLookUpParentLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListParentLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlternateCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsageType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlternateCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciParentLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBlockade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocationStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUsageType)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cbLocationStatus);
            this.layoutControl1.Controls.Add(this.ceBlockade);
            this.layoutControl1.Controls.Add(this.txtWeight);
            this.layoutControl1.Controls.Add(this.ceSyncWithErp);
            this.layoutControl1.Controls.Add(this.treeListLookUpParentLocation);
            this.layoutControl1.Controls.Add(this.btnConfirm);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.txtCode);
            this.layoutControl1.Controls.Add(this.txtBarcode);
            this.layoutControl1.Controls.Add(this.cbLocationType);
            this.layoutControl1.Controls.Add(this.txtName);
            this.layoutControl1.Controls.Add(this.txtAlternateCode);
            this.layoutControl1.Controls.Add(this.txtId);
            this.layoutControl1.Controls.Add(this.cbUsageType);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(535, 64, 624, 494);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(416, 349);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cbLocationStatus
            // 
            this.cbLocationStatus.Location = new System.Drawing.Point(109, 204);
            this.cbLocationStatus.Name = "cbLocationStatus";
            this.cbLocationStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLocationStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLocationStatus.Size = new System.Drawing.Size(295, 20);
            this.cbLocationStatus.StyleController = this.layoutControl1;
            this.cbLocationStatus.TabIndex = 1;
            // 
            // ceBlockade
            // 
            this.ceBlockade.Location = new System.Drawing.Point(12, 276);
            this.ceBlockade.Name = "ceBlockade";
            this.ceBlockade.Properties.Caption = "Blokiraj uporabo lokacij";
            this.ceBlockade.Size = new System.Drawing.Size(392, 20);
            this.ceBlockade.StyleController = this.layoutControl1;
            this.ceBlockade.TabIndex = 14;
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(109, 132);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.txtWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWeight.Size = new System.Drawing.Size(295, 20);
            this.txtWeight.StyleController = this.layoutControl1;
            this.txtWeight.TabIndex = 12;
            // 
            // ceSyncWithErp
            // 
            this.ceSyncWithErp.Location = new System.Drawing.Point(12, 252);
            this.ceSyncWithErp.Name = "ceSyncWithErp";
            this.ceSyncWithErp.Properties.Caption = "Sinhroniziraj z ERP";
            this.ceSyncWithErp.Size = new System.Drawing.Size(392, 20);
            this.ceSyncWithErp.StyleController = this.layoutControl1;
            this.ceSyncWithErp.TabIndex = 11;
            // 
            // treeListLookUpParentLocation
            // 
            this.treeListLookUpParentLocation.Location = new System.Drawing.Point(109, 180);
            this.treeListLookUpParentLocation.Name = "treeListLookUpParentLocation";
            this.treeListLookUpParentLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.treeListLookUpParentLocation.Properties.NullText = "[Korenska lokacija]";
            this.treeListLookUpParentLocation.Properties.TreeList = this.treeListParentLocation;
            this.treeListLookUpParentLocation.Size = new System.Drawing.Size(295, 20);
            this.treeListLookUpParentLocation.StyleController = this.layoutControl1;
            this.treeListLookUpParentLocation.TabIndex = 10;
            // 
            // treeListParentLocation
            // 
            this.treeListParentLocation.Location = new System.Drawing.Point(0, 0);
            this.treeListParentLocation.Name = "treeListParentLocation";
            this.treeListParentLocation.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListParentLocation.ParentFieldName = "tempParent";
            this.treeListParentLocation.Size = new System.Drawing.Size(400, 200);
            this.treeListParentLocation.TabIndex = 0;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(12, 315);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(195, 22);
            this.btnConfirm.StyleController = this.layoutControl1;
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "Dodaj/Shrani";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(211, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(193, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Prekliči ";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(109, 84);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(295, 20);
            this.txtCode.StyleController = this.layoutControl1;
            this.txtCode.TabIndex = 7;
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(109, 60);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(295, 20);
            this.txtBarcode.StyleController = this.layoutControl1;
            this.txtBarcode.TabIndex = 6;
            // 
            // cbLocationType
            // 
            this.cbLocationType.Location = new System.Drawing.Point(109, 156);
            this.cbLocationType.Name = "cbLocationType";
            this.cbLocationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLocationType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLocationType.Size = new System.Drawing.Size(295, 20);
            this.cbLocationType.StyleController = this.layoutControl1;
            this.cbLocationType.TabIndex = 5;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(109, 36);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(295, 20);
            this.txtName.StyleController = this.layoutControl1;
            this.txtName.TabIndex = 4;
            // 
            // txtAlternateCode
            // 
            this.txtAlternateCode.Location = new System.Drawing.Point(109, 108);
            this.txtAlternateCode.Name = "txtAlternateCode";
            this.txtAlternateCode.Size = new System.Drawing.Size(295, 20);
            this.txtAlternateCode.StyleController = this.layoutControl1;
            this.txtAlternateCode.TabIndex = 7;
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(109, 12);
            this.txtId.Name = "txtId";
            this.txtId.Properties.ReadOnly = true;
            this.txtId.Size = new System.Drawing.Size(295, 20);
            this.txtId.StyleController = this.layoutControl1;
            this.txtId.TabIndex = 13;
            // 
            // cbUsageType
            // 
            this.cbUsageType.Location = new System.Drawing.Point(109, 228);
            this.cbUsageType.Name = "cbUsageType";
            this.cbUsageType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbUsageType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbUsageType.Size = new System.Drawing.Size(295, 20);
            this.cbUsageType.StyleController = this.layoutControl1;
            this.cbUsageType.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciName,
            this.lciLocationType,
            this.lciBarcode,
            this.lciCode,
            this.lciAlternateCode,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.lciParentLocation,
            this.layoutControlItem3,
            this.lciWeight,
            this.lciId,
            this.lciBlockade,
            this.lciLocationStatus,
            this.lciUsageType});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(416, 349);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciName
            // 
            this.lciName.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciName.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciName.Control = this.txtName;
            this.lciName.Location = new System.Drawing.Point(0, 24);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(396, 24);
            this.lciName.Text = "Naziv";
            this.lciName.TextSize = new System.Drawing.Size(85, 13);
            // 
            // lciLocationType
            // 
            this.lciLocationType.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciLocationType.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciLocationType.Control = this.cbLocationType;
            this.lciLocationType.Location = new System.Drawing.Point(0, 144);
            this.lciLocationType.Name = "lciLocationType";
            this.lciLocationType.Size = new System.Drawing.Size(396, 24);
            this.lciLocationType.Text = "Tip lokacije";
            this.lciLocationType.TextSize = new System.Drawing.Size(85, 13);
            // 
            // lciBarcode
            // 
            this.lciBarcode.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciBarcode.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciBarcode.Control = this.txtBarcode;
            this.lciBarcode.Location = new System.Drawing.Point(0, 48);
            this.lciBarcode.Name = "lciBarcode";
            this.lciBarcode.Size = new System.Drawing.Size(396, 24);
            this.lciBarcode.Text = "Črtna koda";
            this.lciBarcode.TextSize = new System.Drawing.Size(85, 13);
            // 
            // lciCode
            // 
            this.lciCode.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciCode.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciCode.Control = this.txtCode;
            this.lciCode.Location = new System.Drawing.Point(0, 72);
            this.lciCode.Name = "lciCode";
            this.lciCode.Size = new System.Drawing.Size(396, 24);
            this.lciCode.Text = "Šifra";
            this.lciCode.TextSize = new System.Drawing.Size(85, 13);
            // 
            // lciAlternateCode
            // 
            this.lciAlternateCode.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciAlternateCode.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciAlternateCode.Control = this.txtAlternateCode;
            this.lciAlternateCode.Location = new System.Drawing.Point(0, 96);
            this.lciAlternateCode.Name = "lciAlternateCode";
            this.lciAlternateCode.Size = new System.Drawing.Size(396, 24);
            this.lciAlternateCode.Text = "Alternativna koda";
            this.lciAlternateCode.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnCancel;
            this.layoutControlItem1.Location = new System.Drawing.Point(199, 303);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(197, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnConfirm;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 303);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(199, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 288);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(396, 15);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciParentLocation
            // 
            this.lciParentLocation.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciParentLocation.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciParentLocation.Control = this.treeListLookUpParentLocation;
            this.lciParentLocation.Location = new System.Drawing.Point(0, 168);
            this.lciParentLocation.Name = "lciParentLocation";
            this.lciParentLocation.Size = new System.Drawing.Size(396, 24);
            this.lciParentLocation.Text = "Nad lokacija";
            this.lciParentLocation.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ceSyncWithErp;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(396, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lciWeight
            // 
            this.lciWeight.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciWeight.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciWeight.Control = this.txtWeight;
            this.lciWeight.Location = new System.Drawing.Point(0, 120);
            this.lciWeight.Name = "lciWeight";
            this.lciWeight.Size = new System.Drawing.Size(396, 24);
            this.lciWeight.Text = "Utež";
            this.lciWeight.TextSize = new System.Drawing.Size(85, 13);
            // 
            // lciId
            // 
            this.lciId.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciId.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciId.Control = this.txtId;
            this.lciId.Location = new System.Drawing.Point(0, 0);
            this.lciId.Name = "lciId";
            this.lciId.Size = new System.Drawing.Size(396, 24);
            this.lciId.Text = "Id";
            this.lciId.TextSize = new System.Drawing.Size(85, 13);
            // 
            // lciBlockade
            // 
            this.lciBlockade.Control = this.ceBlockade;
            this.lciBlockade.Location = new System.Drawing.Point(0, 264);
            this.lciBlockade.Name = "lciBlockade";
            this.lciBlockade.Size = new System.Drawing.Size(396, 24);
            this.lciBlockade.TextSize = new System.Drawing.Size(0, 0);
            this.lciBlockade.TextVisible = false;
            // 
            // lciLocationStatus
            // 
            this.lciLocationStatus.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciLocationStatus.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciLocationStatus.Control = this.cbLocationStatus;
            this.lciLocationStatus.Location = new System.Drawing.Point(0, 192);
            this.lciLocationStatus.Name = "lciLocationStatus";
            this.lciLocationStatus.Size = new System.Drawing.Size(396, 24);
            this.lciLocationStatus.Text = "Status lokacije";
            this.lciLocationStatus.TextSize = new System.Drawing.Size(85, 13);
            // 
            // lciUsageType
            // 
            this.lciUsageType.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciUsageType.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciUsageType.Control = this.cbUsageType;
            this.lciUsageType.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lciUsageType.CustomizationFormText = "Status lokacije";
            this.lciUsageType.Location = new System.Drawing.Point(0, 216);
            this.lciUsageType.Name = "lciUsageType";
            this.lciUsageType.Size = new System.Drawing.Size(396, 24);
            this.lciUsageType.Text = "Tip uporabe";
            this.lciUsageType.TextSize = new System.Drawing.Size(85, 13);
            // 
            // EditLocation
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(416, 349);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EditLocation.IconOptions.Icon")));
            this.Name = "EditLocation";
            this.Text = "EditLocation";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBlockade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSyncWithErp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLookUpParentLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListParentLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlternateCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsageType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlternateCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciParentLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBlockade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocationStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUsageType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.TextEdit txtBarcode;
        private DevExpress.XtraEditors.ComboBoxEdit cbLocationType;
        private DevExpress.XtraLayout.LayoutControlItem lciLocationType;
        private DevExpress.XtraLayout.LayoutControlItem lciBarcode;
        private DevExpress.XtraLayout.LayoutControlItem lciCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TreeListLookUpEdit treeListLookUpParentLocation;
        private DevExpress.XtraTreeList.TreeList treeListParentLocation;
        private DevExpress.XtraLayout.LayoutControlItem lciParentLocation;
        private DevExpress.XtraEditors.CheckEdit ceSyncWithErp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit txtAlternateCode;
        private DevExpress.XtraLayout.LayoutControlItem lciAlternateCode;
        private DevExpress.XtraEditors.TextEdit txtWeight;
        private DevExpress.XtraLayout.LayoutControlItem lciWeight;
        private DevExpress.XtraEditors.TextEdit txtId;
        private DevExpress.XtraLayout.LayoutControlItem lciId;
        private DevExpress.XtraEditors.CheckEdit ceBlockade;
        private DevExpress.XtraLayout.LayoutControlItem lciBlockade;
        private DevExpress.XtraEditors.ComboBoxEdit cbLocationStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciLocationStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cbUsageType;
        private DevExpress.XtraLayout.LayoutControlItem lciUsageType;
    }
}
