/*
 * Holds the settings for one procedure whose result is e-mailed, with flags for enabling it and
 * for skipping empty results.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Procedure whose result is e-mailed at an interval.
    /// </summary>
    public class EmailProcedureSetting
    {
        public int Id { get; set; }
        public string Event { get; set; }
        public bool Enabled { get; set; }
        public string ProcedureName { get; set; }
        public DateTime Time { get; set; }
        /// <summary>
        /// Interval is a DateTime rather than a TimeSpan, so the code that reads it decides how it
        /// becomes a period.
        /// </summary>
        public DateTime Interval { get; set; }
        public string Email { get; set; }
        public bool SendEmail { get; set; }
        public bool DontSendEmptyResultEmail { get; set; }
    }
}
