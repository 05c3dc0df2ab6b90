namespace WMS.Manager.Settings
{
    partial class EditEmailEventSetting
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
            this.lciEvent = new DevExpress.XtraEditors.LabelControl();
            this.teEvent = new DevExpress.XtraEditors.TextEdit();
            this.ceEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.lciEmail = new DevExpress.XtraEditors.LabelControl();
            this.meEmail = new DevExpress.XtraEditors.MemoEdit();
            this.lciDelay = new DevExpress.XtraEditors.LabelControl();
            this.seDelay = new DevExpress.XtraEditors.SpinEdit();
            this.lcSubject = new DevExpress.XtraEditors.LabelControl();
            this.teSubject = new DevExpress.XtraEditors.TextEdit();
            this.lcDocNumber = new DevExpress.XtraEditors.LabelControl();
            this.rgDocNumber = new DevExpress.XtraEditors.RadioGroup();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lciEvent
            // 
            this.lciEvent.Location = new System.Drawing.Point(12, 17);
            this.lciEvent.Name = "lciEvent";
            this.lciEvent.Size = new System.Drawing.Size(142, 13);
            this.lciEvent.TabIndex = 0;
            this.lciEvent.Text = "lciEvent";
            // 
            // teEvent
            // 
            this.teEvent.Location = new System.Drawing.Point(162, 14);
            this.teEvent.Name = "teEvent";
            this.teEvent.Properties.ReadOnly = true;
            this.teEvent.Size = new System.Drawing.Size(306, 20);
            this.teEvent.TabIndex = 1;
            // 
            // ceEnabled
            // 
            this.ceEnabled.Location = new System.Drawing.Point(12, 44);
            this.ceEnabled.Name = "ceEnabled";
            this.ceEnabled.Properties.Caption = "ceEnabled";
            this.ceEnabled.Size = new System.Drawing.Size(456, 20);
            this.ceEnabled.TabIndex = 2;
            // 
            // lciEmail
            // 
            this.lciEmail.Location = new System.Drawing.Point(12, 77);
            this.lciEmail.Name = "lciEmail";
            this.lciEmail.Size = new System.Drawing.Size(142, 13);
            this.lciEmail.TabIndex = 3;
            this.lciEmail.Text = "lciEmail";
            // 
            // meEmail
            // 
            this.meEmail.Location = new System.Drawing.Point(162, 74);
            this.meEmail.Name = "meEmail";
            this.meEmail.Size = new System.Drawing.Size(306, 60);
            this.meEmail.TabIndex = 4;
            // 
            // lciDelay
            // 
            this.lciDelay.Location = new System.Drawing.Point(12, 147);
            this.lciDelay.Name = "lciDelay";
            this.lciDelay.Size = new System.Drawing.Size(142, 13);
            this.lciDelay.TabIndex = 5;
            this.lciDelay.Text = "lciDelay";
            // 
            // seDelay
            // 
            this.seDelay.Location = new System.Drawing.Point(162, 144);
            this.seDelay.Name = "seDelay";
            this.seDelay.Size = new System.Drawing.Size(306, 20);
            this.seDelay.TabIndex = 6;
            // 
            // lcSubject
            // 
            this.lcSubject.Location = new System.Drawing.Point(12, 177);
            this.lcSubject.Name = "lcSubject";
            this.lcSubject.Size = new System.Drawing.Size(142, 13);
            this.lcSubject.TabIndex = 7;
            this.lcSubject.Text = "lcSubject";
            // 
            // teSubject
            // 
            this.teSubject.Location = new System.Drawing.Point(162, 174);
            this.teSubject.Name = "teSubject";
            this.teSubject.Size = new System.Drawing.Size(306, 20);
            this.teSubject.TabIndex = 8;
            // 
            // lcDocNumber
            // 
            this.lcDocNumber.Location = new System.Drawing.Point(12, 207);
            this.lcDocNumber.Name = "lcDocNumber";
            this.lcDocNumber.Size = new System.Drawing.Size(142, 13);
            this.lcDocNumber.TabIndex = 9;
            this.lcDocNumber.Text = "lcDocNumber";
            // 
            // rgDocNumber
            // 
            this.rgDocNumber.Location = new System.Drawing.Point(162, 204);
            this.rgDocNumber.Name = "rgDocNumber";
            this.rgDocNumber.Size = new System.Drawing.Size(306, 20);
            this.rgDocNumber.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(378, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(282, 238);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // EditEmailEventSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 274);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.rgDocNumber);
            this.Controls.Add(this.lcDocNumber);
            this.Controls.Add(this.teSubject);
            this.Controls.Add(this.lcSubject);
            this.Controls.Add(this.seDelay);
            this.Controls.Add(this.lciDelay);
            this.Controls.Add(this.meEmail);
            this.Controls.Add(this.lciEmail);
            this.Controls.Add(this.ceEnabled);
            this.Controls.Add(this.teEvent);
            this.Controls.Add(this.lciEvent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditEmailEventSetting";
            this.Text = "EditEmailEventSetting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lciEvent;
        private DevExpress.XtraEditors.TextEdit teEvent;
        private DevExpress.XtraEditors.CheckEdit ceEnabled;
        private DevExpress.XtraEditors.LabelControl lciEmail;
        private DevExpress.XtraEditors.MemoEdit meEmail;
        private DevExpress.XtraEditors.LabelControl lciDelay;
        private DevExpress.XtraEditors.SpinEdit seDelay;
        private DevExpress.XtraEditors.LabelControl lcSubject;
        private DevExpress.XtraEditors.TextEdit teSubject;
        private DevExpress.XtraEditors.LabelControl lcDocNumber;
        private DevExpress.XtraEditors.RadioGroup rgDocNumber;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
