namespace WMS.Manager.Documents
{
    partial class NewDocument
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDocument));
            this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.txtBtnSearchCustomer = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomField1 = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomField2 = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomField2 = new DevExpress.XtraEditors.LabelControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.txtBtnFile = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDocument = new DevExpress.XtraEditors.LabelControl();
            this.txtBtnSearchDocumentType = new DevExpress.XtraEditors.ButtonEdit();
            this.txtCustomField1 = new DevExpress.XtraEditors.TextEdit();
            this.txtBtnSearchReceiveWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnSearchCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnSearchDocumentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnSearchReceiveWarehouse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCreate
            // 
            this.btnCreate.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.btnCreate.Appearance.Options.UseFont = true;
            this.btnCreate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCreate.ImageOptions.Image")));
            this.btnCreate.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopRight;
            this.btnCreate.Location = new System.Drawing.Point(78, 348);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(188, 63);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.Text = "Ustvari dokument";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // txtBtnSearchCustomer
            // 
            this.txtBtnSearchCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBtnSearchCustomer.Location = new System.Drawing.Point(20, 104);
            this.txtBtnSearchCustomer.Name = "txtBtnSearchCustomer";
            this.txtBtnSearchCustomer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtBtnSearchCustomer.Properties.Appearance.Options.UseFont = true;
            this.txtBtnSearchCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.txtBtnSearchCustomer.Size = new System.Drawing.Size(300, 26);
            this.txtBtnSearchCustomer.TabIndex = 7;
            this.txtBtnSearchCustomer.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnSearchCustomer_ButtonPressed);
            // 
            // lblCustomer
            // 
            this.lblCustomer.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblCustomer.Appearance.Options.UseFont = true;
            this.lblCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomer.Location = new System.Drawing.Point(20, 75);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Padding = new System.Windows.Forms.Padding(5);
            this.lblCustomer.Size = new System.Drawing.Size(69, 29);
            this.lblCustomer.TabIndex = 6;
            this.lblCustomer.Text = "Stranka:";
            // 
            // lblCustomField1
            // 
            this.lblCustomField1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblCustomField1.Appearance.Options.UseFont = true;
            this.lblCustomField1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomField1.Location = new System.Drawing.Point(20, 185);
            this.lblCustomField1.Name = "lblCustomField1";
            this.lblCustomField1.Padding = new System.Windows.Forms.Padding(5);
            this.lblCustomField1.Size = new System.Drawing.Size(115, 29);
            this.lblCustomField1.TabIndex = 8;
            this.lblCustomField1.Text = "Prosto polje 1:";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblWarehouse.Appearance.Options.UseFont = true;
            this.lblWarehouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouse.Location = new System.Drawing.Point(20, 130);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouse.Size = new System.Drawing.Size(80, 29);
            this.lblWarehouse.TabIndex = 10;
            this.lblWarehouse.Text = "Skladišče:";
            // 
            // txtCustomField2
            // 
            this.txtCustomField2.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCustomField2.Location = new System.Drawing.Point(20, 265);
            this.txtCustomField2.Name = "txtCustomField2";
            this.txtCustomField2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCustomField2.Properties.Appearance.Options.UseFont = true;
            this.txtCustomField2.Size = new System.Drawing.Size(300, 22);
            this.txtCustomField2.TabIndex = 13;
            // 
            // lblCustomField2
            // 
            this.lblCustomField2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblCustomField2.Appearance.Options.UseFont = true;
            this.lblCustomField2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomField2.Location = new System.Drawing.Point(20, 236);
            this.lblCustomField2.Name = "lblCustomField2";
            this.lblCustomField2.Padding = new System.Windows.Forms.Padding(5);
            this.lblCustomField2.Size = new System.Drawing.Size(115, 29);
            this.lblCustomField2.TabIndex = 12;
            this.lblCustomField2.Text = "Prosto polje 2:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblFile
            // 
            this.lblFile.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblFile.Appearance.Options.UseFont = true;
            this.lblFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFile.Location = new System.Drawing.Point(20, 287);
            this.lblFile.Name = "lblFile";
            this.lblFile.Padding = new System.Windows.Forms.Padding(5);
            this.lblFile.Size = new System.Drawing.Size(78, 29);
            this.lblFile.TabIndex = 14;
            this.lblFile.Text = "Datoteka:";
            this.lblFile.Visible = false;
            // 
            // txtBtnFile
            // 
            this.txtBtnFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBtnFile.Location = new System.Drawing.Point(20, 316);
            this.txtBtnFile.Name = "txtBtnFile";
            this.txtBtnFile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtBtnFile.Properties.Appearance.Options.UseFont = true;
            this.txtBtnFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtBtnFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.txtBtnFile.Size = new System.Drawing.Size(300, 26);
            this.txtBtnFile.TabIndex = 15;
            this.txtBtnFile.Visible = false;
            // 
            // lblDocument
            // 
            this.lblDocument.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblDocument.Appearance.Options.UseFont = true;
            this.lblDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDocument.Location = new System.Drawing.Point(20, 20);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Padding = new System.Windows.Forms.Padding(5);
            this.lblDocument.Size = new System.Drawing.Size(89, 29);
            this.lblDocument.TabIndex = 16;
            this.lblDocument.Text = "Dokument:";
            // 
            // txtBtnSearchDocumentType
            // 
            this.txtBtnSearchDocumentType.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBtnSearchDocumentType.Location = new System.Drawing.Point(20, 49);
            this.txtBtnSearchDocumentType.Name = "txtBtnSearchDocumentType";
            this.txtBtnSearchDocumentType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtBtnSearchDocumentType.Properties.Appearance.Options.UseFont = true;
            this.txtBtnSearchDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.txtBtnSearchDocumentType.Size = new System.Drawing.Size(300, 26);
            this.txtBtnSearchDocumentType.TabIndex = 17;
            this.txtBtnSearchDocumentType.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnSearchDocumentType_ButtonPressed);
            // 
            // txtCustomField1
            // 
            this.txtCustomField1.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCustomField1.Location = new System.Drawing.Point(20, 214);
            this.txtCustomField1.Name = "txtCustomField1";
            this.txtCustomField1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCustomField1.Properties.Appearance.Options.UseFont = true;
            this.txtCustomField1.Properties.Mask.EditMask = "d6";
            this.txtCustomField1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCustomField1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCustomField1.Size = new System.Drawing.Size(300, 22);
            this.txtCustomField1.TabIndex = 9;
            // 
            // txtBtnSearchReceiveWarehouse
            // 
            this.txtBtnSearchReceiveWarehouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBtnSearchReceiveWarehouse.Location = new System.Drawing.Point(20, 159);
            this.txtBtnSearchReceiveWarehouse.Name = "txtBtnSearchReceiveWarehouse";
            this.txtBtnSearchReceiveWarehouse.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtBtnSearchReceiveWarehouse.Properties.Appearance.Options.UseFont = true;
            this.txtBtnSearchReceiveWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.txtBtnSearchReceiveWarehouse.Size = new System.Drawing.Size(300, 26);
            this.txtBtnSearchReceiveWarehouse.TabIndex = 18;
            this.txtBtnSearchReceiveWarehouse.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnSearchReceiveWarehouse_ButtonPressed);
            // 
            // NewDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 418);
            this.Controls.Add(this.txtBtnFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtCustomField2);
            this.Controls.Add(this.lblCustomField2);
            this.Controls.Add(this.txtCustomField1);
            this.Controls.Add(this.lblCustomField1);
            this.Controls.Add(this.txtBtnSearchReceiveWarehouse);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.txtBtnSearchCustomer);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.txtBtnSearchDocumentType);
            this.Controls.Add(this.lblDocument);
            this.Controls.Add(this.btnCreate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewDocument";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ustvari dokument";
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnSearchCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnSearchDocumentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnSearchReceiveWarehouse.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton btnCreate;
        private DevExpress.XtraEditors.ButtonEdit txtBtnSearchCustomer;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl lblCustomField1;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.TextEdit txtCustomField2;
        private DevExpress.XtraEditors.LabelControl lblCustomField2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.ButtonEdit txtBtnFile;
        private DevExpress.XtraEditors.LabelControl lblDocument;
        private DevExpress.XtraEditors.ButtonEdit txtBtnSearchDocumentType;
        private DevExpress.XtraEditors.TextEdit txtCustomField1;
        private DevExpress.XtraEditors.ButtonEdit txtBtnSearchReceiveWarehouse;
    }
}
