namespace WMS.Manager.Settings
{
    partial class EditDocument
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            //
            // ceImportEmptyDocument
            //
            this.ceImportEmptyDocument.StyleController = this.layoutControl3;
            this.ceImportEmptyDocument.TabIndex = 28;
            this.ceImportEmptyDocument.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceImportEmptyDocument_EditValueChanging);
            //
            // ceExportDocumentNoteToSaopWorkOrder
            //
            this.ceExportDocumentNoteToSaopWorkOrder.Location = new System.Drawing.Point(24, 306);
            this.ceExportDocumentNoteToSaopWorkOrder.Name = "ceExportDocumentNoteToSaopWorkOrder";
            this.ceExportDocumentNoteToSaopWorkOrder.Properties.Caption = "SAOP: Izvozi opombo dokumenta v polje delovni nalog";
            this.ceExportDocumentNoteToSaopWorkOrder.Size = new System.Drawing.Size(1147, 20);
            this.ceExportDocumentNoteToSaopWorkOrder.StyleController = this.layoutControl3;
            this.ceExportDocumentNoteToSaopWorkOrder.TabIndex = 31;
            this.ceExportDocumentNoteToSaopWorkOrder.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceExportDocumentNoteToSaopWorkOrder_EditValueChanging);
            //
            // teAddWarehouseReceipt
            //
            this.teAddWarehouseReceipt.Location = new System.Drawing.Point(327, 378);
            this.teAddWarehouseReceipt.Name = "teAddWarehouseReceipt";
            this.teAddWarehouseReceipt.Size = new System.Drawing.Size(844, 20);
            this.teAddWarehouseReceipt.StyleController = this.layoutControl3;
            this.teAddWarehouseReceipt.TabIndex = 33;
            this.teAddWarehouseReceipt.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.teAddWarehouseReceipt_EditValueChanging);
            //
            // teDocumentTypeForAddDocument
            //
            this.teDocumentTypeForAddDocument.Location = new System.Drawing.Point(327, 402);
            this.teDocumentTypeForAddDocument.Name = "teDocumentTypeForAddDocument";
            this.teDocumentTypeForAddDocument.Size = new System.Drawing.Size(844, 20);
            this.teDocumentTypeForAddDocument.StyleController = this.layoutControl3;
            this.teDocumentTypeForAddDocument.TabIndex = 33;
            this.teDocumentTypeForAddDocument.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.teDocumentTypeForAddDocument_EditValueChanging);
            //
            // layoutControlGroup3
            //
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.groupExport,
            this.groupImport,
            this.emptySpaceItem3});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1195, 582);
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
            this.layoutControlItem35,
            this.layoutControlItem38,
            this.lciNextWarehouseMove,
            this.lciAddWarehouseReceipt,
            this.lciDocumentTypeForAddDocument,
            this.layoutControlItem39});
            this.groupExport.Location = new System.Drawing.Point(0, 93);
            this.groupExport.Name = "groupExport";
            this.groupExport.Size = new System.Drawing.Size(1175, 440);
            this.groupExport.Text = "Izvoz";
            //
            // layoutControlItem24
            //
            this.layoutControlItem24.Control = this.ceBlockExport;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            //
            // layoutControlItem25
            //
            this.layoutControlItem25.Control = this.ceConvertReceiveToSaleOnExport;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            //
            // layoutControlItem26
            //
            this.layoutControlItem26.Control = this.ceCloseErpDocumentOnExport;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            //
            // layoutControlItem27
            //
            this.layoutControlItem27.Control = this.ceDisableAutomaticPostingInErp;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            //
            // layoutControlItem29
            //
            this.layoutControlItem29.Control = this.ceChangeLinkedWorkOrderStatus;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            //
            // lciSaopShipping
            //
            this.lciSaopShipping.Control = this.ceSaopShipping;
            this.lciSaopShipping.Location = new System.Drawing.Point(0, 120);
            this.lciSaopShipping.Name = "lciSaopShipping";
            this.lciSaopShipping.Size = new System.Drawing.Size(1151, 24);
            this.lciSaopShipping.Text = "SAOP: samodejno kreiraj račun ob izvozu odpreme";
            this.lciSaopShipping.TextSize = new System.Drawing.Size(0, 0);
            this.lciSaopShipping.TextVisible = false;
            //
            // layoutControlItem30
            //
            this.layoutControlItem30.Control = this.panelControl3;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 312);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(1151, 83);
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            //
            // layoutControlItem32
            //
            this.layoutControlItem32.Control = this.ceExportPositionNoteToSaopWorkOrder;
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            //
            // layoutControlItem35
            //
            this.layoutControlItem35.Control = this.ceExportDocumentNoteToSaopWorkOrder;
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextVisible = false;
            //
            // layoutControlItem38
            //
            this.layoutControlItem38.Control = this.ceExportDocumentAsIssueWithConsignmentWarehouse;
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextVisible = false;
            //
            // lciNextWarehouseMove
            //
            this.lciNextWarehouseMove.Control = this.teNextWarehouseMove;
            this.lciNextWarehouseMove.Location = new System.Drawing.Point(0, 288);
            this.lciNextWarehouseMove.Name = "lciNextWarehouseMove";
            this.lciNextWarehouseMove.Size = new System.Drawing.Size(1151, 24);
            this.lciNextWarehouseMove.Text = "Pantheon: ERP tip naslednjega dokumenta:";
            this.lciNextWarehouseMove.TextSize = new System.Drawing.Size(291, 13);
            //
            // lciAddWarehouseReceipt
            //
            this.lciAddWarehouseReceipt.Control = this.teAddWarehouseReceipt;
            this.lciAddWarehouseReceipt.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lciAddWarehouseReceipt.CustomizationFormText = "Pantheon: ERP tip naslednjega dokumenta:";
            this.lciAddWarehouseReceipt.Location = new System.Drawing.Point(0, 240);
            this.lciAddWarehouseReceipt.Name = "lciAddWarehouseReceipt";
            this.lciAddWarehouseReceipt.Size = new System.Drawing.Size(1151, 24);
            this.lciAddWarehouseReceipt.Text = "SAOP: Dodajanje skladiščnega potrdila po delovnem nalogu";
            this.lciAddWarehouseReceipt.TextSize = new System.Drawing.Size(291, 13);
            //
            // lciDocumentTypeForAddDocument
            //
            this.lciDocumentTypeForAddDocument.Control = this.teDocumentTypeForAddDocument;
            this.lciDocumentTypeForAddDocument.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lciDocumentTypeForAddDocument.CustomizationFormText = "Pantheon: ERP tip naslednjega dokumenta:";
            this.lciDocumentTypeForAddDocument.Location = new System.Drawing.Point(0, 264);
            this.lciDocumentTypeForAddDocument.Name = "lciDocumentTypeForAddDocument";
            this.lciDocumentTypeForAddDocument.Size = new System.Drawing.Size(1151, 24);
            this.lciDocumentTypeForAddDocument.Text = "SAOP: tip dokumenta za dodajanje podpisanih POD dobavnic";
            this.lciDocumentTypeForAddDocument.TextSize = new System.Drawing.Size(291, 13);
            //
            // layoutControlItem39
            //
            this.layoutControlItem39.Control = this.ceOverwriteSAOPDocumentWithPOD;
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem39.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem39.TextVisible = false;
            //
            // groupImport
            //
            this.groupImport.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem31});
            this.groupImport.Location = new System.Drawing.Point(0, 0);
            this.groupImport.Name = "groupImport";
            this.groupImport.Size = new System.Drawing.Size(1175, 93);
            this.groupImport.Text = "Uvoz";
            //
            // layoutControlItem6
            //
            this.layoutControlItem6.Control = this.ceDefaultOrderConfirmStatus;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            //
            // layoutControlItem31
            //
            this.layoutControlItem31.Control = this.ceImportEmptyDocument;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(1151, 24);
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            //
            // emptySpaceItem3
            //
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 533);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(1175, 29);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            //
            // tabCustomFields
            //
            this.tabCustomFields.Caption = "Prosta polja";
            this.tabCustomFields.Controls.Add(this.layoutControl4);
            this.tabCustomFields.Name = "tabCustomFields";
            this.tabCustomFields.Size = new System.Drawing.Size(1195, 582);
            //
            // layoutControl4
            //
            this.layoutControl4.Controls.Add(this.ceCF1DateSelectionObligatory);
            this.layoutControl4.Controls.Add(this.ceCF2DateSelection);
            this.layoutControl4.Controls.Add(this.ceCF2DateSelectionObligatory);
            this.layoutControl4.Controls.Add(this.ceCF1DateSelection);
            this.layoutControl4.Controls.Add(this.ceCF2Obligatory);
            this.layoutControl4.Controls.Add(this.ceCF2Editable);
            this.layoutControl4.Controls.Add(this.ceCF2Visible);
            this.layoutControl4.Controls.Add(this.etCF2Name);
            this.layoutControl4.Controls.Add(this.ceCF1Editable);
            this.layoutControl4.Controls.Add(this.ceCF1Obligatory);
            this.layoutControl4.Controls.Add(this.ceCF1Visible);
            this.layoutControl4.Controls.Add(this.etCF1Name);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(1195, 582);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            //
            // ceCF1DateSelectionObligatory
            //
            this.ceCF1DateSelectionObligatory.Location = new System.Drawing.Point(1003, 12);
            this.ceCF1DateSelectionObligatory.Name = "ceCF1DateSelectionObligatory";
            this.ceCF1DateSelectionObligatory.Properties.Caption = "Obvezen datum";
            this.ceCF1DateSelectionObligatory.Size = new System.Drawing.Size(180, 20);
            this.ceCF1DateSelectionObligatory.StyleController = this.layoutControl4;
            this.ceCF1DateSelectionObligatory.TabIndex = 10;
            //
            // ceCF2DateSelection
            //
            this.ceCF2DateSelection.Location = new System.Drawing.Point(837, 36);
            this.ceCF2DateSelection.Name = "ceCF2DateSelection";
            this.ceCF2DateSelection.Properties.Caption = "Izbira datuma";
            this.ceCF2DateSelection.Size = new System.Drawing.Size(162, 20);
            this.ceCF2DateSelection.StyleController = this.layoutControl4;
            this.ceCF2DateSelection.TabIndex = 9;
            this.ceCF2DateSelection.CheckedChanged += new System.EventHandler(this.ceCF2DateSelection_CheckedChanged);
            //
            // ceCF2DateSelectionObligatory
            //
            this.ceCF2DateSelectionObligatory.Location = new System.Drawing.Point(1003, 36);
            this.ceCF2DateSelectionObligatory.Name = "ceCF2DateSelectionObligatory";
            this.ceCF2DateSelectionObligatory.Properties.Caption = "Obvezen datum";
            this.ceCF2DateSelectionObligatory.Size = new System.Drawing.Size(180, 20);
            this.ceCF2DateSelectionObligatory.StyleController = this.layoutControl4;
            this.ceCF2DateSelectionObligatory.TabIndex = 11;
            //
            // ceCF1DateSelection
            //
            this.ceCF1DateSelection.Location = new System.Drawing.Point(837, 12);
            this.ceCF1DateSelection.Name = "ceCF1DateSelection";
            this.ceCF1DateSelection.Properties.Caption = "Izbira datuma";
            this.ceCF1DateSelection.Size = new System.Drawing.Size(162, 20);
            this.ceCF1DateSelection.StyleController = this.layoutControl4;
            this.ceCF1DateSelection.TabIndex = 4;
            this.ceCF1DateSelection.CheckedChanged += new System.EventHandler(this.ceCF1DateSelection_CheckedChanged);
            //
            // ceCF2Obligatory
            //
            this.ceCF2Obligatory.Location = new System.Drawing.Point(713, 36);
            this.ceCF2Obligatory.Name = "ceCF2Obligatory";
            this.ceCF2Obligatory.Properties.Caption = "Obvezno";
            this.ceCF2Obligatory.Size = new System.Drawing.Size(120, 20);
            this.ceCF2Obligatory.StyleController = this.layoutControl4;
            this.ceCF2Obligatory.TabIndex = 8;
            //
            // ceCF2Editable
            //
            this.ceCF2Editable.Location = new System.Drawing.Point(592, 36);
            this.ceCF2Editable.Name = "ceCF2Editable";
            this.ceCF2Editable.Properties.Caption = "Urejanje";
            this.ceCF2Editable.Size = new System.Drawing.Size(117, 20);
            this.ceCF2Editable.StyleController = this.layoutControl4;
            this.ceCF2Editable.TabIndex = 7;
            this.ceCF2Editable.CheckedChanged += new System.EventHandler(this.ceCF2Editable_CheckedChanged);
            //
            // ceCF2Visible
            //
            this.ceCF2Visible.Location = new System.Drawing.Point(499, 36);
            this.ceCF2Visible.Name = "ceCF2Visible";
            this.ceCF2Visible.Properties.Caption = "Vidno";
            this.ceCF2Visible.Size = new System.Drawing.Size(89, 20);
            this.ceCF2Visible.StyleController = this.layoutControl4;
            this.ceCF2Visible.TabIndex = 6;
            //
            // etCF2Name
            //
            this.etCF2Name.Location = new System.Drawing.Point(85, 36);
            this.etCF2Name.Name = "etCF2Name";
            this.etCF2Name.Size = new System.Drawing.Size(410, 20);
            this.etCF2Name.StyleController = this.layoutControl4;
            this.etCF2Name.TabIndex = 5;
            //
            // ceCF1Editable
            //
            this.ceCF1Editable.Location = new System.Drawing.Point(592, 12);
            this.ceCF1Editable.Name = "ceCF1Editable";
            this.ceCF1Editable.Properties.Caption = "Urejanje";
            this.ceCF1Editable.Size = new System.Drawing.Size(117, 20);
            this.ceCF1Editable.StyleController = this.layoutControl4;
            this.ceCF1Editable.TabIndex = 2;
            this.ceCF1Editable.CheckedChanged += new System.EventHandler(this.ceCF1Editable_CheckedChanged);
            //
            // ceCF1Obligatory
            //
            this.ceCF1Obligatory.Location = new System.Drawing.Point(713, 12);
            this.ceCF1Obligatory.Name = "ceCF1Obligatory";
            this.ceCF1Obligatory.Properties.Caption = "Obvezno";
            this.ceCF1Obligatory.Size = new System.Drawing.Size(120, 20);
            this.ceCF1Obligatory.StyleController = this.layoutControl4;
            this.ceCF1Obligatory.TabIndex = 3;
            //
            // ceCF1Visible
            //
            this.ceCF1Visible.Location = new System.Drawing.Point(499, 12);
            this.ceCF1Visible.Name = "ceCF1Visible";
            this.ceCF1Visible.Properties.Caption = "Vidno";
            this.ceCF1Visible.Size = new System.Drawing.Size(89, 20);
            this.ceCF1Visible.StyleController = this.layoutControl4;
            this.ceCF1Visible.TabIndex = 1;
            //
            // etCF1Name
            //
            this.etCF1Name.Location = new System.Drawing.Point(85, 12);
            this.etCF1Name.Name = "etCF1Name";
            this.etCF1Name.Size = new System.Drawing.Size(410, 20);
            this.etCF1Name.StyleController = this.layoutControl4;
            this.etCF1Name.TabIndex = 0;
            //
            // layoutControlGroup4
            //
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCustomField1Name,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.lciCustomField2Name,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem18,
            this.layoutControlItem19});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(1195, 582);
            this.layoutControlGroup4.TextVisible = false;
            //
            // lciCustomField1Name
            //
            this.lciCustomField1Name.Control = this.etCF1Name;
            this.lciCustomField1Name.Location = new System.Drawing.Point(0, 0);
            this.lciCustomField1Name.Name = "lciCustomField1Name";
            this.lciCustomField1Name.Size = new System.Drawing.Size(487, 24);
            this.lciCustomField1Name.Text = "Naziv polja 1";
            this.lciCustomField1Name.TextSize = new System.Drawing.Size(61, 13);
            //
            // layoutControlItem11
            //
            this.layoutControlItem11.Control = this.ceCF1Visible;
            this.layoutControlItem11.Location = new System.Drawing.Point(487, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(93, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            //
            // layoutControlItem13
            //
            this.layoutControlItem13.Control = this.ceCF1Obligatory;
            this.layoutControlItem13.Location = new System.Drawing.Point(701, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(124, 24);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            //
            // layoutControlItem14
            //
            this.layoutControlItem14.Control = this.ceCF1Editable;
            this.layoutControlItem14.Location = new System.Drawing.Point(580, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(121, 24);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            //
            // lciCustomField2Name
            //
            this.lciCustomField2Name.Control = this.etCF2Name;
            this.lciCustomField2Name.Location = new System.Drawing.Point(0, 24);
            this.lciCustomField2Name.Name = "lciCustomField2Name";
            this.lciCustomField2Name.Size = new System.Drawing.Size(487, 538);
            this.lciCustomField2Name.Text = "Naziv polja 2";
            this.lciCustomField2Name.TextSize = new System.Drawing.Size(61, 13);
            //
            // layoutControlItem15
            //
            this.layoutControlItem15.Control = this.ceCF2Visible;
            this.layoutControlItem15.Location = new System.Drawing.Point(487, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(93, 538);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            //
            // layoutControlItem16
            //
            this.layoutControlItem16.Control = this.ceCF2Editable;
            this.layoutControlItem16.Location = new System.Drawing.Point(580, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(121, 538);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            //
            // layoutControlItem17
            //
            this.layoutControlItem17.Control = this.ceCF2Obligatory;
            this.layoutControlItem17.Location = new System.Drawing.Point(701, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(124, 538);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            //
            // layoutControlItem10
            //
            this.layoutControlItem10.Control = this.ceCF1DateSelection;
            this.layoutControlItem10.Location = new System.Drawing.Point(825, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(166, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            //
            // layoutControlItem12
            //
            this.layoutControlItem12.Control = this.ceCF2DateSelection;
            this.layoutControlItem12.Location = new System.Drawing.Point(825, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(166, 538);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            //
            // layoutControlItem18
            //
            this.layoutControlItem18.Control = this.ceCF1DateSelectionObligatory;
            this.layoutControlItem18.Location = new System.Drawing.Point(991, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            //
            // layoutControlItem19
            //
            this.layoutControlItem19.Control = this.ceCF2DateSelectionObligatory;
            this.layoutControlItem19.Location = new System.Drawing.Point(991, 24);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(184, 538);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            //
            // tabCustomView
            //
            this.tabCustomView.Caption = "Prikaz po meri";
            this.tabCustomView.Controls.Add(this.gcCustomViewProduct);
            this.tabCustomView.Name = "tabCustomView";
            this.tabCustomView.Size = new System.Drawing.Size(1195, 582);
            //
            // gcCustomViewProduct
            //
            this.gcCustomViewProduct.Controls.Add(this.layoutControl6);
            this.gcCustomViewProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCustomViewProduct.Location = new System.Drawing.Point(0, 0);
            this.gcCustomViewProduct.Name = "gcCustomViewProduct";
            this.gcCustomViewProduct.Size = new System.Drawing.Size(1195, 582);
            this.gcCustomViewProduct.TabIndex = 1;
            this.gcCustomViewProduct.Text = "Izdelek";
            //
            // layoutControl6
            //
            this.layoutControl6.Controls.Add(this.ceProductCustomField3Enabled);
            this.layoutControl6.Controls.Add(this.ceProductCustomField2Enabled);
            this.layoutControl6.Controls.Add(this.ceProductCustomField1Enabled);
            this.layoutControl6.Controls.Add(this.cbProductCustomField1);
            this.layoutControl6.Controls.Add(this.cbProductCustomField2);
            this.layoutControl6.Controls.Add(this.cbProductCustomField3);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Location = new System.Drawing.Point(2, 23);
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(3190, 352, 650, 400);
            this.layoutControl6.Root = this.layoutControlGroup5;
            this.layoutControl6.Size = new System.Drawing.Size(1191, 557);
            this.layoutControl6.TabIndex = 9;
            this.layoutControl6.Text = "layoutControl6";
            //
            // ceProductCustomField3Enabled
            //
            this.ceProductCustomField3Enabled.Location = new System.Drawing.Point(2, 50);
            this.ceProductCustomField3Enabled.Name = "ceProductCustomField3Enabled";
            this.ceProductCustomField3Enabled.Properties.Caption = "Prikaži";
            this.ceProductCustomField3Enabled.Size = new System.Drawing.Size(173, 20);
            this.ceProductCustomField3Enabled.StyleController = this.layoutControl6;
            this.ceProductCustomField3Enabled.TabIndex = 10;
            this.ceProductCustomField3Enabled.CheckedChanged += new System.EventHandler(this.CeProductCustomField3Enabled_CheckedChanged);
            //
            // ceProductCustomField2Enabled
            //
            this.ceProductCustomField2Enabled.Location = new System.Drawing.Point(2, 26);
            this.ceProductCustomField2Enabled.Name = "ceProductCustomField2Enabled";
            this.ceProductCustomField2Enabled.Properties.Caption = "Prikaži";
            this.ceProductCustomField2Enabled.Size = new System.Drawing.Size(173, 20);
            this.ceProductCustomField2Enabled.StyleController = this.layoutControl6;
            this.ceProductCustomField2Enabled.TabIndex = 9;
            this.ceProductCustomField2Enabled.CheckedChanged += new System.EventHandler(this.CeProductCustomField2Enabled_CheckedChanged);
            //
            // ceProductCustomField1Enabled
            //
            this.ceProductCustomField1Enabled.Location = new System.Drawing.Point(2, 2);
            this.ceProductCustomField1Enabled.Name = "ceProductCustomField1Enabled";
            this.ceProductCustomField1Enabled.Properties.Caption = "Prikaži";
            this.ceProductCustomField1Enabled.Size = new System.Drawing.Size(173, 20);
            this.ceProductCustomField1Enabled.StyleController = this.layoutControl6;
            this.ceProductCustomField1Enabled.TabIndex = 8;
            this.ceProductCustomField1Enabled.CheckedChanged += new System.EventHandler(this.CeProductCustomField1Enabled_CheckedChanged);
            //
            // cbProductCustomField1
            //
            this.cbProductCustomField1.Location = new System.Drawing.Point(263, 2);
            this.cbProductCustomField1.Name = "cbProductCustomField1";
            this.cbProductCustomField1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProductCustomField1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbProductCustomField1.Size = new System.Drawing.Size(926, 20);
            this.cbProductCustomField1.StyleController = this.layoutControl6;
            this.cbProductCustomField1.TabIndex = 4;
            this.cbProductCustomField1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.CbProductCustomField1_EditValueChanging);
            //
            // cbProductCustomField2
            //
            this.cbProductCustomField2.Location = new System.Drawing.Point(263, 26);
            this.cbProductCustomField2.Name = "cbProductCustomField2";
            this.cbProductCustomField2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProductCustomField2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbProductCustomField2.Size = new System.Drawing.Size(926, 20);
            this.cbProductCustomField2.StyleController = this.layoutControl6;
            this.cbProductCustomField2.TabIndex = 5;
            this.cbProductCustomField2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.CbProductCustomField2_EditValueChanging);
            //
            // cbProductCustomField3
            //
            this.cbProductCustomField3.Location = new System.Drawing.Point(263, 50);
            this.cbProductCustomField3.Name = "cbProductCustomField3";
            this.cbProductCustomField3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProductCustomField3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbProductCustomField3.Size = new System.Drawing.Size(926, 20);
            this.cbProductCustomField3.StyleController = this.layoutControl6;
            this.cbProductCustomField3.TabIndex = 6;
            this.cbProductCustomField3.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.CbProductCustomField3_EditValueChanging);
            //
            // layoutControlGroup5
            //
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.emptySpaceItem2,
            this.lciProductCustomField1,
            this.layoutControlItem22,
            this.lciProductCustomField2,
            this.layoutControlItem23,
            this.lciProductCustomField3});
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(1191, 557);
            this.layoutControlGroup5.TextVisible = false;
            //
            // layoutControlItem21
            //
            this.layoutControlItem21.Control = this.ceProductCustomField1Enabled;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            //
            // emptySpaceItem2
            //
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(1191, 485);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            //
            // lciProductCustomField1
            //
            this.lciProductCustomField1.Control = this.cbProductCustomField1;
            this.lciProductCustomField1.CustomizationFormText = "Zgornje polje";
            this.lciProductCustomField1.Location = new System.Drawing.Point(177, 0);
            this.lciProductCustomField1.Name = "lciProductCustomField1";
            this.lciProductCustomField1.Size = new System.Drawing.Size(1014, 24);
            this.lciProductCustomField1.Text = "Zgornje polje";
            this.lciProductCustomField1.TextSize = new System.Drawing.Size(72, 13);
            //
            // layoutControlItem22
            //
            this.layoutControlItem22.Control = this.ceProductCustomField2Enabled;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            //
            // lciProductCustomField2
            //
            this.lciProductCustomField2.Control = this.cbProductCustomField2;
            this.lciProductCustomField2.CustomizationFormText = "Sredinsko polje";
            this.lciProductCustomField2.Location = new System.Drawing.Point(177, 24);
            this.lciProductCustomField2.Name = "lciProductCustomField2";
            this.lciProductCustomField2.Size = new System.Drawing.Size(1014, 24);
            this.lciProductCustomField2.Text = "Sredinsko polje";
            this.lciProductCustomField2.TextSize = new System.Drawing.Size(72, 13);
            //
            // layoutControlItem23
            //
            this.layoutControlItem23.Control = this.ceProductCustomField3Enabled;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            //
            // lciProductCustomField3
            //
            this.lciProductCustomField3.Control = this.cbProductCustomField3;
            this.lciProductCustomField3.CustomizationFormText = "Spodnje polje";
            this.lciProductCustomField3.Location = new System.Drawing.Point(177, 48);
            this.lciProductCustomField3.Name = "lciProductCustomField3";
            this.lciProductCustomField3.Size = new System.Drawing.Size(1014, 24);
            this.lciProductCustomField3.Text = "Spodnje polje";
            this.lciProductCustomField3.TextSize = new System.Drawing.Size(72, 13);
            //
            // tabScanSettings_obsolete
            //
            this.tabScanSettings_obsolete.Caption = "Skeniranje (staro)";
            this.tabScanSettings_obsolete.Controls.Add(this.pcScanning);
            this.tabScanSettings_obsolete.Name = "tabScanSettings_obsolete";
            this.tabScanSettings_obsolete.Size = new System.Drawing.Size(1195, 582);
            //
            // pcScanning
            //
            this.pcScanning.Controls.Add(this.gcWhenScannedAddAmount);
            this.pcScanning.Controls.Add(this.gcScannedCodeReflection);
            this.pcScanning.Controls.Add(this.ceAddPackAmountToPosition);
            this.pcScanning.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcScanning.Location = new System.Drawing.Point(0, 0);
            this.pcScanning.Name = "pcScanning";
            this.pcScanning.Size = new System.Drawing.Size(1195, 135);
            this.pcScanning.TabIndex = 0;
            //
            // gcWhenScannedAddAmount
            //
            this.gcWhenScannedAddAmount.Controls.Add(this.ceAddAmountInPackingWhenScannedObsolete);
            this.gcWhenScannedAddAmount.Controls.Add(this.ceAddAmountInGs1WhenScannedObsolete);
            this.gcWhenScannedAddAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWhenScannedAddAmount.Location = new System.Drawing.Point(408, 2);
            this.gcWhenScannedAddAmount.Name = "gcWhenScannedAddAmount";
            this.gcWhenScannedAddAmount.Size = new System.Drawing.Size(785, 111);
            this.gcWhenScannedAddAmount.TabIndex = 4;
            this.gcWhenScannedAddAmount.Text = "Prištej količino iz";
            //
            // ceAddAmountInPackingWhenScannedObsolete
            //
            this.ceAddAmountInPackingWhenScannedObsolete.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceAddAmountInPackingWhenScannedObsolete.Location = new System.Drawing.Point(2, 43);
            this.ceAddAmountInPackingWhenScannedObsolete.Name = "ceAddAmountInPackingWhenScannedObsolete";
            this.ceAddAmountInPackingWhenScannedObsolete.Properties.Caption = "Pakiranju";
            this.ceAddAmountInPackingWhenScannedObsolete.Size = new System.Drawing.Size(781, 20);
            this.ceAddAmountInPackingWhenScannedObsolete.TabIndex = 2;
            this.ceAddAmountInPackingWhenScannedObsolete.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddAmountInPackingWhenScannedObsolete_EditValueChanging);
            //
            // ceAddAmountInGs1WhenScannedObsolete
            //
            this.ceAddAmountInGs1WhenScannedObsolete.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceAddAmountInGs1WhenScannedObsolete.Location = new System.Drawing.Point(2, 23);
            this.ceAddAmountInGs1WhenScannedObsolete.Name = "ceAddAmountInGs1WhenScannedObsolete";
            this.ceAddAmountInGs1WhenScannedObsolete.Properties.Caption = "GS1";
            this.ceAddAmountInGs1WhenScannedObsolete.Size = new System.Drawing.Size(781, 20);
            this.ceAddAmountInGs1WhenScannedObsolete.TabIndex = 1;
            this.ceAddAmountInGs1WhenScannedObsolete.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddAmountInGs1WhenScannedObsolete_EditValueChanging);
            //
            // gcScannedCodeReflection
            //
            this.gcScannedCodeReflection.Controls.Add(this.rgScannedCodeReflection);
            this.gcScannedCodeReflection.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcScannedCodeReflection.Location = new System.Drawing.Point(2, 2);
            this.gcScannedCodeReflection.Name = "gcScannedCodeReflection";
            this.gcScannedCodeReflection.Size = new System.Drawing.Size(406, 111);
            this.gcScannedCodeReflection.TabIndex = 3;
            this.gcScannedCodeReflection.Text = "Skeniranje kode";
            //
            // rgScannedCodeReflection
            //
            this.rgScannedCodeReflection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgScannedCodeReflection.Location = new System.Drawing.Point(2, 23);
            this.rgScannedCodeReflection.Name = "rgScannedCodeReflection";
            this.rgScannedCodeReflection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgScannedCodeReflection.Properties.Appearance.Options.UseBackColor = true;
            this.rgScannedCodeReflection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgScannedCodeReflection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ADD_1_SCAN_IS_1_PIECE", "1 sken je 1 kos", true, "ADD_1_SCAN_IS_1_PIECE"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("USE_ONLY_FOR_ITEM_IDENTIFICATION", "Za identifikacijo artikla", true, "USE_ONLY_FOR_ITEM_IDENTIFICATION"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("FILL_THE_QUANTITY_WITH_THE_EXPECTED_QUANTITY", "Napolni s pričakovano količino", true, "FILL_THE_QUANTITY_WITH_THE_EXPECTED_QUANTITY")});
            this.rgScannedCodeReflection.Size = new System.Drawing.Size(402, 86);
            this.rgScannedCodeReflection.TabIndex = 0;
            this.rgScannedCodeReflection.EditValueChanged += new System.EventHandler(this.rgScannedCodeReflection_EditValueChanged);
            //
            // ceAddPackAmountToPosition
            //
            this.ceAddPackAmountToPosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ceAddPackAmountToPosition.Location = new System.Drawing.Point(2, 113);
            this.ceAddPackAmountToPosition.Name = "ceAddPackAmountToPosition";
            this.ceAddPackAmountToPosition.Properties.Caption = "Upoštevaj količino pakiranja ";
            this.ceAddPackAmountToPosition.Size = new System.Drawing.Size(1191, 20);
            this.ceAddPackAmountToPosition.StyleController = this.layoutControl1;
            this.ceAddPackAmountToPosition.TabIndex = 19;
            this.ceAddPackAmountToPosition.Visible = false;
            this.ceAddPackAmountToPosition.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddPackAmountToPosition_EditValueChanging);
            //
            // tabScanSettings
            //
            this.tabScanSettings.Caption = "Skeniranje";
            this.tabScanSettings.Controls.Add(this.pcScanTab1);
            this.tabScanSettings.Controls.Add(this.panelControl1);
            this.tabScanSettings.Name = "tabScanSettings";
            this.tabScanSettings.Size = new System.Drawing.Size(1195, 582);
            //
            // pcScanTab1
            //
            this.pcScanTab1.Controls.Add(this.cbLimitAmountByPackages);
            this.pcScanTab1.Controls.Add(this.lcLimitAmountByPackages);
            this.pcScanTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcScanTab1.Location = new System.Drawing.Point(0, 132);
            this.pcScanTab1.Name = "pcScanTab1";
            this.pcScanTab1.Size = new System.Drawing.Size(1195, 450);
            this.pcScanTab1.TabIndex = 2;
            //
            // cbLimitAmountByPackages
            //
            this.cbLimitAmountByPackages.Location = new System.Drawing.Point(5, 6);
            this.cbLimitAmountByPackages.Name = "cbLimitAmountByPackages";
            this.cbLimitAmountByPackages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLimitAmountByPackages.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLimitAmountByPackages.Size = new System.Drawing.Size(217, 20);
            this.cbLimitAmountByPackages.TabIndex = 1;
            this.cbLimitAmountByPackages.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbLimitAmountByPackages_EditValueChanging);
        }

        #endregion
    }
}
