using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Chooses the customer a rejected document is given instead of its current one; the one
    /// chosen is _selectedCustomer.
    /// </summary>
    public partial class ChangeCustomer : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private RibbonControl _mainRibbonControl = null;
        public Customer _selectedCustomer { get; internal set; }

        public ChangeCustomer(WmsSettings settings, RibbonControl ribbonControl, string currentCustomerName)
        {
            InitializeComponent();
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            this.Text = ls.GetString("ChangeCustomer_FormTitle");
            lblCustomer.Text = ls.GetString("ChangeCustomer_lblCustomer");
            btnCreate.Text = ls.GetString("ChangeCustomer_btnCreate");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            beCustomer.Text = currentCustomerName;
            beCustomer.ButtonClick += beCustomer_ButtonClick;
        }

        private void beCustomer_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchCustomer searchCustomer = new SearchCustomer(_settings, beCustomer.Text, (int)EnumCustomerType.CUSTOMER))
            {
                if (searchCustomer.ShowDialog(this) == DialogResult.OK && searchCustomer._selectedCustomer != null)
                {
                    _selectedCustomer = searchCustomer._selectedCustomer;
                    beCustomer.Text = _selectedCustomer.name;
                }
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (_selectedCustomer == null)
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
