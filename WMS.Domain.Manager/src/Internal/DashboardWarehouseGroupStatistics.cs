namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Holds group-level dashboard counts. Setters store values unchecked, so negative counts are
    /// accepted and nothing ties empty and full together.
    /// </summary>
    public class DashboardWarehouseGroupStatistics
    {
        private int _numEmptyLocationsWarehouseGroup;
        private int _numFullLocationsWarehouseGroup;
        private string _name;

        // Proprietate pentru numărul de locații goale din grupul depozitului
        public int NumEmptyLocationsWarehouseGroup
        {
            get { return _numEmptyLocationsWarehouseGroup; }
            set { _numEmptyLocationsWarehouseGroup = value; }
        }

        // Proprietate pentru numărul de locații pline din grupul depozitului
        public int NumFullLocationsWarehouseGroup
        {
            get { return _numFullLocationsWarehouseGroup; }
            set { _numFullLocationsWarehouseGroup = value; }
        }

        // Proprietate pentru nume
        public string Name
        {
            // Returns null until a name is assigned.
            get { return _name; }
            set { _name = value; }
        }
    }
}
