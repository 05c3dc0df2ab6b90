namespace WMS.Manager.Settings
{
    partial class EditDashboardSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDashboardSettings));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.selectedWarehouseIdTe = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.selectedWarehouseGroupIdTe = new DevExpress.XtraEditors.TextEdit();
            this.productExpiringPercentTe = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.selectedWarehouseIdLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.selectedWarehouseGroupIdLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.productExpiringPercentLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.viewWarehouseWarehouseGroupCb = new System.Windows.Forms.CheckBox();
            this.viewWarehouseWarehouseGroupLci = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedWarehouseIdTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedWarehouseGroupIdTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productExpiringPercentTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedWarehouseIdLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedWarehouseGroupIdLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productExpiringPercentLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewWarehouseWarehouseGroupLci)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.viewWarehouseWarehouseGroupCb);
            this.layoutControl1.Controls.Add(this.selectedWarehouseIdTe);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.selectedWarehouseGroupIdTe);
            this.layoutControl1.Controls.Add(this.productExpiringPercentTe);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(55, 147, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(319, 152);
            this.layoutControl1.TabIndex = 8;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // selectedWarehouseIdTe
            // 
            this.selectedWarehouseIdTe.EditValue = "";
            this.selectedWarehouseIdTe.Location = new System.Drawing.Point(175, 12);
            this.selectedWarehouseIdTe.Margin = new System.Windows.Forms.Padding(2);
            this.selectedWarehouseIdTe.Name = "selectedWarehouseIdTe";
            this.selectedWarehouseIdTe.Size = new System.Drawing.Size(132, 20);
            this.selectedWarehouseIdTe.StyleController = this.layoutControl1;
            this.selectedWarehouseIdTe.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 118);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(144, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(160, 118);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(147, 22);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // selectedWarehouseGroupIdTe
            // 
            this.selectedWarehouseGroupIdTe.EditValue = "";
            this.selectedWarehouseGroupIdTe.Location = new System.Drawing.Point(175, 36);
            this.selectedWarehouseGroupIdTe.Margin = new System.Windows.Forms.Padding(2);
            this.selectedWarehouseGroupIdTe.Name = "selectedWarehouseGroupIdTe";
            this.selectedWarehouseGroupIdTe.Size = new System.Drawing.Size(132, 20);
            this.selectedWarehouseGroupIdTe.StyleController = this.layoutControl1;
            this.selectedWarehouseGroupIdTe.TabIndex = 7;
            // 
            // productExpiringPercentTe
            // 
            this.productExpiringPercentTe.EditValue = "";
            this.productExpiringPercentTe.Location = new System.Drawing.Point(175, 84);
            this.productExpiringPercentTe.Margin = new System.Windows.Forms.Padding(2);
            this.productExpiringPercentTe.Name = "productExpiringPercentTe";
            this.productExpiringPercentTe.Size = new System.Drawing.Size(132, 20);
            this.productExpiringPercentTe.StyleController = this.layoutControl1;
            this.productExpiringPercentTe.TabIndex = 7;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.emptySpaceItem1,
            this.selectedWarehouseIdLci,
            this.selectedWarehouseGroupIdLci,
            this.productExpiringPercentLci,
            this.viewWarehouseWarehouseGroupLci});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(319, 152);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.btnCancel;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(148, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.btnSave;
            this.layoutControlItem18.Location = new System.Drawing.Point(148, 106);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(151, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(299, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // selectedWarehouseIdLci
            // 
            this.selectedWarehouseIdLci.Control = this.selectedWarehouseIdTe;
            this.selectedWarehouseIdLci.Location = new System.Drawing.Point(0, 0);
            this.selectedWarehouseIdLci.Name = "selectedWarehouseIdLci";
            this.selectedWarehouseIdLci.Size = new System.Drawing.Size(299, 24);
            this.selectedWarehouseIdLci.Text = "Id skladišča";
            this.selectedWarehouseIdLci.TextSize = new System.Drawing.Size(160, 13);
            // 
            // selectedWarehouseGroupIdLci
            // 
            this.selectedWarehouseGroupIdLci.Control = this.selectedWarehouseGroupIdTe;
            this.selectedWarehouseGroupIdLci.CustomizationFormText = "Id skladišča";
            this.selectedWarehouseGroupIdLci.Location = new System.Drawing.Point(0, 24);
            this.selectedWarehouseGroupIdLci.Name = "selectedWarehouseGroupIdLci";
            this.selectedWarehouseGroupIdLci.Size = new System.Drawing.Size(299, 24);
            this.selectedWarehouseGroupIdLci.Text = "Id skupine skladišč";
            this.selectedWarehouseGroupIdLci.TextSize = new System.Drawing.Size(160, 13);
            // 
            // productExpiringPercentLci
            // 
            this.productExpiringPercentLci.Control = this.productExpiringPercentTe;
            this.productExpiringPercentLci.CustomizationFormText = "Id skladišča";
            this.productExpiringPercentLci.Location = new System.Drawing.Point(0, 72);
            this.productExpiringPercentLci.Name = "productExpiringPercentLci";
            this.productExpiringPercentLci.Size = new System.Drawing.Size(299, 24);
            this.productExpiringPercentLci.Text = "Procent pretečenega roka izdleka";
            this.productExpiringPercentLci.TextSize = new System.Drawing.Size(160, 13);
            // 
            // viewWarehouseWarehouseGroupCb
            // 
            this.viewWarehouseWarehouseGroupCb.Location = new System.Drawing.Point(12, 60);
            this.viewWarehouseWarehouseGroupCb.Name = "viewWarehouseWarehouseGroupCb";
            this.viewWarehouseWarehouseGroupCb.Size = new System.Drawing.Size(295, 20);
            this.viewWarehouseWarehouseGroupCb.TabIndex = 9;
            this.viewWarehouseWarehouseGroupCb.Text = "Prikaz statistike za skupino skladišč\r\n";
            this.viewWarehouseWarehouseGroupCb.UseVisualStyleBackColor = true;
            // 
            // viewWarehouseWarehouseGroupLci
            // 
            this.viewWarehouseWarehouseGroupLci.Control = this.viewWarehouseWarehouseGroupCb;
            this.viewWarehouseWarehouseGroupLci.Location = new System.Drawing.Point(0, 48);
            this.viewWarehouseWarehouseGroupLci.Name = "viewWarehouseWarehouseGroupLci";
            this.viewWarehouseWarehouseGroupLci.Size = new System.Drawing.Size(299, 24);
            this.viewWarehouseWarehouseGroupLci.TextSize = new System.Drawing.Size(0, 0);
            this.viewWarehouseWarehouseGroupLci.TextVisible = false;
            // 
            // EditDashboardSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(319, 152);
            this.Controls.Add(this.layoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditDashboardSettings";
            this.Text = "Nastavitve nadzorne plošče";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectedWarehouseIdTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedWarehouseGroupIdTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productExpiringPercentTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedWarehouseIdLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedWarehouseGroupIdLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productExpiringPercentLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewWarehouseWarehouseGroupLci)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit selectedWarehouseIdTe;
        private DevExpress.XtraLayout.LayoutControlItem selectedWarehouseIdLci;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.TextEdit selectedWarehouseGroupIdTe;
        private DevExpress.XtraLayout.LayoutControlItem selectedWarehouseGroupIdLci;
        private DevExpress.XtraEditors.TextEdit productExpiringPercentTe;
        private DevExpress.XtraLayout.LayoutControlItem productExpiringPercentLci;
        private System.Windows.Forms.CheckBox viewWarehouseWarehouseGroupCb;
        private DevExpress.XtraLayout.LayoutControlItem viewWarehouseWarehouseGroupLci;
    }
}
