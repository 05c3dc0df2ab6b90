using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraMap;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Where the documents were handed over: each proof of delivery with a GPS position the terminal
    /// recorded stands on the map at that position, labelled with its document and receiver.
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

            mapControl.CoordinateSystem = new GeoMapCoordinateSystem();
            VectorItemsLayer itemsLayer = new VectorItemsLayer();
            foreach (ResponseProofOfDelivery proofOfDelivery in proofOfDeliveryList ?? new List<ResponseProofOfDelivery>())
            {
                double latitude, longitude;
                if (double.TryParse(proofOfDelivery.Gps_latitude?.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out latitude) &&
                    double.TryParse(proofOfDelivery.Gps_longitude?.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
                    itemsLayer.Data.Items.Add(new MapCustomElement { Location = new GeoPoint(latitude, longitude), Text = proofOfDelivery.Wms_number + " - " + proofOfDelivery.Receiver_name, Tag = proofOfDelivery });
            }
            mapControl.Layers.Add(itemsLayer);
            mapControl.ZoomToFitLayerItems();
        }
    }
}
