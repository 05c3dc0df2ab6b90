/*
 * Adds master-detail expansion, row styling, status text and the row context menu to the documents
 * grid, with routing, printing, report and inventory-link actions. Expanding a document row
 * fetches its positions, picking links and additional services from the API one after another and
 * appends them to the head's bound lists on the UI thread, and a set of pending head ids stops a
 * second fetch for the same document while one is running. The context menu is rebuilt on every
 * opening from the current selection, and each item keeps its target documents in Tag for its
 * click handler. Adding to a route plan reads the chosen route, builds one proof-of-delivery
 * record per document and posts them, then reloads the document list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;
using System.Drawing;
using DevExpress.XtraNavBar;
using WMS.Domain;
using Newtonsoft.Json.Linq;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using System.Data;
using DevExpress.XtraGrid.Columns;
using System.Windows;
using System.Net.Http;
using System.Net.Http.Formatting;
using DevExpress.XtraBars;
using static WMS.Domain.IFC;
using WMS.Domain.Android;
using DevExpress.XtraBars.Docking2010;
using System.Reflection;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents {
    public partial class ViewDocuments : XtraForm {

        /// <summary>
        /// Only the first relation (index 0) gets the localized caption and the grid setup; the
        /// other relations keep their default captions. The detail view can still be null here when
        /// the row has not been expanded, so the options are applied only once it exists. Column
        /// captions and hidden columns are then taken from the level-2 settings and a layout file
        /// named after the detail view, for example a detail view named gvDetail uses
        /// ViewDocuments\gvDetail.xml.
        /// </summary>
        private void gvPositions_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e) {
            if (e.RelationIndex != 0) return;
            e.RelationName = ls.GetString("PositionDetail_RelationName");
            GridView parentView = (GridView)sender;
            GridView detailView = (GridView)parentView.GetDetailView(e.RowHandle, e.RelationIndex);
            if (detailView != null) {
                detailView.OptionsView.ColumnAutoWidth = true;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
                // The last-change column is shown with the general date/time short pattern "g", so
                // date and time appear together.
                detailView.Columns[_lastChangeDocumentDetailColumn].DisplayFormat.FormatString = "g";
                string gridcontroldesign = "ViewDocuments\\" + detailView.Name + ".xml";
                GridLocalisation gridLocalisation = new GridLocalisation();
                gridLocalisation.RenameAndHideColumns(detailView, level2ColumnCaptions, level2hiddenColumns, gridcontroldesign);
            }
        }

        /// <summary>
        /// Refreshes the ribbon row count each time this form becomes active, so the ribbon matches
        /// this grid after switching between MDI children.
        /// </summary>
        private void ViewDocuments_Activated(object sender, EventArgs e) {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewDocuments);
        }

        /// <summary>
        /// Opens the category search seeded with the current text; only on OK does the box take the
        /// chosen category's name, and the whole category object is kept in Tag next to it.
        /// </summary>
        private void txtProductCategory1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            using (SearchProductCategory productCategory = new SearchProductCategory(_settings, txtProductCategory1.Text)) {
                if (productCategory.ShowDialog(this) == DialogResult.OK) {
                    txtProductCategory1.Text = productCategory._selectedProductCategory.Name;
                    txtProductCategory1.Tag = productCategory._selectedProductCategory;
                }
            }
        }

        /// <summary>
        /// Same as the first category box, but fills the second one.
        /// </summary>
        private void txtProductCategory2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            using (SearchProductCategory productCategory = new SearchProductCategory(_settings, txtProductCategory2.Text)) {
                if (productCategory.ShowDialog(this) == DialogResult.OK) {
                    txtProductCategory2.Text = productCategory._selectedProductCategory.Name;
                    txtProductCategory2.Tag = productCategory._selectedProductCategory;
                }
            }
        }

        /// <summary>
        /// Colors only real data rows (handle &gt;= 0) that are not selected, so the selection
        /// highlight still shows. The checks run in order and each one overwrites the previous
        /// color: a rejected document that is also marked exported ends up with the rejected color,
        /// because that check runs last. HighPriority makes these colors win over the grid's own
        /// appearance settings.
        /// </summary>
        private void gvViewDocuments_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e) {
            try {
                GridView view = sender as GridView;
                if (e.RowHandle >= 0 && !view.IsRowSelected(e.RowHandle)) {
                    var dh = (DocumentHead)view.GetRow(e.RowHandle);
                    if (dh.marked_exported) e.Appearance.BackColor = ColorTranslator.FromHtml("#A2D6E8");
                    if (dh.Status == EnumStatus.ACTIVE_DOCUMENT) e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                    if (dh.Status == EnumStatus.REJECTED_DOCUMENT) e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
                    e.HighPriority = true;
                }
            }
            catch (Exception ex) {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Matches the column name without regard to case and turns the integer status into
        /// localized text. Any other status value, a non-int value or null shows an empty cell, not
        /// the raw number.
        /// </summary>
        private void gvViewDocuments_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e) {
            if (e.Column.FieldName.ToUpper() == "STATUS") {
                if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == EnumStatus.ACTIVE_DOCUMENT) e.DisplayText = ls.GetString("Document_Active");
                else
                if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == EnumStatus.CLOSED_DOCUMENT) e.DisplayText = ls.GetString("Document_InActive");
                else
                if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == EnumStatus.REJECTED_DOCUMENT) e.DisplayText = ls.GetString("Document_Rejected");
                else e.DisplayText = "";
            }
        }

        /// <summary>
        /// Fetches the positions of one document head. The wait cursor and loading panel are reset
        /// on success, on an HTTP error and on an exception alike. On any failure a message is
        /// shown and null is returned, which the expand handler treats as nothing to add.
        /// </summary>
        private async Task<List<DocumentPosition>> getPositionListForDocument(int document_head_id) {
            this.Cursor = Cursors.AppStarting;
            gvViewDocuments.ShowLoadingPanel();

            List<DocumentPosition> pickingPositions = null;
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("viewdocuments/positions?documentHeadId={0}", document_head_id));
                if (response.IsSuccessStatusCode) {
                    // The response has already been awaited, so .Result here blocks only while the
                    // body is read into a string.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    pickingPositions = JsonConvert.DeserializeObject<List<DocumentPosition>>(responseData);
                    gvViewDocuments.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                gvViewDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocuments"));
            }
            return pickingPositions;
        }

        /// <summary>
        /// Same pattern as the position fetch, but the head id is sent as pickingHeadId to the
        /// picking-link endpoint. The result is a BindingList so it can be appended straight into
        /// the head's bound collection.
        /// </summary>
        private async Task<BindingList<DocumentPickingLink>> getPickingListForDocument(int document_head_id) {
            this.Cursor = Cursors.AppStarting;
            gvViewDocuments.ShowLoadingPanel();

            BindingList<DocumentPickingLink> pickingPositions = null;
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("pickingdocuments/pickingLink?pickingHeadId={0}", document_head_id));
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    pickingPositions = JsonConvert.DeserializeObject<BindingList<DocumentPickingLink>>(responseData);
                    gvViewDocuments.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                gvViewDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocumentsLink"));
            }
            return pickingPositions;
        }

        /// <summary>
        /// Fetches the additional services booked on a document. It returns null after showing a
        /// message if the request or the deserialization fails.
        /// </summary>
        private async Task<BindingList<AdditionalServices>> getServicesForDocument(int document_head_id) {
            this.Cursor = Cursors.AppStarting;
            gvViewDocuments.ShowLoadingPanel();

            BindingList<AdditionalServices> services = null;
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("document/services?id={0}", document_head_id));
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    services = JsonConvert.DeserializeObject<BindingList<AdditionalServices>>(responseData);
                    gvViewDocuments.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                gvViewDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocumentsLink"));
            }
            return services;
        }

        /// <summary>
        /// Always reports the row as not empty, so every document shows an expand button even
        /// before its detail lists have been loaded.
        /// </summary>
        private void gvViewDocuments_MasterRowEmpty(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventArgs e) {
            e.IsEmpty = false;
        }

        /// <summary>
        /// Holds the head ids whose detail fetch is running. It is read and changed only on the UI
        /// thread: in the event handler and in the posted removal.
        /// </summary>
        private readonly HashSet<int> _childListFetchesPending = new HashSet<int>();

        /// <summary>
        /// Loads the three detail lists of a document the first time its row is expanded. Add
        /// returning false means a fetch for this head is already running, so a repeated event does
        /// not start a second fetch and add the same rows twice. The lists are created before any
        /// await, so the grid binds to existing collections, and later Adds on these BindingLists
        /// update the open detail views. A list that already has items is not fetched again. The
        /// three requests are awaited one after another, not in parallel.
        /// </summary>
        private async void gvViewDocuments_MasterRowGetChildList(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventArgs e) {
            if (e.RowHandle >= 0) {
                GridView view = (GridView)sender;
                object row = view.GetRow(e.RowHandle);
                if (row != null) {
                    var head = (DocumentHead)row;
                    if (!_childListFetchesPending.Add(head.document_head_id)) return;
                    if (head.documentPickingLink == null) head.documentPickingLink = new BindingList<DocumentPickingLink>();
                    if (head.documentServices == null) head.documentServices = new BindingList<AdditionalServices>();
                    if (head.documentPositionList == null || head.documentPositionList.Count == 0) {
                        if (head.documentPositionList == null) head.documentPositionList = new BindingList<DocumentPosition>();
                        var result = await getPositionListForDocument(head.document_head_id);
                        var tempList = result;
                        // The append is posted to the grid control's thread. A null result from a
                        // failed fetch adds nothing and leaves the list empty, so a later expand
                        // fetches it again.
                        gcViewDocuments.BeginInvoke(new MethodInvoker(delegate {
                            if (tempList != null) {
                                foreach (var item in tempList) {
                                    head.documentPositionList.Add(item);
                                }
                            }
                        }));
                    }
                    if (head.documentPickingLink == null || head.documentPickingLink.Count == 0) {
                        if (head.documentPickingLink == null) head.documentPickingLink = new BindingList<DocumentPickingLink>();
                        var result2 = await getPickingListForDocument(head.document_head_id);
                        var tempList = result2;
                        gcViewDocuments.BeginInvoke(new MethodInvoker(delegate {
                            if (tempList != null) {
                                foreach (var item in tempList) {
                                    head.documentPickingLink.Add(item);
                                }
                            }
                        }));
                    }
                    if (head.documentServices == null || head.documentServices.Count == 0) {
                        if (head.documentServices == null) head.documentServices = new BindingList<AdditionalServices>();
                        var result2 = await getServicesForDocument(head.document_head_id);
                        var tempList = result2;
                        gcViewDocuments.BeginInvoke(new MethodInvoker(delegate {
                            if (tempList != null) {
                                foreach (var item in tempList) {
                                    head.documentServices.Add(item);
                                }
                            }
                        }));
                    }
                    // The id is removed through BeginInvoke as well, so the removal is queued
                    // after the three posted appends. The head is marked free only after its rows
                    // have been added.
                    gcViewDocuments.BeginInvoke(new MethodInvoker(delegate {
                        _childListFetchesPending.Remove(head.document_head_id);
                    }));
                }
            }
        }

        /// <summary>
        /// Declares three detail relations for every row. Their order is expected to match the
        /// three lists filled on expand, and only relation 0 gets the custom caption and setup.
        /// </summary>
        private void gvViewDocuments_MasterRowGetRelationCount(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventArgs e) {
            e.RelationCount = 3;
        }

        /// <summary>
        /// Replaces the default row menu with this form's own items, rebuilt from the current
        /// selection each time it opens. If no document id has been stored yet, the first selected
        /// document's id is stored. The report template and e-mail items appear only when exactly
        /// one document is selected, and e-mail additionally needs a status of at least 108.
        /// </summary>
        private void gvViewDocuments_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            if (e.MenuType == GridMenuType.Row) {
                DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
                menu.Items.Clear();

                int[] selRows = gvViewDocuments.GetSelectedRows();
                List<DocumentHead> selDocumentList = new List<DocumentHead>();
                for (int i = 0; i < selRows.Length; ++i) {
                    selDocumentList.Add((DocumentHead)gvViewDocuments.GetRow(selRows[i]));
                }

                if (!_selectedDocumentHeadId.HasValue && selDocumentList.Count > 0) _selectedDocumentHeadId = selDocumentList[0].document_head_id;

                menu.Items.Add(CreateSubMenuToWaitingQueue(selDocumentList));

                menu.Items.Add(CreateSubMenuLinkToInventory(selDocumentList));

                menu.Items.Add(CreateSubMenuPrintProducts(selDocumentList));
                if (selDocumentList.Count == 1) {
                    menu.Items.Add(CreateSubMenuReportTemplate(selDocumentList));

                    if (selDocumentList[0] != null && selDocumentList[0].Status >= 108) {
                        menu.Items.Add(CreateSubMenuSendEmail(selDocumentList));
                    }
                }

                menu.Items.Add(CreateSubMenuAddToRoutePlan(selDocumentList));
                menu.Items.Add(CreateSubMenuRemoveFromRoutePlan(selDocumentList));
            }
        }

        /// <summary>
        /// Reads only the first document of the list, so it is only called when exactly one
        /// document is selected.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuSendEmail(List<DocumentHead> selHeadList) { 
            DevExpress.Utils.Menu.DXMenuItem mitem = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewProofOfDelivery_sendEmail"), sendEmail_Click);
            mitem.Tag = selHeadList[0];

            return mitem;
        }



        /// <summary>
        /// Moves the whole selection; the click handler gets the list from Tag.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuToWaitingQueue(List<DocumentHead> selDocumentList) {
            DevExpress.Utils.Menu.DXMenuItem mitem = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewDocuments_moveDocumentToWaitingQueue"), MoveDocumentToWaitingQueueItem_Click);
            mitem.Tag = selDocumentList;
            return mitem;
        }

        /// <summary>
        /// Adds one numbered entry per configured printer, for example "1. name", "2. name". Every
        /// entry carries the same selected-document list, so the click handler sees the documents
        /// but not which entry was clicked, except through the sender item itself.
        /// </summary>
        private DevExpress.Utils.Menu.DXSubMenuItem CreateSubMenuPrintProducts(List<DocumentHead> selHeadList) {
            DevExpress.Utils.Menu.DXSubMenuItem dxSubMenuItem = new DevExpress.Utils.Menu.DXSubMenuItem(ls.GetString("Picking_PrintProducts"));

            int counter = 1;
            foreach (Printer printer in printerList) {
                DevExpress.Utils.Menu.DXMenuItem mitem = new DevExpress.Utils.Menu.DXMenuItem(string.Format("{0}. {1}", counter++, printer.Printer_name), PrintProducts_Click);
                mitem.Tag = selHeadList;
                dxSubMenuItem.Items.Add(mitem);
            }
            dxSubMenuItem.Tag = selHeadList;
            dxSubMenuItem.BeginGroup = true;

            return dxSubMenuItem;
        }

        /// <summary>
        /// Lists the templates of type id 2, each item carrying a PdfData that pairs the single
        /// selected document with the template. Template names are changed in place on the shared
        /// template objects: the default marker is appended only if it is not already in the name,
        /// so opening the menu again does not add it twice. The default template is shown in a bold
        /// version of a new label's default font. Numbering runs across all matching templates.
        /// </summary>
        private DevExpress.Utils.Menu.DXSubMenuItem CreateSubMenuReportTemplate(List<DocumentHead> selHeadList) {
            DevExpress.Utils.Menu.DXSubMenuItem dxSubMenuItem = new DevExpress.Utils.Menu.DXSubMenuItem(ls.GetString("Picking_ReportTemplate"));

            int counter = 1;
            foreach (PrintTemplateTypes templateType in _templateTypes) {
                if (templateType.id == 2) { // document type
                    foreach (PrintTemplate template in templateType.template_list) {
                        PdfData pdfData = new PdfData() {
                            Document_head = selHeadList[0],
                            Print_template = template
                        };
                        if (template.id == -10) { //set standard template name
                            template.name = ls.GetString("TemplateType_DOCUMENT");
                        }

                        bool setDefaultFlag = false;

                        if (template.is_default) {
                            if (!template.name.Contains(ls.GetString("ReportEditor_DEFAULT"))) template.name = template.name + " " + ls.GetString("ReportEditor_DEFAULT");

                            setDefaultFlag = true;
                        }

                        DevExpress.Utils.Menu.DXMenuItem mitem = new DevExpress.Utils.Menu.DXMenuItem(
                            string.Format("{0}. {1}",
                                counter++, template.name),
                                ReportTemplate_Click);

                        mitem.Tag = pdfData;

                        if (setDefaultFlag) {
                            DevExpress.XtraEditors.LabelControl labelControl = new DevExpress.XtraEditors.LabelControl();
                            mitem.Appearance.Font = new Font(labelControl.Font, FontStyle.Bold);
                        }

                        dxSubMenuItem.Items.Add(mitem);
                    }
                }
            }
            dxSubMenuItem.Tag = selHeadList;
            dxSubMenuItem.BeginGroup = true;

            return dxSubMenuItem;
        }

        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuLinkToInventory(List<DocumentHead> selDocumentList) {
            DevExpress.Utils.Menu.DXMenuItem mitem = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewDocuments_linkDocumentsToInventoryDocument"), LinkDocumentsToInventoryDocument_Click);
            mitem.Tag = selDocumentList;

            return mitem;
        }

        /// <summary>
        /// Shows the link dialog modally for the selected documents. Only on OK does it open the
        /// warehouse inventory of the chosen inventory document, as an MDI child of the same parent
        /// as this form.
        /// </summary>
        private async void LinkDocumentsToInventoryDocument_Click(object sender, EventArgs e) {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;

            List<DocumentHead> docList = (List<DocumentHead>)item.Tag;

            ViewDocumentsLinkToInventory linkDocument = new ViewDocumentsLinkToInventory(docList, _settings);
            linkDocument.ShowDialog();

            if (linkDocument.DialogResult == DialogResult.OK) {
                WarehouseInventory warehouseInventory = new WarehouseInventory(_settings, _mainRibbonControl, linkDocument._selectedDocument.Id);

                warehouseInventory.MdiParent = this.MdiParent;
                warehouseInventory.Show();
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The item is disabled if any selected document already has a positive route plan id, or
        /// is not an outgoing consignment document of the named type. Because &amp;&amp; binds
        /// tighter than ||, a document with id_route_plan = 5 disables it, and so does a document
        /// of another type with no route plan. With nothing selected the loop does not run and the
        /// item stays enabled.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuAddToRoutePlan(List<DocumentHead> selDocumentList) {
            DevExpress.Utils.Menu.DXMenuItem dxMenuItem = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("Picking_AddToRoutePlan"), AddToRoutePlanItem_Click);
            foreach (DocumentHead dh in selDocumentList) {
                if (dh.id_route_plan.HasValue && dh.id_route_plan > 0 || dh.document_type_id != DOCUMENT_TYPE.KOMISIONSKI_DOKUMENT_IZDAJE_IZ_SKLADISCA) {
                    dxMenuItem.Enabled = false;
                    break;
                }
            }
            dxMenuItem.Tag = selDocumentList;
            dxMenuItem.BeginGroup = true;

            return dxMenuItem;
        }

        /// <summary>
        /// Disabled as soon as any selected document has no route plan id, so removal is offered
        /// only when every selected document has one. An id of 0 still counts as having a value
        /// here.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuRemoveFromRoutePlan(List<DocumentHead> selDocumentList) {
            DevExpress.Utils.Menu.DXMenuItem dxMenuItem = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("Picking_RemoveFromRoutePlan"), RemoveFromRoutePlanItem_Click);
            foreach (DocumentHead dh in selDocumentList) {
                if (!dh.id_route_plan.HasValue) {
                    dxMenuItem.Enabled = false;
                    break;
                }
            }
            dxMenuItem.Tag = selDocumentList;
            return dxMenuItem;
        }

        /// <summary>
        /// After the user picks exactly one route, one proof-of-delivery record is built per
        /// selected document, in selection order. Delivery_order counts from 1, so three documents
        /// get 1, 2 and 3. The expected delivery time is the route date with the time cut to
        /// midnight, and the route's worker is both assignee and creator. Any exception while
        /// searching, loading the route or building the records is shown as a message.
        /// </summary>
        private async void AddToRoutePlanItem_Click(object sender, EventArgs e) {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            try {
                using (SearchRoutePlan searchRoutePlan = new SearchRoutePlan(_settings, "", ROW_SELECTION_MODE.SINGLE_ROW_SELECTION)) {
                    searchRoutePlan.ShowDialog();
                    if (searchRoutePlan.DialogResult == DialogResult.OK && searchRoutePlan.Route != null && searchRoutePlan.Route.Count > 0) {
                        RouteData routeData = await getRouteData(searchRoutePlan.Route[0]);
                        List<DocumentProofOfDelivery> documentProofOfDeliveryList = new List<DocumentProofOfDelivery>();

                        int counter = 1;
                        var documentHeadList = ((List<DocumentHead>)item.Tag).ToList();
                        foreach (var head in documentHeadList) {
                            DateTime routeDate = routeData.route.route_date;

                            DocumentProofOfDelivery documentProofOfDelivery = new DocumentProofOfDelivery() {
                                Id_route_plan = routeData.route.id,
                                Id_document_head = head.document_head_id,
                                Id_worker_assignee = routeData.route.id_worker,
                                Id_worker_create = routeData.route.id_worker,
                                Delivery_order = counter++,
                                Expected_delivery_time = routeDate.Date,
                                Created_date_time = DateTime.Now,
                            };
                            documentProofOfDeliveryList.Add(documentProofOfDelivery);
                        }

                        // This call is not awaited; the insert reports its own result and reloads
                        // the list by itself.
                        insertIntoDocumentHeadProofOfDelivery(documentProofOfDeliveryList);
                    }
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "AddToRoutePlanItem_Click"));
            }
        }

        /// <summary>
        /// Reads the full route from the master-data API. On an HTTP error or an exception it shows
        /// a message and returns a new, empty RouteData instead of null.
        /// </summary>
        private async Task<RouteData> getRouteData(Route route) {
            try {
                HttpResponseMessage response = await apiServiceMasterData.Client.GetAsync(String.Format("route-plan/picking/get/{0}", route.id));
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result; 
                    return JsonConvert.DeserializeObject<RouteData>(responseData);
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getRouteData"));
            }
            return new RouteData();
        }

        /// <summary>
        /// Posts the records to the master-data API. They are first serialized to a JSON string,
        /// and PostAsJsonAsync then encodes that string again, so the body is a JSON string that
        /// holds the serialized array. The response is read as a bool: false shows the
        /// insert-failure message, true reloads the documents with the current filter. The method
        /// returns false on every path, and the cursor is reset at the end whatever the outcome.
        /// </summary>
        private async Task<bool> insertIntoDocumentHeadProofOfDelivery(List<DocumentProofOfDelivery> documentProofOfDeliveryList) {
            try {
                var documentProofOfDeliveryListJson = JsonConvert.SerializeObject(documentProofOfDeliveryList);
                HttpResponseMessage response = await apiServiceMasterData.Client.PostAsJsonAsync(String.Format("route-plan/proof-of-delivery/document/insert"), documentProofOfDeliveryListJson);
                if (response.IsSuccessStatusCode) {
                    try {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        bool error = JsonConvert.DeserializeObject<bool>(responseData);
                        this.Cursor = Cursors.Default;
                        if (!error) XtraMessageBox.Show(ls.GetString("ViewRoutes_insert_failure"));
                        else getDocuments(ParseFilterQueryForUrl());
                    }
                    catch (Exception ex) {
                        XtraMessageBox.Show(ex.Message);
                    }
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex) {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "insertIntoDocumentHeadProofOfDelivery"));
            }
            this.Cursor = Cursors.Default;
            return false;
        }
    }
}
