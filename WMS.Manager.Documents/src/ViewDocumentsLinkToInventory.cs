/*
 * Shows a modal picker of active inventory documents and links the caller's list of document heads
 * to the one the user chooses. The constructor localises captions, builds the API client and
 * starts the first load; pressing Enter or the plus button in the search box reloads with the
 * typed head number. Choosing a row, by the button or by double-click, posts the link request;
 * only on success does the form set DialogResult.OK and close. The grid layout is restored from an
 * XML file after each load and saved back when the form closes.
 */
using System.Collections.Generic;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Enumerators;
using WMS.Manager.Common.SupportClasses;
using System;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using WMS.Domain.Manager.Request;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Documents
{
    public partial class ViewDocumentsLinkToInventory : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in the constructor with the manager API base path; both the list request and the
        /// link request go through its Client.
        /// </summary>
        ApiService apiService = null;
        WmsSettings _settings = null;
        const string FormName = "ViewDocumentsLinkToInventory";

        /// <summary>
        /// Filled once by SetHiddenColumns and reapplied to the grid after every successful load.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Filled once by SetColumnCaptions; Dictionary.Add throws on a repeated key, so the
        /// filling methods must not run twice.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        LocalisedString ls = null;

        //to pass data...
        List<DocumentHead> _docList;
        /// <summary>
        /// Replaced on each successful load and never set back to null; a null deserialization
        /// result becomes an empty list.
        /// </summary>
        List<InventoryHead> _documentList = null; 
        /// <summary>
        /// Set on each selection attempt before the link request runs, so it holds a value even
        /// when linking fails; after DialogResult.OK it is the document the heads were linked to.
        /// </summary>
        public InventoryHead _selectedDocument;


        /// <summary>
        /// Order matters: controls must exist before they are localised, ls must exist before
        /// LocaliseFormControls, and apiService before the first load. The load is async void, so
        /// the constructor returns before the rows arrive.
        /// </summary>
        public ViewDocumentsLinkToInventory(List<DocumentHead> docList, WmsSettings settings)
        {
            InitializeComponent();

            _docList = docList;
            _settings = settings;

            ls = new LocalisedString(_settings.CInfo);

            LocaliseFormControls();

            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            teSearchDocumentHead.SelectAll();

            getInventoryDocuments(ParseFilterQueryForUrl());
        }

        private void teSearchDocumentHead_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            getInventoryDocuments(ParseFilterQueryForUrl());
        }

        private void teSearchDocumentHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                getInventoryDocuments(ParseFilterQueryForUrl());
            }
        }

        /// <summary>
        /// With text "INV1" the dictionary holds wms_head_number= → INV1 and id_status= →
        /// ACTIVE_DOCUMENT; with empty text only the status entry is added, so every search is
        /// restricted to active documents.
        /// </summary>
        string ParseFilterQueryForUrl()
        {
            var dict = new Dictionary<string, string>();

            if (!String.IsNullOrEmpty(teSearchDocumentHead.Text))
            {
                dict.Add("wms_head_number=", teSearchDocumentHead.Text);
            }

            dict.Add("id_status=", EnumStatus.ACTIVE_DOCUMENT.ToString());
            return UriFriendly.getParameterString(dict);
        }

        /// <summary>
        /// Each of the three exits (success, error status, exception) resets the cursor and hides
        /// the loading panel; a new exit path must do the same or the grid stays in its loading
        /// state.
        /// </summary>
        private async void getInventoryDocuments(string parameters)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchInventory.ShowLoadingPanel();
        
                var response = await apiService.Client.GetAsync("inventory/list/order_by_status" + parameters);
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var inventoryHeadList = JsonConvert.DeserializeObject<List<InventoryHead>>(responseData);

                    // A JSON body of "null" deserializes to null, so an empty list is bound
                    // instead, keeping the count below at zero rather than throwing.
                    if (inventoryHeadList != null) _documentList = inventoryHeadList;
                    else _documentList = new List<InventoryHead>();

                    gcSearchInventory.DataSource = _documentList;

                    // The localised text is a format template; string.Format fills its placeholder
                    // with the row count, e.g. 5 rows gives the template with 5 in it. This
                    // overwrites the label text set in LocaliseFormControls.
                    lblDocumentCount.Text = ls.GetString("SearchDocument_lblDocumentCount");
                    lblDocumentCount.Text = string.Format(lblDocumentCount.Text, _documentList.Count.ToString());

                    // Captions and hidden columns are applied first, then any layout saved under
                    // FormName with the grid's name is loaded on top, on every reload.
                    string xmlFilePath = FormName + "\\" + gvSearchInventory.Name + ".xml";
                    new GridLocalisation().RenameAndHideColumns(gvSearchInventory, columnCaptions, hiddenColumns, xmlFilePath);
                    new GridLocalisation().InitGrid(gcSearchInventory, FormName, gcSearchInventory.Name + ".xml");

                    this.Cursor = Cursors.Default;
                    gvSearchInventory.HideLoadingPanel();
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                    gvSearchInventory.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getInventoryDocuments"));

                this.Cursor = Cursors.Default;
                gvSearchInventory.HideLoadingPanel();
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // When no row is focused the cast result is null and no request is sent.
            this._selectedDocument = (InventoryHead)gvSearchInventory.GetFocusedRow();
            if (this._selectedDocument != null)
            {
                this.linkDocumentsToInventoryDocument(_selectedDocument);
            }
        }   

        private async void linkDocumentsToInventoryDocument(InventoryHead selectedDocument)
        {
            // The request carries the full list passed to the constructor, so every supplied
            // document head is linked to the single selected inventory.
            var link = new RequestLinkDocumentsToInventoryDocument
            {
                 DocumentHeadList = _docList,
                 InventoryHead    = selectedDocument 
            };

            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchInventory.ShowLoadingPanel();
                var response = await apiService.Client.PostAsJsonAsync("inventory/link_documents_to_inventory_document", JsonConvert.SerializeObject(link));

                if (response.IsSuccessStatusCode)
                {
                    // The form only closes on success; on failure it stays open with the grid
                    // usable again so the user can pick another row or retry.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchInventory.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchInventory.HideLoadingPanel();
                DevExpress.XtraEditors.XtraMessageBox.Show(
                                 new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "linkDocumentsToInventoryDocument"));
              }
        }


        private void gvSearchDocument_DoubleClick(object sender, EventArgs e)
        {
            // The screen mouse position is converted to grid coordinates so that double-clicks on
            // headers, the indicator or empty space are ignored and only a cell hit selects a row.
            Point matrix = gcSearchInventory.PointToClient(Control.MousePosition);
            GridHitInfo hInfo = this.gvSearchInventory.CalcHitInfo(matrix);

            if (hInfo.InRowCell)
            {
                int row = hInfo.RowHandle;
                if (row != GridControl.InvalidRowHandle)
                {
                    _selectedDocument = (InventoryHead)this.gvSearchInventory.GetRow(row);
                    if (this._selectedDocument != null)
                    {
                        this.linkDocumentsToInventoryDocument(_selectedDocument);
                    }
                }
            }
        }

        /// <summary>
        /// Runs once from the constructor; besides captions it fills the column dictionaries used
        /// by every later load.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewDocumentsLinkToInventory_FormTitle");

            btnSelect.Text = ls.GetString("SearchWarehouseInventory_btnSelect");
            lblDocumentCount.Text = ls.GetString("SearchWarehouseInventory_lblDocumentCount");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("SearchWarehouseInventory_DOCUMENT_HEAD_ID"));
            columnCaptions.Add("WMS_HEAD_NUMBER", ls.GetString("SearchWarehouseInventory_WMS_HEAD_NUMBER"));
            columnCaptions.Add("ERP_HEAD_NUMBER", ls.GetString("SearchWarehouseInventory_ERP_HEAD_NUMBER"));
            columnCaptions.Add("ID_STATUS", ls.GetString("SearchWarehouseInventory_ID_STATUS"));
            columnCaptions.Add("INVENTORY_PHASE", ls.GetString("SearchWarehouseInventory_INVENTORY_PHASE"));
            columnCaptions.Add("OPENWORKER", ls.GetString("SearchWarehouseInventory_OPENWORKER"));
            columnCaptions.Add("OPENWORKERDATETIME", ls.GetString("SearchWarehouseInventory_OPENWORKERDATETIME"));
            columnCaptions.Add("CLOSEWORKER", ls.GetString("SearchWarehouseInventory_CLOSEWORKER"));
            columnCaptions.Add("CLOSEWORKERDATETIME", ls.GetString("SearchWarehouseInventory_CLOSEWORKERDATETIME"));
            columnCaptions.Add("ID_DOCUMENT_HEAD_ISSUE", ls.GetString("SearchWarehouseInventory_ID_DOCUMENT_HEAD_ISSUE"));
            columnCaptions.Add("WMS_HEAD_NUMBER_ISSUE", ls.GetString("SearchWarehouseInventory_WMS_HEAD_NUMBER_ISSUE"));
            columnCaptions.Add("ID_DOCUMENT_HEAD_RECEIVE", ls.GetString("SearchWarehouseInventory_ID_DOCUMENT_HEAD_RECEIVE"));
            columnCaptions.Add("WMS_HEAD_NUMBER_RECEIVE", ls.GetString("SearchWarehouseInventory_WMS_HEAD_NUMBER_RECEIVE"));
            columnCaptions.Add("IS_FULL_INVENTORY", ls.GetString("SearchWarehouseInventory_IS_FULL_INVENTORY"));
            columnCaptions.Add("WAREHOUSE", ls.GetString("SearchWarehouseInventory_WAREHOUSE"));
        }

        /// <summary>
        /// INVENTORY_DATE, EXPORT_MESSAGE and DATA_FROM_ACTUAL_STATE have no caption entry but are
        /// still hidden, so hiding does not depend on a caption existing.
        /// </summary>
        void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_DOCUMENT_HEAD_ISSUE");
            hiddenColumns.Add("ID_DOCUMENT_HEAD_RECEIVE");
            hiddenColumns.Add("WMS_HEAD_NUMBER_ISSUE");
            hiddenColumns.Add("WMS_HEAD_NUMBER_RECEIVE");
            hiddenColumns.Add("ID_STATUS");
            hiddenColumns.Add("INVENTORY_DATE");
            hiddenColumns.Add("EXPORT_MESSAGE");
            hiddenColumns.Add("DATA_FROM_ACTUAL_STATE");
        }

        private void SearchInventory_Load(object sender, EventArgs e)
        {
            // Repeats the constructor's SelectAll once the form is shown, so typing replaces the
            // previous search text.
            teSearchDocumentHead.SelectAll();
        }

        private void SearchInventory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared before saving so the stored layout does not reopen with a column
            // filter hiding rows.
            gvSearchInventory.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcSearchInventory, FormName, this.gcSearchInventory.Name + ".xml");
        }
    }
}
