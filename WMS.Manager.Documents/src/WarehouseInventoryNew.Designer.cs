namespace WMS.Manager.Documents
{
    partial class WarehouseInventoryNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarehouseInventoryNew));
            this.txtDepartment = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDepartment = new DevExpress.XtraEditors.LabelControl();
            this.txtWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnNewInventoryFull = new DevExpress.XtraEditors.SimpleButton();
            this.lblNewInventoryFull = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnNewInventoryPartial = new DevExpress.XtraEditors.SimpleButton();
            this.lblNewInventoryPartial = new DevExpress.XtraEditors.LabelControl();
            this.lblDocumentErpSetting = new DevExpress.XtraEditors.LabelControl();
            this.txtDocumentErpSetting = new DevExpress.XtraEditors.ButtonEdit();
            this.lblProductCategory1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProductCategory2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCategory1 = new DevExpress.XtraEditors.ButtonEdit();
            this.txtCategory2 = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnNewInventoryMultipleWarehouses = new DevExpress.XtraEditors.SimpleButton();
            this.lblNewInventoryMultipleWarehouses = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentErpSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(147, 62);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtDepartment.Size = new System.Drawing.Size(488, 20);
            this.txtDepartment.TabIndex = 2;
            this.txtDepartment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDepartment_ButtonClick);
            // 
            // lblDepartment
            // 
            this.lblDepartment.Appearance.Options.UseTextOptions = true;
            this.lblDepartment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDepartment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDepartment.Location = new System.Drawing.Point(12, 65);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblDepartment.Size = new System.Drawing.Size(129, 13);
            this.lblDepartment.TabIndex = 12;
            this.lblDepartment.Text = "Oddelek: ";
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.Location = new System.Drawing.Point(147, 36);
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtWarehouse.Size = new System.Drawing.Size(488, 20);
            this.txtWarehouse.TabIndex = 1;
            this.txtWarehouse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtWarehouse_ButtonClick);
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.Options.UseTextOptions = true;
            this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWarehouse.Location = new System.Drawing.Point(12, 39);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblWarehouse.Size = new System.Drawing.Size(129, 13);
            this.lblWarehouse.TabIndex = 14;
            this.lblWarehouse.Text = "Skladišče: ";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnNewInventoryFull);
            this.panelControl1.Controls.Add(this.lblNewInventoryFull);
            this.panelControl1.Location = new System.Drawing.Point(12, 148);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(10);
            this.panelControl1.Size = new System.Drawing.Size(200, 150);
            this.panelControl1.TabIndex = 17;
            // 
            // btnNewInventoryFull
            // 
            this.btnNewInventoryFull.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnNewInventoryFull.Appearance.Options.UseFont = true;
            this.btnNewInventoryFull.Appearance.Options.UseTextOptions = true;
            this.btnNewInventoryFull.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNewInventoryFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewInventoryFull.Location = new System.Drawing.Point(12, 72);
            this.btnNewInventoryFull.Name = "btnNewInventoryFull";
            this.btnNewInventoryFull.Size = new System.Drawing.Size(176, 66);
            this.btnNewInventoryFull.TabIndex = 0;
            this.btnNewInventoryFull.Text = "ZAČNI POLNO INVENTURO";
            this.btnNewInventoryFull.Click += new System.EventHandler(this.btnNewInventoryFull_Click);
            // 
            // lblNewInventoryFull
            // 
            this.lblNewInventoryFull.Appearance.Options.UseTextOptions = true;
            this.lblNewInventoryFull.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblNewInventoryFull.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblNewInventoryFull.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblNewInventoryFull.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNewInventoryFull.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNewInventoryFull.Location = new System.Drawing.Point(12, 12);
            this.lblNewInventoryFull.Name = "lblNewInventoryFull";
            this.lblNewInventoryFull.Size = new System.Drawing.Size(176, 60);
            this.lblNewInventoryFull.TabIndex = 0;
            this.lblNewInventoryFull.Text = "Popisati želim celotno skladišče";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnNewInventoryPartial);
            this.panelControl2.Controls.Add(this.lblNewInventoryPartial);
            this.panelControl2.Location = new System.Drawing.Point(223, 148);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(10);
            this.panelControl2.Size = new System.Drawing.Size(200, 150);
            this.panelControl2.TabIndex = 18;
            // 
            // btnNewInventoryPartial
            // 
            this.btnNewInventoryPartial.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnNewInventoryPartial.Appearance.Options.UseFont = true;
            this.btnNewInventoryPartial.Appearance.Options.UseTextOptions = true;
            this.btnNewInventoryPartial.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNewInventoryPartial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewInventoryPartial.Location = new System.Drawing.Point(12, 72);
            this.btnNewInventoryPartial.Name = "btnNewInventoryPartial";
            this.btnNewInventoryPartial.Size = new System.Drawing.Size(176, 66);
            this.btnNewInventoryPartial.TabIndex = 0;
            this.btnNewInventoryPartial.Text = "ZAČNI DELNO INVENTURO";
            this.btnNewInventoryPartial.Click += new System.EventHandler(this.btnNewInventoryPartial_Click);
            // 
            // lblNewInventoryPartial
            // 
            this.lblNewInventoryPartial.Appearance.Options.UseTextOptions = true;
            this.lblNewInventoryPartial.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblNewInventoryPartial.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblNewInventoryPartial.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblNewInventoryPartial.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNewInventoryPartial.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNewInventoryPartial.Location = new System.Drawing.Point(12, 12);
            this.lblNewInventoryPartial.Name = "lblNewInventoryPartial";
            this.lblNewInventoryPartial.Size = new System.Drawing.Size(176, 60);
            this.lblNewInventoryPartial.TabIndex = 0;
            this.lblNewInventoryPartial.Text = "Popisati želim samo izbrane artikle";
            // 
            // lblDocumentErpSetting
            // 
            this.lblDocumentErpSetting.Appearance.Options.UseTextOptions = true;
            this.lblDocumentErpSetting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDocumentErpSetting.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDocumentErpSetting.Location = new System.Drawing.Point(12, 13);
            this.lblDocumentErpSetting.Name = "lblDocumentErpSetting";
            this.lblDocumentErpSetting.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblDocumentErpSetting.Size = new System.Drawing.Size(129, 13);
            this.lblDocumentErpSetting.TabIndex = 20;
            this.lblDocumentErpSetting.Text = "Dokument: ";
            // 
            // txtDocumentErpSetting
            // 
            this.txtDocumentErpSetting.Location = new System.Drawing.Point(147, 10);
            this.txtDocumentErpSetting.Name = "txtDocumentErpSetting";
            this.txtDocumentErpSetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtDocumentErpSetting.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtDocumentErpSetting.Size = new System.Drawing.Size(488, 20);
            this.txtDocumentErpSetting.TabIndex = 0;
            this.txtDocumentErpSetting.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDocumentErpSetting_ButtonClick);
            // 
            // lblProductCategory1
            // 
            this.lblProductCategory1.Appearance.Options.UseTextOptions = true;
            this.lblProductCategory1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProductCategory1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProductCategory1.Location = new System.Drawing.Point(12, 91);
            this.lblProductCategory1.Name = "lblProductCategory1";
            this.lblProductCategory1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblProductCategory1.Size = new System.Drawing.Size(129, 13);
            this.lblProductCategory1.TabIndex = 22;
            this.lblProductCategory1.Text = "Kategorija 1: ";
            // 
            // lblProductCategory2
            // 
            this.lblProductCategory2.Appearance.Options.UseTextOptions = true;
            this.lblProductCategory2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProductCategory2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProductCategory2.Location = new System.Drawing.Point(12, 117);
            this.lblProductCategory2.Name = "lblProductCategory2";
            this.lblProductCategory2.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblProductCategory2.Size = new System.Drawing.Size(129, 13);
            this.lblProductCategory2.TabIndex = 24;
            this.lblProductCategory2.Text = "Kategorija 2: ";
            // 
            // txtCategory1
            // 
            this.txtCategory1.Location = new System.Drawing.Point(147, 88);
            this.txtCategory1.Name = "txtCategory1";
            this.txtCategory1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtCategory1.Size = new System.Drawing.Size(488, 20);
            this.txtCategory1.TabIndex = 25;
            this.txtCategory1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtProductCategory1_ButtonClick);
            // 
            // txtCategory2
            // 
            this.txtCategory2.Location = new System.Drawing.Point(147, 114);
            this.txtCategory2.Name = "txtCategory2";
            this.txtCategory2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtCategory2.Size = new System.Drawing.Size(488, 20);
            this.txtCategory2.TabIndex = 26;
            this.txtCategory2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtCategory2_ButtonClick);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnNewInventoryMultipleWarehouses);
            this.panelControl3.Controls.Add(this.lblNewInventoryMultipleWarehouses);
            this.panelControl3.Location = new System.Drawing.Point(435, 148);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(10);
            this.panelControl3.Size = new System.Drawing.Size(200, 150);
            this.panelControl3.TabIndex = 27;
            // 
            // btnNewInventoryMultipleWarehouses
            // 
            this.btnNewInventoryMultipleWarehouses.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnNewInventoryMultipleWarehouses.Appearance.Options.UseFont = true;
            this.btnNewInventoryMultipleWarehouses.Appearance.Options.UseTextOptions = true;
            this.btnNewInventoryMultipleWarehouses.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNewInventoryMultipleWarehouses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewInventoryMultipleWarehouses.Location = new System.Drawing.Point(12, 72);
            this.btnNewInventoryMultipleWarehouses.Name = "btnNewInventoryMultipleWarehouses";
            this.btnNewInventoryMultipleWarehouses.Size = new System.Drawing.Size(176, 66);
            this.btnNewInventoryMultipleWarehouses.TabIndex = 0;
            this.btnNewInventoryMultipleWarehouses.Text = "ZAČNI INVENTURO VEČIH SKLADIŠČ";
            this.btnNewInventoryMultipleWarehouses.Click += new System.EventHandler(this.btnNewInventoryMultipleWarehouses_Click);
            // 
            // lblNewInventoryMultipleWarehouses
            // 
            this.lblNewInventoryMultipleWarehouses.Appearance.Options.UseTextOptions = true;
            this.lblNewInventoryMultipleWarehouses.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblNewInventoryMultipleWarehouses.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblNewInventoryMultipleWarehouses.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblNewInventoryMultipleWarehouses.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNewInventoryMultipleWarehouses.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNewInventoryMultipleWarehouses.Location = new System.Drawing.Point(12, 12);
            this.lblNewInventoryMultipleWarehouses.Name = "lblNewInventoryMultipleWarehouses";
            this.lblNewInventoryMultipleWarehouses.Size = new System.Drawing.Size(176, 60);
            this.lblNewInventoryMultipleWarehouses.TabIndex = 0;
            this.lblNewInventoryMultipleWarehouses.Text = "Popisati želim več skladišč hkrati";
            // 
            // WarehouseInventoryNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 312);
            this.Controls.Add(this.txtCategory2);
            this.Controls.Add(this.txtCategory1);
            this.Controls.Add(this.lblProductCategory2);
            this.Controls.Add(this.lblProductCategory1);
            this.Controls.Add(this.lblDocumentErpSetting);
            this.Controls.Add(this.txtDocumentErpSetting);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.txtWarehouse);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WarehouseInventoryNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nova inventura";
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentErpSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit txtDepartment;
        private DevExpress.XtraEditors.LabelControl lblDepartment;
        private DevExpress.XtraEditors.ButtonEdit txtWarehouse;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnNewInventoryFull;
        private DevExpress.XtraEditors.LabelControl lblNewInventoryFull;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnNewInventoryPartial;
        private DevExpress.XtraEditors.LabelControl lblNewInventoryPartial;
        private DevExpress.XtraEditors.LabelControl lblDocumentErpSetting;
        private DevExpress.XtraEditors.ButtonEdit txtDocumentErpSetting;
        private DevExpress.XtraEditors.LabelControl lblProductCategory1;
        private DevExpress.XtraEditors.LabelControl lblProductCategory2;
        private DevExpress.XtraEditors.ButtonEdit txtCategory1;
        private DevExpress.XtraEditors.ButtonEdit txtCategory2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnNewInventoryMultipleWarehouses;
        private DevExpress.XtraEditors.LabelControl lblNewInventoryMultipleWarehouses;
    }
}
