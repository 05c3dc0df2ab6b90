namespace WMS.Manager.Warehouse
{
    partial class EditTransferTable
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
            this.pcHead = new DevExpress.XtraEditors.PanelControl();
            this.lblTransferId = new DevExpress.XtraEditors.LabelControl();
            this.teTransferId = new DevExpress.XtraEditors.TextEdit();
            this.lblOperationName = new DevExpress.XtraEditors.LabelControl();
            this.teOperationName = new DevExpress.XtraEditors.TextEdit();
            this.lblDocumentHead = new DevExpress.XtraEditors.LabelControl();
            this.teDocumentHead = new DevExpress.XtraEditors.TextEdit();
            this.lblTransferInsertDate = new DevExpress.XtraEditors.LabelControl();
            this.teTransferInsertDate = new DevExpress.XtraEditors.TextEdit();
            this.meData = new DevExpress.XtraEditors.MemoEdit();
            this.pcButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnSaveAs = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pcHead)).BeginInit();
            this.pcHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teTransferId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOperationName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocumentHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTransferInsertDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcButtons)).BeginInit();
            this.pcButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcHead
            // 
            this.pcHead.Controls.Add(this.lblTransferId);
            this.pcHead.Controls.Add(this.teTransferId);
            this.pcHead.Controls.Add(this.lblOperationName);
            this.pcHead.Controls.Add(this.teOperationName);
            this.pcHead.Controls.Add(this.lblDocumentHead);
            this.pcHead.Controls.Add(this.teDocumentHead);
            this.pcHead.Controls.Add(this.lblTransferInsertDate);
            this.pcHead.Controls.Add(this.teTransferInsertDate);
            this.pcHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcHead.Location = new System.Drawing.Point(0, 0);
            this.pcHead.Name = "pcHead";
            this.pcHead.Size = new System.Drawing.Size(684, 112);
            this.pcHead.TabIndex = 0;
            // 
            // lblTransferId
            // 
            this.lblTransferId.Location = new System.Drawing.Point(12, 12);
            this.lblTransferId.Name = "lblTransferId";
            this.lblTransferId.Size = new System.Drawing.Size(150, 13);
            this.lblTransferId.TabIndex = 0;
            this.lblTransferId.Text = "ID:";
            // 
            // teTransferId
            // 
            this.teTransferId.Location = new System.Drawing.Point(170, 9);
            this.teTransferId.Name = "teTransferId";
            this.teTransferId.Properties.ReadOnly = true;
            this.teTransferId.Size = new System.Drawing.Size(500, 20);
            this.teTransferId.TabIndex = 1;
            // 
            // lblOperationName
            // 
            this.lblOperationName.Location = new System.Drawing.Point(12, 36);
            this.lblOperationName.Name = "lblOperationName";
            this.lblOperationName.Size = new System.Drawing.Size(150, 13);
            this.lblOperationName.TabIndex = 2;
            this.lblOperationName.Text = "Tip:";
            // 
            // teOperationName
            // 
            this.teOperationName.Location = new System.Drawing.Point(170, 33);
            this.teOperationName.Name = "teOperationName";
            this.teOperationName.Properties.ReadOnly = true;
            this.teOperationName.Size = new System.Drawing.Size(500, 20);
            this.teOperationName.TabIndex = 3;
            // 
            // lblDocumentHead
            // 
            this.lblDocumentHead.Location = new System.Drawing.Point(12, 60);
            this.lblDocumentHead.Name = "lblDocumentHead";
            this.lblDocumentHead.Size = new System.Drawing.Size(150, 13);
            this.lblDocumentHead.TabIndex = 4;
            this.lblDocumentHead.Text = "Dokument:";
            // 
            // teDocumentHead
            // 
            this.teDocumentHead.Location = new System.Drawing.Point(170, 57);
            this.teDocumentHead.Name = "teDocumentHead";
            this.teDocumentHead.Properties.ReadOnly = true;
            this.teDocumentHead.Size = new System.Drawing.Size(500, 20);
            this.teDocumentHead.TabIndex = 5;
            // 
            // lblTransferInsertDate
            // 
            this.lblTransferInsertDate.Location = new System.Drawing.Point(12, 84);
            this.lblTransferInsertDate.Name = "lblTransferInsertDate";
            this.lblTransferInsertDate.Size = new System.Drawing.Size(150, 13);
            this.lblTransferInsertDate.TabIndex = 6;
            this.lblTransferInsertDate.Text = "Datum:";
            // 
            // teTransferInsertDate
            // 
            this.teTransferInsertDate.Location = new System.Drawing.Point(170, 81);
            this.teTransferInsertDate.Name = "teTransferInsertDate";
            this.teTransferInsertDate.Properties.ReadOnly = true;
            this.teTransferInsertDate.Size = new System.Drawing.Size(500, 20);
            this.teTransferInsertDate.TabIndex = 7;
            // 
            // meData
            // 
            this.meData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meData.Location = new System.Drawing.Point(0, 112);
            this.meData.Name = "meData";
            this.meData.Properties.ReadOnly = true;
            this.meData.Size = new System.Drawing.Size(684, 310);
            this.meData.TabIndex = 8;
            // 
            // pcButtons
            // 
            this.pcButtons.Controls.Add(this.btnSaveAs);
            this.pcButtons.Controls.Add(this.btnCancel);
            this.pcButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcButtons.Location = new System.Drawing.Point(0, 422);
            this.pcButtons.Name = "pcButtons";
            this.pcButtons.Padding = new System.Windows.Forms.Padding(3);
            this.pcButtons.Size = new System.Drawing.Size(684, 39);
            this.pcButtons.TabIndex = 9;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSaveAs.Location = new System.Drawing.Point(499, 5);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(90, 29);
            this.btnSaveAs.TabIndex = 10;
            this.btnSaveAs.Text = "Shrani kot";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(589, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 29);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Zapri";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // EditTransferTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.meData);
            this.Controls.Add(this.pcHead);
            this.Controls.Add(this.pcButtons);
            this.Name = _formName;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Prenos";
            ((System.ComponentModel.ISupportInitialize)(this.pcHead)).EndInit();
            this.pcHead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teTransferId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOperationName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocumentHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTransferInsertDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcButtons)).EndInit();
            this.pcButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pcHead;
        private DevExpress.XtraEditors.LabelControl lblTransferId;
        private DevExpress.XtraEditors.TextEdit teTransferId;
        private DevExpress.XtraEditors.LabelControl lblOperationName;
        private DevExpress.XtraEditors.TextEdit teOperationName;
        private DevExpress.XtraEditors.LabelControl lblDocumentHead;
        private DevExpress.XtraEditors.TextEdit teDocumentHead;
        private DevExpress.XtraEditors.LabelControl lblTransferInsertDate;
        private DevExpress.XtraEditors.TextEdit teTransferInsertDate;
        private DevExpress.XtraEditors.MemoEdit meData;
        private DevExpress.XtraEditors.PanelControl pcButtons;
        private DevExpress.XtraEditors.SimpleButton btnSaveAs;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
