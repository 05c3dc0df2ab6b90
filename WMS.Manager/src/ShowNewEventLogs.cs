/*
 * Shows the caller's event log entries in a read-only grid with localised captions and hidden
 * columns. The constructor builds the localiser, then the designer controls, then applies captions
 * and hidden columns. Only after that does it relabel type-7 rows, bind the list and sort by event
 * time, newest first. A null list leaves the grid unbound, with just the title and column settings
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager
{
    public partial class ShowNewEventLogs : XtraForm
    {
        /// <summary>
        /// This is the same list object the caller passed in; loadTypeValues changes its items'
        /// Type in place, so the caller sees those changes.
        /// </summary>
        private List<ResponseEventLog> _eventLogList;
        const string OrderFieldName = "Event_datetime";

        private WmsSettings _settings = null;
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;

        public ShowNewEventLogs(WmsSettings settings, List<ResponseEventLog> eventLogList)
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            _eventLogList = eventLogList;            

            // ls must exist, and InitializeComponent must have created gvNewEventLogs, before
            // LocaliseFormControls runs, because it uses both.
            InitializeComponent();
            LocaliseFormControls();

            if (_eventLogList != null)
            {
                loadTypeValues();
                gcNewEventLogs.DataSource = _eventLogList;
                string gridPath = @"ShowNewEventLogs\" + gvNewEventLogs.Name + ".xml";
                // Runs again after binding so it covers the columns the grid now has from the
                // bound list.
                new GridLocalisation().RenameAndHideColumns(gvNewEventLogs, columnCaptions, hiddenColumns, gridPath);
                gvNewEventLogs.Columns[OrderFieldName].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                // "g" is the .NET general date pattern with short time: the date plus hours and
                // minutes, no seconds.
                gvNewEventLogs.Columns[OrderFieldName].DisplayFormat.FormatString = "g";
            }           
        }

        private void loadTypeValues()
        {
            foreach (ResponseEventLog row in _eventLogList)
            {
                // Only rows with Id_type 7 get a localised Type; every other row keeps the Type it
                // arrived with.
                if (row.Id_type == 7)//ID type == 7
                {
                    row.Type = ls.GetString("EventLog_incomplete_picking_document");
                }
            }
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ShowNewEventLogs_FormTitle");

            SetColumnCaptions();
            SetHiddenColumns();
            string gridPath = @"ShowNewEventLogs\" + gvNewEventLogs.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gvNewEventLogs, columnCaptions, hiddenColumns, gridPath);
        }

        void SetColumnCaptions()
        {
            // Dictionary.Add throws on a repeated key, so this may run only once per form; the
            // constructor, through LocaliseFormControls, is its only caller here.
            columnCaptions.Add("ID_TYPE", ls.GetString("EventLog_ID_TYPE"));
            columnCaptions.Add("EVENT_DATETIME", ls.GetString("EventLog_EVENT_DATETIME"));
            columnCaptions.Add("MESSAGE", ls.GetString("EventLog_MESSAGE"));
            columnCaptions.Add("ID_STATUS", ls.GetString("EventLog_ID_STATUS"));
            columnCaptions.Add("TYPE", ls.GetString("EventLog_TYPE"));
        }

        void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_STATUS");
            hiddenColumns.Add("ID_TYPE");
        }
    }
}
