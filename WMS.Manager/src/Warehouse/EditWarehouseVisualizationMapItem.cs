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
    /// The location a shape of the warehouse drawing stands for: its code, typed or chosen from
    /// the locations. The code chosen is _locationCode.
    /// </summary>
    public partial class EditWarehouseVisualizationMapItem : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        public string _locationCode { get; internal set; }

        public EditWarehouseVisualizationMapItem(WmsSettings settings, string locationCode)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            this.Text = ls.GetString("ViewWarehouseVisualization_editLocation");
            lblLocationCode.Text = ls.GetString("ViewWarehouseVisualization_locationCode");
            btnConfirm.Text = ls.GetString("AddLocationsToGroup_btnConfirm");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            _locationCode = locationCode;
            beLocationCode.Text = locationCode;
            beLocationCode.ButtonClick += beLocationCode_ButtonClick;
        }

        private void beLocationCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchLocation searchLocation = new SearchLocation(_settings, beLocationCode.Text))
            {
                if (searchLocation.ShowDialog(this) == DialogResult.OK && searchLocation._selectedLocation != null)
                    beLocationCode.Text = searchLocation._selectedLocation.code;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(beLocationCode.Text))
                return;
            _locationCode = beLocationCode.Text.Trim();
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
