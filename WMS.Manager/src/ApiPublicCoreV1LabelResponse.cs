/*
 * Carries a single integer request id and nothing else.
 */
namespace WMS.Manager {
    public class ApiPublicCoreV1LabelResponse {
        public int requestId { get; set; }
    }
}
