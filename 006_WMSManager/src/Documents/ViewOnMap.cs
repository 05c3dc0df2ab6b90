using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Where the documents were handed over: the proofs of delivery with the GPS position the
    /// terminal recorded. A row opens its position on a map in the web browser.
    /// </summary>
    public partial class ViewOnMap : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private RibbonControl _mainRibbonControl = null;

        public ViewOnMap(WmsSettings settings, RibbonControl ribbonControl, List<ResponseProofOfDelivery> proofOfDeliveryList)
        {
            InitializeComponent();
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            this.Text = ls.GetString("ViewOnMap_FormTitle");
            btnShowOnMap.Text = ls.GetString("ViewOnMap_FormTitle");
            gcProofOfDelivery.DataSource = proofOfDeliveryList ?? new List<ResponseProofOfDelivery>();
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            btnShowOnMap_Click(sender, e);
        }

        private void btnShowOnMap_Click(object sender, EventArgs e)
        {
            ResponseProofOfDelivery proofOfDelivery = gvProofOfDelivery.GetFocusedRow() as ResponseProofOfDelivery;
            if (proofOfDelivery == null || string.IsNullOrEmpty(proofOfDelivery.Gps_latitude) || string.IsNullOrEmpty(proofOfDelivery.Gps_longitude))
                return;
            string latitude = proofOfDelivery.Gps_latitude.Replace(",", ".");
            string longitude = proofOfDelivery.Gps_longitude.Replace(",", ".");
            Process.Start(string.Format(CultureInfo.InvariantCulture, "https://www.openstreetmap.org/?mlat={0}&mlon={1}#map=17/{0}/{1}", latitude, longitude));
        }
    }
}
