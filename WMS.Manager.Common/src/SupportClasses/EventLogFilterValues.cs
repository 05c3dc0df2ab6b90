/*
 * A mutable set of three event-log filter flags, two for status and one for type. All are false
 * after construction, and the object is passed around as plain settings.
 */
namespace WMS.Manager.Common.SupportClasses
{
    public class EventLogFilterValues
    {
        private bool _ceEventStatusUnprocessed;
        private bool _ceEventStatusProcessed;
        private bool _ceEventTypeIncompleteDocument;

        /// <summary>
        /// All flags start cleared, so a fresh instance has no option ticked.
        /// </summary>
        public EventLogFilterValues()
        {
            _ceEventStatusUnprocessed = false;
            _ceEventStatusProcessed = false;
            _ceEventTypeIncompleteDocument = false;
        }

        public bool CeEventTypeIncompleteDocument
        {
            get { return _ceEventTypeIncompleteDocument; }
            set { _ceEventTypeIncompleteDocument = value; }
        }

        public bool CeEventStatusUnprocessed
        {
            get { return _ceEventStatusUnprocessed; }
            set { _ceEventStatusUnprocessed = value; }
        }

        public bool CeEventStatusProcessed
        {
            get { return _ceEventStatusProcessed; }
            set { _ceEventStatusProcessed = value; }
        }
    }
}
