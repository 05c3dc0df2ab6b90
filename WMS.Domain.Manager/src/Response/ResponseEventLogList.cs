/*
 * Wraps a list of event log entries; the list is null until assigned.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Response
{
    public class ResponseEventLogList
    {
        private List<ResponseEventLog> eventLogList;

        public List<ResponseEventLog> EventLogList { get => eventLogList; set => eventLogList = value; }

    }
}
