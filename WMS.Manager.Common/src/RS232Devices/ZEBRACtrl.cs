/*
 * Drives a label printer over an RS-232 port set up from WmsSettings. PrintLabel opens the port if
 * needed, sends a form-selection command, one LF-terminated line per parameter, the barcode bytes
 * and a print-count command, then closes the port. PosljiUkaz and both Send overloads write raw
 * bytes to the port and report port errors in a DevExpress message box instead of throwing, so
 * callers are not told when a write fails. Anything the device sends back is read and dropped by
 * the DataReceived handler. Close, also run by the finalizer, closes the port and detaches that
 * handler.
 */
using System;
using System.IO.Ports;
using DevExpress.XtraEditors;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Common.RS232Devices
{
    public class ZEBRACtrl
    {
        // SerialPort for sending & receiving data
        SerialPort serialPort = null;
        /// <summary>
        /// Kept in a field so Close can unsubscribe the same delegate that the constructor
        /// attached.
        /// </summary>
        SerialDataReceivedEventHandler readEvent = null;

        //*******************************************************
        public ZEBRACtrl(WmsSettings _settings)
        {
            // The baud rate setting goes through Convert.ToInt32, so a non-numeric value throws
            // FormatException here. The port uses 8 data bits, no parity, one stop bit, XON/XOFF
            // flow control with RTS off, and a 3-second read timeout. The port is not opened here.
            serialPort = new SerialPort();
            serialPort.BaudRate = Convert.ToInt32(_settings.RS232PrinterBaudRate);
            serialPort.PortName = _settings.RS232PrinterCOM;
            serialPort.StopBits = StopBits.One;
            serialPort.Parity = Parity.None;
            serialPort.DataBits = 8;
            serialPort.RtsEnable = false;
            serialPort.ReadTimeout = 3000;
            serialPort.Handshake = Handshake.XOnXOff;
            readEvent = new SerialDataReceivedEventHandler(serialPort_DataReceived);
            serialPort.DataReceived += readEvent;
        }

        ~ZEBRACtrl()
        {
            Close();
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Runs on a SerialPort worker thread and reads with ReadExisting until BytesToRead
                // is zero; each chunk is discarded, so incoming data never builds up in the
                // receive buffer.
                while (this.serialPort.BytesToRead != 0)
                {
                    string strRead = this.serialPort.ReadExisting();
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
        public void PosljiUkaz(string sUkaz)
        {
            // The buffer is one byte longer than the command to hold the closing LF; "P2" is sent
            // as 'P', '2', 10. Convert.ToByte throws OverflowException for characters above 255,
            // and that exception is raised before the try below.
            byte[] buffer = new byte[sUkaz.Length + 1];
            for (int i = 0; i < buffer.Length - 1; i++)
            {
                buffer[i] = Convert.ToByte(sUkaz[i]);
            }
            buffer[buffer.Length - 1] = Convert.ToByte(10);//LF
            try
            {   
                serialPort.Write(buffer, 0, buffer.Length);
            }
            catch (InvalidOperationException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (ArgumentNullException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (ArgumentException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (TimeoutException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
        }

        //*******************************************************
        public void Send(byte[] bUkaz)
        {
            try
            {
                // Writes the array exactly as given, with no terminator added.
                serialPort.Write(bUkaz, 0, bUkaz.Length);                
            }
            catch (InvalidOperationException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (ArgumentNullException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (ArgumentException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (TimeoutException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
        }

        //*******************************************************
        public void Send(byte bUkaz)
        {
            // Sends a single byte; PrintLabel uses this for the bare LF separators.
            byte[] buffer = new byte[1];
            buffer[0] = bUkaz;
            try
            {
                serialPort.Write(buffer, 0, 1);                
            }
            catch (InvalidOperationException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (ArgumentNullException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (ArgumentException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
            catch (TimeoutException ex)
            {
                XtraMessageBox.Show("Napaka komunikacijskih vrat pri tiskanju! Napaka: " + ex.Message);
            }
        }

        //*******************************************************
        public void PrintLabel(string strForm, string[] strParams, byte[] bBarCode, int iCount)
        {
            try
            {
                // Opens only a closed port, so a port left open by Open() is reused. An
                // IOException shows a message and ends the call; other exceptions from Open, such
                // as UnauthorizedAccessException, reach the caller.
                if (!serialPort.IsOpen)
                    serialPort.Open();
            }
            catch (System.IO.IOException ex)
            {
                XtraMessageBox.Show("Napaka pri odpiranju vrat tiskalnika! Napaka: " + ex.Message);

                return;
            }
            if (!serialPort.IsOpen)
                return;

            try
            {
                // With form "A", parameters {"x"} and count 2, the bytes sent are LF, FR"A" LF, ?
                // LF, x LF, the barcode bytes, LF, P2 LF and a final LF.
                Send(Convert.ToByte(10)); //enter
                PosljiUkaz("FR\"" + strForm + "\"");
                PosljiUkaz("?");
                byte[] bTemp;
                foreach(string strParam in strParams)
                {
                    // Each parameter line is converted the same way as in PosljiUkaz but sent
                    // through Send(byte[]).
                    bTemp = new byte[strParam.Length + 1];
                    for (int i = 0; i < bTemp.Length - 1; i++)
                        bTemp[i] = Convert.ToByte(strParam[i]);
                    bTemp[bTemp.Length - 1] = Convert.ToByte(10); //enter
                    Send(bTemp);
                }
                Send(bBarCode);
                Send(Convert.ToByte(10));
                PosljiUkaz("P" + iCount.ToString());
                Send(Convert.ToByte(10));
            }
            catch (OverflowException ex)
            {
                // Only OverflowException, from a character above 255, ends the sequence here; port
                // errors are handled inside PosljiUkaz and Send, so the remaining commands are
                // still attempted.
                XtraMessageBox.Show("Napaka pri tiskanju nalepke! Napaka: " + ex.Message);
            }
            finally
            {
                // Runs after every attempt, so the port is always closed when PrintLabel returns,
                // and OnLine then reports false.
                serialPort.Close();
            }
        }

        //*******************************************************
        public bool Open()
        {
            try
            {
                // Opening a port that is already open throws InvalidOperationException, which is
                // caught below and returns false.
                serialPort.Open();
                return true;
            }
            catch (InvalidOperationException ex)
            {
                XtraMessageBox.Show("Napaka pri odpiranju komunikacijskih vrat tiskalnika! Napaka: " + ex.Message);
                return false;
            }
            catch (ArgumentOutOfRangeException ex)
            {
                XtraMessageBox.Show("Napaka pri odpiranju komunikacijskih vrat tiskalnika! Napaka: " + ex.Message);
                return false;
            }
            catch (System.IO.IOException ex)
            {
                XtraMessageBox.Show("Napaka pri odpiranju komunikacijskih vrat tiskalnika! Napaka: " + ex.Message);
                return false;
            }
            catch (UnauthorizedAccessException ex)
            {
                XtraMessageBox.Show("Napaka pri odpiranju komunikacijskih vrat tiskalnika! Napaka: " + ex.Message);
                return false;
            }
        }

        //*******************************************************
        public void Close()
        {
            try
            {                
                if (serialPort != null)
                {
                    // The DataReceived handler is detached only when the port is open at the time
                    // of this call. Any InvalidOperationException is ignored, so Close never
                    // throws it.
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                        if (readEvent != null)
                            serialPort.DataReceived -= readEvent; ;                        
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        public bool OnLine()
        {
            // Reports false before Open succeeds and after PrintLabel or Close has closed the
            // port.
            if (serialPort != null)
                return serialPort.IsOpen;
            return false;
        }
    }
}
