using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Warehouse
{
    /// <summary>
    /// A new warehouse layout: the SVG drawing and the warehouse or the warehouse group it shows.
    /// Choosing one clears the other.
    /// </summary>
    public partial class EditWarehouseLayout : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private RibbonControl _mainRibbonControl = null;
        public string _openFilePath { get; internal set; }
        public Location _warehouse { get; internal set; }
        public ResponseLocationGroup _warehouseGroup { get; internal set; }

        public EditWarehouseLayout(WmsSettings settings, RibbonControl ribbonControl)
        {
            InitializeComponent();
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            this.Text = ls.GetString("ViewWarehouseVisualization_importLayout");
            lblFile.Text = "SVG";
            lblWarehouse.Text = ls.GetString("Column_WAREHOUSE_NAME");
            lblWarehouseGroup.Text = ls.GetString("Column_GROUP_NAME");
            btnConfirm.Text = ls.GetString("AddLocationsToGroup_btnConfirm");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            beFile.ButtonClick += beFile_ButtonClick;
            beWarehouse.ButtonClick += beWarehouse_ButtonClick;
            beWarehouseGroup.ButtonClick += beWarehouseGroup_ButtonClick;
        }

        private void beFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "SVG (*.svg)|*.svg";
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    _openFilePath = openFileDialog.FileName;
                    beFile.Text = _openFilePath;
                }
            }
        }

        private void beWarehouse_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchLocation searchLocation = new SearchLocation(_settings, beWarehouse.Text, true))
            {
                if (searchLocation.ShowDialog(this) == DialogResult.OK && searchLocation._selectedLocation != null)
                {
                    _warehouse = searchLocation._selectedLocation;
                    _warehouseGroup = null;
                    beWarehouse.Text = _warehouse.name;
                    beWarehouseGroup.Text = "";
                }
            }
        }

        private void beWarehouseGroup_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchWarehouseGroup searchWarehouseGroup = new SearchWarehouseGroup(_settings, _mainRibbonControl))
            {
                if (searchWarehouseGroup.ShowDialog(this) == DialogResult.OK && searchWarehouseGroup._selectedLocationGroup != null)
                {
                    _warehouseGroup = searchWarehouseGroup._selectedLocationGroup;
                    _warehouse = null;
                    beWarehouseGroup.Text = _warehouseGroup.GroupName;
                    beWarehouse.Text = "";
                }
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_openFilePath) || (_warehouse == null && _warehouseGroup == null))
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
