/*
 * Holds one set of document counts for a dashboard: a count for a single day, today's count, a
 * mode, and counts for this month and this year, each paired with an average. Every value is a
 * plain integer with no checks, so a field left unset reads 0.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DashboardDocumentIntervalStatistics
    {
        private int _recordNumberInOneDay;
        /// <summary>
        /// Kept as a string, so no date format is enforced; whatever text is assigned comes back
        /// unchanged.
        /// </summary>
        private string _dateOfRecord;
        private int _numberToday;
        private int _numberAverageDaily;
        private int _numberModus;
        private int _numberThisMonth;
        private int _numberAverageMonthly;
        private int _numberThisYear;
        private int _numberAverageYearly;

        public int RecordNumberInOneDay { get => _recordNumberInOneDay; set => _recordNumberInOneDay = value;}
        public string DateOfRecord { get => _dateOfRecord; set => _dateOfRecord = value; }
        public int NumberToday { get => _numberToday; set => _numberToday = value; }
        public int NumberAverageDaily { get => _numberAverageDaily; set => _numberAverageDaily = value; }
        public int NumberModus { get => _numberModus; set => _numberModus = value; }
        public int NumberThisMonth { get => _numberThisMonth; set => _numberThisMonth = value; }
        public int NumberAverageMonthly { get => _numberAverageMonthly; set => _numberAverageMonthly = value; }
        public int NumberThisYear { get => _numberThisYear; set => _numberThisYear = value; }
        public int NumberAverageYearly { get => _numberAverageYearly; set => _numberAverageYearly = value; }
    }
}
