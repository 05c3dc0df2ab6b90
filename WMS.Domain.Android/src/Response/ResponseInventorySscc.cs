/*
 * Pairs the boolval flag with an integer position id.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseInventorySscc
    {
        public bool boolval;
        public int positionId;
    }
}
