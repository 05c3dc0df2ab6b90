namespace WMS.Manager.Settings
{
    partial class EditDocument
    {
        private void InitializeComponentPart2()
        {
            this.cErpDocType.Size = new System.Drawing.Size(970, 24);
            this.cErpDocType.Text = "ERP tip";
            this.cErpDocType.TextSize = new System.Drawing.Size(265, 13);
            this.cLastErpNum.Control = this.etLastErpNum;
            this.cLastErpNum.Location = new System.Drawing.Point(0, 48);
            this.cLastErpNum.Name = "cLastErpNum";
            this.cLastErpNum.Size = new System.Drawing.Size(970, 24);
            this.cLastErpNum.Text = "Zadnja ERP št.";
            this.cLastErpNum.TextSize = new System.Drawing.Size(265, 13);
            this.cLastWmsNum.Control = this.etLastWmsNum;
            this.cLastWmsNum.Location = new System.Drawing.Point(0, 72);
            this.cLastWmsNum.Name = "cLastWmsNum";
            this.cLastWmsNum.Size = new System.Drawing.Size(970, 24);
            this.cLastWmsNum.Text = "Zadnja WMS št.";
            this.cLastWmsNum.TextSize = new System.Drawing.Size(265, 13);
            this.cTitle.Control = this.etTitle;
            this.cTitle.Location = new System.Drawing.Point(0, 96);
            this.cTitle.Name = "cTitle";
            this.cTitle.Size = new System.Drawing.Size(970, 24);
            this.cTitle.Text = "Naziv";
            this.cTitle.TextSize = new System.Drawing.Size(265, 13);
            this.cWmsMask.Control = this.etWmsMask;
            this.cWmsMask.Location = new System.Drawing.Point(0, 120);
            this.cWmsMask.Name = "cWmsMask";
            this.cWmsMask.Size = new System.Drawing.Size(970, 24);
            this.cWmsMask.Text = "WMS maska";
            this.cWmsMask.TextSize = new System.Drawing.Size(265, 13);
            this.layoutControlItem7.Control = this.ceLocFrom;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 167);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(970, 23);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem8.Control = this.ceLocTo;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 190);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(970, 23);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem1.Control = this.ceDepartment;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 213);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(970, 23);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.btnSave;
            this.layoutControlItem2.Location = new System.Drawing.Point(765, 437);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(205, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.lciWMSTypes.Control = this.lueWMSTypes;
            this.lciWMSTypes.Location = new System.Drawing.Point(0, 24);
            this.lciWMSTypes.Name = "lciWMSTypes";
            this.lciWMSTypes.Size = new System.Drawing.Size(970, 24);
            this.lciWMSTypes.Text = "WMS tip";
            this.lciWMSTypes.TextSize = new System.Drawing.Size(265, 13);
            this.layoutControlItem9.Control = this.cbeCheckExpiredSerialDueDate;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 283);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(970, 24);
            this.layoutControlItem9.Text = "Preverjanje pretečenega roka uporabe";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(265, 13);
            this.layoutControlItem20.Control = this.ceSetNumberOfPackages;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 236);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(970, 23);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            this.layoutControlItem28.Control = this.ceFEFOIssueMandatory;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 331);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(970, 23);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            this.layoutControlItem5.Control = this.ceAllowIssueLotNotOnStock;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 354);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(970, 23);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem4.Control = this.cbeUserLockDocument;
            this.layoutControlItem4.CustomizationFormText = "Preverjanje pretečenega roka uporabe";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 307);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(970, 24);
            this.layoutControlItem4.Text = "Opozorilo ob odpiranju dokumentov drugih uporabnikov";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(265, 13);
            this.lciGenerateLabel.Control = this.cbeGenerateLabel;
            this.lciGenerateLabel.CustomizationFormText = "Preverjanje pretečenega roka uporabe";
            this.lciGenerateLabel.Location = new System.Drawing.Point(0, 259);
            this.lciGenerateLabel.Name = "lciGenerateLabel";
            this.lciGenerateLabel.Size = new System.Drawing.Size(970, 24);
            this.lciGenerateLabel.StartNewLine = true;
            this.lciGenerateLabel.Text = "Generiraj etiketo";
            this.lciGenerateLabel.TextSize = new System.Drawing.Size(265, 13);
            this.layoutControlItem3.Control = this.panelControl5;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 377);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(970, 60);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem34.Control = this.btnDeleteDocument;
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 437);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(203, 26);
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextVisible = false;
            this.layoutControlItem33.Control = this.panelControl7;
            this.layoutControlItem33.Location = new System.Drawing.Point(203, 437);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(562, 26);
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextVisible = false;
            this.layoutControlItem36.Control = this.ceWmsOrder;
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(970, 23);
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;
            this.tabWarehouseSettings.Caption = "Skladišča";
            this.tabWarehouseSettings.Controls.Add(this.gcWarehouses);
            this.tabWarehouseSettings.Name = "tabWarehouseSettings";
            this.tabWarehouseSettings.Size = new System.Drawing.Size(990, 435);
            // 
            // gcWarehouses
            // 
            this.gcWarehouses.DataSource = this.documentWarehousesBindingSource;
            this.gcWarehouses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWarehouses.Location = new System.Drawing.Point(0, 0);
            this.gcWarehouses.MainView = this.gvWarehouses;
            this.gcWarehouses.Name = "gcWarehouses";
            this.gcWarehouses.Size = new System.Drawing.Size(990, 435);
            this.gcWarehouses.TabIndex = 0;
            this.gcWarehouses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWarehouses});
            // 
            // documentWarehousesBindingSource
            // 
            this.documentWarehousesBindingSource.DataSource = typeof(WMS.Domain.Manager.Internal.DocumentWarehouses);
            // 
            // gvWarehouses
            // 
            this.gvWarehouses.GridControl = this.gcWarehouses;
            this.gvWarehouses.Name = "gvWarehouses";
            this.gvWarehouses.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvWarehouses.OptionsView.ShowAutoFilterRow = true;
            this.gvWarehouses.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvWarehouses_PopupMenuShowing);
            this.gvWarehouses.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvWarehouses_CellValueChanging);
            // 
            // tabPicking
            // 
            this.tabPicking.Caption = "Komision";
            this.tabPicking.Controls.Add(this.pnlPicking);
            this.tabPicking.Name = "tabPicking";
            this.tabPicking.Size = new System.Drawing.Size(990, 435);
            // 
            // pnlPicking
            // 
            this.pnlPicking.Controls.Add(this.panelControl4);
            this.pnlPicking.Controls.Add(this.ceSerialNumberIsOptional);
            this.pnlPicking.Controls.Add(this.ceAllowConnectingMultipleDocuments);
            this.pnlPicking.Controls.Add(this.ceAutomaticallyConfirmAllLocationsOnDocument);
            this.pnlPicking.Controls.Add(this.ceDocumentAddInfoAutomaticConfirm);
            this.pnlPicking.Controls.Add(this.ceUseConfirmedColumn);
            this.pnlPicking.Controls.Add(this.ceBlockDocumentCloseIfNot100Completed);
            this.pnlPicking.Controls.Add(this.ceAllowMTOAInput);
            this.pnlPicking.Controls.Add(this.ceEnableAddPosition);
            this.pnlPicking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicking.Location = new System.Drawing.Point(0, 0);
            this.pnlPicking.Name = "pnlPicking";
            this.pnlPicking.Padding = new System.Windows.Forms.Padding(10);
            this.pnlPicking.Size = new System.Drawing.Size(990, 435);
            this.pnlPicking.TabIndex = 14;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.cbeNavigatedRouteType);
            this.panelControl4.Controls.Add(this.lcNavigateRouteType);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(12, 164);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(966, 23);
            this.panelControl4.TabIndex = 27;
            // 
            // cbeNavigatedRouteType
            // 
            this.cbeNavigatedRouteType.Location = new System.Drawing.Point(0, 0);
            this.cbeNavigatedRouteType.Name = "cbeNavigatedRouteType";
            this.cbeNavigatedRouteType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbeNavigatedRouteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeNavigatedRouteType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeNavigatedRouteType.Size = new System.Drawing.Size(161, 20);
            this.cbeNavigatedRouteType.TabIndex = 16;
            this.cbeNavigatedRouteType.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeNavigatedRouteType_EditValueChanging);
            // 
            // lcNavigateRouteType
            // 
            this.lcNavigateRouteType.Location = new System.Drawing.Point(165, 2);
            this.lcNavigateRouteType.Name = "lcNavigateRouteType";
            this.lcNavigateRouteType.Size = new System.Drawing.Size(92, 13);
            this.lcNavigateRouteType.TabIndex = 17;
            this.lcNavigateRouteType.Text = "Način obhodne poti";
            // 
            // ceSerialNumberIsOptional
            // 
            this.ceSerialNumberIsOptional.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceSerialNumberIsOptional.Location = new System.Drawing.Point(12, 145);
            this.ceSerialNumberIsOptional.Name = "ceSerialNumberIsOptional";
            this.ceSerialNumberIsOptional.Properties.Caption = "Predvidena serijska številka ni obvezna";
            this.ceSerialNumberIsOptional.Size = new System.Drawing.Size(966, 19);
            this.ceSerialNumberIsOptional.StyleController = this.layoutControl1;
            this.ceSerialNumberIsOptional.TabIndex = 28;
            this.ceSerialNumberIsOptional.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceSerialNumberIsOptional_EditValueChanging);
            // 
            // ceAllowConnectingMultipleDocuments
            // 
            this.ceAllowConnectingMultipleDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceAllowConnectingMultipleDocuments.Location = new System.Drawing.Point(12, 126);
            this.ceAllowConnectingMultipleDocuments.Name = "ceAllowConnectingMultipleDocuments";
            this.ceAllowConnectingMultipleDocuments.Properties.Caption = "Dovoli povezavo več naročil hkrati";
            this.ceAllowConnectingMultipleDocuments.Size = new System.Drawing.Size(966, 19);
            this.ceAllowConnectingMultipleDocuments.StyleController = this.layoutControl1;
            this.ceAllowConnectingMultipleDocuments.TabIndex = 24;
            this.ceAllowConnectingMultipleDocuments.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAllowConnectingMultipleDocuments_EditValueChanging_1);
            // 
            // ceAutomaticallyConfirmAllLocationsOnDocument
            // 
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Enabled = false;
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Location = new System.Drawing.Point(12, 107);
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Name = "ceAutomaticallyConfirmAllLocationsOnDocument";
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Properties.Caption = "Samodejno potrdi vse lokacije na dokumentu";
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Size = new System.Drawing.Size(966, 19);
            this.ceAutomaticallyConfirmAllLocationsOnDocument.StyleController = this.layoutControl1;
            this.ceAutomaticallyConfirmAllLocationsOnDocument.TabIndex = 18;
            this.ceAutomaticallyConfirmAllLocationsOnDocument.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAutomaticallyConfirmAllLocationsOnDocument_EditValueChanging);
            // 
            // ceDocumentAddInfoAutomaticConfirm
            // 
            this.ceDocumentAddInfoAutomaticConfirm.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceDocumentAddInfoAutomaticConfirm.Location = new System.Drawing.Point(12, 88);
            this.ceDocumentAddInfoAutomaticConfirm.Name = "ceDocumentAddInfoAutomaticConfirm";
            this.ceDocumentAddInfoAutomaticConfirm.Properties.Caption = "Ob izbiri naročila preskoči urejanje glave dokumenta (samodejno potrjevanje strank" +
    "e, skladišča,...)";
            this.ceDocumentAddInfoAutomaticConfirm.Size = new System.Drawing.Size(966, 19);
            this.ceDocumentAddInfoAutomaticConfirm.StyleController = this.layoutControl1;
            this.ceDocumentAddInfoAutomaticConfirm.TabIndex = 15;
            this.ceDocumentAddInfoAutomaticConfirm.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDocumentAddInfoAutomaticConfirm_EditValueChanging);
            // 
            // ceUseConfirmedColumn
            // 
            this.ceUseConfirmedColumn.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceUseConfirmedColumn.Location = new System.Drawing.Point(12, 69);
            this.ceUseConfirmedColumn.Name = "ceUseConfirmedColumn";
            this.ceUseConfirmedColumn.Properties.Caption = "Upoštevaj stolpec \"Potrjeno\"";
            this.ceUseConfirmedColumn.Size = new System.Drawing.Size(966, 19);
            this.ceUseConfirmedColumn.StyleController = this.layoutControl1;
            this.ceUseConfirmedColumn.TabIndex = 14;
            this.ceUseConfirmedColumn.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceUseConfirmedColumn_EditValueChanging);
            // 
            // ceBlockDocumentCloseIfNot100Completed
            // 
            this.ceBlockDocumentCloseIfNot100Completed.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceBlockDocumentCloseIfNot100Completed.Location = new System.Drawing.Point(12, 50);
            this.ceBlockDocumentCloseIfNot100Completed.Name = "ceBlockDocumentCloseIfNot100Completed";
            this.ceBlockDocumentCloseIfNot100Completed.Properties.Caption = "Blokiraj zaključevanje dokumenta, če ni 100% izpolnjeno";
            this.ceBlockDocumentCloseIfNot100Completed.Size = new System.Drawing.Size(966, 19);
            this.ceBlockDocumentCloseIfNot100Completed.TabIndex = 25;
            this.ceBlockDocumentCloseIfNot100Completed.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceBlockDocumentCloseIfNot100Completed_EditValueChanging);
            // 
            // ceAllowMTOAInput
            // 
            this.ceAllowMTOAInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceAllowMTOAInput.Location = new System.Drawing.Point(12, 31);
            this.ceAllowMTOAInput.Name = "ceAllowMTOAInput";
            this.ceAllowMTOAInput.Properties.Caption = "Dovoli skupno količino pozicije večjo od predvidene";
            this.ceAllowMTOAInput.Size = new System.Drawing.Size(966, 19);
            this.ceAllowMTOAInput.StyleController = this.layoutControl1;
            this.ceAllowMTOAInput.TabIndex = 13;
            this.ceAllowMTOAInput.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAllowMTOAInput_EditValueChanging);
            // 
            // ceEnableAddPosition
            // 
            this.ceEnableAddPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceEnableAddPosition.Location = new System.Drawing.Point(12, 12);
            this.ceEnableAddPosition.Name = "ceEnableAddPosition";
            this.ceEnableAddPosition.Properties.Caption = "Omogoči dodajanje pozicij";
            this.ceEnableAddPosition.Size = new System.Drawing.Size(966, 19);
            this.ceEnableAddPosition.StyleController = this.layoutControl1;
            this.ceEnableAddPosition.TabIndex = 12;
            this.ceEnableAddPosition.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceEnableAddPosition_EditValueChanging);
            // 
            // tabPickingLink
            // 
            this.tabPickingLink.Caption = "Vezava naročil";
            this.tabPickingLink.Controls.Add(this.gcPickingLink);
            this.tabPickingLink.Name = "tabPickingLink";
            this.tabPickingLink.Size = new System.Drawing.Size(990, 435);
            // 
            // gcPickingLink
            // 
            this.gcPickingLink.DataSource = this.pickingErpSettingLinkBindingSource;
            this.gcPickingLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPickingLink.Location = new System.Drawing.Point(0, 0);
            this.gcPickingLink.MainView = this.gvPickingLink;
            this.gcPickingLink.Name = "gcPickingLink";
            this.gcPickingLink.Size = new System.Drawing.Size(990, 435);
            this.gcPickingLink.TabIndex = 1;
            this.gcPickingLink.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPickingLink});
            // 
            // pickingErpSettingLinkBindingSource
            // 
            this.pickingErpSettingLinkBindingSource.DataSource = typeof(WMS.Domain.Manager.Internal.PickingErpSettingLink);
            // 
            // gvPickingLink
            // 
            this.gvPickingLink.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLinked,
            this.colIdPickingErpSetting,
            this.colErpDocumentType,
            this.colTitle,
            this.colOutputIdDocumentErpSetting});
            this.gvPickingLink.GridControl = this.gcPickingLink;
            this.gvPickingLink.Name = "gvPickingLink";
            this.gvPickingLink.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvPickingLink.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPickingLink.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingLink.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPickingLink.OptionsView.ShowAutoFilterRow = true;
            this.gvPickingLink.OptionsView.ShowGroupPanel = false;
            this.gvPickingLink.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPickingLink_CellValueChanging);
            // 
            // colLinked
            // 
            this.colLinked.FieldName = "linked";
            this.colLinked.Name = "colLinked";
            this.colLinked.Visible = true;
            this.colLinked.VisibleIndex = 0;
            // 
            // colIdPickingErpSetting
            // 
            this.colIdPickingErpSetting.FieldName = "id_picking_erp_setting";
            this.colIdPickingErpSetting.Name = "colIdPickingErpSetting";
            this.colIdPickingErpSetting.OptionsColumn.AllowEdit = false;
            this.colIdPickingErpSetting.OptionsColumn.ReadOnly = true;
            this.colIdPickingErpSetting.Visible = true;
            this.colIdPickingErpSetting.VisibleIndex = 1;
            // 
            // colErpDocumentType
            // 
            this.colErpDocumentType.FieldName = "erp_document_type";
            this.colErpDocumentType.Name = "colErpDocumentType";
            this.colErpDocumentType.OptionsColumn.AllowEdit = false;
            this.colErpDocumentType.OptionsColumn.ReadOnly = true;
            this.colErpDocumentType.Visible = true;
            this.colErpDocumentType.VisibleIndex = 2;
            // 
            // colTitle
            // 
            this.colTitle.FieldName = "title";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.colTitle.OptionsColumn.ReadOnly = true;
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 3;
            // 
            // colOutputIdDocumentErpSetting
            // 
            this.colOutputIdDocumentErpSetting.FieldName = "output_id_document_erp_setting";
            this.colOutputIdDocumentErpSetting.Name = "colOutputIdDocumentErpSetting";
            this.colOutputIdDocumentErpSetting.Visible = true;
            this.colOutputIdDocumentErpSetting.VisibleIndex = 4;
            // 
            // tabCargoList
            // 
            this.tabCargoList.Caption = "Tovorni list";
            this.tabCargoList.Controls.Add(this.layoutControl2);
            this.tabCargoList.Name = "tabCargoList";
            this.tabCargoList.PageText = "";
            this.tabCargoList.Size = new System.Drawing.Size(990, 435);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.cbeCargoListCheckProductOvership);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(990, 435);
            this.layoutControl2.TabIndex = 3;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // cbeCargoListCheckProductOvership
            // 
            this.cbeCargoListCheckProductOvership.EditValue = 0;
            this.cbeCargoListCheckProductOvership.Location = new System.Drawing.Point(355, 12);
            this.cbeCargoListCheckProductOvership.Name = "cbeCargoListCheckProductOvership";
            this.cbeCargoListCheckProductOvership.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbeCargoListCheckProductOvership.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeCargoListCheckProductOvership.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeCargoListCheckProductOvership.Size = new System.Drawing.Size(623, 20);
            this.cbeCargoListCheckProductOvership.StyleController = this.layoutControl2;
            this.cbeCargoListCheckProductOvership.TabIndex = 0;
            this.cbeCargoListCheckProductOvership.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeCargoListCheckProductOvership_EditValueChanging);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCheckExceededAmountsCargoList,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(990, 435);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lciCheckExceededAmountsCargoList
            // 
            this.lciCheckExceededAmountsCargoList.Control = this.cbeCargoListCheckProductOvership;
            this.lciCheckExceededAmountsCargoList.Location = new System.Drawing.Point(0, 0);
            this.lciCheckExceededAmountsCargoList.Name = "lciCheckExceededAmountsCargoList";
            this.lciCheckExceededAmountsCargoList.Size = new System.Drawing.Size(970, 24);
            this.lciCheckExceededAmountsCargoList.Text = "Preverjanje prekoračitve poslanih količin glede na naročila dobaviteljem";
            this.lciCheckExceededAmountsCargoList.TextSize = new System.Drawing.Size(340, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(970, 391);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabOrderImportExport
            // 
            this.tabOrderImportExport.Caption = "Uvoz / izvoz";
            this.tabOrderImportExport.Controls.Add(this.layoutControl3);
            this.tabOrderImportExport.Name = "tabOrderImportExport";
            this.tabOrderImportExport.Size = new System.Drawing.Size(990, 435);
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.ceExportPositionNoteToSaopWorkOrder);
            this.layoutControl3.Controls.Add(this.panelControl3);
            this.layoutControl3.Controls.Add(this.ceChangeLinkedWorkOrderStatus);
            this.layoutControl3.Controls.Add(this.ceDisableAutomaticPostingInErp);
            this.layoutControl3.Controls.Add(this.ceCloseErpDocumentOnExport);
            this.layoutControl3.Controls.Add(this.ceBlockExport);
            this.layoutControl3.Controls.Add(this.ceDefaultOrderConfirmStatus);
            this.layoutControl3.Controls.Add(this.ceConvertReceiveToSaleOnExport);
            this.layoutControl3.Controls.Add(this.ceSaopShipping);
            this.layoutControl3.Controls.Add(this.ceImportEmptyDocument);
            this.layoutControl3.Controls.Add(this.ceExportDocumentNoteToSaopWorkOrder);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(990, 435);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // ceExportPositionNoteToSaopWorkOrder
            // 
            this.ceExportPositionNoteToSaopWorkOrder.Location = new System.Drawing.Point(24, 268);
            this.ceExportPositionNoteToSaopWorkOrder.Name = "ceExportPositionNoteToSaopWorkOrder";
            this.ceExportPositionNoteToSaopWorkOrder.Properties.Caption = "SAOP: Izvozi opombo na poziciji v polje delovni nalog";
            this.ceExportPositionNoteToSaopWorkOrder.Size = new System.Drawing.Size(942, 19);
            this.ceExportPositionNoteToSaopWorkOrder.StyleController = this.layoutControl3;
            this.ceExportPositionNoteToSaopWorkOrder.TabIndex = 30;
            this.ceExportPositionNoteToSaopWorkOrder.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceExportPositionNoteToSaopWorkOrder_EditValueChanging);
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.lblExportPositionOrder);
            this.panelControl3.Controls.Add(this.cbeExportPositionOrder);
            this.panelControl3.Location = new System.Drawing.Point(24, 314);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(942, 21);
            this.panelControl3.TabIndex = 29;
            // 
            // lblExportPositionOrder
            // 
            this.lblExportPositionOrder.Location = new System.Drawing.Point(222, 3);
            this.lblExportPositionOrder.Name = "lblExportPositionOrder";
            this.lblExportPositionOrder.Size = new System.Drawing.Size(111, 13);
            this.lblExportPositionOrder.TabIndex = 1;
            this.lblExportPositionOrder.Text = "Vrstni red izvoza pozicij";
            // 
            // cbeExportPositionOrder
            // 
            this.cbeExportPositionOrder.Location = new System.Drawing.Point(0, 0);
            this.cbeExportPositionOrder.Name = "cbeExportPositionOrder";
            this.cbeExportPositionOrder.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbeExportPositionOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeExportPositionOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeExportPositionOrder.Size = new System.Drawing.Size(216, 20);
            this.cbeExportPositionOrder.TabIndex = 0;
            this.cbeExportPositionOrder.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeExportPositionOrder_EditValueChanging);
            // 
            // ceChangeLinkedWorkOrderStatus
            // 
            this.ceChangeLinkedWorkOrderStatus.Location = new System.Drawing.Point(24, 222);
            this.ceChangeLinkedWorkOrderStatus.Name = "ceChangeLinkedWorkOrderStatus";
            this.ceChangeLinkedWorkOrderStatus.Properties.Caption = "Spremeni status povezanim delovnim nalogom";
            this.ceChangeLinkedWorkOrderStatus.Size = new System.Drawing.Size(942, 19);
            this.ceChangeLinkedWorkOrderStatus.StyleController = this.layoutControl3;
            this.ceChangeLinkedWorkOrderStatus.TabIndex = 25;
            this.ceChangeLinkedWorkOrderStatus.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceChangeLinkedWorkOrderStatus_EditValueChanging);
            // 
            // ceDisableAutomaticPostingInErp
            // 
            this.ceDisableAutomaticPostingInErp.Location = new System.Drawing.Point(24, 199);
            this.ceDisableAutomaticPostingInErp.Name = "ceDisableAutomaticPostingInErp";
            this.ceDisableAutomaticPostingInErp.Properties.Caption = "Izklopi samodejno knjiženje zaloge v računovodskem programu";
            this.ceDisableAutomaticPostingInErp.Size = new System.Drawing.Size(942, 19);
            this.ceDisableAutomaticPostingInErp.StyleController = this.layoutControl3;
            this.ceDisableAutomaticPostingInErp.TabIndex = 24;
            this.ceDisableAutomaticPostingInErp.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDisableAutomaticPostingInErp_EditValueChanging);
            // 
            // ceCloseErpDocumentOnExport
            // 
            this.ceCloseErpDocumentOnExport.Location = new System.Drawing.Point(24, 176);
            this.ceCloseErpDocumentOnExport.Name = "ceCloseErpDocumentOnExport";
            this.ceCloseErpDocumentOnExport.Properties.Caption = "Zaključi dokument v računovodskem programu";
            this.ceCloseErpDocumentOnExport.Size = new System.Drawing.Size(942, 19);
            this.ceCloseErpDocumentOnExport.StyleController = this.layoutControl3;
            this.ceCloseErpDocumentOnExport.TabIndex = 23;
            this.ceCloseErpDocumentOnExport.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceCloseErpDocumentOnExport_EditValueChanging);
            // 
            // ceBlockExport
            // 
            this.ceBlockExport.Location = new System.Drawing.Point(24, 130);
            this.ceBlockExport.Name = "ceBlockExport";
            this.ceBlockExport.Properties.Caption = "Blokiraj izvoz v ERP";
            this.ceBlockExport.Size = new System.Drawing.Size(942, 19);
            this.ceBlockExport.StyleController = this.layoutControl3;
            this.ceBlockExport.TabIndex = 22;
            this.ceBlockExport.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceBlockExport_EditValueChanging);
            // 
            // ceDefaultOrderConfirmStatus
            // 
            this.ceDefaultOrderConfirmStatus.EditValue = true;
            this.ceDefaultOrderConfirmStatus.Location = new System.Drawing.Point(24, 42);
            this.ceDefaultOrderConfirmStatus.Name = "ceDefaultOrderConfirmStatus";
            this.ceDefaultOrderConfirmStatus.Properties.Caption = "Naročila ob uvozu dobijo privzeto potrjen status";
            this.ceDefaultOrderConfirmStatus.Size = new System.Drawing.Size(942, 19);
            this.ceDefaultOrderConfirmStatus.StyleController = this.layoutControl3;
            this.ceDefaultOrderConfirmStatus.TabIndex = 4;
            this.ceDefaultOrderConfirmStatus.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDefaultOrderConfirmStatus_EditValueChanging);
            // 
            // ceConvertReceiveToSaleOnExport
            // 
            this.ceConvertReceiveToSaleOnExport.Location = new System.Drawing.Point(24, 153);
            this.ceConvertReceiveToSaleOnExport.Name = "ceConvertReceiveToSaleOnExport";
            this.ceConvertReceiveToSaleOnExport.Properties.Caption = "Izvozi prevzem kot izdajo / izdajo kot prevzem z negativnimi količinami (vračila)" +
    "";
            this.ceConvertReceiveToSaleOnExport.Size = new System.Drawing.Size(942, 19);
            this.ceConvertReceiveToSaleOnExport.StyleController = this.layoutControl3;
            this.ceConvertReceiveToSaleOnExport.TabIndex = 5;
            this.ceConvertReceiveToSaleOnExport.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceConvertReceiveToSaleOnExport_EditValueChanging);
            // 
            // ceSaopShipping
            // 
            this.ceSaopShipping.Location = new System.Drawing.Point(24, 245);
            this.ceSaopShipping.Name = "ceSaopShipping";
            this.ceSaopShipping.Properties.Caption = "SAOP: samodejno kreiraj račun ob izvozu odpreme";
            this.ceSaopShipping.Size = new System.Drawing.Size(942, 19);
            this.ceSaopShipping.StyleController = this.layoutControl3;
            this.ceSaopShipping.TabIndex = 26;
            this.ceSaopShipping.Visible = false;
            this.ceSaopShipping.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceSaopShipping_EditValueChanging);
            // 
            // ceImportEmptyDocument
            // 
            this.ceImportEmptyDocument.Location = new System.Drawing.Point(24, 65);
            this.ceImportEmptyDocument.Name = "ceImportEmptyDocument";
            this.ceImportEmptyDocument.Properties.Caption = "Uvoz praznih dokumentov";
            this.ceImportEmptyDocument.Size = new System.Drawing.Size(942, 19);
            this.ceImportEmptyDocument.StyleController = this.layoutControl3;
            this.ceImportEmptyDocument.TabIndex = 28;
            this.ceImportEmptyDocument.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceImportEmptyDocument_EditValueChanging);
            // 
            // ceExportDocumentNoteToSaopWorkOrder
            // 
            this.ceExportDocumentNoteToSaopWorkOrder.Location = new System.Drawing.Point(24, 291);
            this.ceExportDocumentNoteToSaopWorkOrder.Name = "ceExportDocumentNoteToSaopWorkOrder";
            this.ceExportDocumentNoteToSaopWorkOrder.Properties.Caption = "SAOP: Izvozi opombo dokumenta v polje delovni nalog";
            this.ceExportDocumentNoteToSaopWorkOrder.Size = new System.Drawing.Size(942, 19);
            this.ceExportDocumentNoteToSaopWorkOrder.StyleController = this.layoutControl3;
            this.ceExportDocumentNoteToSaopWorkOrder.TabIndex = 31;
            this.ceExportDocumentNoteToSaopWorkOrder.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceExportDocumentNoteToSaopWorkOrder_EditValueChanging);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.groupExport,
            this.groupImport,
            this.emptySpaceItem3});
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(990, 435);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // groupExport
            // 
            this.groupExport.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem29,
            this.lciSaopShipping,
            this.layoutControlItem30,
            this.layoutControlItem32,
            this.layoutControlItem35});
            this.groupExport.Location = new System.Drawing.Point(0, 88);
            this.groupExport.Name = "groupExport";
            this.groupExport.Size = new System.Drawing.Size(970, 251);
            this.groupExport.Text = "Izvoz";
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.ceBlockExport;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(946, 23);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.ceConvertReceiveToSaleOnExport;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(946, 23);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.ceCloseErpDocumentOnExport;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(946, 23);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.ceDisableAutomaticPostingInErp;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(946, 23);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.ceChangeLinkedWorkOrderStatus;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(946, 23);
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // lciSaopShipping
            // 
            this.lciSaopShipping.Control = this.ceSaopShipping;
            this.lciSaopShipping.Location = new System.Drawing.Point(0, 115);
            this.lciSaopShipping.Name = "lciSaopShipping";
            this.lciSaopShipping.Size = new System.Drawing.Size(946, 23);
            this.lciSaopShipping.Text = "SAOP: samodejno kreiraj račun ob izvozu odpreme";
            this.lciSaopShipping.TextSize = new System.Drawing.Size(0, 0);
            this.lciSaopShipping.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.panelControl3;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 184);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(946, 25);
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.ceExportPositionNoteToSaopWorkOrder;
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(946, 23);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.ceExportDocumentNoteToSaopWorkOrder;
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 161);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(946, 23);
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextVisible = false;
            // 
            // groupImport
            // 
            this.groupImport.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem31});
            this.groupImport.Location = new System.Drawing.Point(0, 0);
            this.groupImport.Name = "groupImport";
            this.groupImport.Size = new System.Drawing.Size(970, 88);
            this.groupImport.Text = "Uvoz";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ceDefaultOrderConfirmStatus;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(946, 23);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.ceImportEmptyDocument;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(946, 23);
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 339);
        }
    }
}
