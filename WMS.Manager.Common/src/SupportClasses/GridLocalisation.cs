/*
 * Saves and restores the layout of DevExpress grids, grid look-ups and tree lists as XML files
 * under the user's local application data folder, and adjusts columns after binding. The save and
 * restore methods build the same path from a fixed application folder, the form name and the file
 * name. A layout saved for a given pair of names is therefore found again by InitGrid with the
 * same two names. RenameAndHideColumns applies localized captions and default hiding.
 * SetDisplayTextForStatus is written for a CustomColumnDisplayText handler.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using WMS.Domain.Enumerators;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.Languages;
using DevExpress.XtraGrid.Views.Grid;
using CustomColumnDisplayTextEventArgs = DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs;


namespace WMS.Manager.Common.SupportClasses
{
    public class GridLocalisation
    {    

        /// <summary>
        /// Restores the main view layout only when all arguments are set and the file exists;
        /// otherwise the grid keeps its designer layout. A call whose argument is typed as
        /// GridControl binds to this overload rather than the object one.
        /// </summary>
        public void InitGrid(GridControl gridControl, string formName, string xmlFileName)
        {
            if (gridControl != null && gridControl.MainView != null && formName != null && xmlFileName != null)
            {
                string filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                filePath += "\\QUANEVEL d.o.o.\\WMS.Manager";
                // A leading backslash is added only when missing, so formName "Orders" and
                // "\Orders" both give ...\Orders. With xmlFileName "grid.xml" the path ends in
                // ...\Orders\grid.xml.
                filePath += formName.StartsWith("\\") ? formName : "\\" + formName;
                filePath += xmlFileName.StartsWith("\\") ? xmlFileName : "\\" + xmlFileName;

                if (File.Exists(filePath))
                {
                    gridControl.MainView.RestoreLayoutFromXml(filePath);
                }
            }
        }

        public void SaveGrid(GridControl gridControl, string formName, string xmlFileName)
        {
            if (gridControl != null && gridControl.MainView != null && formName != null && xmlFileName != null)
            {
                string formPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                formPath += "\\QUANEVEL d.o.o.\\WMS.Manager";
                formPath += formName.StartsWith("\\") ? formName : "\\" + formName;
                // The form folder must exist before the layout file can be written into it, so it
                // is created on the first save.
                if (!Directory.Exists(formPath))
                {
                    Directory.CreateDirectory(formPath);
                }

                string filePath = formPath + (xmlFileName.StartsWith("\\") ? xmlFileName : "\\" + xmlFileName);
                gridControl.MainView.SaveLayoutToXml(filePath);
            }
        }

        /// <summary>
        /// Accepts any control and dispatches on its runtime type. Types other than GridControl,
        /// GridLookUpEdit and TreeList are silently ignored, and so is a missing file.
        /// </summary>
        public void InitGrid(object control, string formName, string xmlFileName)
        {
            if (control != null && formName != null && xmlFileName != null)
            {
                string filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                filePath += "\\QUANEVEL d.o.o.\\WMS.Manager";
                filePath += formName.StartsWith("\\") ? formName : "\\" + formName;
                filePath += xmlFileName.StartsWith("\\") ? xmlFileName : "\\" + xmlFileName;

                if (File.Exists(filePath))
                {
                    if (control is GridControl)
                    {
                        GridControl gridControl = (GridControl)control;
                        if (gridControl != null && gridControl.MainView != null)
                        {
                            gridControl.MainView.RestoreLayoutFromXml(filePath);
                        }
                    }
                    else if (control is GridLookUpEdit)
                    {
                        GridLookUpEdit gridControl = (GridLookUpEdit)control;
                        // For a look-up editor the layout belongs to the popup view in
                        // Properties.View, not to the editor itself.
                        if (gridControl.Properties.View != null)
                        {
                            gridControl.Properties.View.RestoreLayoutFromXml(filePath);
                        }
                    }
                    else if (control is TreeList)
                    {
                        TreeList gridControl = (TreeList)control;
                        gridControl.RestoreLayoutFromXml(filePath);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the object InitGrid with the same path rules and type dispatch, but the folder
        /// is created even when the control type is not handled.
        /// </summary>
        public void SaveGrid(object control, string formName, string xmlFileName)
        {
            if (control != null && formName != null && xmlFileName != null)
            {
                string formPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                formPath += "\\QUANEVEL d.o.o.\\WMS.Manager";
                formPath += formName.StartsWith("\\") ? formName : "\\" + formName;
                if (!Directory.Exists(formPath))
                {
                    Directory.CreateDirectory(formPath);
                }

                string filePath = formPath + (xmlFileName.StartsWith("\\") ? xmlFileName : "\\" + xmlFileName);
                if (control is GridControl)
                {
                    GridControl gridControl = (GridControl)control;
                    if (gridControl != null && gridControl.MainView != null)
                    {
                        gridControl.MainView.SaveLayoutToXml(filePath);
                    }
                }
                else if (control is DevExpress.XtraEditors.GridLookUpEdit)
                {
                    DevExpress.XtraEditors.GridLookUpEdit gridControl = (DevExpress.XtraEditors.GridLookUpEdit)control;
                    if (gridControl.Properties.View != null)
                    {
                        gridControl.Properties.View.SaveLayoutToXml(filePath);
                    }
                }
                else if (control is DevExpress.XtraTreeList.TreeList)
                {
                    DevExpress.XtraTreeList.TreeList gridControl = (DevExpress.XtraTreeList.TreeList)control;
                    gridControl.SaveLayoutToXml(filePath);
                }
            }
        }

        /// <summary>
        /// Columns are matched by their FieldName in upper case, so caption keys and hidden-column
        /// names must be stored in upper case, e.g. key "ORDER_NO" for field "order_no". Captions
        /// are always applied. Default hiding applies only when no saved layout file exists, so a
        /// layout the user saved keeps its own visibility.
        /// </summary>
        public void RenameAndHideColumns(DevExpress.XtraGrid.Views.Grid.GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            // As in InitGrid, a leading backslash is added only when missing.
            if (xmlFilePath != null) xmlFilePath = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\QUANEVEL d.o.o.\\WMS.Manager" + (xmlFilePath.StartsWith("\\") ? xmlFilePath : "\\" + xmlFilePath);
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                // FilterMode Value makes column filters compare underlying values rather than
                // display text.
                gridView.Columns[i].FilterMode = ColumnFilterMode.Value;
                if (columnCaptionsDict.Keys.Contains(gridView.Columns[i].FieldName.ToUpper()))
                    gridView.Columns[gridView.Columns[i].FieldName].Caption = columnCaptionsDict[gridView.Columns[i].FieldName.ToUpper()];
                if (xmlFilePath == null || !File.Exists(xmlFilePath))
                {
                    if (hiddenColumnsList != null && hiddenColumnsList.Contains(gridView.Columns[i].FieldName.ToUpper()))
                        gridView.Columns[gridView.Columns[i].FieldName].Visible = false;
                }
            }
        }

        /// <summary>
        /// Works like the grid version, except that xmlFilePath is checked exactly as passed,
        /// without the local application data prefix. File.Exists returns false for null, so a null
        /// path always allows hiding.
        /// </summary>
        public void RenameAndHideColumns(DevExpress.XtraTreeList.TreeList treeList, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            for (int i = 0; i < treeList.Columns.Count; i++)
            {
                treeList.Columns[i].FilterMode = ColumnFilterMode.Value;
                if (columnCaptionsDict.Keys.Contains(treeList.Columns[i].FieldName.ToUpper()))
                    treeList.Columns[treeList.Columns[i].FieldName].Caption = columnCaptionsDict[treeList.Columns[i].FieldName.ToUpper()];
                if (!File.Exists(xmlFilePath))
                {
                    if (hiddenColumnsList != null && hiddenColumnsList.Contains(treeList.Columns[i].FieldName.ToUpper()))
                        treeList.Columns[treeList.Columns[i].FieldName].Visible = false;
                }
            }
        }

        public void AddPositionProductColumns(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Columns are added only when data is bound. Each call adds four more columns bound to
            // nested product fields by dotted path, with default captions.
            if (gridView != null && gridView.DataSource != null)
            {
                gridView.Columns.Add(new GridColumn() {FieldName = "product.code",Visible = true});
                gridView.Columns.Add(new GridColumn() {FieldName = "product.description",Visible = true});
                gridView.Columns.Add(new GridColumn() {FieldName = "product.unit_of_measure_short_code",Visible = true});
                gridView.Columns.Add(new GridColumn() {FieldName = "product.product_barcode_barcode",Visible = true});
            }
        }

        public void SetDisplayTextForStatus(LocalisedString ls, CustomColumnDisplayTextEventArgs e)
        {
            // Only the id_status column is handled, matched case-insensitively, and only boxed int
            // values; any other type, including long, keeps the default text.
            if (e!=null && e.Column.FieldName.Equals("id_status", StringComparison.OrdinalIgnoreCase))
            {
                if (e.Value != null && e.Value is int)
                {
                    // Known EnumStatus values get a localized caption keyed "Status_" plus the
                    // status name. Values 106 and 107, and any value not listed, leave the default
                    // display text.
                    switch (Convert.ToInt32(e.Value))
                    {
                        case EnumStatus.ACTIVE_DOCUMENT:
                            {
                                e.DisplayText = ls.GetString("Status_ACTIVE_DOCUMENT");
                                break;
                            }
                        case EnumStatus.IN_MAKING_DOCUMENT:
                            {
                                e.DisplayText = ls.GetString("Status_IN_MAKING_DOCUMENT");
                                break;
                            }
                        case EnumStatus.REJECTED_DOCUMENT:
                            {
                                e.DisplayText = ls.GetString("Status_REJECTED_DOCUMENT");
                                break;
                            }
                        case EnumStatus.CLOSED_DOCUMENT:
                            {
                                e.DisplayText = ls.GetString("Status_CLOSED_DOCUMENT");
                                break;
                            }
                        case EnumStatus.ONHOLD_DOCUMENT:
                            {
                                e.DisplayText = ls.GetString("Status_ONHOLD_DOCUMENT");
                                break;
                            }
                        case 106:
                            {
                                break;
                            }
                        case 107:
                            {
                                break;
                            }
                    }
                }
            }
        }
    }
}
