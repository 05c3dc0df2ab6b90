/*
 * Holds one Wi-Fi signal reading for a location barcode: the current, maximum and minimum RSSI, a
 * median, the insert time, a device licence id and a device type. It can also hold a BindingList
 * of further instances of its own type, so one object can carry a list of readings.
 */
using System;
using System.ComponentModel;

namespace WMS.Domain.Manager.Internal
{
    public class LocationWifiChart
    {
        private int _id;
        private string _barcode;
        private int _id_location;
        private int _rssi;
        private int _max_rssi;
        private int _min_rssi;
        private double _median_rssi;
        private DateTime _insert_dt;
        private int _id_device_licence;
        private string _device_type;
        /// <summary>
        /// Starts null rather than empty, so readers must check it before iterating; a BindingList
        /// raises ListChanged when items are added or removed.
        /// </summary>
        private BindingList<LocationWifiChart> _locationWifiChartList;

        public int id { get => _id; set => _id = value; }
        public string barcode { get => _barcode; set => _barcode = value; }
        public int id_location { get => _id_location; set => _id_location = value; }
        public int rssi { get => _rssi; set => _rssi = value; }
        public int max_rssi { get => _max_rssi; set => _max_rssi = value; }
        public int min_rssi { get => _min_rssi; set => _min_rssi = value; }
        public double median_rssi { get => _median_rssi; set => _median_rssi = value; }
        public DateTime insert_dt { get => _insert_dt; set => _insert_dt = value; }
        public int id_device_licence { get => _id_device_licence; set => _id_device_licence = value; }
        public string device_type { get => _device_type; set => _device_type = value; }
        public BindingList<LocationWifiChart> locationWifiChartList { get { return _locationWifiChartList; } set { _locationWifiChartList = value; } }
    }
}
