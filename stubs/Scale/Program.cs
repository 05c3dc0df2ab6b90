// Stand-in for a weighing scale on the network, as the web service's ExternalDevicesMethods reads
// it (table scale: ip, port, id_scale_type), weighing the weight it is given:
// - text: the scale of type 1 (and any other but 2): to each "READ" it answers "ST,GS,<weight>,<unit>";
// - modbus: the scale of type 2 (Modbus TCP, function 3 "read holding registers", as ModBusCore.MBCore
//   asks): registers 0-1 the gross and 2-3 the net weight in tenths (32 bits, high register first),
//   register 4 the status (0: stable, not over capacity), the rest 0.
// Usage: Scale.exe text|modbus <port> <weight, e.g. 12.34> [unit, default kg]   (listens on 127.0.0.1)
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ScaleStandIn
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            bool modbus = args[0] == "modbus";
            decimal weight = decimal.Parse(args[2], CultureInfo.InvariantCulture);
            string unit = args.Length > 3 ? args[3] : "kg";
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            listener.Start();
            Console.WriteLine("Scale stand-in (" + args[0] + ") on 127.0.0.1:" + args[1] + ", weighing " + weight + " " + unit);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    byte[] buffer = new byte[1024];
                    int n;
                    try
                    {
                        while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            byte[] reply = modbus ? ModbusReply(buffer, n, (int)Math.Round(weight * 10))
                                : Encoding.ASCII.GetString(buffer, 0, n).Contains("READ") ? Encoding.ASCII.GetBytes("ST,GS," + weight.ToString(CultureInfo.InvariantCulture) + "," + unit) : null;
                            Console.WriteLine("asked " + BitConverter.ToString(buffer, 0, n) + (reply == null ? ", no answer" : ", answered " + BitConverter.ToString(reply)));
                            if (reply != null)
                                stream.Write(reply, 0, reply.Length);
                        }
                    }
                    catch (System.IO.IOException) { }
                }
            }
        }

        // A request is the 7-byte MBAP header (transaction, protocol, length, unit) and the PDU
        // (function, start register, register count).
        private static byte[] ModbusReply(byte[] request, int length, int tenths)
        {
            if (length < 12)
                return null;
            int[] registers = { tenths >> 16 & 0xFFFF, tenths & 0xFFFF, tenths >> 16 & 0xFFFF, tenths & 0xFFFF, 0, 0, 0, 0, 0, 0, 0, 0 };
            int start = request[8] << 8 | request[9], count = request[10] << 8 | request[11];
            byte exception = request[7] != 3 ? (byte)1 : start + count > registers.Length || count == 0 ? (byte)2 : (byte)0;
            byte[] pdu = new byte[exception != 0 ? 2 : 2 + count * 2];
            pdu[0] = (byte)(exception != 0 ? request[7] | 0x80 : 3);
            pdu[1] = exception != 0 ? exception : (byte)(count * 2);
            for (int i = 0; exception == 0 && i < count; i++)
            {
                pdu[2 + i * 2] = (byte)(registers[start + i] >> 8);
                pdu[3 + i * 2] = (byte)registers[start + i];
            }
            byte[] reply = new byte[7 + pdu.Length];
            Array.Copy(request, reply, 4);
            reply[4] = (byte)((pdu.Length + 1) >> 8);
            reply[5] = (byte)(pdu.Length + 1);
            reply[6] = request[6];
            Array.Copy(pdu, 0, reply, 7, pdu.Length);
            return reply;
        }
    }
}
