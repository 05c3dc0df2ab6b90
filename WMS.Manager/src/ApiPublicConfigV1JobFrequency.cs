/*
 * Holds a job schedule as a type string plus integer parameters, unvalidated.
 */
namespace WMS.Manager {
    public class ApiPublicConfigV1JobFrequency {
        public int[] parameters { get; set; }
        public string type { get; set; }
    }
}
