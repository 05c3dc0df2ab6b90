using System;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// The period between two runs of an e-mail procedure, which email_procedure_setting.interval
    /// stores as a time of day.
    /// </summary>
    public class Interval
    {
        public TimeSpan Length { get; }

        public Interval(DateTime interval)
        {
            Length = interval.TimeOfDay;
        }
    }
}
