/*
 * Sends one Modbus TCP read-holding-registers request over a new TCP connection and decodes the
 * reply into register values.
 */
using System;
using System.Net.Sockets;

namespace ModBusCore
{
    /// <summary>
    /// Reads a scale's holding registers over Modbus TCP (function 3, unit 1).
    /// </summary>
    public class MBCore
    {
        /// <summary>
        /// Returns count registers from startAddress on, each as an unsigned 16-bit value. A
        /// Modbus exception reply throws.
        /// </summary>
        public int[] GetModBusData(string ip, int port, int startAddress, int count)
        {
            // The first seven bytes are the MBAP header: transaction id 1, protocol id 0, length 6
            // covering the unit id and five PDU bytes, then unit 1. The start address and count
            // follow big-endian.
            byte[] request = new byte[]
            {
                0, 1, 0, 0, 0, 6, 1, 3,
                (byte)(startAddress >> 8), (byte)startAddress,
                (byte)(count >> 8), (byte)count
            };

            using (TcpClient client = new TcpClient())
            {
                client.ReceiveTimeout = 2000;
                client.SendTimeout = 2000;
                client.Connect(ip, port);
                NetworkStream stream = client.GetStream();
                stream.Write(request, 0, request.Length);

                // A normal reply has 7 header bytes, the function code and a byte count, so 9
                // bytes come before the register data.
                byte[] reply = new byte[9 + count * 2];
                int read = 0;
                while (read < 9)
                {
                    int n = stream.Read(reply, read, reply.Length - read);
                    if (n == 0) throw new Exception("Modbus: connection closed");
                    read += n;
                }
                // A set high bit in the returned function code marks an exception reply, and byte
                // 8 then holds the exception code.
                if ((reply[7] & 0x80) != 0)
                    throw new Exception("Modbus exception code " + reply[8]);

                int length = 9 + reply[8];
                while (read < length)
                {
                    int n = stream.Read(reply, read, length - read);
                    if (n == 0) throw new Exception("Modbus: connection closed");
                    read += n;
                }

                int[] registers = new int[reply[8] / 2];
                for (int i = 0; i < registers.Length; i++)
                {
                    // Registers are big-endian, so bytes 0x01 and 0x2C give 300.
                    registers[i] = (reply[9 + i * 2] << 8) | reply[10 + i * 2];
                }
                return registers;
            }
        }
    }
}
