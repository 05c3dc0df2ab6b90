using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace WMS.Manager.Documents
{
    partial class EventLog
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
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterEvents = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ceEventTypeIncompleteDocument = new DevExpress.XtraEditors.CheckEdit();
            this.ceEventStatusProcessed = new DevExpress.XtraEditors.CheckEdit();
            this.ceEventStatusUnprocessed = new DevExpress.XtraEditors.CheckEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterEvents = new DevExpress.XtraEditors.SimpleButton();
            this.gcLogEvents = new DevExpress.XtraGrid.GridControl();
            this.gvLogEvents = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceEventTypeIncompleteDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEventStatusProcessed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEventStatusUnprocessed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLogEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLogEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl7);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl2);
            this.splitContainerControl.Panel2.Controls.Add(this.gcLogEvents);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1151, 700);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 4;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterEvents;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterEvents});
            this.navBarFilter.Location = new System.Drawing.Point(0, 152);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 536);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // groupFilterEvents
            // 
            this.groupFilterEvents.Caption = "Filter obvestil";
            this.groupFilterEvents.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterEvents.Expanded = true;
            this.groupFilterEvents.GroupClientHeight = 148;
            this.groupFilterEvents.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterEvents.Name = "groupFilterEvents";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(185, 144);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ceEventTypeIncompleteDocument);
            this.panelControl1.Controls.Add(this.ceEventStatusProcessed);
            this.panelControl1.Controls.Add(this.ceEventStatusUnprocessed);
            this.panelControl1.Controls.Add(this.lblType);
            this.panelControl1.Controls.Add(this.lblStatus);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(185, 144);
            this.panelControl1.TabIndex = 0;
            // 
            // ceEventTypeIncompleteDocument
            // 
            this.ceEventTypeIncompleteDocument.Location = new System.Drawing.Point(9, 97);
            this.ceEventTypeIncompleteDocument.Name = "ceEventTypeIncompleteDocument";
            this.ceEventTypeIncompleteDocument.Properties.Caption = "Nepopolno naročilo";
            this.ceEventTypeIncompleteDocument.Size = new System.Drawing.Size(168, 19);
            this.ceEventTypeIncompleteDocument.TabIndex = 5;
            // 
            // ceEventStatusProcessed
            // 
            this.ceEventStatusProcessed.Location = new System.Drawing.Point(9, 52);
            this.ceEventStatusProcessed.Name = "ceEventStatusProcessed";
            this.ceEventStatusProcessed.Properties.Caption = "Obdelan";
            this.ceEventStatusProcessed.Size = new System.Drawing.Size(168, 19);
            this.ceEventStatusProcessed.TabIndex = 4;
            // 
            // ceEventStatusUnprocessed
            // 
            this.ceEventStatusUnprocessed.Location = new System.Drawing.Point(9, 26);
            this.ceEventStatusUnprocessed.Name = "ceEventStatusUnprocessed";
            this.ceEventStatusUnprocessed.Properties.Caption = "Neobdelan";
            this.ceEventStatusUnprocessed.Size = new System.Drawing.Size(168, 19);
            this.ceEventStatusUnprocessed.TabIndex = 3;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(5, 77);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(18, 13);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Tip:";
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.Location = new System.Drawing.Point(2, 2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(5);
            this.lblStatus.Size = new System.Drawing.Size(45, 23);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status:";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl7.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 102);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(193, 50);
            this.panelControl7.TabIndex = 9;
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 25);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbShowNumberOfRows.Size = new System.Drawing.Size(189, 20);
            this.cbShowNumberOfRows.TabIndex = 21;
            // 
            // lblShowNumberOfRows
            // 
            this.lblShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblShowNumberOfRows.Location = new System.Drawing.Point(2, 2);
            this.lblShowNumberOfRows.Name = "lblShowNumberOfRows";
            this.lblShowNumberOfRows.Padding = new System.Windows.Forms.Padding(5);
            this.lblShowNumberOfRows.Size = new System.Drawing.Size(108, 23);
            this.lblShowNumberOfRows.TabIndex = 20;
            this.lblShowNumberOfRows.Text = "Št. prikazanih vrstic:";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnFilterClear);
            this.panelControl2.Controls.Add(this.btnExportView);
            this.panelControl2.Controls.Add(this.btnFilterEvents);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(193, 102);
            this.panelControl2.TabIndex = 6;
            // 
            // btnFilterClear
            // 
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFilterClear.Location = new System.Drawing.Point(13, 53);
            this.btnFilterClear.Name = "btnFilterClear";
            this.btnFilterClear.Size = new System.Drawing.Size(81, 36);
            this.btnFilterClear.TabIndex = 3;
            this.btnFilterClear.Text = "Odstrani vse filtre";
            this.btnFilterClear.Click += new System.EventHandler(this.btnFilterClear_Click);
            // 
            // btnExportView
            // 
            this.btnExportView.Appearance.Options.UseTextOptions = true;
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportView.Location = new System.Drawing.Point(100, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 2;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            // 
            // btnFilterEvents
            // 
            this.btnFilterEvents.Location = new System.Drawing.Point(13, 10);
            this.btnFilterEvents.Name = "btnFilterEvents";
            this.btnFilterEvents.Size = new System.Drawing.Size(168, 36);
            this.btnFilterEvents.TabIndex = 1;
            this.btnFilterEvents.Text = "Filtriraj rezultate";
            this.btnFilterEvents.Click += new System.EventHandler(this.btnFilterEvents_Click);
            // 
            // gcLogEvents
            // 
            this.gcLogEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLogEvents.Location = new System.Drawing.Point(0, 0);
            this.gcLogEvents.MainView = this.gvLogEvents;
            this.gcLogEvents.Name = "gcLogEvents";
            this.gcLogEvents.Size = new System.Drawing.Size(941, 688);
            this.gcLogEvents.TabIndex = 0;
            this.gcLogEvents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLogEvents});
            // 
            // gvLogEvents
            // 
            this.gvLogEvents.GridControl = this.gcLogEvents;
            this.gvLogEvents.Name = "gvLogEvents";
            this.gvLogEvents.OptionsBehavior.Editable = false;
            this.gvLogEvents.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvLogEvents.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvLogEvents.OptionsSelection.MultiSelect = true;
            this.gvLogEvents.OptionsView.ShowGroupPanel = false;
            this.gvLogEvents.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvLogEvents_RowStyle);
            this.gvLogEvents.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvLogEvents_PopupMenuShowing);
            // 
            // EventLog
            // 
            this.AcceptButton = this.btnFilterEvents;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 700);
            this.Controls.Add(this.splitContainerControl);
            this.Name = EventLog.FormName;
            this.Text = "Obvestila";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventLog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceEventTypeIncompleteDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEventStatusProcessed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEventStatusUnprocessed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLogEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLogEvents)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterEvents;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilterEvents;
        private DevExpress.XtraGrid.GridControl gcLogEvents;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLogEvents;
        private DevExpress.XtraEditors.CheckEdit ceEventTypeIncompleteDocument;
        private DevExpress.XtraEditors.CheckEdit ceEventStatusProcessed;
        private DevExpress.XtraEditors.CheckEdit ceEventStatusUnprocessed;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
    }
}
