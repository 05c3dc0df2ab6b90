using System;
using System.IO.Ports;
using System.Threading;
using DevExpress.XtraEditors;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Common.RS232Devices
{
    /// <summary>
    /// Reads the scale over RS-232. The port opens in the constructor and stays open; every line
    /// the scale sends (e.g. "GROSS 12.345 kg") is raised as e_WeightReceived.
    /// </summary>
    public class MTOLEDOCtrl
    {
        public delegate void WeightReceived(string strWeight);
        public event WeightReceived e_WeightReceived;

        // SerialPort for receiving data
        SerialPort serialPort = null;

        //*******************************************************
        public MTOLEDOCtrl(WmsSettings _settings)
        {
            serialPort = new SerialPort();
            serialPort.BaudRate = Convert.ToInt32(_settings.RS232ScaleBaudRate);
            serialPort.PortName = _settings.RS232ScaleCOM;
            serialPort.StopBits = StopBits.One;
            serialPort.Parity = Parity.None;
            serialPort.DataBits = 8;
            serialPort.ReadTimeout = 3000;
            // The scale ends each weight with CR LF.
            serialPort.NewLine = "\r\n";
            // Open failures reach the caller, which marks the scale as not connected.
            serialPort.Open();
            // Mono never raises DataReceived: a background thread reads the lines as they come.
            new Thread(() => { while (serialPort.IsOpen) { serialPort_DataReceived(serialPort, null); Thread.Sleep(50); } }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Closes the port if the owner never called Close.
        /// </summary>
        ~MTOLEDOCtrl()
        {
            Close();
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // This runs on the reader thread; the handler must hand the weight over to the UI
                // thread itself.
                while (this.serialPort.IsOpen && this.serialPort.BytesToRead != 0)
                {
                    string strWeight = this.serialPort.ReadLine().Trim();
                    if (strWeight != "" && e_WeightReceived != null)
                        e_WeightReceived(strWeight);
                }
            }
            catch (InvalidOperationException ex)
            {
                XtraMessageBox.Show("Napaka pri branju podatkov s tehtnice! Napaka: " + ex.Message);
            }
            catch (TimeoutException ex)
            {
                XtraMessageBox.Show("Napaka pri branju podatkov s tehtnice! Napaka: " + ex.Message);
            }
        }

        //*******************************************************
        public void Close()
        {
            try
            {
                if (serialPort != null)
                {
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Reports only whether the port is open, not whether the scale is responding.
        /// </summary>
        public bool OnLine()
        {
            if (serialPort != null)
                return serialPort.IsOpen;
            return false;
        }
    }
}
