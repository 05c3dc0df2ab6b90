using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Manager.Settings;

namespace WMS.Manager.Settings
{
    public partial class EditDocument : XtraForm
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDocument));
            this.ceStatus.TabIndex = 46;
            this.ceStatus.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceStatus_EditValueChanging);
            // 
            // ceDocumentBook
            // 
            this.ceDocumentBook.Location = new System.Drawing.Point(12, 260);
            this.ceDocumentBook.Name = "ceDocumentBook";
            this.ceDocumentBook.Properties.Caption = "Knjiga dokumenta";
            this.ceDocumentBook.Size = new System.Drawing.Size(220, 20);
            this.ceDocumentBook.TabIndex = 45;
            this.ceDocumentBook.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDocumentBook_EditValueChanging);
            // 
            // ceCustomerName
            // 
            this.ceCustomerName.Location = new System.Drawing.Point(12, 26);
            this.ceCustomerName.Name = "ceCustomerName";
            this.ceCustomerName.Properties.Caption = "Naziv stranke";
            this.ceCustomerName.Size = new System.Drawing.Size(220, 20);
            this.ceCustomerName.TabIndex = 44;
            this.ceCustomerName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceCustomerName_EditValueChanging);
            // 
            // ceErpHead
            // 
            this.ceErpHead.Location = new System.Drawing.Point(12, 52);
            this.ceErpHead.Name = "ceErpHead";
            this.ceErpHead.Properties.Caption = "ERP številka";
            this.ceErpHead.Size = new System.Drawing.Size(220, 20);
            this.ceErpHead.TabIndex = 43;
            this.ceErpHead.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceErpHead_EditValueChanging);
            // 
            // ceWmsHead
            // 
            this.ceWmsHead.Location = new System.Drawing.Point(12, 78);
            this.ceWmsHead.Name = "ceWmsHead";
            this.ceWmsHead.Properties.Caption = "WMS številka";
            this.ceWmsHead.Size = new System.Drawing.Size(220, 20);
            this.ceWmsHead.TabIndex = 42;
            this.ceWmsHead.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceWmsHead_EditValueChanging);
            // 
            // ceCustomField1
            // 
            this.ceCustomField1.Location = new System.Drawing.Point(12, 104);
            this.ceCustomField1.Name = "ceCustomField1";
            this.ceCustomField1.Properties.Caption = "Prosto polje 1";
            this.ceCustomField1.Size = new System.Drawing.Size(220, 20);
            this.ceCustomField1.TabIndex = 41;
            this.ceCustomField1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceCustomField1_EditValueChanging);
            // 
            // ceCustomField2
            // 
            this.ceCustomField2.Location = new System.Drawing.Point(12, 130);
            this.ceCustomField2.Name = "ceCustomField2";
            this.ceCustomField2.Properties.Caption = "Prosto polje 2";
            this.ceCustomField2.Size = new System.Drawing.Size(220, 20);
            this.ceCustomField2.TabIndex = 40;
            this.ceCustomField2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceCustomField2_EditValueChanging);
            // 
            // ceDeliveryMethod
            // 
            this.ceDeliveryMethod.Location = new System.Drawing.Point(12, 156);
            this.ceDeliveryMethod.Name = "ceDeliveryMethod";
            this.ceDeliveryMethod.Properties.Caption = "Način dostave";
            this.ceDeliveryMethod.Size = new System.Drawing.Size(220, 20);
            this.ceDeliveryMethod.TabIndex = 39;
            this.ceDeliveryMethod.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDeliveryMethod_EditValueChanging);
            // 
            // cePaymentMethod
            // 
            this.cePaymentMethod.Location = new System.Drawing.Point(12, 182);
            this.cePaymentMethod.Name = "cePaymentMethod";
            this.cePaymentMethod.Properties.Caption = "Način plačila";
            this.cePaymentMethod.Size = new System.Drawing.Size(220, 20);
            this.cePaymentMethod.TabIndex = 38;
            this.cePaymentMethod.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cePaymentMethod_EditValueChanging);
            // 
            // cePickingBook
            // 
            this.cePickingBook.Location = new System.Drawing.Point(12, 286);
            this.cePickingBook.Name = "cePickingBook";
            this.cePickingBook.Properties.Caption = "Knjiga naročila";
            this.cePickingBook.Size = new System.Drawing.Size(220, 20);
            this.cePickingBook.TabIndex = 37;
            this.cePickingBook.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cePickingBook_EditValueChanging);
            // 
            // ceDocumentType
            // 
            this.ceDocumentType.Location = new System.Drawing.Point(12, 234);
            this.ceDocumentType.Name = "ceDocumentType";
            this.ceDocumentType.Properties.Caption = "Tip dokumenta";
            this.ceDocumentType.Size = new System.Drawing.Size(220, 20);
            this.ceDocumentType.TabIndex = 36;
            this.ceDocumentType.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDocumentType_EditValueChanging);
            // 
            // ceRoute
            // 
            this.ceRoute.Location = new System.Drawing.Point(12, 208);
            this.ceRoute.Name = "ceRoute";
            this.ceRoute.Properties.Caption = "Ruta";
            this.ceRoute.Size = new System.Drawing.Size(220, 20);
            this.ceRoute.TabIndex = 35;
            this.ceRoute.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceRoute_EditValueChanging);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(244, 306);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(183, 29);
            this.navbarImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navbarImageCollection.ImageStream")));
            this.navbarImageCollection.Images.SetKeyName(0, "apply_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(1, "cancel_16x16.png");
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.panelControl11);
            this.layoutControl5.Controls.Add(this.btnSave);
            this.layoutControl5.Controls.Add(this.btnDeleteDocument);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2163, 264, 1211, 665);
            this.layoutControl5.Root = this.layoutControlGroup6;
            this.layoutControl5.Size = new System.Drawing.Size(1195, 46);
            this.layoutControl5.TabIndex = 26;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // panelControl11
            // 
            this.panelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl11.Location = new System.Drawing.Point(258, 12);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(675, 22);
            this.panelControl11.TabIndex = 24;
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(937, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(246, 22);
            this.btnSave.StyleController = this.layoutControl5;
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDeleteDocument
            // 
            this.btnDeleteDocument.Enabled = false;
            this.btnDeleteDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteDocument.ImageOptions.Image")));
            this.btnDeleteDocument.Location = new System.Drawing.Point(12, 12);
            this.btnDeleteDocument.Name = "btnDeleteDocument";
            this.btnDeleteDocument.Size = new System.Drawing.Size(242, 22);
            this.btnDeleteDocument.StyleController = this.layoutControl5;
            this.btnDeleteDocument.TabIndex = 0;
            this.btnDeleteDocument.Text = "Izbriši dokument";
            this.btnDeleteDocument.Click += new System.EventHandler(this.btnDeleteDocument_Click);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem48,
            this.layoutControlItem57,
            this.layoutControlItem58});
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Size = new System.Drawing.Size(1195, 46);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.btnSave;
            this.layoutControlItem48.Location = new System.Drawing.Point(925, 0);
            this.layoutControlItem48.Name = "layoutControlItem2";
            this.layoutControlItem48.Size = new System.Drawing.Size(250, 26);
            this.layoutControlItem48.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem48.TextVisible = false;
            // 
            // layoutControlItem57
            // 
            this.layoutControlItem57.Control = this.btnDeleteDocument;
            this.layoutControlItem57.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem57.Name = "layoutControlItem34";
            this.layoutControlItem57.Size = new System.Drawing.Size(246, 26);
            this.layoutControlItem57.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem57.TextVisible = false;
            // 
            // layoutControlItem58
            // 
            this.layoutControlItem58.Control = this.panelControl11;
            this.layoutControlItem58.Location = new System.Drawing.Point(246, 0);
            this.layoutControlItem58.Name = "layoutControlItem33";
            this.layoutControlItem58.Size = new System.Drawing.Size(679, 26);
            this.layoutControlItem58.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem58.TextVisible = false;
            // 
            // panelControl10
            // 
            this.panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl10.Controls.Add(this.layoutControl5);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl10.Location = new System.Drawing.Point(0, 569);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(1195, 46);
            this.panelControl10.TabIndex = 25;
            // 
            // EditDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1195, 615);
            this.Controls.Add(this.panelControl10);
            this.Controls.Add(this.tpDocumentSettings);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EditDocument.IconOptions.Icon")));
            this.MinimumSize = new System.Drawing.Size(992, 488);
            this.Name = FormName;
            this.Text = "Nastavitve dokumenta";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditDocument_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tpDocumentSettings)).EndInit();
            this.tpDocumentSettings.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceShowRoutePlanSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceWmsOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowIssueLotNotOnStock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSetNumberOfPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFEFOIssueMandatory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCheckExpiredSerialDueDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWMSTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLocTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLocFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etWmsMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etLastWmsNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etLastErpNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etErpDocType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeUserLockDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeGenerateLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cErpDocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cLastErpNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cLastWmsNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cWmsMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWMSTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGenerateLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            this.tabWarehouseSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWarehouses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentWarehousesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWarehouses)).EndInit();
            this.tabPicking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPicking)).EndInit();
            this.pnlPicking.ResumeLayout(false);
            this.pnlPicking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAllowSelectedLocationUsageTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeNavigatedRouteType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSerialNumberIsOptional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowConnectingMultipleDocuments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAutomaticallyConfirmAllLocationsOnDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDocumentAddInfoAutomaticConfirm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUseConfirmedColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBlockDocumentCloseIfNot100Completed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowMTOAInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnableAddPosition.Properties)).EndInit();
            this.tabPickingLink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPickingLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pickingErpSettingLinkBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickingLink)).EndInit();
            this.tabCargoList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeCargoListCheckProductOvership.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckExceededAmountsCargoList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.tabOrderImportExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceOverwriteSAOPDocumentWithPOD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNextWarehouseMove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExportDocumentAsIssueWithConsignmentWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExportPositionNoteToSaopWorkOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeExportPositionOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceChangeLinkedWorkOrderStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDisableAutomaticPostingInErp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCloseErpDocumentOnExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBlockExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDefaultOrderConfirmStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceConvertReceiveToSaleOnExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSaopShipping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceImportEmptyDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExportDocumentNoteToSaopWorkOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAddWarehouseReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocumentTypeForAddDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSaopShipping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNextWarehouseMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddWarehouseReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDocumentTypeForAddDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.tabCustomFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceCF1DateSelectionObligatory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF2DateSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF2DateSelectionObligatory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF1DateSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF2Obligatory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF2Editable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF2Visible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etCF2Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF1Editable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF1Obligatory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF1Visible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etCF1Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomField1Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomField2Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            this.tabCustomView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcCustomViewProduct)).EndInit();
            this.gcCustomViewProduct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).EndInit();
            this.layoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceProductCustomField3Enabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProductCustomField2Enabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProductCustomField1Enabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductCustomField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductCustomField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductCustomField3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProductCustomField1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProductCustomField2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProductCustomField3)).EndInit();
            this.tabScanSettings_obsolete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcScanning)).EndInit();
            this.pcScanning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWhenScannedAddAmount)).EndInit();
            this.gcWhenScannedAddAmount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceAddAmountInPackingWhenScannedObsolete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAddAmountInGs1WhenScannedObsolete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScannedCodeReflection)).EndInit();
            this.gcScannedCodeReflection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgScannedCodeReflection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAddPackAmountToPosition.Properties)).EndInit();
            this.tabScanSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcScanTab1)).EndInit();
            this.pcScanTab1.ResumeLayout(false);
            this.pcScanTab1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLimitAmountByPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcScanCode)).EndInit();
            this.gcScanCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceAddOnePiece.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAddAmountInPackingWhenScanned.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAddAmountInGs1WhenScanned.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFillToTheExpectedQuantity.Properties)).EndInit();
            this.tabPrinting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintFromWMS)).EndInit();
            this.gcPrintFromWMS.ResumeLayout(false);
            this.gcPrintFromWMS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbePrinter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeReportTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceWmsGetPdf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintFromSAOP)).EndInit();
            this.gcPrintFromSAOP.ResumeLayout(false);
            this.gcPrintFromSAOP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teSaopReportId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSaopGetPdf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNumberOfCopies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintPostLabels)).EndInit();
            this.gcPrintPostLabels.ResumeLayout(false);
            this.gcPrintPostLabels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbePrinterOnDocument.Properties)).EndInit();
            this.tabMiscellaneous.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcMiscellaneous)).EndInit();
            this.pcMiscellaneous.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcOther)).EndInit();
            this.gcOther.ResumeLayout(false);
            this.gcOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDefaultCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceJungheinrichAPIEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePricerEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowNegativeAmountOnPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAutomaticProductConfirm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcNotes)).EndInit();
            this.gcNotes.ResumeLayout(false);
            this.gcNotes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceWeightWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDescriptionWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCertificateWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTechnicalDescriptionWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNoteWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSetPositionNoteIfSerialOrDateNotAsExpected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSetPositionNoteIfSerialOrDateNotAsExpected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHidePositionInternalNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHidePositionNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideDocumentInternalNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideDocumentNote.Properties)).EndInit();
            this.tabReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrintTemplate)).EndInit();
            this.tabFinalScreenSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.middlePanel)).EndInit();
            this.middlePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcFinalScreenSettingsLinkedToDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFinalScreenSettingsLinkedToDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcFinalScreenSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFinalScreenSettings)).EndInit();
            this.tabFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcFilter)).EndInit();
            this.gcFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceOrderDateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDocumentBook.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceErpHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceWmsHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCustomField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCustomField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeliveryMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePaymentMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePickingBook.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDocumentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRoute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
