/*
 * Record linking an application name to a version name and a version path, with a Mandatory flag;
 * a new instance has the flag false and the strings null.
 */
namespace WMS.Domain.Manager.Internal
{
    public class MandatoryVersion
    {
        private int _id;
        private string _application_name;
        private string _version_name;
        private string _version_path;
        private bool _mandatory;

        public int Id { get => _id; set => _id = value; }
        public string Application_name { get => _application_name; set => _application_name = value; }
        public string Version_name { get => _version_name; set => _version_name = value; }
        public string Version_path { get => _version_path; set => _version_path = value; }
        public bool Mandatory { get => _mandatory; set => _mandatory = value; }
    }
}
