/*
 * Opens DevExpress print previews for a grid or a tree list, and keeps each control's page header
 * and footer in its own XML file under local application data, kept apart by form and by control.
 * A preview restores that file when it exists. A command handler attached to the preview saves the
 * file on page setup and on some exports, and strips the header and footer before the text-style
 * exports. Grid previews first switch boolean columns to export as 1 and 0.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System;
using DevExpress.XtraTreeList;
using System.IO;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid.Views.Base;


namespace WMS.Manager.Common.SupportClasses
{
    public class GridExporter
    {
        private const string XML_FILE_NAME = "printPreview.xml";

        #region print-preview

        /// <summary>
        /// The changes to the boolean column editors stay on the view after the preview closes,
        /// because the repository items are modified in place.
        /// </summary>
        public void ShowPreview(GridControl gridControl, GridView gridView, string formName)
        {
            ModifyExportValues(gridView);
            showPrintPreview(gridControl, formName);
        }

        public void ShowPreviewTree(TreeList treeList, string formName)
        {
            showPrintPreviewTree(treeList, formName);
        }

        // export boolean columns as 1/0
        private void ModifyExportValues(GridView gridView)
        {
            // Matches on the full type name, so a column typed bool? has a different name and is
            // left alone. Boolean columns whose real editor is not a check edit are skipped.
            foreach (GridColumn col in gridView.Columns)
            {
                if (col.ColumnType.FullName == "System.Boolean")
                {
                    RepositoryItemCheckEdit val = col.RealColumnEdit as RepositoryItemCheckEdit;
                    if (val == null)
                        continue;
                    val.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                    val.DisplayValueChecked = "1";
                    val.DisplayValueUnchecked = "0";
                }
            }
        }

        private void showPrintPreview(GridControl gridControl, string formName)
        {
            PrintingSystem ps = new PrintingSystem();
            if (ps.PreviewFormEx != null)
                ps.PreviewFormEx.Name = "printPreview";
            PrintableComponentLink pcl = new PrintableComponentLink(ps);
            ps.Links.Add(pcl);
            pcl.Component = gridControl;

            // The path is plain concatenation under LocalApplicationData and a fixed vendor
            // folder, with no separator before the form name. For example, form "Orders" and grid
            // "gridMain" end in \WMS.ManagerOrders\gridMain\.
            string xmlPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + "QUANEVEL d.o.o." + @"\" + "WMS.Manager" + formName + @"\" + gridControl.Name + @"\";
            if (File.Exists(xmlPath + XML_FILE_NAME))
            {
                pcl.RestorePageHeaderFooterFromXml(xmlPath + XML_FILE_NAME);
            }

            // The document is built after the header and footer are restored, so the first
            // rendering already shows the saved layout.
            pcl.CreateDocument();

            // The handler gets the same folder, so its saves go to the place the next preview
            // reads from.
            ps.AddCommandHandler(new XLSExportCommandHandler(xmlPath));
            pcl.ShowPreview();

        }

        /// <summary>
        /// Follows the same steps as showPrintPreview, but for a TreeList and without any boolean
        /// column change.
        /// </summary>
        private void showPrintPreviewTree(TreeList treeList, string formName)
        {
            PrintingSystem ps = new PrintingSystem();
            if (ps.PreviewFormEx != null)
                ps.PreviewFormEx.Name = "printPreview";
            PrintableComponentLink pcl = new PrintableComponentLink(ps);
            ps.Links.Add(pcl);
            pcl.Component = treeList;

            string xmlPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + "QUANEVEL d.o.o." + @"\" + "WMS.Manager" + formName + @"\" + treeList.Name + @"\";
            if (File.Exists(xmlPath + XML_FILE_NAME))
            {
                pcl.RestorePageHeaderFooterFromXml(xmlPath + XML_FILE_NAME);
            }

            pcl.CreateDocument();

            ps.AddCommandHandler(new XLSExportCommandHandler(xmlPath));
            pcl.ShowPreview();
        }

        /// <summary>
        /// Intercepts preview commands. handled is never set to true, so the printing system still
        /// runs its own action for each command after this code.
        /// </summary>
        private class XLSExportCommandHandler : ICommandHandler
        {
            private string _xmlPath;
            public XLSExportCommandHandler(string xmlPath)
            {
                _xmlPath = xmlPath;
            }
            /// <summary>
            /// Only the commands listed here are routed to HandleCommand.
            /// </summary>
            public bool CanHandleCommand(PrintingSystemCommand command, IPrintControl printControl)
            {
                switch (command)
                {
                    case PrintingSystemCommand.PageSetup:
                    case PrintingSystemCommand.EditPageHF:
                    case PrintingSystemCommand.ExportPdf:
                    case PrintingSystemCommand.ExportHtm:
                    case PrintingSystemCommand.ExportMht:
                    case PrintingSystemCommand.ExportRtf:
                    case PrintingSystemCommand.ExportXlsx:
                    case PrintingSystemCommand.ExportCsv:
                    case PrintingSystemCommand.ExportTxt:
                    case PrintingSystemCommand.ExportXps:
                    case PrintingSystemCommand.ExportDocx:
                        return true;
                    default:
                        return false;
                }
            }
            public void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl printControl, ref bool handled)
            {
                switch (command)
                {
                    case PrintingSystemCommand.PageSetup:
                    case PrintingSystemCommand.EditPageHF:
                    case PrintingSystemCommand.ExportPdf:
                    case PrintingSystemCommand.ExportHtm:
                    case PrintingSystemCommand.ExportXps:
                    case PrintingSystemCommand.ExportDocx:
                        {
                            // Writes the first link's current header and footer to the XML file.
                            // CreateDirectory first creates the folder and any missing parent
                            // folders.
                            PrintingSystem ps = (PrintingSystem)printControl.PrintingSystem;
                            PrintableComponentLink pcl = (PrintableComponentLink)ps.Links[0];
                            if (pcl != null)
                            {
                                if (System.IO.Directory.CreateDirectory(_xmlPath).Exists)
                                {
                                    pcl.SavePageHeaderFooterToXml(_xmlPath + XML_FILE_NAME);
                                }
                            }
                        }
                        break;
                    case PrintingSystemCommand.ExportXls:
                        return;
                    case PrintingSystemCommand.ExportGraphic:
                        return;
                    case PrintingSystemCommand.ExportMht:
                    case PrintingSystemCommand.ExportRtf:
                    case PrintingSystemCommand.ExportXlsx:
                    case PrintingSystemCommand.ExportCsv:
                    case PrintingSystemCommand.ExportTxt:
                        {
                            // These formats get no page header or footer. The content is cleared
                            // on the first link and the document is rebuilt before the built-in
                            // export runs, which also removes them from the open preview.
                            PrintingSystem ps = (PrintingSystem)printControl.PrintingSystem;
                            PrintableComponentLink pcl = (PrintableComponentLink)ps.Links[0];

                            ((PageHeaderFooter)pcl.PageHeaderFooter).Header.Content.Clear();
                            ((PageHeaderFooter)pcl.PageHeaderFooter).Footer.Content.Clear();
                            pcl.CreateDocument();
                        }
                        break;
                    default: return;
                }
            }
        }

        #endregion
    }
}
