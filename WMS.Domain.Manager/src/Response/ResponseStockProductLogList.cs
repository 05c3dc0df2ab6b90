/*
 * Internal, empty class with no members.
 */
namespace WMS.Domain.Manager.Response
{
    class ResponseStockProductLogList
    {
    }
}
