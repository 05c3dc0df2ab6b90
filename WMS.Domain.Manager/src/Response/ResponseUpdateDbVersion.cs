/*
 * Result payload holding a success flag and an error message text.
 */
namespace WMS.Domain.Manager.Response
{
    public class ResponseUpdateDbVersion
    {
        public bool success;

        public string errorMessage;
    }
}
