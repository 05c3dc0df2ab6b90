namespace WMS.Manager.Settings
{
    partial class SyncDatabase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncDatabase));
            this.lblInputCode = new DevExpress.XtraEditors.LabelControl();
            this.teInputCode = new DevExpress.XtraEditors.TextEdit();
            this.cbType1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblType1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSubmit1 = new DevExpress.XtraEditors.SimpleButton();
            this.lblDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.separator = new DevExpress.XtraEditors.SeparatorControl();
            this.lblType2 = new DevExpress.XtraEditors.LabelControl();
            this.cbType2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSubmit2 = new DevExpress.XtraEditors.SimpleButton();
            this.deDateFrom = new DevExpress.XtraEditors.DateEdit();
            this.deDateTo = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teInputCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateTo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInputCode
            // 
            this.lblInputCode.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblInputCode.Appearance.Options.UseFont = true;
            this.lblInputCode.Appearance.Options.UseTextOptions = true;
            this.lblInputCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInputCode.Location = new System.Drawing.Point(12, 42);
            this.lblInputCode.Name = "lblInputCode";
            this.lblInputCode.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.lblInputCode.Size = new System.Drawing.Size(47, 20);
            this.lblInputCode.TabIndex = 110;
            this.lblInputCode.Text = "Šifra:";
            // 
            // teInputCode
            // 
            this.teInputCode.Location = new System.Drawing.Point(100, 43);
            this.teInputCode.Name = "teInputCode";
            this.teInputCode.Size = new System.Drawing.Size(338, 20);
            this.teInputCode.TabIndex = 111;
            // 
            // cbType1
            // 
            this.cbType1.Location = new System.Drawing.Point(100, 17);
            this.cbType1.Name = "cbType1";
            this.cbType1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbType1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbType1.Size = new System.Drawing.Size(338, 20);
            this.cbType1.TabIndex = 112;
            // 
            // lblType1
            // 
            this.lblType1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblType1.Appearance.Options.UseFont = true;
            this.lblType1.Appearance.Options.UseTextOptions = true;
            this.lblType1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblType1.Location = new System.Drawing.Point(12, 16);
            this.lblType1.Name = "lblType1";
            this.lblType1.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.lblType1.Size = new System.Drawing.Size(37, 20);
            this.lblType1.TabIndex = 113;
            this.lblType1.Text = "Tip";
            // 
            // btnSubmit1
            // 
            this.btnSubmit1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSubmit1.ImageOptions.Image")));
            this.btnSubmit1.Location = new System.Drawing.Point(444, 22);
            this.btnSubmit1.Name = "btnSubmit1";
            this.btnSubmit1.Size = new System.Drawing.Size(40, 40);
            this.btnSubmit1.TabIndex = 115;
            this.btnSubmit1.Click += new System.EventHandler(this.btnSubmit1_Click);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDateFrom.Appearance.Options.UseFont = true;
            this.lblDateFrom.Appearance.Options.UseTextOptions = true;
            this.lblDateFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDateFrom.Location = new System.Drawing.Point(12, 123);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.lblDateFrom.Size = new System.Drawing.Size(78, 20);
            this.lblDateFrom.TabIndex = 117;
            this.lblDateFrom.Text = "Datum od:";
            // 
            // lblDateTo
            // 
            this.lblDateTo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDateTo.Appearance.Options.UseFont = true;
            this.lblDateTo.Appearance.Options.UseTextOptions = true;
            this.lblDateTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDateTo.Location = new System.Drawing.Point(12, 149);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.lblDateTo.Size = new System.Drawing.Size(78, 20);
            this.lblDateTo.TabIndex = 118;
            this.lblDateTo.Text = "Datum do:";
            // 
            // separator
            // 
            this.separator.Location = new System.Drawing.Point(12, 69);
            this.separator.Name = "separator";
            this.separator.Size = new System.Drawing.Size(483, 23);
            this.separator.TabIndex = 120;
            // 
            // lblType2
            // 
            this.lblType2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblType2.Appearance.Options.UseFont = true;
            this.lblType2.Appearance.Options.UseTextOptions = true;
            this.lblType2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblType2.Location = new System.Drawing.Point(12, 97);
            this.lblType2.Name = "lblType2";
            this.lblType2.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.lblType2.Size = new System.Drawing.Size(37, 20);
            this.lblType2.TabIndex = 122;
            this.lblType2.Text = "Tip";
            // 
            // cbType2
            // 
            this.cbType2.Location = new System.Drawing.Point(100, 98);
            this.cbType2.Name = "cbType2";
            this.cbType2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbType2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbType2.Size = new System.Drawing.Size(338, 20);
            this.cbType2.TabIndex = 121;
            // 
            // btnSubmit2
            // 
            this.btnSubmit2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSubmit2.ImageOptions.Image")));
            this.btnSubmit2.Location = new System.Drawing.Point(444, 114);
            this.btnSubmit2.Name = "btnSubmit2";
            this.btnSubmit2.Size = new System.Drawing.Size(40, 40);
            this.btnSubmit2.TabIndex = 123;
            this.btnSubmit2.Click += new System.EventHandler(this.btnSubmit2_Click);
            // 
            // deDateFrom
            // 
            this.deDateFrom.EditValue = null;
            this.deDateFrom.Location = new System.Drawing.Point(100, 124);
            this.deDateFrom.Name = "deDateFrom";
            this.deDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateFrom.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deDateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateFrom.Properties.DisplayFormat.FormatString = "";
            this.deDateFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateFrom.Properties.EditFormat.FormatString = "";
            this.deDateFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateFrom.Properties.Mask.EditMask = "g";
            this.deDateFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deDateFrom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deDateFrom.Size = new System.Drawing.Size(338, 20);
            this.deDateFrom.TabIndex = 124;
            // 
            // deDateTo
            // 
            this.deDateTo.EditValue = null;
            this.deDateTo.Location = new System.Drawing.Point(100, 150);
            this.deDateTo.Name = "deDateTo";
            this.deDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateTo.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deDateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateTo.Properties.DisplayFormat.FormatString = "";
            this.deDateTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateTo.Properties.EditFormat.FormatString = "";
            this.deDateTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateTo.Properties.MaskSettings.Set("mask", "g");
            this.deDateTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deDateTo.Size = new System.Drawing.Size(338, 20);
            this.deDateTo.TabIndex = 125;
            // 
            // SyncDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 179);
            this.Controls.Add(this.lblType1);
            this.Controls.Add(this.cbType1);
            this.Controls.Add(this.lblInputCode);
            this.Controls.Add(this.teInputCode);
            this.Controls.Add(this.btnSubmit1);
            this.Controls.Add(this.separator);
            this.Controls.Add(this.lblType2);
            this.Controls.Add(this.cbType2);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.deDateFrom);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.deDateTo);
            this.Controls.Add(this.btnSubmit2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SyncDatabase.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.Name = "SyncDatabase";
            this.Text = "Database synchronisation";
            ((System.ComponentModel.ISupportInitialize)(this.teInputCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateTo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
