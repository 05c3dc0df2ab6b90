/*
 * Keeps a location barcode and id with a current RSSI and maximum and minimum values, the signal
 * fields of LocationWifiChart without its time, device and list data. No rule here keeps rssi
 * between min_rssi and max_rssi.
 */
namespace WMS.Domain.Manager.Internal
{
    public class LocationWifiPicker
    {
        private string _barcode;
        private int _id_location;
        private int _max_rssi;
        private int _min_rssi;
        private int _rssi;

        public string barcode { get => _barcode; set => _barcode = value; }
        public int id_location { get => _id_location; set => _id_location = value; }
        public int max_rssi { get => _max_rssi; set => _max_rssi = value; }
        public int min_rssi { get => _min_rssi; set => _min_rssi = value; }
        public int rssi { get => _rssi; set => _rssi = value; }
    }
}
