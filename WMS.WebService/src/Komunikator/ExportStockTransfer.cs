using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Data.SqlClient;
using WMS.Domain.Android.Request;
using WMS.WebService.Android.DatabaseClasses;
using WMS.Domain.Android.Response;

namespace WMS.WebService.Komunikator
{
    /// <summary>
    /// Turns stock moves between locations into XML and queues it in transfer_out.
    /// </summary>
    public class ExportStockTransfer
    {
        #region Metode
        /// <summary>
        /// Pretvori medlokacijske premike v obliko ustrezno za izvoz v erp sistem.
        /// </summary>
        /// <param name="connectionString">Connection string.</param>
        /// <param name="workerId">Ključ uporabnika.</param>
        /// <param name="transferList">Seznam medlokacijskih premikov za izvoz.</param>
        /// <param name="locationToId">Ključ lokacije na katero se premik izvaja.</param>
        /// <returns>Uspešnost dodajanja v čakalnico.</returns>
        public bool exportStockTransfer(string connectionString, int workerId, ResponseStockTransferList transferList, int locationToId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = conn.CreateCommand())
            {
                conn.Open();

                // The connection lives only for this export. All lookups and the queue insert
                // share one command.
                return exportStockTransfer(command, workerId, transferList, locationToId);
            }
        }

        /// <summary>
        /// Pretvori medlokacijske premike v obliko ustrezno za izvoz v erp sistem.
        /// </summary>
        /// <param name="command">SqlCommand.</param>
        /// <param name="workerId">Ključ uporabnika.</param>
        /// <param name="transferList">Seznam medlokacijskih premikov za izvoz.</param>
        /// <param name="locationToId">Ključ lokacije na katero se premik izvaja.</param>
        /// <returns>Uspešnost dodajanja v čakalnico.</returns>
        private bool exportStockTransfer(SqlCommand command, int workerId, ResponseStockTransferList transferList, int locationToId)
        {
            try
            {
                string workerErpId = getWorkerErpId(command, workerId);
                if (string.IsNullOrEmpty(workerErpId))
                {
                    // A worker without an ERP id aborts the export. The catch logs the message and
                    // returns false.
                    throw new Exception($"Uporabnik z id-jem {workerId} nima definirane erp id številke.");
                }

                StockTransferList trasferList = getStockTransferList(command, workerErpId, transferList, locationToId);
                // Null means the list was empty, so nothing is queued and the method returns
                // false.
                if (trasferList != null)
                {
                    var exportDocument = new ExportDocument();

                    if (exportDocument.insertToTransferOut(command, serializeToXmlExact(trasferList)))
                    {
                        DbCommEventLog.WriteToTransferLog(command, $"Medlokacijski premik uporabnika {workerId} pripravljen za izvoz v erp.",
                            "exportStockTransfer", DbCommEventLog.Level.Info);

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at Info level and reported only through the false result.
                DbCommEventLog.WriteToTransferLog(command, $"Unable to prepare stock transfer for export. Worker id: {workerId}. Error: {ex.Message}",
                    "exportStockTransfer", DbCommEventLog.Level.Info);
            }

            return false;
        }

        /// <summary>
        /// Pretvori seznam medlokacijskih premikov iz android modela v model ustrezen za izvoz v erp sistem.
        /// </summary>
        /// <param name="command">SqlCommand.</param>
        /// <param name="workerErpId">Erp ključ uporabnika.</param>
        /// <param name="transferList">Seznam medlokacijskih premikov za izvoz.</param>
        /// <param name="locationToId">Ključ lokacije na katero se premik izvaja.</param>
        /// <returns>Seznam medlokacijskih premikov v Komunikator modelu.</returns>
        private StockTransferList getStockTransferList(SqlCommand command, string workerErpId, ResponseStockTransferList transferList, int locationToId)
        {
            if (transferList != null && transferList.stockTransferList != null && transferList.stockTransferList.Count > 0)
            {
                // The target location code is looked up once and shared by every row. An unknown
                // id leaves it null.
                string locationToCode = getLocationCode(command, locationToId);

                StockTransferList result = new StockTransferList()
                {
                    date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    stockTransfer = new List<StockTransfer>()
                };

                foreach (ResponseStockTransfer transfer in transferList.stockTransferList)
                {
                    StockTransfer outputData = new StockTransfer();
                    // The warehouse code is read from the location table with warehouse_id as the
                    // key.
                    outputData.warehouseCode = getLocationCode(command, transfer.warehouse_id);
                    outputData.locationFromCode = getLocationCode(command, transfer.id_location);
                    outputData.locationToCode = locationToCode;
                    outputData.productCode = transfer.product_code;
                    outputData.productSerial = transfer.serial;
                    // The lot is set here but never written to the XML.
                    outputData.productSerialLot = transfer.serial_lot;

                    if (transfer.serial_due_date_dt.HasValue)
                    {
                        outputData.productSerialDueDate = transfer.serial_due_date_dt.Value.ToString("yyyy-MM-dd");
                    }

                    outputData.amount = transfer.amount;
                    outputData.userId = workerErpId;
                    outputData.changeDt = transfer.changeDt.ToString("yyyy-MM-dd HH:mm:ss");

                    result.stockTransfer.Add(outputData);
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// Serializes stock transfer list to XML.
        /// </summary>
        /// <param name="source">Export source.</param>
        /// <returns>Serialized XML payload.</returns>
        private byte[] serializeToXmlExact(StockTransferList source)
        {
            // Element order sets the output layout. Empty serial and due date are left out, while
            // other null values give empty elements.
            XElement xeObject = new XElement("stockTransferList",
                                      new XElement("date", source.date),
                                      from row in source.stockTransfer
                                      select new XElement("stockTransfer",
                                                     new XElement("warehouseCode", row.warehouseCode),
                                                     new XElement("locationFromCode", row.locationFromCode),
                                                     new XElement("locationToCode", row.locationToCode),
                                                     new XElement("productCode", row.productCode),
                                                     toXElement("productSerial", row.productSerial),
                                                     toXElement("productSerialDueDate", row.productSerialDueDate),
                                                     new XElement("amount", row.amount),
                                                     new XElement("userId", row.userId),
                                                     new XElement("changeDt", row.changeDt)));

            // UTF-8 without a byte order mark, with an XML declaration.
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = false };
            using (var ms = new MemoryStream())
            using (var xWriter = XmlWriter.Create(ms, settings))
            {
                xeObject.WriteTo(xWriter);
                xWriter.Flush();
                xWriter.Close();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Ustvari Xml element tipa string.
        /// </summary>
        /// <param name="name">Naziv elementa</param>
        /// <param name="content">Vsebina elementa.</param>
        /// <returns>Xml element.</returns>
        private XElement toXElement(XName name, string content)
        {
            // Returns null for an empty value, and LINQ to XML skips null content, so no element
            // is written.
            return string.IsNullOrEmpty(content) ? null : new XElement(name, content);
        }

        /// <summary>
        /// Vrne kodo lokacije na podlagi lokacijskega ključa.
        /// </summary>
        /// <param name="command">SqlCommand.</param>
        /// <param name="locationId">Ključ lokacije.</param>
        /// <returns>Koda lokacije.</returns>
        private string getLocationCode(SqlCommand command, int locationId)
        {
            command.CommandText = $" SELECT code FROM location " +
                                 $" WHERE id = @id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", locationId);

            // A missing row or a NULL code both give null.
            var valueRead = command.ExecuteScalar();

            if (valueRead != null && valueRead != DBNull.Value)
            {
                return valueRead.ToString();
            }

            return null;
        }

        /// <summary>
        /// Vrne erp id uporabnika.
        /// </summary>
        /// <param name="command">SqlCommand.</param>
        /// <param name="workerId">Ključ uporabnika.</param>
        /// <returns>Erp id uporabnika.</returns>
        private string getWorkerErpId(SqlCommand command, int workerId)
        {
            command.CommandText = $" SELECT erp_id FROM worker " +
                                 $" WHERE id = @id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", workerId);

            // A missing worker or a NULL erp_id both give null, which the caller rejects.
            var valueRead = command.ExecuteScalar();

            if (valueRead != null && valueRead != DBNull.Value)
            {
                return valueRead.ToString();
            }

            return null;
        }

        #endregion
    }
}
