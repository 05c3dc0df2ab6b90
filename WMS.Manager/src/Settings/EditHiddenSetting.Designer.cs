namespace WMS.Manager.Settings
{
    partial class EditHiddenSetting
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.etName = new DevExpress.XtraEditors.TextEdit();
            this.etIntValue = new DevExpress.XtraEditors.TextEdit();
            this.etStringValue = new DevExpress.XtraEditors.TextEdit();
            this.etDecimalValue = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciIntValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStringValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDecimalValue = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.etName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etIntValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etStringValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etDecimalValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIntValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStringValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDecimalValue)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.etName);
            this.layoutControl1.Controls.Add(this.etIntValue);
            this.layoutControl1.Controls.Add(this.etStringValue);
            this.layoutControl1.Controls.Add(this.etDecimalValue);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(5);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(55, 147, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(951, 338);
            this.layoutControl1.TabIndex = 8;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 287);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(458, 39);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(474, 287);
            this.btnSave.Margin = new System.Windows.Forms.Padding(5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(465, 39);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // etName
            // 
            this.etName.Location = new System.Drawing.Point(134, 17);
            this.etName.Margin = new System.Windows.Forms.Padding(5);
            this.etName.Name = "etName";
            this.etName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.etName.Properties.Appearance.Options.UseFont = true;
            this.etName.Size = new System.Drawing.Size(802, 38);
            this.etName.StyleController = this.layoutControl1;
            this.etName.TabIndex = 1;
            // 
            // etIntValue
            // 
            this.etIntValue.Location = new System.Drawing.Point(134, 69);
            this.etIntValue.Margin = new System.Windows.Forms.Padding(5);
            this.etIntValue.Name = "etIntValue";
            this.etIntValue.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.etIntValue.Properties.Appearance.Options.UseFont = true;
            this.etIntValue.Size = new System.Drawing.Size(802, 38);
            this.etIntValue.StyleController = this.layoutControl1;
            this.etIntValue.TabIndex = 1;
            // 
            // etStringValue
            // 
            this.etStringValue.Location = new System.Drawing.Point(134, 121);
            this.etStringValue.Margin = new System.Windows.Forms.Padding(5);
            this.etStringValue.Name = "etStringValue";
            this.etStringValue.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.etStringValue.Properties.Appearance.Options.UseFont = true;
            this.etStringValue.Size = new System.Drawing.Size(802, 38);
            this.etStringValue.StyleController = this.layoutControl1;
            this.etStringValue.TabIndex = 1;
            // 
            // etDecimalValue
            // 
            this.etDecimalValue.Location = new System.Drawing.Point(134, 173);
            this.etDecimalValue.Margin = new System.Windows.Forms.Padding(5);
            this.etDecimalValue.Name = "etDecimalValue";
            this.etDecimalValue.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.etDecimalValue.Properties.Appearance.Options.UseFont = true;
            this.etDecimalValue.Size = new System.Drawing.Size(802, 38);
            this.etDecimalValue.StyleController = this.layoutControl1;
            this.etDecimalValue.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciName,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem1,
            this.lciIntValue,
            this.lciStringValue,
            this.lciDecimalValue});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(951, 338);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciName
            // 
            this.lciName.Control = this.etName;
            this.lciName.Location = new System.Drawing.Point(0, 0);
            this.lciName.Name = "lciName";
            this.lciName.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 7, 7);
            this.lciName.Size = new System.Drawing.Size(931, 52);
            this.lciName.Text = "Ime";
            this.lciName.TextSize = new System.Drawing.Size(116, 23);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnCancel;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 275);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(462, 43);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnSave;
            this.layoutControlItem7.Location = new System.Drawing.Point(462, 275);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(469, 43);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 208);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(931, 67);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciIntValue
            // 
            this.lciIntValue.Control = this.etIntValue;
            this.lciIntValue.CustomizationFormText = "Tiskalnik";
            this.lciIntValue.Location = new System.Drawing.Point(0, 52);
            this.lciIntValue.Name = "lciIntValue";
            this.lciIntValue.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 7, 7);
            this.lciIntValue.Size = new System.Drawing.Size(931, 52);
            this.lciIntValue.Text = "Int value";
            this.lciIntValue.TextSize = new System.Drawing.Size(116, 23);
            // 
            // lciStringValue
            // 
            this.lciStringValue.Control = this.etStringValue;
            this.lciStringValue.CustomizationFormText = "Tiskalnik";
            this.lciStringValue.Location = new System.Drawing.Point(0, 104);
            this.lciStringValue.Name = "lciStringValue";
            this.lciStringValue.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 7, 7);
            this.lciStringValue.Size = new System.Drawing.Size(931, 52);
            this.lciStringValue.Text = "String value";
            this.lciStringValue.TextSize = new System.Drawing.Size(116, 23);
            // 
            // lciDecimalValue
            // 
            this.lciDecimalValue.Control = this.etDecimalValue;
            this.lciDecimalValue.CustomizationFormText = "Tiskalnik";
            this.lciDecimalValue.Location = new System.Drawing.Point(0, 156);
            this.lciDecimalValue.Name = "lciDecimalValue";
            this.lciDecimalValue.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 7, 7);
            this.lciDecimalValue.Size = new System.Drawing.Size(931, 52);
            this.lciDecimalValue.Text = "Decimal value";
            this.lciDecimalValue.TextSize = new System.Drawing.Size(116, 23);
            // 
            // EditHiddenSetting
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(951, 338);
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditHiddenSetting";
            this.Text = "Tiskalniki";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.etName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etIntValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etStringValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etDecimalValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIntValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStringValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDecimalValue)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.TextEdit etName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit etIntValue;
        private DevExpress.XtraLayout.LayoutControlItem lciIntValue;
        private DevExpress.XtraEditors.TextEdit etStringValue;
        private DevExpress.XtraEditors.TextEdit etDecimalValue;
        private DevExpress.XtraLayout.LayoutControlItem lciStringValue;
        private DevExpress.XtraLayout.LayoutControlItem lciDecimalValue;
    }
}
