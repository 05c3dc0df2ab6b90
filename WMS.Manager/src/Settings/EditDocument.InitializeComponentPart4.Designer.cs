using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WMS.Manager.Common;

namespace WMS.Manager.Settings
{
    public partial class EditDocument : XtraForm
    {
        /// <summary>
        /// Docked children stack in reverse Add order, so post labels sit at y=2 and the WMS group
        /// at y=220.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDocument));
            this.lcLimitAmountByPackages.Location = new System.Drawing.Point(228, 9);
            this.lcLimitAmountByPackages.Name = "lcLimitAmountByPackages";
            this.lcLimitAmountByPackages.Size = new System.Drawing.Size(165, 13);
            this.lcLimitAmountByPackages.TabIndex = 0;
            this.lcLimitAmountByPackages.Text = "Omejitev vnosa količine po paketih";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gcScanCode);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1195, 132);
            this.panelControl1.TabIndex = 1;
            // 
            // gcScanCode
            // 
            this.gcScanCode.Controls.Add(this.ceAddOnePiece);
            this.gcScanCode.Controls.Add(this.ceAddAmountInPackingWhenScanned);
            this.gcScanCode.Controls.Add(this.ceAddAmountInGs1WhenScanned);
            this.gcScanCode.Controls.Add(this.ceFillToTheExpectedQuantity);
            this.gcScanCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcScanCode.Location = new System.Drawing.Point(2, 2);
            this.gcScanCode.Name = "gcScanCode";
            this.gcScanCode.Size = new System.Drawing.Size(1191, 128);
            this.gcScanCode.TabIndex = 3;
            this.gcScanCode.Text = "Skeniranje kode";
            // 
            // ceAddOnePiece
            // 
            this.ceAddOnePiece.Location = new System.Drawing.Point(5, 98);
            this.ceAddOnePiece.Name = "ceAddOnePiece";
            this.ceAddOnePiece.Properties.Caption = "prištej +1 h količini";
            this.ceAddOnePiece.Size = new System.Drawing.Size(318, 20);
            this.ceAddOnePiece.TabIndex = 3;
            this.ceAddOnePiece.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddOnePiece_EditValueChanging);
            // 
            // ceAddAmountInPackingWhenScanned
            // 
            this.ceAddAmountInPackingWhenScanned.Location = new System.Drawing.Point(5, 73);
            this.ceAddAmountInPackingWhenScanned.Name = "ceAddAmountInPackingWhenScanned";
            this.ceAddAmountInPackingWhenScanned.Properties.Caption = "napolni s količino iz količine pakiranja";
            this.ceAddAmountInPackingWhenScanned.Size = new System.Drawing.Size(318, 20);
            this.ceAddAmountInPackingWhenScanned.TabIndex = 2;
            this.ceAddAmountInPackingWhenScanned.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddAmountInPackingWhenScanned_EditValueChanging);
            // 
            // ceAddAmountInGs1WhenScanned
            // 
            this.ceAddAmountInGs1WhenScanned.Location = new System.Drawing.Point(5, 48);
            this.ceAddAmountInGs1WhenScanned.Name = "ceAddAmountInGs1WhenScanned";
            this.ceAddAmountInGs1WhenScanned.Properties.Caption = "napolni s količino iz GS1";
            this.ceAddAmountInGs1WhenScanned.Size = new System.Drawing.Size(318, 20);
            this.ceAddAmountInGs1WhenScanned.TabIndex = 1;
            this.ceAddAmountInGs1WhenScanned.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddAmountInGs1WhenScanned_EditValueChanging);
            // 
            // ceFillToTheExpectedQuantity
            // 
            this.ceFillToTheExpectedQuantity.Location = new System.Drawing.Point(5, 23);
            this.ceFillToTheExpectedQuantity.Name = "ceFillToTheExpectedQuantity";
            this.ceFillToTheExpectedQuantity.Properties.Caption = "napolni količino do količine komisiona";
            this.ceFillToTheExpectedQuantity.Size = new System.Drawing.Size(318, 20);
            this.ceFillToTheExpectedQuantity.TabIndex = 0;
            this.ceFillToTheExpectedQuantity.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceFillToTheExpectedQuantity_EditValueChanging);
            // 
            // tabPrinting
            // 
            this.tabPrinting.Caption = "Tiskanje";
            this.tabPrinting.Controls.Add(this.panelControl2);
            this.tabPrinting.Name = "tabPrinting";
            this.tabPrinting.Size = new System.Drawing.Size(1195, 582);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.gcPrintFromWMS);
            this.panelControl2.Controls.Add(this.gcPrintFromSAOP);
            this.panelControl2.Controls.Add(this.gcPrintPostLabels);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1195, 582);
            this.panelControl2.TabIndex = 15;
            // 
            // gcPrintFromWMS
            // 
            this.gcPrintFromWMS.Controls.Add(this.cbePrinter);
            this.gcPrintFromWMS.Controls.Add(this.cbeReportTemplate);
            this.gcPrintFromWMS.Controls.Add(this.lblReportTemplate);
            this.gcPrintFromWMS.Controls.Add(this.lblPrinter);
            this.gcPrintFromWMS.Controls.Add(this.ceWmsGetPdf);
            this.gcPrintFromWMS.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcPrintFromWMS.Location = new System.Drawing.Point(2, 220);
            this.gcPrintFromWMS.Name = "gcPrintFromWMS";
            this.gcPrintFromWMS.Size = new System.Drawing.Size(1191, 130);
            this.gcPrintFromWMS.TabIndex = 24;
            this.gcPrintFromWMS.Text = "Samodejni tisk dobavnice iz WMS";
            // 
            // cbePrinter
            // 
            this.cbePrinter.Location = new System.Drawing.Point(141, 81);
            this.cbePrinter.Name = "cbePrinter";
            this.cbePrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePrinter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbePrinter.Size = new System.Drawing.Size(111, 20);
            this.cbePrinter.TabIndex = 24;
            this.cbePrinter.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbePrinter_EditValueChanging);
            // 
            // cbeReportTemplate
            // 
            this.cbeReportTemplate.Location = new System.Drawing.Point(141, 55);
            this.cbeReportTemplate.Name = "cbeReportTemplate";
            this.cbeReportTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeReportTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeReportTemplate.Size = new System.Drawing.Size(111, 20);
            this.cbeReportTemplate.TabIndex = 23;
            this.cbeReportTemplate.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeReportTemplate_EditValueChanging);
            // 
            // lblReportTemplate
            // 
            this.lblReportTemplate.Location = new System.Drawing.Point(5, 58);
            this.lblReportTemplate.Name = "lblReportTemplate";
            this.lblReportTemplate.Size = new System.Drawing.Size(127, 13);
            this.lblReportTemplate.TabIndex = 20;
            this.lblReportTemplate.Text = "ID predloge za PDF (WMS)";
            // 
            // lblPrinter
            // 
            this.lblPrinter.Location = new System.Drawing.Point(5, 84);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(39, 13);
            this.lblPrinter.TabIndex = 22;
            this.lblPrinter.Text = "Tiskalnik";
            // 
            // ceWmsGetPdf
            // 
            this.ceWmsGetPdf.Location = new System.Drawing.Point(5, 29);
            this.ceWmsGetPdf.Name = "ceWmsGetPdf";
            this.ceWmsGetPdf.Properties.Caption = "Pridobi PDF dokument (WMS)";
            this.ceWmsGetPdf.Size = new System.Drawing.Size(966, 20);
            this.ceWmsGetPdf.StyleController = this.layoutControl1;
            this.ceWmsGetPdf.TabIndex = 12;
            this.ceWmsGetPdf.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceWmsGetPdf_EditValueChanging);
            // 
            // gcPrintFromSAOP
            // 
            this.gcPrintFromSAOP.Controls.Add(this.teSaopReportId);
            this.gcPrintFromSAOP.Controls.Add(this.ceSaopGetPdf);
            this.gcPrintFromSAOP.Controls.Add(this.lcSaopReportId);
            this.gcPrintFromSAOP.Controls.Add(this.lblNumberOfCopies);
            this.gcPrintFromSAOP.Controls.Add(this.teNumberOfCopies);
            this.gcPrintFromSAOP.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcPrintFromSAOP.Location = new System.Drawing.Point(2, 90);
            this.gcPrintFromSAOP.Name = "gcPrintFromSAOP";
            this.gcPrintFromSAOP.Size = new System.Drawing.Size(1191, 130);
            this.gcPrintFromSAOP.TabIndex = 23;
            this.gcPrintFromSAOP.Text = "Samodejni tisk dobavnice iz SAOP";
            // 
            // teSaopReportId
            // 
            this.teSaopReportId.Location = new System.Drawing.Point(141, 55);
            this.teSaopReportId.Name = "teSaopReportId";
            this.teSaopReportId.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teSaopReportId.Properties.MaskSettings.Set("allowBlankInput", true);
            this.teSaopReportId.Properties.MaskSettings.Set("mask", "\\d+");
            this.teSaopReportId.Size = new System.Drawing.Size(111, 20);
            this.teSaopReportId.TabIndex = 13;
            this.teSaopReportId.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.teSaopReportId_EditValueChanging);
            // 
            // ceSaopGetPdf
            // 
            this.ceSaopGetPdf.Location = new System.Drawing.Point(5, 29);
            this.ceSaopGetPdf.Name = "ceSaopGetPdf";
            this.ceSaopGetPdf.Properties.Caption = "Pridobi PDF dokument (SAOP)";
            this.ceSaopGetPdf.Size = new System.Drawing.Size(966, 20);
            this.ceSaopGetPdf.StyleController = this.layoutControl1;
            this.ceSaopGetPdf.TabIndex = 12;
            this.ceSaopGetPdf.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceSaopGetPdf_EditValueChanging);
            // 
            // lcSaopReportId
            // 
            this.lcSaopReportId.Location = new System.Drawing.Point(5, 58);
            this.lcSaopReportId.Name = "lcSaopReportId";
            this.lcSaopReportId.Size = new System.Drawing.Size(130, 13);
            this.lcSaopReportId.TabIndex = 14;
            this.lcSaopReportId.Text = "ID predloge za PDF (SAOP)";
            // 
            // lblNumberOfCopies
            // 
            this.lblNumberOfCopies.Location = new System.Drawing.Point(5, 84);
            this.lblNumberOfCopies.Name = "lblNumberOfCopies";
            this.lblNumberOfCopies.Size = new System.Drawing.Size(63, 13);
            this.lblNumberOfCopies.TabIndex = 18;
            this.lblNumberOfCopies.Text = "Število tiskov";
            // 
            // teNumberOfCopies
            // 
            this.teNumberOfCopies.Location = new System.Drawing.Point(141, 81);
            this.teNumberOfCopies.Name = "teNumberOfCopies";
            this.teNumberOfCopies.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.teNumberOfCopies.Properties.MaskSettings.Set("mask", "d");
            this.teNumberOfCopies.Size = new System.Drawing.Size(111, 20);
            this.teNumberOfCopies.TabIndex = 17;
            this.teNumberOfCopies.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.teNumberOfCopies_EditValueChanging);
            // 
            // gcPrintPostLabels
            // 
            this.gcPrintPostLabels.Controls.Add(this.lcPrinterOnDocument);
            this.gcPrintPostLabels.Controls.Add(this.cbePrinterOnDocument);
            this.gcPrintPostLabels.Controls.Add(this.btnClearPrinterOnDocument);
            this.gcPrintPostLabels.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcPrintPostLabels.Location = new System.Drawing.Point(2, 2);
            this.gcPrintPostLabels.Name = "gcPrintPostLabels";
            this.gcPrintPostLabels.Size = new System.Drawing.Size(1191, 88);
            this.gcPrintPostLabels.TabIndex = 22;
            this.gcPrintPostLabels.Text = "Tiskanje poštnih spremnic";
            // 
            // lcPrinterOnDocument
            // 
            this.lcPrinterOnDocument.Location = new System.Drawing.Point(5, 32);
            this.lcPrinterOnDocument.Name = "lcPrinterOnDocument";
            this.lcPrinterOnDocument.Size = new System.Drawing.Size(110, 13);
            this.lcPrinterOnDocument.TabIndex = 20;
            this.lcPrinterOnDocument.Text = "Tiskalnik na dokumentu";
            // 
            // cbePrinterOnDocument
            // 
            this.cbePrinterOnDocument.Location = new System.Drawing.Point(5, 51);
            this.cbePrinterOnDocument.Name = "cbePrinterOnDocument";
            this.cbePrinterOnDocument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePrinterOnDocument.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbePrinterOnDocument.Size = new System.Drawing.Size(180, 20);
            this.cbePrinterOnDocument.TabIndex = 19;
            this.cbePrinterOnDocument.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbePrinterOnDocument_EditValueChanging);
            // 
            // btnClearPrinterOnDocument
            // 
            this.btnClearPrinterOnDocument.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClearPrinterOnDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClearPrinterOnDocument.ImageOptions.Image")));
            this.btnClearPrinterOnDocument.Location = new System.Drawing.Point(191, 49);
            this.btnClearPrinterOnDocument.Name = "btnClearPrinterOnDocument";
            this.btnClearPrinterOnDocument.Size = new System.Drawing.Size(20, 23);
            this.btnClearPrinterOnDocument.TabIndex = 21;
            this.btnClearPrinterOnDocument.Click += new System.EventHandler(this.btnClearPrinterOnDocument_Click);
            // 
            // tabMiscellaneous
            // 
            this.tabMiscellaneous.Caption = "Razno";
            this.tabMiscellaneous.Controls.Add(this.pcMiscellaneous);
            this.tabMiscellaneous.Name = "tabMiscellaneous";
            this.tabMiscellaneous.Size = new System.Drawing.Size(1195, 582);
            // 
            // pcMiscellaneous
            // 
            this.pcMiscellaneous.Controls.Add(this.gcOther);
            this.pcMiscellaneous.Controls.Add(this.gcNotes);
            this.pcMiscellaneous.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcMiscellaneous.Location = new System.Drawing.Point(0, 0);
            this.pcMiscellaneous.Name = "pcMiscellaneous";
            this.pcMiscellaneous.Size = new System.Drawing.Size(1195, 582);
            this.pcMiscellaneous.TabIndex = 0;
            // 
            // gcOther
            // 
            this.gcOther.Controls.Add(this.teDefaultCustomer);
            this.gcOther.Controls.Add(this.lblDefaultCustomer);
            this.gcOther.Controls.Add(this.ceJungheinrichAPIEnabled);
            this.gcOther.Controls.Add(this.cePricerEnabled);
            this.gcOther.Controls.Add(this.ceAllowNegativeAmountOnPosition);
            this.gcOther.Controls.Add(this.ceAutomaticProductConfirm);
            this.gcOther.Dock = System.Windows.Forms.DockStyle.Right;
            this.gcOther.Location = new System.Drawing.Point(763, 2);
            this.gcOther.Name = "gcOther";
            this.gcOther.Size = new System.Drawing.Size(430, 578);
            this.gcOther.TabIndex = 28;
            this.gcOther.Text = "Ostalo";
            // 
            // teDefaultCustomer
            // 
            this.teDefaultCustomer.Location = new System.Drawing.Point(94, 124);
            this.teDefaultCustomer.Name = "teDefaultCustomer";
            this.teDefaultCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK)});
            this.teDefaultCustomer.Size = new System.Drawing.Size(326, 20);
            this.teDefaultCustomer.TabIndex = 34;
            this.teDefaultCustomer.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teDefaultCustomer_ButtonClick);
            this.teDefaultCustomer.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.teDefaultCustomer_EditValueChanging);
            // 
            // lblDefaultCustomer
            // 
            this.lblDefaultCustomer.Location = new System.Drawing.Point(10, 127);
            this.lblDefaultCustomer.Name = "lblDefaultCustomer";
            this.lblDefaultCustomer.Size = new System.Drawing.Size(78, 13);
            this.lblDefaultCustomer.TabIndex = 33;
            this.lblDefaultCustomer.Text = "Privzeta stranka";
            // 
            // ceJungheinrichAPIEnabled
            // 
            this.ceJungheinrichAPIEnabled.Location = new System.Drawing.Point(10, 98);
            this.ceJungheinrichAPIEnabled.Name = "ceJungheinrichAPIEnabled";
            this.ceJungheinrichAPIEnabled.Properties.Caption = "Vklopi povezavo z Jungheinrich API";
            this.ceJungheinrichAPIEnabled.Size = new System.Drawing.Size(424, 20);
            this.ceJungheinrichAPIEnabled.TabIndex = 30;
            this.ceJungheinrichAPIEnabled.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceJungheinrichAPIEnabled_EditValueChanging);
            // 
            // cePricerEnabled
            // 
            this.cePricerEnabled.Location = new System.Drawing.Point(10, 73);
            this.cePricerEnabled.Name = "cePricerEnabled";
            this.cePricerEnabled.Properties.Caption = "Vklopi povezavo s Pricer API";
            this.cePricerEnabled.Size = new System.Drawing.Size(424, 20);
            this.cePricerEnabled.TabIndex = 29;
            this.cePricerEnabled.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cePricerEnabled_EditValueChanging);
            // 
            // ceAllowNegativeAmountOnPosition
            // 
            this.ceAllowNegativeAmountOnPosition.Location = new System.Drawing.Point(10, 23);
            this.ceAllowNegativeAmountOnPosition.Name = "ceAllowNegativeAmountOnPosition";
            this.ceAllowNegativeAmountOnPosition.Properties.Caption = "Dovoli vnos negativne količine na poziciji";
            this.ceAllowNegativeAmountOnPosition.Size = new System.Drawing.Size(269, 20);
            this.ceAllowNegativeAmountOnPosition.TabIndex = 28;
            this.ceAllowNegativeAmountOnPosition.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAllowNegativeAmountOnPosition_EditValueChanging);
            // 
            // ceAutomaticProductConfirm
            // 
            this.ceAutomaticProductConfirm.Enabled = false;
            this.ceAutomaticProductConfirm.Location = new System.Drawing.Point(10, 48);
            this.ceAutomaticProductConfirm.Name = "ceAutomaticProductConfirm";
            this.ceAutomaticProductConfirm.Properties.Caption = "Samodejno potrjevanje izdelka";
            this.ceAutomaticProductConfirm.Size = new System.Drawing.Size(269, 20);
            this.ceAutomaticProductConfirm.TabIndex = 27;
            this.ceAutomaticProductConfirm.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAutomaticProductConfirm_EditValueChanging);
            // 
            // gcNotes
            // 
            this.gcNotes.Controls.Add(this.ceWeightWarning);
            this.gcNotes.Controls.Add(this.teSetDocumentNoteIfPositionNoteForSerialOrDateExists);
            this.gcNotes.Controls.Add(this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists);
            this.gcNotes.Controls.Add(this.ceDescriptionWarning);
            this.gcNotes.Controls.Add(this.lblSetDocumentNoteIfPositionNoteForSerialOrDateExists);
            this.gcNotes.Controls.Add(this.ceCertificateWarning);
            this.gcNotes.Controls.Add(this.ceTechnicalDescriptionWarning);
            this.gcNotes.Controls.Add(this.teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer);
            this.gcNotes.Controls.Add(this.ceNoteWarning);
            this.gcNotes.Controls.Add(this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer);
            this.gcNotes.Controls.Add(this.teSetPositionNoteIfSerialOrDateNotAsExpected);
            this.gcNotes.Controls.Add(this.ceSetPositionNoteIfSerialOrDateNotAsExpected);
            this.gcNotes.Controls.Add(this.ceHidePositionInternalNote);
            this.gcNotes.Controls.Add(this.ceHidePositionNote);
            this.gcNotes.Controls.Add(this.ceHideDocumentInternalNote);
            this.gcNotes.Controls.Add(this.ceHideDocumentNote);
            this.gcNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcNotes.Location = new System.Drawing.Point(2, 2);
            this.gcNotes.Name = "gcNotes";
            this.gcNotes.Size = new System.Drawing.Size(1191, 578);
            this.gcNotes.TabIndex = 0;
            this.gcNotes.Text = "Opombe";
            // 
            // ceWeightWarning
            // 
            this.ceWeightWarning.Location = new System.Drawing.Point(356, 124);
            this.ceWeightWarning.Name = "ceWeightWarning";
            this.ceWeightWarning.Properties.Caption = "Prikaži opozorilo za težo";
            this.ceWeightWarning.Size = new System.Drawing.Size(215, 20);
            this.ceWeightWarning.TabIndex = 32;
            this.ceWeightWarning.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceWeightWarning_EditValueChanging);
            // 
            // teSetDocumentNoteIfPositionNoteForSerialOrDateExists
            // 
            this.teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Location = new System.Drawing.Point(28, 279);
            this.teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Name = "teSetDocumentNoteIfPositionNoteForSerialOrDateExists";
            this.teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Size = new System.Drawing.Size(522, 20);
            this.teSetDocumentNoteIfPositionNoteForSerialOrDateExists.TabIndex = 10;
            // 
            // cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists
            // 
            this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Location = new System.Drawing.Point(356, 253);
            this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Name = "cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists";
            this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Size = new System.Drawing.Size(194, 20);
            this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.TabIndex = 9;
            this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists_EditValueChanging);
            // 
            // ceDescriptionWarning
            // 
            this.ceDescriptionWarning.Location = new System.Drawing.Point(356, 73);
            this.ceDescriptionWarning.Name = "ceDescriptionWarning";
            this.ceDescriptionWarning.Properties.Caption = "Prikaži opozorilo za opis";
            this.ceDescriptionWarning.Size = new System.Drawing.Size(215, 20);
            this.ceDescriptionWarning.TabIndex = 29;
            this.ceDescriptionWarning.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDescriptionWarning_EditValueChanging);
            // 
            // lblSetDocumentNoteIfPositionNoteForSerialOrDateExists
            // 
            this.lblSetDocumentNoteIfPositionNoteForSerialOrDateExists.Location = new System.Drawing.Point(28, 256);
            this.lblSetDocumentNoteIfPositionNoteForSerialOrDateExists.Name = "lblSetDocumentNoteIfPositionNoteForSerialOrDateExists";
            this.lblSetDocumentNoteIfPositionNoteForSerialOrDateExists.Size = new System.Drawing.Size(284, 13);
            this.lblSetDocumentNoteIfPositionNoteForSerialOrDateExists.TabIndex = 8;
            this.lblSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text = "Vpis opombe na dokument, če je prisotna opomba na vrstici";
            // 
            // ceCertificateWarning
            // 
            this.ceCertificateWarning.Location = new System.Drawing.Point(356, 23);
            this.ceCertificateWarning.Name = "ceCertificateWarning";
            this.ceCertificateWarning.Properties.Caption = "Prikaži opozorilo za certifikat";
            this.ceCertificateWarning.Size = new System.Drawing.Size(215, 20);
            this.ceCertificateWarning.TabIndex = 30;
            this.ceCertificateWarning.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceCertificateWarning_EditValueChanging);
            // 
            // ceTechnicalDescriptionWarning
            // 
            this.ceTechnicalDescriptionWarning.Location = new System.Drawing.Point(356, 98);
            this.ceTechnicalDescriptionWarning.Name = "ceTechnicalDescriptionWarning";
            this.ceTechnicalDescriptionWarning.Properties.Caption = "Prikaži opozorilo za tehnični opis";
            this.ceTechnicalDescriptionWarning.Size = new System.Drawing.Size(215, 20);
            this.ceTechnicalDescriptionWarning.TabIndex = 28;
            this.ceTechnicalDescriptionWarning.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceTechnicalDescriptionWarning_EditValueChanging);
            // 
            // teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer
            // 
            this.teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Location = new System.Drawing.Point(28, 227);
            this.teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Name = "teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer";
            this.teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Size = new System.Drawing.Size(522, 20);
            this.teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.TabIndex = 7;
            // 
            // ceNoteWarning
            // 
            this.ceNoteWarning.Location = new System.Drawing.Point(356, 48);
            this.ceNoteWarning.Name = "ceNoteWarning";
            this.ceNoteWarning.Properties.Caption = "Prikaži opozorilo za opombo";
            this.ceNoteWarning.Size = new System.Drawing.Size(215, 20);
            this.ceNoteWarning.TabIndex = 27;
            this.ceNoteWarning.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceNoteWarning_EditValueChanging);
            // 
            // ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer
            // 
            this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Location = new System.Drawing.Point(10, 201);
            this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Name = "ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer";
            this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Properties.Caption = "Vpis opombe na vrstico, če je rok uporabe krajši od min za izbrano stranko";
            this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Size = new System.Drawing.Size(667, 20);
            this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.TabIndex = 6;
            this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer_EditValueChanging);
            // 
            // teSetPositionNoteIfSerialOrDateNotAsExpected
            // 
            this.teSetPositionNoteIfSerialOrDateNotAsExpected.Location = new System.Drawing.Point(28, 175);
            this.teSetPositionNoteIfSerialOrDateNotAsExpected.Name = "teSetPositionNoteIfSerialOrDateNotAsExpected";
            this.teSetPositionNoteIfSerialOrDateNotAsExpected.Size = new System.Drawing.Size(522, 20);
            this.teSetPositionNoteIfSerialOrDateNotAsExpected.TabIndex = 5;
            // 
            // ceSetPositionNoteIfSerialOrDateNotAsExpected
            // 
            this.ceSetPositionNoteIfSerialOrDateNotAsExpected.Location = new System.Drawing.Point(10, 150);
            this.ceSetPositionNoteIfSerialOrDateNotAsExpected.Name = "ceSetPositionNoteIfSerialOrDateNotAsExpected";
            this.ceSetPositionNoteIfSerialOrDateNotAsExpected.Properties.Caption = "Vpis opombe na vrstico, če se Serija/datum ne ujema z izdano serijo";
            this.ceSetPositionNoteIfSerialOrDateNotAsExpected.Size = new System.Drawing.Size(667, 20);
            this.ceSetPositionNoteIfSerialOrDateNotAsExpected.TabIndex = 4;
            this.ceSetPositionNoteIfSerialOrDateNotAsExpected.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceSetPositionNoteIfSerialOrDateNotAsExpected_EditValueChanging);
            // 
            // ceHidePositionInternalNote
            // 
            this.ceHidePositionInternalNote.Location = new System.Drawing.Point(10, 98);
            this.ceHidePositionInternalNote.Name = "ceHidePositionInternalNote";
            this.ceHidePositionInternalNote.Properties.Caption = "Prikaži interno opombo postavke";
            this.ceHidePositionInternalNote.Size = new System.Drawing.Size(264, 20);
            this.ceHidePositionInternalNote.TabIndex = 3;
            this.ceHidePositionInternalNote.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceHidePositionInternalNote_EditValueChanging);
            // 
            // ceHidePositionNote
            // 
            this.ceHidePositionNote.Location = new System.Drawing.Point(10, 73);
            this.ceHidePositionNote.Name = "ceHidePositionNote";
            this.ceHidePositionNote.Properties.Caption = "Prikaži opombo postavke";
            this.ceHidePositionNote.Size = new System.Drawing.Size(264, 20);
            this.ceHidePositionNote.TabIndex = 2;
            this.ceHidePositionNote.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceHidePositionNote_EditValueChanging);
            // 
            // ceHideDocumentInternalNote
            // 
            this.ceHideDocumentInternalNote.Location = new System.Drawing.Point(10, 48);
            this.ceHideDocumentInternalNote.Name = "ceHideDocumentInternalNote";
            this.ceHideDocumentInternalNote.Properties.Caption = "Prikaži interno opombo dokumenta";
            this.ceHideDocumentInternalNote.Size = new System.Drawing.Size(264, 20);
            this.ceHideDocumentInternalNote.TabIndex = 1;
            this.ceHideDocumentInternalNote.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceHideDocumentInternalNote_EditValueChanging);
            // 
            // ceHideDocumentNote
            // 
            this.ceHideDocumentNote.Location = new System.Drawing.Point(10, 23);
            this.ceHideDocumentNote.Name = "ceHideDocumentNote";
            this.ceHideDocumentNote.Properties.Caption = "Prikaži opombo dokumenta";
            this.ceHideDocumentNote.Size = new System.Drawing.Size(264, 20);
            this.ceHideDocumentNote.TabIndex = 0;
            this.ceHideDocumentNote.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceHideDocumentNote_EditValueChanging);
            // 
            // tabReports
            // 
            this.tabReports.Caption = "Poročila";
            this.tabReports.Controls.Add(this.gcPrintTemplate);
            this.tabReports.Name = "tabReports";
            this.tabReports.Size = new System.Drawing.Size(1195, 582);
            // 
            // gcPrintTemplate
            // 
            this.gcPrintTemplate.DataSource = this.documentWarehousesBindingSource;
            this.gcPrintTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPrintTemplate.Location = new System.Drawing.Point(0, 0);
            this.gcPrintTemplate.MainView = this.gvPrintTemplate;
            this.gcPrintTemplate.Name = "gcPrintTemplate";
            this.gcPrintTemplate.Size = new System.Drawing.Size(1195, 582);
            this.gcPrintTemplate.TabIndex = 1;
            this.gcPrintTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrintTemplate});
            // 
            // gvPrintTemplate
            // 
            this.gvPrintTemplate.GridControl = this.gcPrintTemplate;
            this.gvPrintTemplate.Name = "gvPrintTemplate";
            this.gvPrintTemplate.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvPrintTemplate.OptionsView.ShowAutoFilterRow = true;
            this.gvPrintTemplate.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvPrintTemplate_PopupMenuShowing);
            this.gvPrintTemplate.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPrintTemplate_CellValueChanging);
            // 
            // tabFinalScreenSetting
            // 
            this.tabFinalScreenSetting.Caption = "Končni zaslon";
            this.tabFinalScreenSetting.Controls.Add(this.middlePanel);
            this.tabFinalScreenSetting.Name = "tabFinalScreenSetting";
            this.tabFinalScreenSetting.Size = new System.Drawing.Size(1195, 582);
            // 
            // middlePanel
            // 
            this.middlePanel.Controls.Add(this.panelControl4);
            this.middlePanel.Controls.Add(this.panelControl6);
            this.middlePanel.Controls.Add(this.panelControl8);
            this.middlePanel.Controls.Add(this.panelControl9);
            this.middlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.middlePanel.Location = new System.Drawing.Point(0, 0);
            this.middlePanel.MinimumSize = new System.Drawing.Size(1000, 0);
            this.middlePanel.Name = "middlePanel";
            this.middlePanel.ShowCaption = false;
            this.middlePanel.Size = new System.Drawing.Size(1195, 582);
            this.middlePanel.TabIndex = 20;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.gcFinalScreenSettingsLinkedToDocument);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(591, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(502, 578);
            this.panelControl4.TabIndex = 19;
            // 
            // gcFinalScreenSettingsLinkedToDocument
            // 
            this.gcFinalScreenSettingsLinkedToDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFinalScreenSettingsLinkedToDocument.Location = new System.Drawing.Point(2, 2);
            this.gcFinalScreenSettingsLinkedToDocument.MainView = this.gvFinalScreenSettingsLinkedToDocument;
            this.gcFinalScreenSettingsLinkedToDocument.Name = "gcFinalScreenSettingsLinkedToDocument";
            this.gcFinalScreenSettingsLinkedToDocument.Size = new System.Drawing.Size(498, 574);
            this.gcFinalScreenSettingsLinkedToDocument.TabIndex = 4;
            this.gcFinalScreenSettingsLinkedToDocument.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFinalScreenSettingsLinkedToDocument});
            // 
            // gvFinalScreenSettingsLinkedToDocument
            // 
            this.gvFinalScreenSettingsLinkedToDocument.GridControl = this.gcFinalScreenSettingsLinkedToDocument;
            this.gvFinalScreenSettingsLinkedToDocument.Name = "gvFinalScreenSettingsLinkedToDocument";
            this.gvFinalScreenSettingsLinkedToDocument.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
            this.gvFinalScreenSettingsLinkedToDocument.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvFinalScreenSettingsLinkedToDocument.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvFinalScreenSettingsLinkedToDocument.OptionsSelection.MultiSelect = true;
            this.gvFinalScreenSettingsLinkedToDocument.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvFinalScreenSettingsLinkedToDocument.OptionsView.ShowAutoFilterRow = true;
            this.gvFinalScreenSettingsLinkedToDocument.OptionsView.ShowGroupPanel = false;
            this.gvFinalScreenSettingsLinkedToDocument.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvFinalScreenSettingsLinkedToDocument_RowCellClick);
            this.gvFinalScreenSettingsLinkedToDocument.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvFinalScreenSettingsLinkedToDocument_RowCellStyle);
            this.gvFinalScreenSettingsLinkedToDocument.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvFinalScreenSettingsLinkedToDocument_RowStyle);
            this.gvFinalScreenSettingsLinkedToDocument.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvFinalScreenSettingsLinkedToDocument_RowUpdated);
            this.gvFinalScreenSettingsLinkedToDocument.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvFinalScreenSettingsLinkedToDocument_CustomColumnDisplayText);
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.btnMoveDownTheOrder);
            this.panelControl6.Controls.Add(this.btnMoveUpTheOrder);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl6.Location = new System.Drawing.Point(1093, 2);
            this.panelControl6.MaximumSize = new System.Drawing.Size(100, 0);
            this.panelControl6.MinimumSize = new System.Drawing.Size(80, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(100, 578);
            this.panelControl6.TabIndex = 21;
            // 
            // btnMoveDownTheOrder
            // 
            this.btnMoveDownTheOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDownTheOrder.ImageOptions.Image")));
            this.btnMoveDownTheOrder.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnMoveDownTheOrder.Location = new System.Drawing.Point(15, 206);
            this.btnMoveDownTheOrder.Name = "btnMoveDownTheOrder";
            this.btnMoveDownTheOrder.Size = new System.Drawing.Size(70, 70);
            this.btnMoveDownTheOrder.TabIndex = 18;
            this.btnMoveDownTheOrder.Click += new System.EventHandler(this.btnMoveDownTheOrder_Click);
            // 
            // btnMoveUpTheOrder
            // 
            this.btnMoveUpTheOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUpTheOrder.ImageOptions.Image")));
            this.btnMoveUpTheOrder.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnMoveUpTheOrder.Location = new System.Drawing.Point(15, 130);
            this.btnMoveUpTheOrder.Name = "btnMoveUpTheOrder";
            this.btnMoveUpTheOrder.Size = new System.Drawing.Size(70, 70);
            this.btnMoveUpTheOrder.TabIndex = 17;
            this.btnMoveUpTheOrder.Click += new System.EventHandler(this.btnMoveUpTheOrder_Click);
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.btnMoveSettingFromDocument);
            this.panelControl8.Controls.Add(this.btnMoveSettingToDocument);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl8.Location = new System.Drawing.Point(491, 2);
            this.panelControl8.MaximumSize = new System.Drawing.Size(100, 0);
            this.panelControl8.MinimumSize = new System.Drawing.Size(80, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(100, 578);
            this.panelControl8.TabIndex = 6;
            // 
            // btnMoveSettingFromDocument
            // 
            this.btnMoveSettingFromDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveSettingFromDocument.ImageOptions.Image")));
            this.btnMoveSettingFromDocument.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnMoveSettingFromDocument.Location = new System.Drawing.Point(15, 206);
            this.btnMoveSettingFromDocument.Name = "btnMoveSettingFromDocument";
            this.btnMoveSettingFromDocument.Size = new System.Drawing.Size(70, 70);
            this.btnMoveSettingFromDocument.TabIndex = 18;
            this.btnMoveSettingFromDocument.Click += new System.EventHandler(this.btnMoveSettingFromDocument_Click);
            // 
            // btnMoveSettingToDocument
            // 
            this.btnMoveSettingToDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveSettingToDocument.ImageOptions.Image")));
            this.btnMoveSettingToDocument.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnMoveSettingToDocument.Location = new System.Drawing.Point(15, 130);
            this.btnMoveSettingToDocument.Name = "btnMoveSettingToDocument";
            this.btnMoveSettingToDocument.Size = new System.Drawing.Size(70, 70);
            this.btnMoveSettingToDocument.TabIndex = 17;
            this.btnMoveSettingToDocument.Click += new System.EventHandler(this.btnMoveSettingToDocument_Click);
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.gcFinalScreenSettings);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl9.Location = new System.Drawing.Point(2, 2);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(489, 578);
            this.panelControl9.TabIndex = 20;
            // 
            // gcFinalScreenSettings
            // 
            this.gcFinalScreenSettings.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcFinalScreenSettings.Location = new System.Drawing.Point(2, 2);
            this.gcFinalScreenSettings.MainView = this.gvFinalScreenSettings;
            this.gcFinalScreenSettings.Name = "gcFinalScreenSettings";
            this.gcFinalScreenSettings.Size = new System.Drawing.Size(487, 574);
            this.gcFinalScreenSettings.TabIndex = 5;
            this.gcFinalScreenSettings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFinalScreenSettings});
            // 
            // gvFinalScreenSettings
            // 
            this.gvFinalScreenSettings.GridControl = this.gcFinalScreenSettings;
            this.gvFinalScreenSettings.Name = "gvFinalScreenSettings";
            this.gvFinalScreenSettings.OptionsBehavior.Editable = false;
            this.gvFinalScreenSettings.OptionsBehavior.ReadOnly = true;
            this.gvFinalScreenSettings.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvFinalScreenSettings.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvFinalScreenSettings.OptionsSelection.MultiSelect = true;
            this.gvFinalScreenSettings.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvFinalScreenSettings.OptionsView.ShowAutoFilterRow = true;
            this.gvFinalScreenSettings.OptionsView.ShowGroupPanel = false;
            this.gvFinalScreenSettings.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvFinalScreenSettings_RowCellClick);
            this.gvFinalScreenSettings.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvFinalScreenSettings_RowCellStyle);
            this.gvFinalScreenSettings.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvFinalScreenSettings_RowStyle);
            this.gvFinalScreenSettings.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvFinalScreenSettings_CustomColumnDisplayText);
            // 
            // tabFilter
            // 
            this.tabFilter.Caption = "Filter";
            this.tabFilter.Controls.Add(this.gcFilter);
            this.tabFilter.Name = "tabFilter";
            this.tabFilter.Size = new System.Drawing.Size(1195, 582);
            // 
            // gcFilter
            // 
            this.gcFilter.Controls.Add(this.ceOrderDateFrom);
            this.gcFilter.Controls.Add(this.ceStatus);
            this.gcFilter.Controls.Add(this.ceDocumentBook);
            this.gcFilter.Controls.Add(this.ceCustomerName);
            this.gcFilter.Controls.Add(this.ceErpHead);
            this.gcFilter.Controls.Add(this.ceWmsHead);
            this.gcFilter.Controls.Add(this.ceCustomField1);
            this.gcFilter.Controls.Add(this.ceCustomField2);
            this.gcFilter.Controls.Add(this.ceDeliveryMethod);
            this.gcFilter.Controls.Add(this.cePaymentMethod);
            this.gcFilter.Controls.Add(this.cePickingBook);
            this.gcFilter.Controls.Add(this.ceDocumentType);
            this.gcFilter.Controls.Add(this.ceRoute);
            this.gcFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFilter.Location = new System.Drawing.Point(0, 0);
            this.gcFilter.Name = "gcFilter";
            this.gcFilter.Size = new System.Drawing.Size(1195, 582);
            this.gcFilter.TabIndex = 37;
            this.gcFilter.Text = "Filter";
            // 
            // ceOrderDateFrom
            // 
            this.ceOrderDateFrom.Location = new System.Drawing.Point(12, 338);
            this.ceOrderDateFrom.Name = "ceOrderDateFrom";
            this.ceOrderDateFrom.Properties.Caption = "Datum naročila od";
            this.ceOrderDateFrom.Size = new System.Drawing.Size(220, 20);
            this.ceOrderDateFrom.TabIndex = 47;
            this.ceOrderDateFrom.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceOrderDateFrom_EditValueChanging);
            // 
            // ceStatus
            // 
            this.ceStatus.Location = new System.Drawing.Point(12, 312);
            this.ceStatus.Name = "ceStatus";
            this.ceStatus.Properties.Caption = "Status";
            this.ceStatus.Size = new System.Drawing.Size(220, 20);
        }

    }
}
