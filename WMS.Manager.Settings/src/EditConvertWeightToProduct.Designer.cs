namespace WMS.Manager.Settings
{
    partial class EditConvertWeightToProduct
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
            this.lci_scaleId = new DevExpress.XtraEditors.LabelControl();
            this.teScaleId = new DevExpress.XtraEditors.TextEdit();
            this.lci_product = new DevExpress.XtraEditors.LabelControl();
            this.beProduct = new DevExpress.XtraEditors.ButtonEdit();
            this.lci_productId = new DevExpress.XtraEditors.LabelControl();
            this.teProductId = new DevExpress.XtraEditors.TextEdit();
            this.lci_weightTo = new DevExpress.XtraEditors.LabelControl();
            this.seWeightTo = new DevExpress.XtraEditors.SpinEdit();
            this.lci_amount = new DevExpress.XtraEditors.LabelControl();
            this.seAmount = new DevExpress.XtraEditors.SpinEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lci_scaleId
            // 
            this.lci_scaleId.Location = new System.Drawing.Point(12, 17);
            this.lci_scaleId.Name = "lci_scaleId";
            this.lci_scaleId.Size = new System.Drawing.Size(142, 13);
            this.lci_scaleId.TabIndex = 0;
            this.lci_scaleId.Text = "lci_scaleId";
            // 
            // teScaleId
            // 
            this.teScaleId.Location = new System.Drawing.Point(162, 14);
            this.teScaleId.Name = "teScaleId";
            this.teScaleId.Properties.ReadOnly = true;
            this.teScaleId.Size = new System.Drawing.Size(266, 20);
            this.teScaleId.TabIndex = 1;
            // 
            // lci_product
            // 
            this.lci_product.Location = new System.Drawing.Point(12, 47);
            this.lci_product.Name = "lci_product";
            this.lci_product.Size = new System.Drawing.Size(142, 13);
            this.lci_product.TabIndex = 2;
            this.lci_product.Text = "lci_product";
            // 
            // beProduct
            // 
            this.beProduct.Location = new System.Drawing.Point(162, 44);
            this.beProduct.Name = "beProduct";
            this.beProduct.Size = new System.Drawing.Size(266, 20);
            this.beProduct.TabIndex = 3;
            // 
            // lci_productId
            // 
            this.lci_productId.Location = new System.Drawing.Point(12, 77);
            this.lci_productId.Name = "lci_productId";
            this.lci_productId.Size = new System.Drawing.Size(142, 13);
            this.lci_productId.TabIndex = 4;
            this.lci_productId.Text = "lci_productId";
            // 
            // teProductId
            // 
            this.teProductId.Location = new System.Drawing.Point(162, 74);
            this.teProductId.Name = "teProductId";
            this.teProductId.Properties.ReadOnly = true;
            this.teProductId.Size = new System.Drawing.Size(266, 20);
            this.teProductId.TabIndex = 5;
            // 
            // lci_weightTo
            // 
            this.lci_weightTo.Location = new System.Drawing.Point(12, 107);
            this.lci_weightTo.Name = "lci_weightTo";
            this.lci_weightTo.Size = new System.Drawing.Size(142, 13);
            this.lci_weightTo.TabIndex = 6;
            this.lci_weightTo.Text = "lci_weightTo";
            // 
            // seWeightTo
            // 
            this.seWeightTo.Location = new System.Drawing.Point(162, 104);
            this.seWeightTo.Name = "seWeightTo";
            this.seWeightTo.Size = new System.Drawing.Size(266, 20);
            this.seWeightTo.TabIndex = 7;
            // 
            // lci_amount
            // 
            this.lci_amount.Location = new System.Drawing.Point(12, 137);
            this.lci_amount.Name = "lci_amount";
            this.lci_amount.Size = new System.Drawing.Size(142, 13);
            this.lci_amount.TabIndex = 8;
            this.lci_amount.Text = "lci_amount";
            // 
            // seAmount
            // 
            this.seAmount.Location = new System.Drawing.Point(162, 134);
            this.seAmount.Name = "seAmount";
            this.seAmount.Size = new System.Drawing.Size(266, 20);
            this.seAmount.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(338, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(242, 168);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // EditConvertWeightToProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 204);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.seAmount);
            this.Controls.Add(this.lci_amount);
            this.Controls.Add(this.seWeightTo);
            this.Controls.Add(this.lci_weightTo);
            this.Controls.Add(this.teProductId);
            this.Controls.Add(this.lci_productId);
            this.Controls.Add(this.beProduct);
            this.Controls.Add(this.lci_product);
            this.Controls.Add(this.teScaleId);
            this.Controls.Add(this.lci_scaleId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditConvertWeightToProduct";
            this.Text = "EditConvertWeightToProduct";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lci_scaleId;
        private DevExpress.XtraEditors.TextEdit teScaleId;
        private DevExpress.XtraEditors.LabelControl lci_product;
        private DevExpress.XtraEditors.ButtonEdit beProduct;
        private DevExpress.XtraEditors.LabelControl lci_productId;
        private DevExpress.XtraEditors.TextEdit teProductId;
        private DevExpress.XtraEditors.LabelControl lci_weightTo;
        private DevExpress.XtraEditors.SpinEdit seWeightTo;
        private DevExpress.XtraEditors.LabelControl lci_amount;
        private DevExpress.XtraEditors.SpinEdit seAmount;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
