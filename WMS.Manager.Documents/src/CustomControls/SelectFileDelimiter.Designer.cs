namespace WMS.Manager.Documents.CustomControls
{
    partial class SelectFileDelimiter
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.teCsvSeparator = new DevExpress.XtraEditors.TextEdit();
            this.lblSelectText = new DevExpress.XtraEditors.LabelControl();
            this.rgCsvSeparator = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.teStartAtLine = new DevExpress.XtraEditors.TextEdit();
            this.ceStartWithRow = new DevExpress.XtraEditors.CheckEdit();
            this.teFixedFieldMask = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teCsvSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCsvSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teStartAtLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStartWithRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFixedFieldMask.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(310, 225);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 7;
            this.btnConfirm.Text = "Potrdi";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // teCsvSeparator
            // 
            this.teCsvSeparator.EditValue = ";";
            this.teCsvSeparator.Location = new System.Drawing.Point(152, 165);
            this.teCsvSeparator.Name = "teCsvSeparator";
            this.teCsvSeparator.Size = new System.Drawing.Size(220, 20);
            this.teCsvSeparator.TabIndex = 6;
            this.teCsvSeparator.Enter += new System.EventHandler(this.teCsvSeparator_Enter);
            // 
            // lblSelectText
            // 
            this.lblSelectText.Location = new System.Drawing.Point(21, 112);
            this.lblSelectText.Name = "lblSelectText";
            this.lblSelectText.Size = new System.Drawing.Size(108, 13);
            this.lblSelectText.TabIndex = 5;
            this.lblSelectText.Text = "Izberi ločilo v datoteki:";
            // 
            // rgCsvSeparator
            // 
            this.rgCsvSeparator.EditValue = "tab";
            this.rgCsvSeparator.Location = new System.Drawing.Point(21, 131);
            this.rgCsvSeparator.Name = "rgCsvSeparator";
            this.rgCsvSeparator.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("tab", "Tabulator"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("char", "Ločeno z znakom"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("fixed", "Stalna dolžina polj")});
            this.rgCsvSeparator.Size = new System.Drawing.Size(364, 88);
            this.rgCsvSeparator.TabIndex = 4;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.BackColor2 = System.Drawing.Color.White;
            this.panelControl1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Appearance.Options.UseBorderColor = true;
            this.panelControl1.Controls.Add(this.teStartAtLine);
            this.panelControl1.Controls.Add(this.ceStartWithRow);
            this.panelControl1.Location = new System.Drawing.Point(21, 12);
            this.panelControl1.LookAndFeel.SkinMaskColor = System.Drawing.Color.Transparent;
            this.panelControl1.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Transparent;
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(187, 66);
            this.panelControl1.TabIndex = 21;
            // 
            // teStartAtLine
            // 
            this.teStartAtLine.EditValue = "1";
            this.teStartAtLine.Location = new System.Drawing.Point(6, 29);
            this.teStartAtLine.Name = "teStartAtLine";
            this.teStartAtLine.Properties.Mask.EditMask = "\\d{0,6}";
            this.teStartAtLine.Properties.Mask.IgnoreMaskBlank = false;
            this.teStartAtLine.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teStartAtLine.Properties.Mask.PlaceHolder = '1';
            this.teStartAtLine.Properties.Mask.ShowPlaceHolders = false;
            this.teStartAtLine.Size = new System.Drawing.Size(175, 22);
            this.teStartAtLine.TabIndex = 19;
            this.teStartAtLine.Enter += new System.EventHandler(this.teStartAtLine_Enter);
            // 
            // ceStartWithRow
            // 
            this.ceStartWithRow.Location = new System.Drawing.Point(6, 6);
            this.ceStartWithRow.Name = "ceStartWithRow";
            this.ceStartWithRow.Properties.Caption = "Začni z vrstico št.:";
            this.ceStartWithRow.Size = new System.Drawing.Size(176, 17);
            this.ceStartWithRow.TabIndex = 18;
            this.ceStartWithRow.CheckedChanged += new System.EventHandler(this.ceIgnoreHeader_CheckedChanged);
            // 
            // teFixedFieldMask
            // 
            this.teFixedFieldMask.CausesValidation = false;
            this.teFixedFieldMask.Location = new System.Drawing.Point(152, 191);
            this.teFixedFieldMask.Name = "teFixedFieldMask";
            this.teFixedFieldMask.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.teFixedFieldMask.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.teFixedFieldMask.Properties.Mask.BeepOnError = true;
            this.teFixedFieldMask.Properties.Mask.EditMask = "\\d+([,]\\d+)*$";
            this.teFixedFieldMask.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teFixedFieldMask.Properties.Mask.ShowPlaceHolders = false;
            this.teFixedFieldMask.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teFixedFieldMask.Size = new System.Drawing.Size(220, 20);
            this.teFixedFieldMask.TabIndex = 22;
            this.teFixedFieldMask.ToolTip = "Polja ločena z vejico. Primer: 10,10";
            this.teFixedFieldMask.Enter += new System.EventHandler(this.teFixedFieldMask_Enter);
            // 
            // SelectFileDelimiter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 368);
            this.Controls.Add(this.teFixedFieldMask);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.teCsvSeparator);
            this.Controls.Add(this.lblSelectText);
            this.Controls.Add(this.rgCsvSeparator);
            this.Name = "SelectFileDelimiter";
            this.Text = "SelectFileDelimiter";
            this.Load += new System.EventHandler(this.SelectFileDelimiter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.teCsvSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCsvSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teStartAtLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStartWithRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFixedFieldMask.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.TextEdit teCsvSeparator;
        private DevExpress.XtraEditors.LabelControl lblSelectText;
        private DevExpress.XtraEditors.RadioGroup rgCsvSeparator;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit ceStartWithRow;
        private DevExpress.XtraEditors.TextEdit teFixedFieldMask;
        private DevExpress.XtraEditors.TextEdit teStartAtLine;
    }
}
