namespace WMS.Manager.Settings
{
    partial class EditDatabaseBackup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDatabaseBackup));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.teHourOfBackup = new DevExpress.XtraEditors.TimeEdit();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.ceActive = new DevExpress.XtraEditors.CheckEdit();
            this.btnCreateCopy = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.teId = new DevExpress.XtraEditors.TextEdit();
            this.deLastBackup = new DevExpress.XtraEditors.DateEdit();
            this.beDirectory = new DevExpress.XtraEditors.ButtonEdit();
            this.deNextBackup = new DevExpress.XtraEditors.DateEdit();
            this.teDeleteBackupOlderThanNDays = new DevExpress.XtraEditors.TextEdit();
            this.teBackupEveryNDays = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcLastBackup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcActive = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcDirectory = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcNextBackup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcDeleteBackupOlderThanNDays = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcBackupEveryNDays = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHourOfBackup = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabDocumentBackupSettings = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabSettings = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tabLog = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcDatabaseBackupLog = new DevExpress.XtraGrid.GridControl();
            this.gvDatabaseBackupLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teHourOfBackup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deLastBackup.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deLastBackup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deNextBackup.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deNextBackup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeleteBackupOlderThanNDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBackupEveryNDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcLastBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcNextBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeleteBackupOlderThanNDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcBackupEveryNDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHourOfBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDocumentBackupSettings)).BeginInit();
            this.tabDocumentBackupSettings.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tabLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDatabaseBackupLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDatabaseBackupLog)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lcMain);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(610, 268);
            this.panelControl1.TabIndex = 0;
            // 
            // lcMain
            // 
            this.lcMain.Controls.Add(this.teHourOfBackup);
            this.lcMain.Controls.Add(this.teName);
            this.lcMain.Controls.Add(this.ceActive);
            this.lcMain.Controls.Add(this.btnCreateCopy);
            this.lcMain.Controls.Add(this.btnCancel);
            this.lcMain.Controls.Add(this.teId);
            this.lcMain.Controls.Add(this.deLastBackup);
            this.lcMain.Controls.Add(this.beDirectory);
            this.lcMain.Controls.Add(this.deNextBackup);
            this.lcMain.Controls.Add(this.teDeleteBackupOlderThanNDays);
            this.lcMain.Controls.Add(this.teBackupEveryNDays);
            this.lcMain.Controls.Add(this.btnSave);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(2, 2);
            this.lcMain.Name = "lcMain";
            this.lcMain.OptionsView.RightToLeftMirroringApplied = true;
            this.lcMain.Root = this.Root;
            this.lcMain.Size = new System.Drawing.Size(606, 264);
            this.lcMain.TabIndex = 4;
            this.lcMain.Text = "layoutControl1";
            // 
            // teHourOfBackup
            // 
            this.teHourOfBackup.EditValue = new System.DateTime(2022, 1, 27, 0, 0, 0, 0);
            this.teHourOfBackup.Location = new System.Drawing.Point(329, 203);
            this.teHourOfBackup.Name = "teHourOfBackup";
            this.teHourOfBackup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teHourOfBackup.Size = new System.Drawing.Size(265, 20);
            this.teHourOfBackup.StyleController = this.lcMain;
            this.teHourOfBackup.TabIndex = 19;
            // 
            // teName
            // 
            this.teName.Location = new System.Drawing.Point(329, 36);
            this.teName.Name = "teName";
            this.teName.Size = new System.Drawing.Size(265, 20);
            this.teName.StyleController = this.lcMain;
            this.teName.TabIndex = 13;
            // 
            // ceActive
            // 
            this.ceActive.Location = new System.Drawing.Point(12, 60);
            this.ceActive.Name = "ceActive";
            this.ceActive.Properties.Caption = "Aktivno";
            this.ceActive.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ceActive.Size = new System.Drawing.Size(582, 19);
            this.ceActive.StyleController = this.lcMain;
            this.ceActive.TabIndex = 5;
            // 
            // btnCreateCopy
            // 
            this.btnCreateCopy.Location = new System.Drawing.Point(402, 229);
            this.btnCreateCopy.Name = "btnCreateCopy";
            this.btnCreateCopy.Size = new System.Drawing.Size(192, 22);
            this.btnCreateCopy.StyleController = this.lcMain;
            this.btnCreateCopy.TabIndex = 3;
            this.btnCreateCopy.Text = "Naredi varnostno kopijo sedaj";
            this.btnCreateCopy.Click += new System.EventHandler(this.btnCreateCopy_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(194, 22);
            this.btnCancel.StyleController = this.lcMain;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // teId
            // 
            this.teId.Location = new System.Drawing.Point(329, 12);
            this.teId.Name = "teId";
            this.teId.Properties.ReadOnly = true;
            this.teId.Size = new System.Drawing.Size(265, 20);
            this.teId.StyleController = this.lcMain;
            this.teId.TabIndex = 11;
            // 
            // deLastBackup
            // 
            this.deLastBackup.EditValue = null;
            this.deLastBackup.Location = new System.Drawing.Point(329, 107);
            this.deLastBackup.Name = "deLastBackup";
            this.deLastBackup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deLastBackup.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deLastBackup.Properties.ReadOnly = true;
            this.deLastBackup.Size = new System.Drawing.Size(265, 20);
            this.deLastBackup.StyleController = this.lcMain;
            this.deLastBackup.TabIndex = 12;
            // 
            // beDirectory
            // 
            this.beDirectory.Location = new System.Drawing.Point(329, 83);
            this.beDirectory.Name = "beDirectory";
            this.beDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDirectory.Size = new System.Drawing.Size(265, 20);
            this.beDirectory.StyleController = this.lcMain;
            this.beDirectory.TabIndex = 14;
            this.beDirectory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDirectory_ButtonClick);
            // 
            // deNextBackup
            // 
            this.deNextBackup.EditValue = null;
            this.deNextBackup.Location = new System.Drawing.Point(329, 131);
            this.deNextBackup.Name = "deNextBackup";
            this.deNextBackup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deNextBackup.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deNextBackup.Properties.ReadOnly = true;
            this.deNextBackup.Size = new System.Drawing.Size(265, 20);
            this.deNextBackup.StyleController = this.lcMain;
            this.deNextBackup.TabIndex = 15;
            // 
            // teDeleteBackupOlderThanNDays
            // 
            this.teDeleteBackupOlderThanNDays.Location = new System.Drawing.Point(329, 155);
            this.teDeleteBackupOlderThanNDays.Name = "teDeleteBackupOlderThanNDays";
            this.teDeleteBackupOlderThanNDays.Properties.Mask.EditMask = "\\d+";
            this.teDeleteBackupOlderThanNDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teDeleteBackupOlderThanNDays.Size = new System.Drawing.Size(265, 20);
            this.teDeleteBackupOlderThanNDays.StyleController = this.lcMain;
            this.teDeleteBackupOlderThanNDays.TabIndex = 16;
            // 
            // teBackupEveryNDays
            // 
            this.teBackupEveryNDays.Location = new System.Drawing.Point(329, 179);
            this.teBackupEveryNDays.Name = "teBackupEveryNDays";
            this.teBackupEveryNDays.Properties.Mask.EditMask = "\\d+";
            this.teBackupEveryNDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teBackupEveryNDays.Size = new System.Drawing.Size(265, 20);
            this.teBackupEveryNDays.StyleController = this.lcMain;
            this.teBackupEveryNDays.TabIndex = 17;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(210, 229);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(188, 22);
            this.btnSave.StyleController = this.lcMain;
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.simpleSeparator1,
            this.lcLastBackup,
            this.lcId,
            this.lcName,
            this.lcActive,
            this.lcDirectory,
            this.lcNextBackup,
            this.lcDeleteBackupOlderThanNDays,
            this.lcBackupEveryNDays,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.lciHourOfBackup});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(606, 264);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnCancel;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 217);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(198, 27);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 215);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(586, 2);
            // 
            // lcLastBackup
            // 
            this.lcLastBackup.Control = this.deLastBackup;
            this.lcLastBackup.Location = new System.Drawing.Point(0, 95);
            this.lcLastBackup.Name = "lcLastBackup";
            this.lcLastBackup.Size = new System.Drawing.Size(586, 24);
            this.lcLastBackup.Text = "Čas zadnjega kopiranja";
            this.lcLastBackup.TextSize = new System.Drawing.Size(314, 13);
            // 
            // lcId
            // 
            this.lcId.Control = this.teId;
            this.lcId.Location = new System.Drawing.Point(0, 0);
            this.lcId.Name = "lcId";
            this.lcId.Size = new System.Drawing.Size(586, 24);
            this.lcId.Text = "Id";
            this.lcId.TextSize = new System.Drawing.Size(314, 13);
            // 
            // lcName
            // 
            this.lcName.Control = this.teName;
            this.lcName.Location = new System.Drawing.Point(0, 24);
            this.lcName.Name = "lcName";
            this.lcName.Size = new System.Drawing.Size(586, 24);
            this.lcName.Text = "Naziv";
            this.lcName.TextSize = new System.Drawing.Size(314, 13);
            // 
            // lcActive
            // 
            this.lcActive.Control = this.ceActive;
            this.lcActive.Location = new System.Drawing.Point(0, 48);
            this.lcActive.Name = "lcActive";
            this.lcActive.Size = new System.Drawing.Size(586, 23);
            this.lcActive.Text = "Aktivno";
            this.lcActive.TextSize = new System.Drawing.Size(0, 0);
            this.lcActive.TextVisible = false;
            // 
            // lcDirectory
            // 
            this.lcDirectory.Control = this.beDirectory;
            this.lcDirectory.Location = new System.Drawing.Point(0, 71);
            this.lcDirectory.Name = "lcDirectory";
            this.lcDirectory.Size = new System.Drawing.Size(586, 24);
            this.lcDirectory.Text = "Pot";
            this.lcDirectory.TextSize = new System.Drawing.Size(314, 13);
            // 
            // lcNextBackup
            // 
            this.lcNextBackup.Control = this.deNextBackup;
            this.lcNextBackup.Location = new System.Drawing.Point(0, 119);
            this.lcNextBackup.Name = "lcNextBackup";
            this.lcNextBackup.Size = new System.Drawing.Size(586, 24);
            this.lcNextBackup.Text = "Čas naslednjega kopiranja";
            this.lcNextBackup.TextSize = new System.Drawing.Size(314, 13);
            // 
            // lcDeleteBackupOlderThanNDays
            // 
            this.lcDeleteBackupOlderThanNDays.Control = this.teDeleteBackupOlderThanNDays;
            this.lcDeleteBackupOlderThanNDays.Location = new System.Drawing.Point(0, 143);
            this.lcDeleteBackupOlderThanNDays.Name = "lcDeleteBackupOlderThanNDays";
            this.lcDeleteBackupOlderThanNDays.Size = new System.Drawing.Size(586, 24);
            this.lcDeleteBackupOlderThanNDays.Text = "Število dni za shranjevanje varnostnih kopij (starejše se izbrišejo)";
            this.lcDeleteBackupOlderThanNDays.TextSize = new System.Drawing.Size(314, 13);
            // 
            // lcBackupEveryNDays
            // 
            this.lcBackupEveryNDays.Control = this.teBackupEveryNDays;
            this.lcBackupEveryNDays.Location = new System.Drawing.Point(0, 167);
            this.lcBackupEveryNDays.Name = "lcBackupEveryNDays";
            this.lcBackupEveryNDays.Size = new System.Drawing.Size(586, 24);
            this.lcBackupEveryNDays.Text = "Izvedi kopiranje na vsake toliko dni";
            this.lcBackupEveryNDays.TextSize = new System.Drawing.Size(314, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnCreateCopy;
            this.layoutControlItem2.Location = new System.Drawing.Point(390, 217);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(196, 27);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnSave;
            this.layoutControlItem3.Location = new System.Drawing.Point(198, 217);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(192, 27);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lciHourOfBackup
            // 
            this.lciHourOfBackup.Control = this.teHourOfBackup;
            this.lciHourOfBackup.Location = new System.Drawing.Point(0, 191);
            this.lciHourOfBackup.Name = "lciHourOfBackup";
            this.lciHourOfBackup.Size = new System.Drawing.Size(586, 24);
            this.lciHourOfBackup.Text = "Ura kreiranja varnostne kopije";
            this.lciHourOfBackup.TextSize = new System.Drawing.Size(314, 13);
            // 
            // tabDocumentBackupSettings
            // 
            this.tabDocumentBackupSettings.Controls.Add(this.tabSettings);
            this.tabDocumentBackupSettings.Controls.Add(this.tabLog);
            this.tabDocumentBackupSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabDocumentBackupSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDocumentBackupSettings.Location = new System.Drawing.Point(0, 0);
            this.tabDocumentBackupSettings.Name = "tabDocumentBackupSettings";
            this.tabDocumentBackupSettings.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabSettings,
            this.tabLog});
            this.tabDocumentBackupSettings.RegularSize = new System.Drawing.Size(610, 295);
            this.tabDocumentBackupSettings.SelectedPage = this.tabSettings;
            this.tabDocumentBackupSettings.Size = new System.Drawing.Size(610, 295);
            this.tabDocumentBackupSettings.TabIndex = 19;
            this.tabDocumentBackupSettings.Text = "tabPane1";
            // 
            // tabSettings
            // 
            this.tabSettings.Caption = "Nastavitve";
            this.tabSettings.Controls.Add(this.panelControl1);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Size = new System.Drawing.Size(610, 268);
            // 
            // tabLog
            // 
            this.tabLog.Caption = "Log";
            this.tabLog.Controls.Add(this.gcDatabaseBackupLog);
            this.tabLog.Name = "tabLog";
            this.tabLog.Size = new System.Drawing.Size(610, 246);
            // 
            // gcDatabaseBackupLog
            // 
            this.gcDatabaseBackupLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDatabaseBackupLog.Location = new System.Drawing.Point(0, 0);
            this.gcDatabaseBackupLog.MainView = this.gvDatabaseBackupLog;
            this.gcDatabaseBackupLog.Name = "gcDatabaseBackupLog";
            this.gcDatabaseBackupLog.Size = new System.Drawing.Size(610, 246);
            this.gcDatabaseBackupLog.TabIndex = 1;
            this.gcDatabaseBackupLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDatabaseBackupLog});
            // 
            // gvDatabaseBackupLog
            // 
            this.gvDatabaseBackupLog.GridControl = this.gcDatabaseBackupLog;
            this.gvDatabaseBackupLog.Name = "gvDatabaseBackupLog";
            this.gvDatabaseBackupLog.OptionsBehavior.ReadOnly = true;
            this.gvDatabaseBackupLog.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvDatabaseBackupLog.OptionsSelection.MultiSelect = true;
            this.gvDatabaseBackupLog.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvDatabaseBackupLog.OptionsView.ShowAutoFilterRow = true;
            this.gvDatabaseBackupLog.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvDatabaseBackupLog_CustomColumnDisplayText);
            // 
            // EditDatabaseBackup
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(610, 295);
            this.Controls.Add(this.tabDocumentBackupSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditDatabaseBackup";
            this.Text = "Urejanje nastavitve sporočanja";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teHourOfBackup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deLastBackup.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deLastBackup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deNextBackup.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deNextBackup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeleteBackupOlderThanNDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBackupEveryNDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcLastBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcNextBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeleteBackupOlderThanNDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcBackupEveryNDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHourOfBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDocumentBackupSettings)).EndInit();
            this.tabDocumentBackupSettings.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.tabLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDatabaseBackupLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDatabaseBackupLog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCreateCopy;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit ceActive;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.TextEdit teId;
        private DevExpress.XtraEditors.DateEdit deLastBackup;
        private DevExpress.XtraLayout.LayoutControlItem lcActive;
        private DevExpress.XtraLayout.LayoutControlItem lcId;
        private DevExpress.XtraLayout.LayoutControlItem lcLastBackup;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraLayout.LayoutControlItem lcName;
        private DevExpress.XtraEditors.ButtonEdit beDirectory;
        private DevExpress.XtraLayout.LayoutControlItem lcDirectory;
        private DevExpress.XtraEditors.DateEdit deNextBackup;
        private DevExpress.XtraEditors.TextEdit teDeleteBackupOlderThanNDays;
        private DevExpress.XtraEditors.TextEdit teBackupEveryNDays;
        private DevExpress.XtraLayout.LayoutControlItem lcNextBackup;
        private DevExpress.XtraLayout.LayoutControlItem lcDeleteBackupOlderThanNDays;
        private DevExpress.XtraLayout.LayoutControlItem lcBackupEveryNDays;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.Navigation.TabPane tabDocumentBackupSettings;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabSettings;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabLog;
        private DevExpress.XtraGrid.GridControl gcDatabaseBackupLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDatabaseBackupLog;
        private DevExpress.XtraEditors.TimeEdit teHourOfBackup;
        private DevExpress.XtraLayout.LayoutControlItem lciHourOfBackup;
    }
}
