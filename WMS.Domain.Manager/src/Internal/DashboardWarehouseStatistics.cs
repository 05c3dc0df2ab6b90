/*
 * Carries one warehouse's location counts under a name; the two counts are independent ints with
 * no checks, so a negative value or any pair of totals is stored as given.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DashboardWarehouseStatistics
    {
        private int _numEmptyLocationsWarehouse;
        private int _numFullLocationsWarehouse;
        private string _name;

        public int NumEmptyLocationsWarehouse
        {
            get { return _numEmptyLocationsWarehouse; }
            set { _numEmptyLocationsWarehouse = value; }
        }

        public int NumFullLocationsWarehouse
        {
            get { return _numFullLocationsWarehouse; }
            set { _numFullLocationsWarehouse = value; }
        }

        /// <summary>
        /// Name stays null until it is set.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }
    }
}
