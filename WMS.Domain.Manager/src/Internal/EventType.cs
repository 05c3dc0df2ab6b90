namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Event type of the event log.
    /// </summary>
    public class EventType
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
