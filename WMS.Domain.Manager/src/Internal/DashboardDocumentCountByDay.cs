namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Number of documents on one day.
    /// </summary>
    public class DashboardDocumentCountByDay
    {
        public string DayOfTheWeek { get; set; }
        public int PastWeek { get; set; }
        public int ThisWeek { get; set; }
        public int SortIndex { get; set; }
    }
}
