/*
 * Serves scale-device requests: listing configured scales, reading a live weight from one, and
 * turning that weight into a product conversion. Each method opens its own connection from the
 * given connection string and reads the scale's address from the Scale table. It then talks to the
 * device either over ModBus through MBCore or over a plain TCP socket with a text READ command.
 * Device and parsing failures come back as an error flag and message on the response, while
 * BusinessLogicException passes through to the caller. GetProductConversionForWeight builds on
 * GetScaleWeight and consults master data only after a successful reading.
 */
using ModBusCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Response;
using WMS.Domain.Exceptions;
using WMS.Domain.Enumerators;
using WMS.WebService.Android.BusinessLogic;
//using WMS.Domain.Constants;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;
//using WMS.WebService.SupportClasses.Enumerators;

namespace WMS.WebService.Android
{
    /// <summary>
    /// Contains only static methods, so instances carry no state.
    /// </summary>
    public class ExternalDevicesMethods
    {
        /// <summary>
        /// Returns the id and name of every row in the Scale table, in the order the server returns
        /// them.
        /// </summary>
        internal static List<ResponseScaleDevice> GetScaleDevicesForWorker(int workerId, String connectionString)
        {
            List<ResponseScaleDevice> sdList = new List<ResponseScaleDevice>();

            using (SqlConnection con = new SqlConnection(connectionString))
            using (SqlCommand dbCommad = new SqlCommand("", con))
            {
                con.Open();
                dbCommad.CommandText =
                    "SELECT id, name FROM Scale";
                using (SqlDataReader reader = dbCommad.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        ResponseScaleDevice rsd = new ResponseScaleDevice();

                        rsd.id = DbCommHelper.GetIntFromReader(reader, "id");
                        rsd.name = DbCommHelper.GetStringFromReader(reader, "name");
                        sdList.Add(rsd);
                    }
                }
            }

            return sdList;
        }

        internal static ResponseScaleWeight GetScaleWeight(int scaleId, String connectionString)
        {
            // One 1 KB receive buffer is reused across READ attempts; each reply is decoded only
            // up to the byte count actually received.
            Byte[] bytesReceived = new Byte[1024];
            ResponseScaleWeight rsw = new ResponseScaleWeight();
            try
            {
                String ipStr = "";
                int port = -1;
                int scaleIdTypeSic = -1;

                using (SqlConnection con = new SqlConnection(connectionString))
                using (SqlCommand dbCommad = new SqlCommand("", con))
                {
                    con.Open();
                    dbCommad.CommandText =
                        "SELECT ip, port, id_scale_type FROM Scale WHERE id = @id";
                    dbCommad.Parameters.Clear();

                    dbCommad.Parameters.AddWithValue("@id", scaleId);
                    using (SqlDataReader reader = dbCommad.ExecuteReader())
                    {
                        // When no scale row matches, ipStr stays empty and IPAddress.Parse below
                        // throws, which the outer catch turns into a General ERROR response.
                        if (reader.Read())
                        {
                            port = DbCommHelper.GetIntFromReader(reader, "port");
                            ipStr = DbCommHelper.GetStringFromReader(reader, "ip");
                            scaleIdTypeSic = DbCommHelper.GetIntFromReader(reader, "id_scale_type");
                        }
                    }
                }

                IPAddress ip = IPAddress.Parse(ipStr);

                IPEndPoint _endPoint = new IPEndPoint(ip, port);

                // Scale type 2 is read over ModBus; every other type uses the text protocol on a
                // raw socket.
                if (scaleIdTypeSic == 2)
                {
                    try
                    {
                        MBCore M = new MBCore();
                        // Reads 12 registers starting at address 0, of which only the first five
                        // are used.
                        int[] Buffer = M.GetModBusData(ipStr, port, 0, 12);

                        // The value is built from two 16-bit registers as one signed 32-bit
                        // value, in tenths. For example, 0xFFFFFFF6
                        // gives -10, which becomes -1.0.
                        double wt = (int)(((ushort)Buffer[0] << 16) | (ushort)Buffer[1]) / 10d;
                        // The returned weight is built from registers 2 and 3 in the same way.
                        double wt2 = (int)(((ushort)Buffer[2] << 16) | (ushort)Buffer[3]) / 10d;
                        short kgLbStatus = (short)Buffer[4];
                        // When bit 0 of register 4 is set, the reported weight is negated, e.g.
                        // 12.5 becomes -12.5.
                        int inMotion = kgLbStatus & 1;
                        int overKapacity = kgLbStatus & 2;
                        if (inMotion == 1)
                        {
                            wt2 = wt2 * -1;
                        }

                        if (overKapacity == 1)
                        {
                            wt = wt * -1;
                        }
                        rsw.weight = Convert.ToDecimal(wt2);
                        rsw.error = false;
                    }
                    catch (Exception e)
                    {
                        // Any ModBus failure, including a register array that is too short,
                        // becomes an error response instead of propagating.
                        rsw.error = true;
                        rsw.error_message = string.Format("Unexpected exception : {0}", e.ToString());
                    }
                }
                else
                {
                    Socket socket = new Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    // The en-US culture makes the weight field parse with a dot as decimal
                    // separator, whatever the server's culture.
                    CultureInfo provider = new CultureInfo("en-US");
                    try
                    {
                        // Connect to the scale device.
                        socket.Connect(_endPoint);
                        String response = "";
                        int bailOut = 10;
                        List<String> stringParsed = new List<string>();
                        // Polls up to 10 times, 200 ms apart, sending READ plus a newline each
                        // time until a reply contains ST.
                        while (!response.Contains("ST") && bailOut > 0)
                        {
                            // Encode the data string into a byte array.   
                            Byte[] msg = Encoding.ASCII.GetBytes("READ" + Environment.NewLine);
                            // Send the data through the socket.   
                            int bytesSent = socket.Send(msg);
                            // Receive the response from the remote device.   
                            int bytesRec = socket.Receive(bytesReceived);
                            response = Encoding.ASCII.GetString(bytesReceived, 0, bytesRec);
                            if (response.Contains("ST"))
                            {
                                stringParsed = response.Split(',').ToList<string>();
                                // A usable reply has exactly four comma-separated fields: the
                                // third is the weight and the fourth the unit. For example, fields
                                // whose third is 12.50 and fourth is kg give weight 12.50 and unit
                                // kg.
                                if (stringParsed.Count == 4)
                                {
                                    rsw.weight = Convert.ToDecimal(stringParsed[2], provider);
                                    rsw.unitOfWeight = stringParsed[3];
                                    rsw.error = false;
                                    break;
                                }
                                else
                                {
                                    // Any other field count stops polling at once, and the generic
                                    // catch below records it as an unexpected exception.
                                    throw new Exception(String.Format("Scale returned malformed string: '{0}'", response));
                                }
                            }
                            Thread.Sleep(200);
                            bailOut--;
                        }
                        // bailOut reaches 0 only when all ten replies lacked ST, because a
                        // successful parse breaks out first.
                        if (bailOut == 0)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.EXTERNAL_SCALE_UNSTABLE, new Exception(response));
                        }
                    }
                    catch (ArgumentNullException ane)
                    {
                        rsw.error = true;
                        rsw.error_message = string.Format("ArgumentNullException : {0}", ane.ToString());
                    }
                    catch (SocketException se)
                    {
                        rsw.error = true;
                        rsw.error_message = string.Format("SocketException : {0}", se.ToString());
                    }
                    catch (BusinessLogicException blex)
                    {
                        // Rethrown so the unstable-scale error reaches the caller instead of being
                        // folded into rsw; the outer catch rethrows it again.
                        throw blex;
                    }
                    catch (Exception e)
                    {
                        rsw.error = true;
                        rsw.error_message = string.Format("Unexpected exception : {0}", e.ToString());
                    }
                    finally
                    {
                        // Release the socket.
                        socket.Shutdown(SocketShutdown.Both);
                        // The socket is shut down and closed whether or not the read succeeded.
                        socket.Close();
                    }
                }

            }
            catch (BusinessLogicException blex)
            {
                throw blex;
            }
            catch (Exception e)
            {
                rsw.error = true;
                rsw.error_message = string.Format("General ERROR {0}", e.ToString());
            }

            // On success, error is false and the weight is set; on handled failures, error is true
            // and carries the exception text.
            return rsw;
        }

        /// <summary>
        /// A ModBus-only variant that skips the scale-type lookup and decodes the same registers as
        /// GetScaleWeight for every scale.
        /// </summary>
        internal static ResponseScaleWeight GetScaleWeight_DGT20ModTCP(int scaleId, String connectionString)
        {
            ResponseScaleWeight rsw = new ResponseScaleWeight();
            try
            {
                String ipStr = "";
                int port = -1;
                bool success = false;

                using (SqlConnection con = new SqlConnection(connectionString))
                using (SqlCommand dbCommad = new SqlCommand("", con))
                {
                    con.Open();
                    dbCommad.CommandText =
                        "SELECT ip, port FROM Scale WHERE id = @id";
                    dbCommad.Parameters.Clear();

                    dbCommad.Parameters.AddWithValue("@id", scaleId);
                    using (SqlDataReader reader = dbCommad.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            port = DbCommHelper.GetIntFromReader(reader, "port");
                            ipStr = DbCommHelper.GetStringFromReader(reader, "ip");
                            success = true;
                        }
                    }
                }

                // success is set only when a Scale row was found; otherwise the thrown message
                // ends up in error_message.
                if (success)
                {
                    MBCore M = new MBCore();
                    int[] Buffer = M.GetModBusData(ipStr, port, 0, 12);

                    double wt = (int)(((ushort)Buffer[0] << 16) | (ushort)Buffer[1]) / 10d;
                    double wt2 = (int)(((ushort)Buffer[2] << 16) | (ushort)Buffer[3]) / 10d;
                    short kgLbStatus = (short)Buffer[4];
                    int inMotion = kgLbStatus & 1;
                    int overKapacity = kgLbStatus & 2;
                    if (inMotion == 1)
                    {
                        wt2 = wt2 * -1;
                    }

                    if (overKapacity == 1)
                    {
                        wt = wt * -1;
                    }

                    rsw.weight = Convert.ToDecimal(wt2);
                }
                else
                {
                    throw new Exception("Missing settings for given scaleid (table scale)");
                }
            }
            catch (Exception e)
            {
                rsw.error = true;
                // Only the exception message is kept here, while GetScaleWeight stores the full
                // exception text.
                rsw.error_message = e.Message;
            }

            return rsw;
        }

        internal static ResponseConversionWeightToProduct GetProductConversionForWeight(int scale_id, int warehouse_id, String connectionString)
        {
            ResponseConversionWeightToProduct rcwp = new ResponseConversionWeightToProduct();
            // GetScaleWeight opens and closes its own connection before the one below is opened.
            rcwp.weight = ExternalDevicesMethods.GetScaleWeight(scale_id, connectionString);
            if (!rcwp.weight.error)
            {
                using (SqlConnection con = new SqlConnection(connectionString))
                using (SqlCommand dbCommad = new SqlCommand("", con))
                {
                    con.Open();

                    // The conversion result replaces rcwp entirely, so the returned object is
                    // whatever getConversionProductForWeight builds from the weight passed in.
                    rcwp = MasterData.getConversionProductForWeight(rcwp.weight, scale_id, warehouse_id, dbCommad);
                }
            }
            else
            {
                // A failed reading is raised as a malfunction business error carrying the scale's
                // error message, instead of being returned.
                throw new BusinessLogicException(EnumErrorMsg.EXTERNAL_SCALE_MALFUNCTION, new Exception(rcwp.weight.error_message));
            }

            return rcwp;
        }
    }
}
