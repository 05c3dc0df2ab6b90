using System;
using System.IO.Ports;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Manager.Common.Settings;

namespace WMS.Manager
{
    /// <summary>
    /// The serial port of this computer's label printer or scale: port, baud rate and whether it
    /// is used (the RS232Printer*/RS232Scale* keys of Settings.config). The scale also names the
    /// production line it weighs for.
    /// </summary>
    public partial class RS232Settings : XtraForm
    {
        public enum TargetDevice
        {
            Printer,
            Scale
        }

        private static readonly string[] BaudRates = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private TargetDevice _targetDevice;

        public RS232Settings(WmsSettings settings, TargetDevice targetDevice)
        {
            InitializeComponent();
            _settings = settings;
            _targetDevice = targetDevice;
            ls = new LocalisedString(_settings.CInfo);
            this.Text = ls.GetString(_targetDevice == TargetDevice.Printer ? "MainForm_btnPrinterSerialPortSettings" : "MainForm_btnScaleSerialPortSettings");
            ceEnabled.Text = ls.GetString(_targetDevice == TargetDevice.Printer ? "DocumentAddItem_cbRS232PrinterActive" : "DocumentAddItem_cbRS232ScaleActive");
            lblPort.Text = "COM";
            lblBaudRate.Text = "Baud";
            btnSave.Text = ls.GetString("EditWorker_btnSave");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            cbPort.Properties.Items.AddRange(SerialPort.GetPortNames());
            cbBaudRate.Properties.Items.AddRange(BaudRates);
            lblProductionLine.Visible = teProductionLine.Visible = _targetDevice == TargetDevice.Scale;
            if (_targetDevice == TargetDevice.Printer)
            {
                cbPort.Text = _settings.RS232PrinterCOM;
                cbBaudRate.Text = _settings.RS232PrinterBaudRate;
                ceEnabled.Checked = _settings.RS232PrinterEnabled;
            }
            else
            {
                cbPort.Text = _settings.RS232ScaleCOM;
                cbBaudRate.Text = _settings.RS232ScaleBaudRate;
                ceEnabled.Checked = _settings.RS232ScaleEnabled;
                teProductionLine.Text = _settings.RS232ScaleProductionLine;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_targetDevice == TargetDevice.Printer)
            {
                _settings.RS232PrinterCOM = cbPort.Text;
                _settings.RS232PrinterBaudRate = cbBaudRate.Text;
                _settings.RS232PrinterEnabled = ceEnabled.Checked;
            }
            else
            {
                _settings.RS232ScaleCOM = cbPort.Text;
                _settings.RS232ScaleBaudRate = cbBaudRate.Text;
                _settings.RS232ScaleEnabled = ceEnabled.Checked;
                _settings.RS232ScaleProductionLine = teProductionLine.Text;
            }
            _settings.Save();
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
