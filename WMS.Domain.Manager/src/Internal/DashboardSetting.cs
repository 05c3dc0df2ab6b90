/*
 * Stores dashboard choices as four nullable integers: a selected warehouse, a selected warehouse
 * group, a view value and an expiring-product percentage. Null means not set and stays distinct
 * from 0.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DashboardSetting
    {
        private int? _selectedWarehouseId;
        private int? _selectedWarehouseGroupId;
        private int? _viewWarehouseWarehouseGroup;
        private int? _productExpiringPercent;

        public int? SelectedWarehouseId { get => _selectedWarehouseId; set => _selectedWarehouseId = value; }
        public int? SelectedWarehouseGroupId { get => _selectedWarehouseGroupId; set => _selectedWarehouseGroupId = value; }
        public int? ViewWarehouseWarehouseGroup { get => _viewWarehouseWarehouseGroup; set => _viewWarehouseWarehouseGroup = value; }
        /// <summary>
        /// No range is enforced, so a percentage outside 0 to 100 is stored as given.
        /// </summary>
        public int? ProductExpiringPercent { get => _productExpiringPercent; set => _productExpiringPercent = value; }
    }
}
