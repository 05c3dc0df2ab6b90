namespace WMS.Manager.Warehouse
{
    partial class EditRoute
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditRoute));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.beDeliveryWorker = new DevExpress.XtraEditors.ButtonEdit();
            this.beTruck = new DevExpress.XtraEditors.ButtonEdit();
            this.deRouteDate = new DevExpress.XtraEditors.DateEdit();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.txtId = new DevExpress.XtraEditors.TextEdit();
            this.dePreparationDate = new DevExpress.XtraEditors.DateEdit();
            this.txtName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRouteDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTruck = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeliveryWorker = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPreparationDate = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryWorker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTruck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deRouteDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deRouteDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePreparationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePreparationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRouteDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTruck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPreparationDate)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.beDeliveryWorker);
            this.layoutControl1.Controls.Add(this.beTruck);
            this.layoutControl1.Controls.Add(this.deRouteDate);
            this.layoutControl1.Controls.Add(this.btnConfirm);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.txtId);
            this.layoutControl1.Controls.Add(this.dePreparationDate);
            this.layoutControl1.Controls.Add(this.txtName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(535, 64, 624, 494);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(416, 201);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // beDeliveryWorker
            // 
            this.beDeliveryWorker.Location = new System.Drawing.Point(114, 84);
            this.beDeliveryWorker.Name = "beDeliveryWorker";
            this.beDeliveryWorker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.beDeliveryWorker.Size = new System.Drawing.Size(290, 20);
            this.beDeliveryWorker.StyleController = this.layoutControl1;
            this.beDeliveryWorker.TabIndex = 16;
            this.beDeliveryWorker.Click += new System.EventHandler(this.beDeliveryWorker_Click);
            // 
            // beTruck
            // 
            this.beTruck.Location = new System.Drawing.Point(114, 60);
            this.beTruck.Name = "beTruck";
            this.beTruck.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.beTruck.Size = new System.Drawing.Size(290, 20);
            this.beTruck.StyleController = this.layoutControl1;
            this.beTruck.TabIndex = 15;
            this.beTruck.Click += new System.EventHandler(this.beTruck_Click);
            // 
            // deRouteDate
            // 
            this.deRouteDate.EditValue = null;
            this.deRouteDate.Location = new System.Drawing.Point(114, 108);
            this.deRouteDate.Name = "deRouteDate";
            this.deRouteDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deRouteDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deRouteDate.Size = new System.Drawing.Size(290, 20);
            this.deRouteDate.StyleController = this.layoutControl1;
            this.deRouteDate.TabIndex = 14;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(12, 167);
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
            this.btnCancel.Location = new System.Drawing.Point(211, 167);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(193, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Prekliči ";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(114, 12);
            this.txtId.Name = "txtId";
            this.txtId.Properties.ReadOnly = true;
            this.txtId.Size = new System.Drawing.Size(290, 20);
            this.txtId.StyleController = this.layoutControl1;
            this.txtId.TabIndex = 13;
            // 
            // dePreparationDate
            // 
            this.dePreparationDate.EditValue = null;
            this.dePreparationDate.Location = new System.Drawing.Point(114, 132);
            this.dePreparationDate.Name = "dePreparationDate";
            this.dePreparationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dePreparationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dePreparationDate.Size = new System.Drawing.Size(290, 20);
            this.dePreparationDate.StyleController = this.layoutControl1;
            this.dePreparationDate.TabIndex = 14;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(114, 36);
            this.txtName.Name = "txtName";
            this.txtName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtName.Size = new System.Drawing.Size(290, 20);
            this.txtName.StyleController = this.layoutControl1;
            this.txtName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciName,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.lciId,
            this.lciRouteDate,
            this.lciTruck,
            this.lciDeliveryWorker,
            this.lciPreparationDate});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(416, 201);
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
            this.lciName.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnCancel;
            this.layoutControlItem1.Location = new System.Drawing.Point(199, 155);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(197, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnConfirm;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 155);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(199, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 144);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(396, 11);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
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
            this.lciId.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciRouteDate
            // 
            this.lciRouteDate.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciRouteDate.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciRouteDate.Control = this.deRouteDate;
            this.lciRouteDate.Location = new System.Drawing.Point(0, 96);
            this.lciRouteDate.Name = "lciRouteDate";
            this.lciRouteDate.Size = new System.Drawing.Size(396, 24);
            this.lciRouteDate.Text = "Datum rute";
            this.lciRouteDate.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciTruck
            // 
            this.lciTruck.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciTruck.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciTruck.Control = this.beTruck;
            this.lciTruck.Location = new System.Drawing.Point(0, 48);
            this.lciTruck.Name = "lciTruck";
            this.lciTruck.Size = new System.Drawing.Size(396, 24);
            this.lciTruck.Text = "Prevozno sredstvo";
            this.lciTruck.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciDeliveryWorker
            // 
            this.lciDeliveryWorker.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciDeliveryWorker.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciDeliveryWorker.Control = this.beDeliveryWorker;
            this.lciDeliveryWorker.Location = new System.Drawing.Point(0, 72);
            this.lciDeliveryWorker.Name = "lciDeliveryWorker";
            this.lciDeliveryWorker.Size = new System.Drawing.Size(396, 24);
            this.lciDeliveryWorker.Text = "Dostavljalec";
            this.lciDeliveryWorker.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciPreparationDate
            // 
            this.lciPreparationDate.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciPreparationDate.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciPreparationDate.Control = this.dePreparationDate;
            this.lciPreparationDate.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lciPreparationDate.CustomizationFormText = "Datum rute";
            this.lciPreparationDate.Location = new System.Drawing.Point(0, 120);
            this.lciPreparationDate.Name = "lciPreparationDate";
            this.lciPreparationDate.Size = new System.Drawing.Size(396, 24);
            this.lciPreparationDate.Text = "Datum priprave";
            this.lciPreparationDate.TextSize = new System.Drawing.Size(90, 13);
            // 
            // EditRoute
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(416, 201);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EditRoute.IconOptions.Icon")));
            this.Name = "EditRoute";
            this.Text = "EditRoute";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryWorker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTruck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deRouteDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deRouteDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePreparationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePreparationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRouteDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTruck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPreparationDate)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit txtId;
        private DevExpress.XtraLayout.LayoutControlItem lciId;
        private DevExpress.XtraEditors.DateEdit deRouteDate;
        private DevExpress.XtraLayout.LayoutControlItem lciRouteDate;
        private DevExpress.XtraEditors.ButtonEdit beDeliveryWorker;
        private DevExpress.XtraEditors.ButtonEdit beTruck;
        private DevExpress.XtraLayout.LayoutControlItem lciTruck;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryWorker;
        private DevExpress.XtraEditors.DateEdit dePreparationDate;
        private DevExpress.XtraLayout.LayoutControlItem lciPreparationDate;
        private DevExpress.XtraEditors.ComboBoxEdit txtName;
    }
}
