/*
 * Record of one device licence: an id, a name, device id and type strings, an int licence type, an
 * active flag, an in-use flag and a version string, each a plain property.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DeviceLicence
    {
        private int _id;
        private string _name;
        private string _device_id;
        private string _device_type;
        private int _licence_type;
        /// <summary>
        /// _is_active and _in_use are separate flags, and nothing here keeps them consistent with
        /// each other.
        /// </summary>
        private bool _is_active;
        private bool _in_use;
        private string _ver;

        public int Id { get => _id; set => _id = value; }
        public string Name { get => _name; set => _name = value; }
        public string Device_id { get => _device_id; set => _device_id = value; }
        public string Device_type { get => _device_type; set => _device_type = value; }
        public int Licence_type { get => _licence_type; set => _licence_type = value; }
        public bool Is_active { get => _is_active; set => _is_active = value; }
        public bool In_use { get => _in_use; set => _in_use = value; }
        public string Ver { get => _ver; set => _ver = value; }
    }
}
