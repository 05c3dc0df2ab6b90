/*
 * Zone record with an id, a name and a nullable integer color.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseLocationZone
    {
        public int id;
        public string name;
        public int? color;
    }
}
