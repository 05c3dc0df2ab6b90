using DevExpress.Utils;
namespace WMS.Manager.Settings
{
    partial class AdministrationTools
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnHiddenSettings = new DevExpress.XtraEditors.SimpleButton();
            this.lblShrinkDb = new DevExpress.XtraEditors.LabelControl();
            this.btnShrinkDb = new DevExpress.XtraEditors.SimpleButton();
            this.lblRebuildIndexes = new DevExpress.XtraEditors.LabelControl();
            this.btnRebuildIndexes = new DevExpress.XtraEditors.SimpleButton();
            this.lblSuperAdmin = new DevExpress.XtraEditors.LabelControl();
            this.btnSuperAdmin = new DevExpress.XtraEditors.SimpleButton();
            this.lblHiddenSettings = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tableLayoutPanel2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(789, 541);
            this.panelControl1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.lblShrinkDb, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnShrinkDb, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblRebuildIndexes, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnRebuildIndexes, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblSuperAdmin, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSuperAdmin, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblHiddenSettings, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnHiddenSettings, 3, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38.93805F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 61.06195F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(781, 314);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // btnHiddenSettings
            // 
            this.btnHiddenSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHiddenSettings.Location = new System.Drawing.Point(588, 59);
            this.btnHiddenSettings.Name = "btnHiddenSettings";
            this.btnHiddenSettings.Size = new System.Drawing.Size(190, 83);
            this.btnHiddenSettings.TabIndex = 8;
            this.btnHiddenSettings.Text = "Skrite nastavitve";
            this.btnHiddenSettings.Click += new System.EventHandler(btnHiddenSettings_Click);
            // 
            // lblShrinkDb
            // 
            this.lblShrinkDb.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblShrinkDb.Appearance.Options.UseFont = true;
            this.lblShrinkDb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShrinkDb.Location = new System.Drawing.Point(3, 3);
            this.lblShrinkDb.Name = "lblShrinkDb";
            this.lblShrinkDb.Size = new System.Drawing.Size(189, 50);
            this.lblShrinkDb.TabIndex = 0;
            this.lblShrinkDb.Text = "Shrink DB";
            // 
            // btnShrinkDb
            // 
            this.btnShrinkDb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShrinkDb.Location = new System.Drawing.Point(3, 59);
            this.btnShrinkDb.Name = "btnShrinkDb";
            this.btnShrinkDb.Size = new System.Drawing.Size(189, 83);
            this.btnShrinkDb.TabIndex = 2;
            this.btnShrinkDb.Text = "Shrink DB";
            this.btnShrinkDb.Click += new System.EventHandler(btnShrinkDb_Click);
            // 
            // lblRebuildIndexes
            // 
            this.lblRebuildIndexes.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblRebuildIndexes.Appearance.Options.UseFont = true;
            this.lblRebuildIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRebuildIndexes.Location = new System.Drawing.Point(198, 3);
            this.lblRebuildIndexes.Name = "lblRebuildIndexes";
            this.lblRebuildIndexes.Size = new System.Drawing.Size(189, 50);
            this.lblRebuildIndexes.TabIndex = 4;
            this.lblRebuildIndexes.Text = "Rebuild vseh indeksov";
            // 
            // btnRebuildIndexes
            // 
            this.btnRebuildIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRebuildIndexes.Location = new System.Drawing.Point(198, 59);
            this.btnRebuildIndexes.Name = "btnRebuildIndexes";
            this.btnRebuildIndexes.Size = new System.Drawing.Size(189, 83);
            this.btnRebuildIndexes.TabIndex = 3;
            this.btnRebuildIndexes.Text = "Rebuild vseh indeksov";
            this.btnRebuildIndexes.Click += new System.EventHandler(btnRebuildIndexes_Click);
            // 
            // lblSuperAdmin
            // 
            this.lblSuperAdmin.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblSuperAdmin.Appearance.Options.UseFont = true;
            this.lblSuperAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSuperAdmin.Location = new System.Drawing.Point(393, 3);
            this.lblSuperAdmin.Name = "lblSuperAdmin";
            this.lblSuperAdmin.Size = new System.Drawing.Size(189, 50);
            this.lblSuperAdmin.TabIndex = 5;
            this.lblSuperAdmin.Text = "Super admin mode";
            // 
            // btnSuperAdmin
            // 
            this.btnSuperAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSuperAdmin.Location = new System.Drawing.Point(393, 59);
            this.btnSuperAdmin.Name = "btnSuperAdmin";
            this.btnSuperAdmin.Size = new System.Drawing.Size(189, 83);
            this.btnSuperAdmin.TabIndex = 6;
            this.btnSuperAdmin.Text = "Super admin mode";
            this.btnSuperAdmin.Click += new System.EventHandler(this.btnSuperAdmin_Click);
            // 
            // lblHiddenSettings
            // 
            this.lblHiddenSettings.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblHiddenSettings.Appearance.Options.UseFont = true;
            this.lblHiddenSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHiddenSettings.Location = new System.Drawing.Point(588, 3);
            this.lblHiddenSettings.Name = "lblHiddenSettings";
            this.lblHiddenSettings.Size = new System.Drawing.Size(190, 50);
            this.lblHiddenSettings.TabIndex = 7;
            this.lblHiddenSettings.Text = "Skrite nastavitve";
            // 
            // AdministrationTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 541);
            this.Controls.Add(this.panelControl1);
            this.Name = "AdministrationTools";
            this.Text = "Administracija";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton btnRebuildIndexes;
        private DevExpress.XtraEditors.LabelControl lblShrinkDb;
        private DevExpress.XtraEditors.SimpleButton btnShrinkDb;
        private DevExpress.XtraEditors.LabelControl lblRebuildIndexes;
        private DevExpress.XtraEditors.LabelControl lblSuperAdmin;
        private DevExpress.XtraEditors.SimpleButton btnSuperAdmin;
        private DevExpress.XtraEditors.SimpleButton btnHiddenSettings;
        private DevExpress.XtraEditors.LabelControl lblHiddenSettings;
    }
}
