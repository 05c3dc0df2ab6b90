/*
 * Handles the save commands raised in the report designer panel. The current layout is written
 * into a string and passed, along with the template, to a SaveReportTemplate dialog. If the dialog
 * returns OK, its result template replaces the one held here, the report takes that template's
 * name, and the panel is marked saved. Save-as clears the template id to -1 before taking the same
 * path, and puts the old id back if the dialog is not confirmed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Manager.Common.Settings;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Service;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Serialization;
using System.IO;
using WMS.Manager.Common;
using WMS.Domain.Manager.Internal;
using Newtonsoft.Json;
using WMS.Domain.Manager;
using WMS.Manager.Common.SupportClasses;
using DevExpress.Utils;

namespace WMS.Manager.Settings
{
    public partial class ReportEditor : DevExpress.XtraEditors.XtraForm
    {
        // REPORT SAVE HANDLER
        public class SaveCommandHandler : ICommandHandler
        {
            private XRDesignPanel _panel;
            private PrintTemplate _reportTemplate;
            private WMS.Manager.Common.Settings.WmsSettings _settings;
            private WMS.Manager.Common.Settings.LocalisedString _ls;
            private List<PrintTemplateTypes> _templateTypes;
            /// <summary>
            /// The template types are not used here; they are passed unchanged to the save dialog
            /// on every save.
            /// </summary>
            public SaveCommandHandler(XRDesignPanel panel, PrintTemplate reportTemplate, WmsSettings settings, List<PrintTemplateTypes> templateTypes)
            {
                _panel = panel;
                _reportTemplate = reportTemplate;
                _settings = settings;
                _ls = new WMS.Manager.Common.Settings.LocalisedString(_settings.CInfo);
                _templateTypes = templateTypes;
            }

            public void HandleCommand(ReportCommand command, object[] args)
            {
                // SaveFile starts Save without waiting for its result, while SaveFileAs goes
                // through SaveAs.
                if (command == ReportCommand.SaveFile)
                    _ = Save();
                else if (command == ReportCommand.SaveFileAs)
                    SaveAs();
            }

            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                // For SaveFile, SaveFileAs or SaveAll, useNextHandler becomes false and true is
                // returned, so the designer stops looking for another handler; any other command
                // is passed on.
                useNextHandler = !(command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs || command == ReportCommand.SaveAll);

                return !useNextHandler;
            }

            /// <summary>
            /// Returns true only when the dialog closes with OK; on cancel, the held template and
            /// the panel's ReportState stay as they were.
            /// </summary>
            private async Task<bool> Save()
            {
                string reportData = await ExtractReportLayout();

                using (var saveReport = new SaveReportTemplate(_settings, _reportTemplate,_templateTypes, reportData))
                {
                    saveReport.StartPosition = FormStartPosition.CenterParent;
                    saveReport.ShowDialog();
                    if (saveReport.DialogResult == DialogResult.OK)
                    {
                        // Replacing the held template means later saves use the id and name the
                        // dialog produced.
                        _reportTemplate = saveReport.resultTemplate;
                        _panel.Report.DisplayName = _reportTemplate.name;
                        _panel.ReportState = ReportState.Saved;

                        return true;
                    }

                }

                return false;
            }

            private void SaveAs()
            {
                // Example: a template with id 12 is set to -1 for the dialog; if the dialog is
                // cancelled, the id goes back to 12, and if it is confirmed, the held template is
                // already the dialog's result.
                int oldTemplateId = _reportTemplate.id;
                _reportTemplate.id = -1;
                // Result blocks until Save has finished, so the outcome is known before the id is
                // restored.
                bool saveTry = Save().Result;
                if (!saveTry)
                {
                    _reportTemplate.id = oldTemplateId;
                }
            }

            private async Task<string> ExtractReportLayout()
            {
                string reportData = "";

                MemoryStream stream = new MemoryStream();
                _panel.Report.SaveLayout(stream);
                // SaveLayout leaves the stream positioned at its end, so without rewinding
                // ReadToEnd would return an empty string.
                stream.Position = 0;

                // Disposing the reader also closes the memory stream it wraps.
                using (StreamReader sr = new StreamReader(stream))
                {
                    reportData = sr.ReadToEnd();
                }

                return reportData;
            }
        }
    }
}
