/*
 * Holds the settings of one email event. These are an id, an event name, an enabled flag, an email
 * string, an integer Delay, the last sent date, a subject and an integer subject number type. Each
 * property reads and writes its own private field with no checks.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class EmailEventSetting
    {
        #region Stored fields
        private int _id;
        private string _event;
        private bool _enabled;
        private string _email;
        /// <summary>
        /// Nothing here fixes a unit or range for Delay; any int, including negative values, is
        /// accepted.
        /// </summary>
        private int _delay;
        /// <summary>
        /// Nullable, so null can stand for no recorded date instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _last_sent_date;
        private string _subject;
        private int _subject_number_type;
        #endregion
        #region Getters/Setters
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Event
        {
            get { return _event; }
            set { _event = value; }
        }
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        public int Delay
        {
            get { return _delay; }
            set { _delay = value; }
        }
        public DateTime? Last_sent_date
        {
            get { return _last_sent_date; }
            set { _last_sent_date = value; }
        }
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        public int Subject_number_type
        {
            get { return _subject_number_type; }
            set { _subject_number_type = value; }
        }
        #endregion

    }
}
