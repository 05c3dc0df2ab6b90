using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Warehouse
{
    /// <summary>
    /// In the drawing's edit mode, the locations still to be placed on the drawing. A shape
    /// clicked takes the location selected here, and the shape's old location comes back into
    /// the list.
    /// </summary>
    public partial class ViewUpcomingEditModeLocations : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        public BindingList<ResponseLocation> UpcomingLocations { get; private set; }

        public ViewUpcomingEditModeLocations(WmsSettings settings, List<ResponseLocation> locations)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            this.Text = ls.GetString("ViewWarehouseVisualization_editMode");
            UpcomingLocations = new BindingList<ResponseLocation>(locations ?? new List<ResponseLocation>());
            gcUpcomingLocations.DataSource = UpcomingLocations;
        }
    }
}
