/*
 * Holds the last shown event-log id, which is -1 until an id has been recorded.
 */
namespace WMS.Manager.Common.SupportClasses
{
    public class EventLogValues
    {
        private int _lastShownId;
        public EventLogValues()
        {
            LastShownId = -1;
        }

        public int LastShownId
        {
            get { return _lastShownId; }
            set { _lastShownId = value; }
        }
    }
}
