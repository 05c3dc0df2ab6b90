/*
 * Fills the form's localised texts and the lookup tables (column name to caption, plus lists of
 * hidden column names) for the document grid and its first- and second-level detail views, and
 * handles the filter, clear and export buttons. LocaliseFormControls fills the shared caption and
 * hidden-column fields, and gvViewDocuments_MasterRowGetRelationDisplayCaption later hands the
 * first-level pair to GridLocalisation for each opened detail view, so those fields must be filled
 * before any detail row is expanded. Double-clicking a document row opens that document in a form
 * chosen by its document type. Closing the form saves the grid layout to an XML file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace WMS.Manager.Documents
{
    public partial class ViewDocuments : XtraForm
    {
        /// <summary>
        /// Sets every visible caption from resource keys through ls, then builds the column caption
        /// and hidden-column collections for the three grid levels; each collection method only
        /// adds entries, so these run once per form instance.
        /// </summary>
        private void LocaliseFormControls()
        {
            //Form title
            this.Text = ls.GetString("ViewDocuments_FormTitle");
            //caption of buttons and checkboxes
            btnFilter.Text = ls.GetString("ViewDocuments_btnFilter");
            btnClear.Text = ls.GetString("ViewDocuments_btnClear");
            btnExport.Text = ls.GetString("ViewDocuments_btnExport");
            //caption of groups
            groupFilterCustomer.Caption = ls.GetString("ViewDocuments_groupFilterCustomer");
            groupFilterDocumentType.Caption = ls.GetString("DocumentExportError_groupFilterExportErrorDocuments");
            groupFilterProduct.Caption = ls.GetString("ViewDocuments_groupFilterProduct");
            groupFilterProductCategory.Caption = ls.GetString("ViewDocuments_groupFilterProductCategory");
            groupFilterWarehouse.Caption = ls.GetString("ViewDocuments_groupFilterWarehouse");
            //labels texts
            lblCustomerCode.Text = ls.GetString("ViewDocuments_lblCustomerCode");
            lblCustomerName.Text = ls.GetString("ViewDocuments_lblCustomerName");
            lblDateCreated.Text = ls.GetString("ViewDocuments_lblDateCreated");
            lblDateTo.Text = ls.GetString("ViewDocuments_lblDateTo");
            lblDocumentType.Text = ls.GetString("ViewDocuments_lblDocumentType");
            lblProductCategory1.Text = ls.GetString("ViewDocuments_lblProductCategory1");
            lblProductCategory2.Text = ls.GetString("ViewDocuments_lblProductCategory2");
            lblProductCode.Text = ls.GetString("ViewDocuments_lblProductCode");
            lblProductName.Text = ls.GetString("ViewDocuments_lblProductName");
            lblProductSerial.Text = ls.GetString("ViewDocuments_lblProductSerial");
            lblProductType.Text = ls.GetString("ViewDocuments_lblProductType");
            lblProductBarcode.Text = ls.GetString("ViewDocuments_lblProductBarcode");
            lblShowNumberOfRows.Text = ls.GetString("ViewDocuments_lblShowNumberOfRows");
            lblWarehouseCode.Text = ls.GetString("ViewDocuments_lblWarehouseCode");
            lblWarehouseName.Text = ls.GetString("ViewDocuments_lblWarehouseName");
            lblCourierPackageNumber.Text = ls.GetString("ViewDocuments_lblCourierPackageNumber");
            lblCreatedBy.Text = ls.GetString("ViewDocuments_lblCreatedBy");
            lblClosedBy.Text = ls.GetString("ViewDocuments_lblClosedBy");
            lblProductStatus.Text = ls.GetString("ViewDocuments_lblDocumentStatus");
            lblWmsNumber.Text = ls.GetString("ViewDocuments_lblWmsNumber");
            lblErpNumber.Text = ls.GetString("ViewDocuments_lblErpNumber");
            ceDocumentMarkedAsExported.Text = ls.GetString("ViewDocuments_ceDocumentMarkedAsExported");
            ceDeliveryErrorOnly.Text = ls.GetString("ViewDocuments_ceDeliveryErrorOnly");

            //Localise Column names
            SetColumnCaptions();
            // Captions and hidden lists are separate collections per level, and the order of these
            // calls does not matter between them, since each fills its own field.
            SetHiddenColumns();
            SetLevel1ColumnCaptions();
            SetLevel1HiddenColumns();
            SetLevel2ColumnCaptions();
            SetLevel2HiddenColumns();
        }

        /// <summary>
        /// Maps raw document head column names to localised header captions; the key is the data
        /// column name and the value is whatever ls returns for the resource key.
        /// </summary>
        private void SetColumnCaptions()
        {
            //Column captions
            columnCaptions.Add("DOCUMENT_HEAD_ID", ls.GetString("DocumentHead_DOCUMENT_HEAD_ID"));
            columnCaptions.Add("WMS_HEAD_NUMBER", ls.GetString("DocumentHead_WMS_HEAD_NUMBER"));
            columnCaptions.Add("ERP_HEAD_NUMBER", ls.GetString("DocumentHead_ERP_HEAD_NUMBER"));
            columnCaptions.Add("DOCUMENT_ERP_SETTING_ID", ls.GetString("DocumentHead_DOCUMENT_ERP_SETTING_ID"));
            columnCaptions.Add("DOCUMENT_TYPE_ID", ls.GetString("DocumentHead_DOCUMENT_TYPE_ID"));
            columnCaptions.Add("CUSTOMER_PAYER", ls.GetString("DocumentHead_CUSTOMER_PAYER"));
            columnCaptions.Add("CUSTOMER_RECEIVER", ls.GetString("DocumentHead_CUSTOMER_RECEIVER"));
            columnCaptions.Add("CUSTOMER_DEPARTMENT", ls.GetString("DocumentHead_CUSTOMER_DEPARTMENT"));
            columnCaptions.Add("LOCATION_FROM", ls.GetString("DocumentHead_LOCATION_FROM"));
            columnCaptions.Add("LOCATION_TO", ls.GetString("DocumentHead_LOCATION_TO"));
            columnCaptions.Add("STATUS", ls.GetString("DocumentHead_STATUS"));
            columnCaptions.Add("DOCUMENT_DESCRIPTION", ls.GetString("DocumentHead_DOCUMENT_DESCRIPTION"));
            columnCaptions.Add("INSERTWORKERNAME", ls.GetString("DocumentHead_INSERTWORKERNAME"));
            columnCaptions.Add("INSERTDT", ls.GetString("DocumentHead_INSERTDT"));
            columnCaptions.Add("CLOSEWORKERNAME", ls.GetString("DocumentHead_CLOSEWORKERNAME"));
            columnCaptions.Add("POSITIONSWORKERNAME", ls.GetString("DocumentHead_POSITIONSWORKERNAME"));
            columnCaptions.Add("CLOSEDT", ls.GetString("DocumentHead_CLOSEDT"));
            columnCaptions.Add("DELIVERY_METHOD_ID", ls.GetString("DocumentHead_DELIVERY_METHOD_ID"));
            columnCaptions.Add("NUMBER_OF_PACKAGES", ls.GetString("DocumentHead_NUMBER_OF_PACKAGES"));
            columnCaptions.Add("COURIER_PACKAGE_NUMBER", ls.GetString("DocumentHead_COURIER_PACKAGE_NUMBER"));
            columnCaptions.Add("MARKED_EXPORTED", ls.GetString("DocumentHead_MARKED_EXPORTED"));
            columnCaptions.Add("MARKED_EXPORTED_DATE", ls.GetString("DocumentHead_MARKED_EXPORTED_DATE"));
            columnCaptions.Add("DELIVERY_METHOD", ls.GetString("DocumentHead_DELIVERY_METHOD"));
            columnCaptions.Add("DELIVERY_CARRIER_ERROR", ls.GetString("DocumentHead_DELIVERY_CARRIER_ERROR"));
            // Several keys from here on are also listed in SetHiddenColumns, so a column can have
            // a caption and still be hidden at the same time.
            columnCaptions.Add("CUSTOM_FIELD_1", ls.GetString("Column_CUSTOM_FIELD_1"));
            columnCaptions.Add("CUSTOM_FIELD_1_DATE", ls.GetString("Column_CUSTOM_FIELD_1_DATE"));
            columnCaptions.Add("CUSTOM_FIELD_1_NAME", ls.GetString("Column_CUSTOM_FIELD_1_NAME"));
            columnCaptions.Add("CUSTOM_FIELD_2", ls.GetString("Column_CUSTOM_FIELD_2"));
            columnCaptions.Add("CUSTOM_FIELD_2_DATE", ls.GetString("Column_CUSTOM_FIELD_2_DATE"));
            columnCaptions.Add("CUSTOM_FIELD_2_NAME", ls.GetString("Column_CUSTOM_FIELD_2_NAME"));
            columnCaptions.Add("PICKING_HEAD_DELIVERY", ls.GetString("Column_PICKING_HEAD_DELIVERY"));
            columnCaptions.Add("CANCELED_COURIER_PACKAGE_NUMBER", ls.GetString("Column_CANCELED_COURIER_PACKAGE_NUMBER"));
            columnCaptions.Add("CASH_ON_DELIVERY", ls.GetString("Column_CASH_ON_DELIVERY"));
            columnCaptions.Add("ID_PACKAGE_TYPE", ls.GetString("Column_ID_PACKAGE_TYPE"));
            columnCaptions.Add("CONSIGNMENT_PAYER", ls.GetString("Column_CONSIGNMENT_PAYER"));
            columnCaptions.Add("ID_DELIVERY_CARRIER_SETTING", ls.GetString("Column_ID_DELIVERY_CARRIER_SETTING"));
            columnCaptions.Add("SERVICES", ls.GetString("Column_SERVICES"));
            columnCaptions.Add("ID_DELIVERY_CARRIER", ls.GetString("Column_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("CONTACT_PERSON", ls.GetString("Column_CONTACT_PERSON"));
            columnCaptions.Add("CONTACT_PERSON_PAYER", ls.GetString("Column_CONTACT_PERSON_PAYER"));
            columnCaptions.Add("DOCUMENT_CLOSING_TIME", ls.GetString("Column_DOCUMENT_CLOSING_TIME"));
            columnCaptions.Add("EXPORT_NOTE", ls.GetString("Column_EXPORT_NOTE"));
            columnCaptions.Add("MARKED_EXPORTED_BY", ls.GetString("Column_MARKED_EXPORTED_BY"));
            columnCaptions.Add("PAYMENT_METHOD", ls.GetString("Column_PAYMENT_METHOD"));
            columnCaptions.Add("NOTE", ls.GetString("Column_NOTE"));
            columnCaptions.Add("INTERNAL_NOTE", ls.GetString("Column_INTERNAL_NOTE"));
            columnCaptions.Add("SIGNATURE_DELIVERY_WORKER", ls.GetString("Column_SIGNATURE_DELIVERY_WORKER"));
            columnCaptions.Add("SIGNATURE_WAREHOUSE_WORKER", ls.GetString("Column_SIGNATURE_WAREHOUSE_WORKER"));
            columnCaptions.Add("SIGNATURE_CUSTOMER", ls.GetString("Column_SIGNATURE_CUSTOMER"));
            columnCaptions.Add("SIGNATURE_DELIVERY_WORKER_TEXT", ls.GetString("Column_SIGNATURE_DELIVERY_WORKER_TEXT"));
            columnCaptions.Add("SIGNATURE_WAREHOUSE_WORKER_TEXT", ls.GetString("Column_SIGNATURE_WAREHOUSE_WORKER_TEXT"));
            columnCaptions.Add("SIGNATURE_CUSTOMER_TEXT", ls.GetString("Column_SIGNATURE_CUSTOMER_TEXT"));
            columnCaptions.Add("DELIVERY_WEIGHT", ls.GetString("Column_DELIVERY_WEIGHT"));
            columnCaptions.Add("ID_ROUTE_PLAN", ls.GetString("Column_ID_ROUTE_PLAN"));
            columnCaptions.Add("ROUTE_PLAN_NAME", ls.GetString("Column_ROUTE_PLAN_NAME"));
        }

        /// <summary>
        /// One map serves every first-level detail view, because the relation caption handler
        /// passes it for all relations; that is why position, picking worker and carrier service
        /// column names are mixed together here.
        /// </summary>
        private void SetLevel1ColumnCaptions()
        {
            level1ColumnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionLevel1_AMOUNT"));
            level1ColumnCaptions.Add("PRODUCT", ls.GetString("DocumentPosition_PRODUCT"));
            level1ColumnCaptions.Add("PRODUCT_CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            level1ColumnCaptions.Add("PRODUCT_NAME", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            level1ColumnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE"));
            level1ColumnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPositionLevel1_EXPECTED_AMOUNT"));
            level1ColumnCaptions.Add("SERIAL", ls.GetString("DocumentPositionLevel1_SERIAL"));
            level1ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionLevel1_SERIAL_DUE_DATE"));
            // These three amounts reuse the DocumentPositionLevel2 resource keys, so the first and
            // second levels show the same caption text for them.
            level1ColumnCaptions.Add("AVAILABLE_AMOUNT", ls.GetString("DocumentPositionLevel2_AVAILABLE_AMOUNT"));
            level1ColumnCaptions.Add("PROCESSED_AMOUNT", ls.GetString("DocumentPositionLevel2_PROCESSED_AMOUNT"));
            level1ColumnCaptions.Add("ORDERED_AMOUNT", ls.GetString("DocumentPositionLevel2_ORDERED_AMOUNT"));
            level1ColumnCaptions.Add("NOTE", ls.GetString("DocumentPositionLevel1_NOTE"));
            level1ColumnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("DocumentPositionLevel1_ID_DOCUMENT_HEAD"));
            level1ColumnCaptions.Add("ID_PICKING_POSITION", ls.GetString("DocumentPositionLevel1_ID_PICKING_POSITION"));
            level1ColumnCaptions.Add("POSITION_ID", ls.GetString("DocumentPositionLevel1_POSITION_ID"));
            level1ColumnCaptions.Add("SUM_AMOUNT", ls.GetString("DocumentPositionLevel1_SUM_AMOUNT"));
            level1ColumnCaptions.Add("ID_PICKING_HEAD", ls.GetString("DocumentPositionLevel1_ID_PICKING_HEAD"));
            level1ColumnCaptions.Add("ERP_POSITION_NUMBER", ls.GetString("DocumentPositionLevel1_ERP_POSITION_NUMBER"));
            level1ColumnCaptions.Add("IMPORT_CODE", ls.GetString("DocumentPositionLevel1_IMPORT_CODE"));
            // Worker columns take Picking_ resource keys; ID_WORKER_GROUP is given the caption of
            // the group name key.
            level1ColumnCaptions.Add("ERP_ID", ls.GetString("Picking_WORKER_ERP_ID"));
            level1ColumnCaptions.Add("FULL_NAME", ls.GetString("Picking_WORKER_FULL_NAME"));
            level1ColumnCaptions.Add("WORKER_GROUP_ID", ls.GetString("Picking_WORKER_GROUP_ID"));
            level1ColumnCaptions.Add("ID_WORKER_GROUP", ls.GetString("Picking_WORKER_GROUP_NAME"));
            level1ColumnCaptions.Add("WORKER_ID", ls.GetString("Picking_WORKER_ID"));
            level1ColumnCaptions.Add("WMS_DOCUMENT_NUMBER", ls.GetString("Picking_WMS_DOCUMENT_NUMBER"));
            level1ColumnCaptions.Add("ERP_DOCUMENT_NUMBER", ls.GetString("Picking_ERP_DOCUMENT_NUMBER"));
            level1ColumnCaptions.Add("CREATION_DATE", ls.GetString("Picking_CREATION_DATE"));
            level1ColumnCaptions.Add("LAST_CHANGE_DATE", ls.GetString("Picking_LAST_CHANGE_DATE"));
            level1ColumnCaptions.Add("SERVICEID", ls.GetString("Column_SERVICEID"));
            level1ColumnCaptions.Add("DESCRIPTION", ls.GetString("Column_DESCRIPTION"));
            level1ColumnCaptions.Add("ISENABLED", ls.GetString("Column_ISENABLED"));
            level1ColumnCaptions.Add("ISDEFAULT", ls.GetString("Column_ISDEFAULT"));
            level1ColumnCaptions.Add("DELIVERYCARRIERNAME", ls.GetString("Column_DELIVERYCARRIERNAME"));
            level1ColumnCaptions.Add("ID_STATUS", ls.GetString("Column_ID_STATUS"));
            level1ColumnCaptions.Add("IDDELIVERYCARRIER", ls.GetString("Column_ID_DELIVERY_CARRIER"));
            level1ColumnCaptions.Add("SELECTEDPACKAGESFORPR", ls.GetString("Column_SELECTED_PACKAGES_FOR_PR"));
            level1ColumnCaptions.Add("UPN", ls.GetString("Column_UPN"));


            // Short generic names (ERP_SETTING_ID, HEAD_ID, TYPE_ID) get captions here but are
            // also in the level 1 hidden list, so they start out hidden.
            level1ColumnCaptions.Add("ERP_SETTING_ID", ls.GetString("Column_ERP_SETTING_ID"));
            level1ColumnCaptions.Add("HEAD_ID", ls.GetString("Column_HEAD_ID"));
            level1ColumnCaptions.Add("TYPE_ID", ls.GetString("Column_TYPE_ID"));
        }

        /// <summary>
        /// Caption map for the second-level detail views, keyed by data column name like the other
        /// two maps.
        /// </summary>
        private void SetLevel2ColumnCaptions()
        {
            level2ColumnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPositionLevel2_EXPECTED_AMOUNT"));
            level2ColumnCaptions.Add("SERIAL", ls.GetString("DocumentPositionLevel2_SERIAL"));
            level2ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionLevel2_SERIAL_DUE_DATE"));
            level2ColumnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPositionLevel2_SERIAL_LOT"));
            level2ColumnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionLevel2_AMOUNT"));
            level2ColumnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPositionLevel2_DOCUMENT_POSITION_DETAIL_ID"));
            level2ColumnCaptions.Add("ID_DOCUMENT_POSITION", ls.GetString("DocumentPositionLevel2_ID_DOCUMENT_POSITION"));
            level2ColumnCaptions.Add("STOCK_FROM", ls.GetString("DocumentPositionLevel2_STOCK_FROM"));
            level2ColumnCaptions.Add("STOCK_TO", ls.GetString("DocumentPositionLevel2_STOCK_TO"));
            level2ColumnCaptions.Add("WORKER", ls.GetString("DocumentPositionLevel2_WORKER"));
            level2ColumnCaptions.Add("AVAILABLE_AMOUNT", ls.GetString("DocumentPositionLevel2_AVAILABLE_AMOUNT"));
            level2ColumnCaptions.Add("PROCESSED_AMOUNT", ls.GetString("DocumentPositionLevel2_PROCESSED_AMOUNT"));
            level2ColumnCaptions.Add("ORDERED_AMOUNT", ls.GetString("DocumentPositionLevel2_ORDERED_AMOUNT"));
            level2ColumnCaptions.Add("ID_PICKING_POSITION_DETAIL", ls.GetString("DocumentPositionLevel2_ID_PICKING_POSITION_DETAIL"));
            level2ColumnCaptions.Add("ID_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_ID_LOCATION_FROM"));
            level2ColumnCaptions.Add("CODE_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_CODE_LOCATION_FROM"));
            level2ColumnCaptions.Add("NAME_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_NAME_LOCATION_FROM"));
            level2ColumnCaptions.Add("ID_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_ID_WAREHOUSE_FROM"));
            level2ColumnCaptions.Add("CODE_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_CODE_WAREHOUSE_FROM"));
            level2ColumnCaptions.Add("NAME_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_NAME_WAREHOUSE_FROM"));
            // LAST_CHANGE is shown with the head's close date caption rather than a key of its
            // own.
            level2ColumnCaptions.Add("LAST_CHANGE", ls.GetString("DocumentHead_CLOSEDT"));
            level2ColumnCaptions.Add("LOT_NOTE", ls.GetString("DocumentPositionLevel2_LOT_NOTE"));
            level2ColumnCaptions.Add("LOT_DATE_NOTE", ls.GetString("DocumentPositionLevel2_LOT_DATE_NOTE"));
            level2ColumnCaptions.Add("SCANNED_PRODUCT_CODE", ls.GetString("Column_SCANNED_PRODUCT_CODE"));
            level2ColumnCaptions.Add("SCANNED_BARCODE_FULL", ls.GetString("Column_SCANNED_BARCODE_FULL"));
        }

        /// <summary>
        /// Column names listed here are hidden in the document head grid; a name needs no caption
        /// entry to be hidden, as with STOCK_ID and PRODUCT_ID.
        /// </summary>
        private void SetHiddenColumns()
        {
            //Hidden columns
            hiddenColumns.Add("STOCK_ID");
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("LOCATION_ID");
            hiddenColumns.Add("PRODUCT_TYPE_ID");

            // Custom fields, export details, carrier and payment data, signatures and weight all
            // have captions but are kept hidden by default.
            hiddenColumns.Add("PAYMENT_METHOD");
            hiddenColumns.Add("CUSTOM_FIELD_1");
            hiddenColumns.Add("CUSTOM_FIELD_1_DATE");
            hiddenColumns.Add("CUSTOM_FIELD_1_NAME");
            hiddenColumns.Add("CUSTOM_FIELD_2");
            hiddenColumns.Add("CUSTOM_FIELD_2_DATE");
            hiddenColumns.Add("CUSTOM_FIELD_2_NAME");
            hiddenColumns.Add("DOCUMENT_CLOSING_TIME");
            hiddenColumns.Add("MARKED_EXPORTED_BY");
            hiddenColumns.Add("EXPORT_NOTE");
            hiddenColumns.Add("PICKING_HEAD_DELIVERY");
            hiddenColumns.Add("CONTACT_PERSON_PAYER");
            hiddenColumns.Add("CONTACT_PERSON");
            hiddenColumns.Add("SERVICES");
            hiddenColumns.Add("ID_DELIVERY_CARRIER");
            hiddenColumns.Add("CANCELED_COURIER_PACKAGE_NUMBER");
            hiddenColumns.Add("CASH_ON_DELIVERY");
            hiddenColumns.Add("ID_PACKAGE_TYPE");
            hiddenColumns.Add("CONSIGNMENT_PAYER");
            hiddenColumns.Add("PAYMENT_METHOD");

            // Signature columns are hidden in both their raw and text forms.
            hiddenColumns.Add("SIGNATURE_DELIVERY_WORKER");
            hiddenColumns.Add("SIGNATURE_WAREHOUSE_WORKER");
            hiddenColumns.Add("SIGNATURE_CUSTOMER");
            hiddenColumns.Add("SIGNATURE_DELIVERY_WORKER_TEXT");
            hiddenColumns.Add("SIGNATURE_WAREHOUSE_WORKER_TEXT");
            hiddenColumns.Add("SIGNATURE_CUSTOMER_TEXT");
            hiddenColumns.Add("DELIVERY_WEIGHT");
        }

        /// <summary>
        /// Hides the ID and link columns of first-level detail views, which serve to relate rows
        /// rather than to be read.
        /// </summary>
        private void SetLevel1HiddenColumns()
        {
            level1hiddenColumns.Add("PRODUCT");
            level1hiddenColumns.Add("POSITION_ID");
            level1hiddenColumns.Add("ID_DOCUMENT_POSITION");
            level1hiddenColumns.Add("ID_DOCUMENT_HEAD");
            level1hiddenColumns.Add("ID_PICKING_POSITION");
            level1hiddenColumns.Add("ID_WORKER_GROUP");
            level1hiddenColumns.Add("WORKER_GROUP_NAME");
            level1hiddenColumns.Add("PIN");
            level2hiddenColumns.Add("IMPORT_CODE");

            // These generic ID and number columns match the captioned entries added at the end of
            // SetLevel1ColumnCaptions.
            level1hiddenColumns.Add("HEAD_ID");
            level1hiddenColumns.Add("TYPE_ID");
            level1hiddenColumns.Add("ERP_SETTING_ID");
            level1hiddenColumns.Add("WMS_DOCUMENT_NUMBER");
        }

        /// <summary>
        /// Hides the key, worker, stock and location/warehouse ID columns of second-level detail
        /// rows, while their code and name columns stay visible.
        /// </summary>
        private void SetLevel2HiddenColumns()
        {
            level2hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            level2hiddenColumns.Add("ID_DOCUMENT_POSITION");
            level2hiddenColumns.Add("WORKER");
            level2hiddenColumns.Add("STOCK_FROM");
            level2hiddenColumns.Add("STOCK_TO");
            level2hiddenColumns.Add("ID_LOCATION_FROM");
            level2hiddenColumns.Add("ID_WAREHOUSE_FROM");
        }

        /// <summary>
        /// Loads documents for the current filter, then refreshes printers and print template
        /// types, so each filter run also refreshes the print options.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            // The filter controls are turned into a query string first, and getDocuments uses it
            // to load the grid.
            getDocuments(ParseFilterQueryForUrl());
            getPrintersAsync();
            getPrintTemplateTypes();
        }

        /// <summary>
        /// Resets the filter panel and then restores the default date range and an empty document
        /// type.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing all controls in navBarFilter first means the date and type defaults below
            // are the only values left set afterwards.
            SearchFilterControls.Clear(navBarFilter);
            //Date created -  default dateStart
            switch (defaultDateStart)
            {
                // defaultDateStart picks the start date: 0 keeps the current date and time, 1 is
                // midnight on the 1st of the current month, 2 is midnight on January 1 of the
                // current year; for example, a setting of 1 on the 17th of a month gives the 1st
                // of that month.
                case 0: //Today
                    dateCreatedPicker.DateTime = DateTime.Now;
                    break;
                case 1: //FirstDayOfMonth
                    dateCreatedPicker.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    break;
                case 2: //FirstDayOfYear
                    dateCreatedPicker.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
                    break;
                // Any other value of defaultDateStart behaves like 0.
                default:
                    dateCreatedPicker.DateTime = DateTime.Now;
                    break;
            }
            //Date to - not set
            dateToPicker.EditValue = null;
            //Document type
            cbDocumentType.EditValue = "";
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Up to 1000 data rows export without asking; from 1001 rows the user must confirm.
            if (gvViewDocuments.DataRowCount > 1000)
            {
                DialogResult dialogResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                // Only Yes continues; No, Cancel or closing the box all stop the export.
                if (dialogResult != DialogResult.Yes)
                    return;
            }

            // The preview is built from the main grid control and view, with the form Name passed
            // along.
            GridExporter gridExporter = new GridExporter();
            gridExporter.ShowPreview(gcViewDocuments, gvViewDocuments, Name);
        }

        /// <summary>
        /// Column filters are cleared before the layout is saved, so the stored layout holds no
        /// active filter when it is loaded again.
        /// </summary>
        private void ViewDocuments_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Clear filters
            gvViewDocuments.ClearColumnsFilter();
            //Save grid layout
            GridLocalisation gridLoc = new GridLocalisation();
            // The layout is stored under FormName in a file named after the grid control, for
            // example gcViewDocuments.xml.
            gridLoc.SaveGrid(gcViewDocuments, FormName, gcViewDocuments.Name + ".xml");
        }

        /// <summary>
        /// Opens the document under the mouse only when the double-click lands on a data cell;
        /// clicks on headers, the filter row or empty space do nothing.
        /// </summary>
        private void gvViewDocuments_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to grid client
            // coordinates before the hit test.
            Point pt = gcViewDocuments.PointToClient(MousePosition);
            GridHitInfo hitInfo = gvViewDocuments.CalcHitInfo(pt);
            if (hitInfo.InRowCell)
            {
                int rowIndex = hitInfo.RowHandle;
                // A hit on a cell can still yield the invalid handle, so that case is ignored.
                if (rowIndex == GridControl.InvalidRowHandle) return;

                // The cast expects the grid's rows to be DocumentHead objects; any other row type
                // would throw here.
                showDocumentDetails((DocumentHead)gvViewDocuments.GetRow(rowIndex));
            }
        }

        /// <summary>
        /// Picks the form to open by testing the document type against the type groups in order;
        /// the first group that matches wins, and a type that is in no group opens nothing.
        /// </summary>
        private void showDocumentDetails(DocumentHead document)
        {
            // A null row returns without opening any form.
            if (document != null)
            {
                //Issue documents
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id))
                {
                    // Each opened form gets the same settings and ribbon, loads the head by ERP
                    // setting ID and head ID, and becomes an MDI child of this form's parent
                    // before it is shown.
                    Sale sale = new Sale(_settings, _mainRibbonControl);
                    sale.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    sale.MdiParent = MdiParent;
                    sale.Show();
                }
                //Receive documents
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id) || EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id))
                {
                    Receive receive = new Receive(_settings, _mainRibbonControl);
                    receive.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    receive.MdiParent = MdiParent;
                    receive.Show();
                }
                //Move documents
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(document.document_type_id))
                {
                    WarehouseMove move = new WarehouseMove(_settings, _mainRibbonControl);
                    move.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    move.MdiParent = MdiParent;
                    move.Show();
                }
                //Production documents
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(document.document_type_id))
                {
                    ReceiveFromProduction receiveFromProduction = new ReceiveFromProduction(_settings, _mainRibbonControl);
                    receiveFromProduction.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    receiveFromProduction.MdiParent = MdiParent;
                    receiveFromProduction.Show();
                }
            }
        }

        /// <summary>
        /// Runs when the grid asks for a relation caption; it localises that caption and also sets
        /// up the first-level detail view for that relation once it exists.
        /// </summary>
        private void gvViewDocuments_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            //Localizace relations captions
            string label = ls.GetString("ViewDocumentsRelationName_" + e.RelationName.Replace(" ", "_").ToUpper());
            // The key is built from the relation name with spaces turned into underscores and then
            // uppercased, so "Document Positions" looks up
            // ViewDocumentsRelationName_DOCUMENT_POSITIONS; when that lookup returns null, the
            // original name is kept.
            if (label != null)
                e.RelationName = label;

            // There may be no detail view yet for this row and relation, so the set-up below runs
            // only when one is returned.
            GridView gridView = (GridView)gvViewDocuments.GetDetailView(e.RowHandle, e.RelationIndex);
            if (gridView != null)
            {
                // Detail views fit columns to the width, hide the auto filter row and copy column
                // headers along with the data to the clipboard.
                gridView.OptionsView.ColumnAutoWidth = true;
                gridView.OptionsView.ShowAutoFilterRow = false;
                gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.True;

                // Each detail view keeps its own layout file in the ViewDocuments folder, named
                // after the view.
                string gridLayoutName = "ViewDocuments\\" + gridView.Name + ".xml";

                GridLocalisation gridLoc = new GridLocalisation();
                // All first-level detail views share the level 1 caption and hidden-column
                // collections, whatever the relation.
                gridLoc.RenameAndHideColumns(gridView, level1ColumnCaptions, level1hiddenColumns, gridLayoutName);

                // Captions for relations nested inside this detail view are handled by
                // gvPositions_MasterRowGetRelationDisplayCaption.
                gridView.MasterRowGetRelationDisplayCaption += gvPositions_MasterRowGetRelationDisplayCaption;
            }
        }
    }
}
