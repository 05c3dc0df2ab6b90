namespace WMS.Manager.Documents
{
    partial class Picking
    {
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions3 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Picking));
            this.gvPositions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcViewPickingDocuments = new DevExpress.XtraGrid.GridControl();
            this.gvPositionDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvPickingDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.responseDocumentFullBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterPickingDocuments = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.teAnalyticsFilter = new DevExpress.XtraEditors.TextEdit();
            this.lblAnalyticsFilter = new DevExpress.XtraEditors.LabelControl();
            this.deInsertDtFrom = new DevExpress.XtraEditors.DateEdit();
            this.lblInsertDtFrom = new DevExpress.XtraEditors.LabelControl();
            this.teWarehouseFilter = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouseFilter = new DevExpress.XtraEditors.LabelControl();
            this.teCustomerFilter = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerFilter = new DevExpress.XtraEditors.LabelControl();
            this.teErpHead = new DevExpress.XtraEditors.TextEdit();
            this.lblErpHead = new DevExpress.XtraEditors.LabelControl();
            this.lueDocumentType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDocumentType = new DevExpress.XtraEditors.LabelControl();
            this.luePickingDocStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.pnlFilterButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterPickingDocuments = new DevExpress.XtraEditors.SimpleButton();
            this.gcStockDelegation = new DevExpress.XtraEditors.GroupControl();
            this.pnlStockDelegation = new DevExpress.XtraEditors.PanelControl();
            this.btnResetToUnconfirmed = new DevExpress.XtraEditors.SimpleButton();
            this.ceReturnUnconfirmed = new DevExpress.XtraEditors.CheckEdit();
            this.txtDelegationDepartment = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDelegationDepartment = new DevExpress.XtraEditors.LabelControl();
            this.btnConfirmStockDelegation = new DevExpress.XtraEditors.SimpleButton();
            this.btnCalculateStockDelegation = new DevExpress.XtraEditors.SimpleButton();
            this.txtDelegationDocument = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDelegationWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblDelegationDocument = new DevExpress.XtraEditors.LabelControl();
            this.txtDelegationWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnSaveSortOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentBottom = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocumentTop = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewPickingDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickingDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.responseDocumentFullBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teAnalyticsFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deInsertDtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deInsertDtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWarehouseFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomerFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teErpHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDocumentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePickingDocStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFilterButtons)).BeginInit();
            this.pnlFilterButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcStockDelegation)).BeginInit();
            this.gcStockDelegation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStockDelegation)).BeginInit();
            this.pnlStockDelegation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceReturnUnconfirmed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelegationDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelegationDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelegationWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            //
            // gvPositions
            //
            this.gvPositions.GridControl = this.gcViewPickingDocuments;
            this.gvPositions.Name = "gvPositions";
            //
            // gcViewPickingDocuments
            //
            this.gcViewPickingDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gvPositions;
            gridLevelNode1.RelationName = "gvPositions";
            gridLevelNode2.LevelTemplate = this.gvPositionDetails;
            gridLevelNode2.RelationName = "gvPositionDetails";
            this.gcViewPickingDocuments.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.gcViewPickingDocuments.Location = new System.Drawing.Point(0, 90);
            this.gcViewPickingDocuments.MainView = this.gvPickingDocuments;
            this.gcViewPickingDocuments.Name = "gcViewPickingDocuments";
            this.gcViewPickingDocuments.Size = new System.Drawing.Size(1130, 598);
            this.gcViewPickingDocuments.TabIndex = 2;
            this.gcViewPickingDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPositionDetails,
            this.gvPickingDocuments,
            this.gvPositions});
            //
            // gvPositionDetails
            //
            this.gvPositionDetails.GridControl = this.gcViewPickingDocuments;
            this.gvPositionDetails.Name = "gvPositionDetails";
            //
            // gvPickingDocuments
            //
            this.gvPickingDocuments.GridControl = this.gcViewPickingDocuments;
            this.gvPickingDocuments.Name = "gvPickingDocuments";
            this.gvPickingDocuments.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingDocuments.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingDocuments.OptionsBehavior.Editable = false;
            this.gvPickingDocuments.OptionsBehavior.ReadOnly = true;
            this.gvPickingDocuments.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPickingDocuments.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingDocuments.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gvPickingDocuments.OptionsSelection.MultiSelect = true;
            this.gvPickingDocuments.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPickingDocuments.OptionsView.ColumnAutoWidth = false;
            this.gvPickingDocuments.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPickingDocuments.OptionsView.ShowAutoFilterRow = true;
            this.gvPickingDocuments.OptionsView.ShowGroupPanel = false;
            this.gvPickingDocuments.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvPickingDocuments_RowCellClick);
            this.gvPickingDocuments.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvPickingDocuments_RowCellStyle);
            this.gvPickingDocuments.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvPickingDocuments_RowStyle);
            this.gvPickingDocuments.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(this.gvPickingDocuments_MasterRowEmpty);
            this.gvPickingDocuments.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.gvPickingDocuments_MasterRowExpanded);
            this.gvPickingDocuments.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.gvPickingDocuments_MasterRowGetChildList);
            this.gvPickingDocuments.MasterRowGetRelationDisplayCaption += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.gvPickingDocuments_MasterRowGetRelationDisplayCaption);
            this.gvPickingDocuments.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.gvPickingDocuments_MasterRowGetRelationCount);
            this.gvPickingDocuments.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvPickingDocuments_PopupMenuShowing);
            this.gvPickingDocuments.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvPickingDocuments_CustomColumnDisplayText);
            this.gvPickingDocuments.DoubleClick += new System.EventHandler(this.gvPickingDocuments_DoubleClick);
            //
            // responseDocumentFullBindingSource
            //
            this.responseDocumentFullBindingSource.DataSource = typeof(WMS.Domain.Manager.Response.ResponseDocumentFull);
            //
            // splitContainerControl
            //
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            //
            // splitContainerControl.Panel1
            //
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl7);
            this.splitContainerControl.Panel1.Controls.Add(this.pnlFilterButtons);
            //
            // splitContainerControl.Panel2
            //
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewPickingDocuments);
            this.splitContainerControl.Panel2.Controls.Add(this.gcStockDelegation);
            this.splitContainerControl.Panel2.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1404, 700);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 3;
            this.splitContainerControl.Text = "splitContainerControl1";
            //
            // navBarFilter
            //
            this.navBarFilter.ActiveGroup = this.groupFilterPickingDocuments;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterPickingDocuments});
            this.navBarFilter.Location = new System.Drawing.Point(0, 152);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 536);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            //
            // groupFilterPickingDocuments
            //
            this.groupFilterPickingDocuments.Caption = "Filter dokumentov";
            this.groupFilterPickingDocuments.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterPickingDocuments.Expanded = true;
            this.groupFilterPickingDocuments.GroupClientHeight = 313;
            this.groupFilterPickingDocuments.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterPickingDocuments.Name = "groupFilterPickingDocuments";
            //
            // navBarGroupControlContainer1
            //
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(185, 309);
            this.navBarGroupControlContainer1.TabIndex = 3;
            //
            // panelControl1
            //
            this.panelControl1.Controls.Add(this.teAnalyticsFilter);
            this.panelControl1.Controls.Add(this.lblAnalyticsFilter);
            this.panelControl1.Controls.Add(this.deInsertDtFrom);
            this.panelControl1.Controls.Add(this.lblInsertDtFrom);
            this.panelControl1.Controls.Add(this.teWarehouseFilter);
            this.panelControl1.Controls.Add(this.lblWarehouseFilter);
            this.panelControl1.Controls.Add(this.teCustomerFilter);
            this.panelControl1.Controls.Add(this.lblCustomerFilter);
            this.panelControl1.Controls.Add(this.teErpHead);
            this.panelControl1.Controls.Add(this.lblErpHead);
            this.panelControl1.Controls.Add(this.lueDocumentType);
            this.panelControl1.Controls.Add(this.lblDocumentType);
            this.panelControl1.Controls.Add(this.luePickingDocStatus);
            this.panelControl1.Controls.Add(this.lblStatus);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(185, 309);
            this.panelControl1.TabIndex = 0;
            //
            // teAnalyticsFilter
            //
            this.teAnalyticsFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.teAnalyticsFilter.Location = new System.Drawing.Point(2, 283);
            this.teAnalyticsFilter.Name = "teAnalyticsFilter";
            this.teAnalyticsFilter.Size = new System.Drawing.Size(181, 20);
            this.teAnalyticsFilter.TabIndex = 14;
            //
            // lblAnalyticsFilter
            //
            this.lblAnalyticsFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAnalyticsFilter.Location = new System.Drawing.Point(2, 260);
            this.lblAnalyticsFilter.Name = "lblAnalyticsFilter";
            this.lblAnalyticsFilter.Padding = new System.Windows.Forms.Padding(5);
            this.lblAnalyticsFilter.Size = new System.Drawing.Size(119, 23);
            this.lblAnalyticsFilter.TabIndex = 13;
            this.lblAnalyticsFilter.Text = "Šifra ali naziv analitike:";
            //
            // deInsertDtFrom
            //
            this.deInsertDtFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.deInsertDtFrom.EditValue = null;
            this.deInsertDtFrom.Location = new System.Drawing.Point(2, 240);
            this.deInsertDtFrom.Name = "deInsertDtFrom";
            this.deInsertDtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deInsertDtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deInsertDtFrom.Size = new System.Drawing.Size(181, 20);
            this.deInsertDtFrom.TabIndex = 12;
            //
            // lblInsertDtFrom
            //
            this.lblInsertDtFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInsertDtFrom.Location = new System.Drawing.Point(2, 217);
            this.lblInsertDtFrom.Name = "lblInsertDtFrom";
            this.lblInsertDtFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblInsertDtFrom.Size = new System.Drawing.Size(60, 23);
            this.lblInsertDtFrom.TabIndex = 10;
            this.lblInsertDtFrom.Text = "Datum od:";
            //
            // teWarehouseFilter
            //
            this.teWarehouseFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.teWarehouseFilter.Location = new System.Drawing.Point(2, 197);
            this.teWarehouseFilter.Name = "teWarehouseFilter";
            this.teWarehouseFilter.Size = new System.Drawing.Size(181, 20);
            this.teWarehouseFilter.TabIndex = 9;
            //
            // lblWarehouseFilter
            //
            this.lblWarehouseFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseFilter.Location = new System.Drawing.Point(2, 174);
            this.lblWarehouseFilter.Name = "lblWarehouseFilter";
            this.lblWarehouseFilter.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseFilter.Size = new System.Drawing.Size(122, 23);
            this.lblWarehouseFilter.TabIndex = 8;
            this.lblWarehouseFilter.Text = "Šifra ali naziv skladišča:";
            //
            // teCustomerFilter
            //
            this.teCustomerFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.teCustomerFilter.Location = new System.Drawing.Point(2, 154);
            this.teCustomerFilter.Name = "teCustomerFilter";
            this.teCustomerFilter.Size = new System.Drawing.Size(181, 20);
            this.teCustomerFilter.TabIndex = 7;
            //
            // lblCustomerFilter
            //
            this.lblCustomerFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomerFilter.Location = new System.Drawing.Point(2, 131);
            this.lblCustomerFilter.Name = "lblCustomerFilter";
            this.lblCustomerFilter.Padding = new System.Windows.Forms.Padding(5);
            this.lblCustomerFilter.Size = new System.Drawing.Size(116, 23);
            this.lblCustomerFilter.TabIndex = 6;
            this.lblCustomerFilter.Text = "Šifra ali naziv stranke:";
            //
            // teErpHead
            //
            this.teErpHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.teErpHead.Location = new System.Drawing.Point(2, 111);
            this.teErpHead.Name = "teErpHead";
            this.teErpHead.Size = new System.Drawing.Size(181, 20);
            this.teErpHead.TabIndex = 5;
            //
            // lblErpHead
            //
            this.lblErpHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblErpHead.Location = new System.Drawing.Point(2, 88);
            this.lblErpHead.Name = "lblErpHead";
            this.lblErpHead.Padding = new System.Windows.Forms.Padding(5);
            this.lblErpHead.Size = new System.Drawing.Size(62, 23);
            this.lblErpHead.TabIndex = 4;
            this.lblErpHead.Text = "ERP glava:";
            //
            // lueDocumentType
            //
            this.lueDocumentType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lueDocumentType.Location = new System.Drawing.Point(2, 68);
            this.lueDocumentType.Name = "lueDocumentType";
            this.lueDocumentType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lueDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDocumentType.Properties.NullText = "";
            this.lueDocumentType.Properties.PopupSizeable = false;
            this.lueDocumentType.Properties.ShowHeader = false;
            this.lueDocumentType.Size = new System.Drawing.Size(181, 20);
            this.lueDocumentType.TabIndex = 3;
            //
            // lblDocumentType
            //
            this.lblDocumentType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDocumentType.Location = new System.Drawing.Point(2, 45);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Padding = new System.Windows.Forms.Padding(5);
            this.lblDocumentType.Size = new System.Drawing.Size(84, 23);
            this.lblDocumentType.TabIndex = 2;
            this.lblDocumentType.Text = "Tip dokumenta:";
            //
            // luePickingDocStatus
            //
            this.luePickingDocStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.luePickingDocStatus.Location = new System.Drawing.Point(2, 25);
            this.luePickingDocStatus.Name = "luePickingDocStatus";
            this.luePickingDocStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePickingDocStatus.Properties.NullText = "";
            this.luePickingDocStatus.Properties.PopupSizeable = false;
            this.luePickingDocStatus.Properties.ShowHeader = false;
            this.luePickingDocStatus.Size = new System.Drawing.Size(181, 20);
            this.luePickingDocStatus.TabIndex = 1;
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
            this.panelControl7.TabIndex = 8;
            //
            // cbShowNumberOfRows
            //
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 25);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
            // pnlFilterButtons
            //
            this.pnlFilterButtons.Controls.Add(this.btnFilterClear);
            this.pnlFilterButtons.Controls.Add(this.btnExportView);
            this.pnlFilterButtons.Controls.Add(this.btnFilterPickingDocuments);
            this.pnlFilterButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilterButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlFilterButtons.Name = "pnlFilterButtons";
            this.pnlFilterButtons.Size = new System.Drawing.Size(193, 102);
            this.pnlFilterButtons.TabIndex = 6;
            //
            // btnFilterClear
            //
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnExportView.Location = new System.Drawing.Point(100, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 2;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            //
            // btnFilterPickingDocuments
            //
            this.btnFilterPickingDocuments.Location = new System.Drawing.Point(13, 10);
            this.btnFilterPickingDocuments.Name = "btnFilterPickingDocuments";
            this.btnFilterPickingDocuments.Size = new System.Drawing.Size(168, 36);
            this.btnFilterPickingDocuments.TabIndex = 1;
            this.btnFilterPickingDocuments.Text = "Filtriraj rezultate";
            this.btnFilterPickingDocuments.Click += new System.EventHandler(this.btnFilterPickingDocuments_Click);
            //
            // gcStockDelegation
            //
            this.gcStockDelegation.Controls.Add(this.pnlStockDelegation);
            this.gcStockDelegation.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Vklopi", true, buttonImageOptions3, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, null, true, false, true, null, -1)});
            this.gcStockDelegation.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcStockDelegation.Location = new System.Drawing.Point(0, 0);
            this.gcStockDelegation.Name = "gcStockDelegation";
            this.gcStockDelegation.Size = new System.Drawing.Size(1130, 90);
            this.gcStockDelegation.TabIndex = 3;
            this.gcStockDelegation.Text = "Dodeljevanje zaloge na naročila";
            this.gcStockDelegation.CustomButtonUnchecked += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.gcStockDelegation_CustomButtonUnchecked);
            this.gcStockDelegation.CustomButtonChecked += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.gcStockDelegation_CustomButtonChecked);
            //
            // pnlStockDelegation
            //
            this.pnlStockDelegation.Controls.Add(this.btnResetToUnconfirmed);
            this.pnlStockDelegation.Controls.Add(this.ceReturnUnconfirmed);
            this.pnlStockDelegation.Controls.Add(this.txtDelegationDepartment);
            this.pnlStockDelegation.Controls.Add(this.lblDelegationDepartment);
            this.pnlStockDelegation.Controls.Add(this.btnConfirmStockDelegation);
            this.pnlStockDelegation.Controls.Add(this.btnCalculateStockDelegation);
            this.pnlStockDelegation.Controls.Add(this.txtDelegationDocument);
            this.pnlStockDelegation.Controls.Add(this.lblDelegationWarehouse);
            this.pnlStockDelegation.Controls.Add(this.lblDelegationDocument);
            this.pnlStockDelegation.Controls.Add(this.txtDelegationWarehouse);
            this.pnlStockDelegation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStockDelegation.Enabled = false;
            this.pnlStockDelegation.Location = new System.Drawing.Point(2, 26);
            this.pnlStockDelegation.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStockDelegation.Name = "pnlStockDelegation";
            this.pnlStockDelegation.Size = new System.Drawing.Size(1126, 62);
            this.pnlStockDelegation.TabIndex = 6;
            //
            // btnResetToUnconfirmed
            //
            this.btnResetToUnconfirmed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetToUnconfirmed.Location = new System.Drawing.Point(1046, 34);
            this.btnResetToUnconfirmed.Name = "btnResetToUnconfirmed";
            this.btnResetToUnconfirmed.Size = new System.Drawing.Size(75, 23);
            this.btnResetToUnconfirmed.TabIndex = 9;
            this.btnResetToUnconfirmed.Text = "Resetiraj";
            this.btnResetToUnconfirmed.Click += new System.EventHandler(this.btnResetToUnconfirmed_Click);
            //
            // ceReturnUnconfirmed
            //
            this.ceReturnUnconfirmed.Location = new System.Drawing.Point(109, 33);
            this.ceReturnUnconfirmed.Name = "ceReturnUnconfirmed";
            this.ceReturnUnconfirmed.Properties.Caption = "Prikaži nepotrjene";
            this.ceReturnUnconfirmed.Size = new System.Drawing.Size(181, 19);
            this.ceReturnUnconfirmed.TabIndex = 8;
            //
            // txtDelegationDepartment
            //
            this.txtDelegationDepartment.Location = new System.Drawing.Point(402, 7);
            this.txtDelegationDepartment.Name = "txtDelegationDepartment";
            this.txtDelegationDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtDelegationDepartment.Size = new System.Drawing.Size(181, 20);
            this.txtDelegationDepartment.TabIndex = 7;
            this.txtDelegationDepartment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDelegationDepartment_ButtonClick);
            //
            // lblDelegationDepartment
            //
            this.lblDelegationDepartment.Appearance.Options.UseTextOptions = true;
            this.lblDelegationDepartment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDelegationDepartment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDelegationDepartment.Location = new System.Drawing.Point(296, 10);
            this.lblDelegationDepartment.Name = "lblDelegationDepartment";
            this.lblDelegationDepartment.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblDelegationDepartment.Size = new System.Drawing.Size(100, 13);
            this.lblDelegationDepartment.TabIndex = 6;
            this.lblDelegationDepartment.Text = "Department: ";
            //
            // btnConfirmStockDelegation
            //
            this.btnConfirmStockDelegation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirmStockDelegation.Location = new System.Drawing.Point(1046, 5);
            this.btnConfirmStockDelegation.Name = "btnConfirmStockDelegation";
            this.btnConfirmStockDelegation.Size = new System.Drawing.Size(75, 23);
            this.btnConfirmStockDelegation.TabIndex = 5;
            this.btnConfirmStockDelegation.Text = "Shrani";
            this.btnConfirmStockDelegation.Click += new System.EventHandler(this.btnConfirmStockDelegation_Click);
            //
            // btnCalculateStockDelegation
            //
            this.btnCalculateStockDelegation.Location = new System.Drawing.Point(882, 5);
            this.btnCalculateStockDelegation.Name = "btnCalculateStockDelegation";
            this.btnCalculateStockDelegation.Size = new System.Drawing.Size(75, 23);
            this.btnCalculateStockDelegation.TabIndex = 2;
            this.btnCalculateStockDelegation.Text = "Preračunaj";
            this.btnCalculateStockDelegation.Click += new System.EventHandler(this.btnCalculateStockDelegation_Click);
            //
            // txtDelegationDocument
            //
            this.txtDelegationDocument.Location = new System.Drawing.Point(695, 7);
            this.txtDelegationDocument.Name = "txtDelegationDocument";
            this.txtDelegationDocument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtDelegationDocument.Size = new System.Drawing.Size(181, 20);
            this.txtDelegationDocument.TabIndex = 4;
            this.txtDelegationDocument.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDelegationDocument_ButtonClick);
            //
            // lblDelegationWarehouse
            //
            this.lblDelegationWarehouse.Appearance.Options.UseTextOptions = true;
            this.lblDelegationWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDelegationWarehouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDelegationWarehouse.Location = new System.Drawing.Point(3, 10);
            this.lblDelegationWarehouse.Name = "lblDelegationWarehouse";
            this.lblDelegationWarehouse.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblDelegationWarehouse.Size = new System.Drawing.Size(100, 13);
            this.lblDelegationWarehouse.TabIndex = 0;
            this.lblDelegationWarehouse.Text = "Skladišče: ";
            //
            // lblDelegationDocument
            //
            this.lblDelegationDocument.Appearance.Options.UseTextOptions = true;
            this.lblDelegationDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDelegationDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDelegationDocument.Location = new System.Drawing.Point(589, 10);
            this.lblDelegationDocument.Name = "lblDelegationDocument";
            this.lblDelegationDocument.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblDelegationDocument.Size = new System.Drawing.Size(100, 13);
            this.lblDelegationDocument.TabIndex = 3;
            this.lblDelegationDocument.Text = "Dokument: ";
            //
            // txtDelegationWarehouse
            //
            this.txtDelegationWarehouse.Location = new System.Drawing.Point(109, 7);
            this.txtDelegationWarehouse.Name = "txtDelegationWarehouse";
            this.txtDelegationWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtDelegationWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.txtDelegationWarehouse.Size = new System.Drawing.Size(181, 20);
            this.txtDelegationWarehouse.TabIndex = 1;
            this.txtDelegationWarehouse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtWarehouse_ButtonClick);
            //
            // panelControl4
            //
            this.panelControl4.Controls.Add(this.btnSaveSortOrder);
            this.panelControl4.Controls.Add(this.btnDocumentUp);
            this.panelControl4.Controls.Add(this.btnDocumentBottom);
            this.panelControl4.Controls.Add(this.btnDocumentDown);
            this.panelControl4.Controls.Add(this.btnDocumentTop);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl4.Location = new System.Drawing.Point(1130, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(64, 688);
            this.panelControl4.TabIndex = 1;
            //
            // btnSaveSortOrder
            //
            this.btnSaveSortOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveSortOrder.ImageOptions.Image")));
            this.btnSaveSortOrder.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSaveSortOrder.Location = new System.Drawing.Point(5, 299);
            this.btnSaveSortOrder.Name = "btnSaveSortOrder";
            this.btnSaveSortOrder.Size = new System.Drawing.Size(52, 52);
            this.btnSaveSortOrder.TabIndex = 10;
            this.btnSaveSortOrder.Text = "Shrani vrstni red";
            this.btnSaveSortOrder.Click += new System.EventHandler(this.btnSaveSortOrder_Click);
            //
            // btnDocumentUp
            //
            this.btnDocumentUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentUp.ImageOptions.Image")));
            this.btnDocumentUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentUp.Location = new System.Drawing.Point(5, 68);
            this.btnDocumentUp.Name = "btnDocumentUp";
            this.btnDocumentUp.Size = new System.Drawing.Size(52, 52);
            this.btnDocumentUp.TabIndex = 6;
            this.btnDocumentUp.Click += new System.EventHandler(this.btnDocumentUp_Click);
            //
            // btnDocumentBottom
            //
            this.btnDocumentBottom.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentBottom.ImageOptions.Image")));
            this.btnDocumentBottom.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentBottom.Location = new System.Drawing.Point(5, 200);
            this.btnDocumentBottom.Name = "btnDocumentBottom";
            this.btnDocumentBottom.Size = new System.Drawing.Size(52, 52);
            this.btnDocumentBottom.TabIndex = 9;
            this.btnDocumentBottom.Click += new System.EventHandler(this.btnDocumentBottom_Click);
            //
            // btnDocumentDown
            //
            this.btnDocumentDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentDown.ImageOptions.Image")));
            this.btnDocumentDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentDown.Location = new System.Drawing.Point(5, 142);
            this.btnDocumentDown.Name = "btnDocumentDown";
            this.btnDocumentDown.Size = new System.Drawing.Size(52, 52);
            this.btnDocumentDown.TabIndex = 7;
            this.btnDocumentDown.Click += new System.EventHandler(this.btnDocumentDown_Click);
            //
            // btnDocumentTop
            //
            this.btnDocumentTop.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentTop.ImageOptions.Image")));
            this.btnDocumentTop.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDocumentTop.Location = new System.Drawing.Point(5, 10);
            this.btnDocumentTop.Name = "btnDocumentTop";
            this.btnDocumentTop.Size = new System.Drawing.Size(52, 52);
            this.btnDocumentTop.TabIndex = 8;
            this.btnDocumentTop.Click += new System.EventHandler(this.btnDocumentTop_Click);
            //
            // Picking
            //
            this.AcceptButton = this.btnFilterPickingDocuments;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1404, 700);
            this.Controls.Add(this.splitContainerControl);
            this.Name = FormName;
            this.Text = FormName;
            this.Activated += new System.EventHandler(this.Picking_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Picking_FormClosing);
            this.Load += new System.EventHandler(this.Picking_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewPickingDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickingDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.responseDocumentFullBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teAnalyticsFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deInsertDtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deInsertDtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWarehouseFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomerFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teErpHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDocumentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePickingDocStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFilterButtons)).EndInit();
            this.pnlFilterButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcStockDelegation)).EndInit();
            this.gcStockDelegation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlStockDelegation)).EndInit();
            this.pnlStockDelegation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceReturnUnconfirmed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelegationDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelegationDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelegationWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
