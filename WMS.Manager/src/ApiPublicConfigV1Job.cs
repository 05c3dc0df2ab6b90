/*
 * Holds one job record as plain settable properties with no logic; its schedule is nested as an
 * ApiPublicConfigV1JobFrequency.
 */
namespace WMS.Manager {
    public class ApiPublicConfigV1Job {
        public string externalId { get; set; }
        public ApiPublicConfigV1JobFrequency frequency { get; set; }
        public int id { get; set; }
        public string jobType { get; set; }
        /// <summary>
        /// Run times stay as unparsed strings.
        /// </summary>
        public string lastRun { get; set; }
        public string name { get; set; }
        public string nextRun { get; set; }
        public object parameters { get; set; }
        public bool running { get; set; }
        public string start { get; set; }
    }
}
