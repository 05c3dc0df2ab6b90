/*
 * Holds one log entry with an id, a timestamp, a level and a message.
 */
namespace WMS.Domain.Manager.Internal
{
    public class SystemLog
    {
        public SystemLog()
        {

        }

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Timestamp and level are plain strings, so their format is whatever the source supplied
        /// and nothing here parses, validates or orders them.
        /// </summary>
        private string _timestamp;
        public string Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        private string _level;
        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }

        private string _message;
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}
