
namespace WMS.Manager.MasterData
{
    partial class EditDefaultLocationItem 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDefaultLocationItem));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveDefaulLocation = new DevExpress.XtraEditors.SimpleButton();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblDefaultLocation = new DevExpress.XtraEditors.LabelControl();
            this.txtDefaultLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.txtWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.ContentImage = ((System.Drawing.Image)(resources.GetObject("panelControl1.ContentImage")));
            this.panelControl1.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(112, 340);
            this.panelControl1.TabIndex = 71;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.simpleButton2);
            this.panelControl3.Controls.Add(this.btnSaveDefaulLocation);
            this.panelControl3.Controls.Add(this.lblWarehouse);
            this.panelControl3.Controls.Add(this.lblDefaultLocation);
            this.panelControl3.Controls.Add(this.txtDefaultLocation);
            this.panelControl3.Controls.Add(this.txtWarehouse);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(112, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(572, 340);
            this.panelControl3.TabIndex = 0;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Appearance.Options.UseTextOptions = true;
            this.simpleButton2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton2.ImageOptions.Image")));
            this.simpleButton2.Location = new System.Drawing.Point(137, 265);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(100, 40);
            this.simpleButton2.TabIndex = 72;
            this.simpleButton2.Text = "Prekliči";
            // 
            // btnSaveDefaulLocation
            // 
            this.btnSaveDefaulLocation.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnSaveDefaulLocation.Appearance.Options.UseFont = true;
            this.btnSaveDefaulLocation.Appearance.Options.UseTextOptions = true;
            this.btnSaveDefaulLocation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSaveDefaulLocation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveDefaulLocation.ImageOptions.Image")));
            this.btnSaveDefaulLocation.Location = new System.Drawing.Point(349, 265);
            this.btnSaveDefaulLocation.Name = "btnSaveDefaulLocation";
            this.btnSaveDefaulLocation.Size = new System.Drawing.Size(100, 40);
            this.btnSaveDefaulLocation.TabIndex = 71;
            this.btnSaveDefaulLocation.Text = "Shrani";
            this.btnSaveDefaulLocation.Click += new System.EventHandler(this.btnSaveDefaulLocation_Click);
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblWarehouse.Appearance.Options.UseFont = true;
            this.lblWarehouse.Appearance.Options.UseTextOptions = true;
            this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWarehouse.Location = new System.Drawing.Point(5, 29);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(125, 14);
            this.lblWarehouse.TabIndex = 70;
            this.lblWarehouse.Text = "Skladišče:";
            // 
            // lblDefaultLocation
            // 
            this.lblDefaultLocation.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDefaultLocation.Appearance.Options.UseFont = true;
            this.lblDefaultLocation.Appearance.Options.UseTextOptions = true;
            this.lblDefaultLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDefaultLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDefaultLocation.Location = new System.Drawing.Point(5, 66);
            this.lblDefaultLocation.Name = "lblDefaultLocation";
            this.lblDefaultLocation.Size = new System.Drawing.Size(125, 14);
            this.lblDefaultLocation.TabIndex = 69;
            this.lblDefaultLocation.Text = "Lokacija:";
            // 
            // txtDefaultLocation
            // 
            this.txtDefaultLocation.Location = new System.Drawing.Point(136, 64);
            this.txtDefaultLocation.Name = "txtDefaultLocation";
            this.txtDefaultLocation.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtDefaultLocation.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDefaultLocation.Properties.AutoHeight = false;
            this.txtDefaultLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtDefaultLocation.Properties.ReadOnly = true;
            this.txtDefaultLocation.Size = new System.Drawing.Size(399, 20);
            this.txtDefaultLocation.TabIndex = 8;
            this.txtDefaultLocation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDefaultLocation_ButtonClick);
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.Location = new System.Drawing.Point(136, 27);
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtWarehouse.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtWarehouse.Properties.AutoHeight = false;
            this.txtWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtWarehouse.Properties.ReadOnly = true;
            this.txtWarehouse.Size = new System.Drawing.Size(399, 20);
            this.txtWarehouse.TabIndex = 7;
            this.txtWarehouse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtWarehouse_ButtonClick);
            // 
            // EditDefaultLocationItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 340);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditDefaultLocationItem";
            this.Text = "Lokacija";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.ButtonEdit txtDefaultLocation;
        private DevExpress.XtraEditors.ButtonEdit txtWarehouse;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblDefaultLocation;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton btnSaveDefaulLocation;
    }
}
