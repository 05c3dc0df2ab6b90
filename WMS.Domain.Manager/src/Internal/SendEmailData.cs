/*
 * Five auto-properties carry an event type, a head id held as a string, an email list string, a
 * sent-from-manager flag and a user id.
 */
namespace WMS.Domain.Manager.Internal
{
    public class SendEmailData
    {
        public string EventType { get; set; }

        public string HeadId { get; set; }

        public string EmailList { get; set; }

        public bool IsSentFromManager { get; set; }

        public int UserId { get; set; }
    }
}
