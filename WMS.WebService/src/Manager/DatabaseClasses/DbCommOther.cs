/*
 * Runs warehouse database queries and label-file lookups: counts and lists of log events and
 * rejected documents, writes for document notes and print labels, and the next work-order and
 * serial numbers. Some methods open and dispose their own connection from a connection string.
 * Others run on a SqlCommand the caller passes in, clearing its parameters and replacing its text
 * on each use, so the caller owns that connection and any transaction. The label methods turn a
 * carrier setting or a document into a folder under the configured label path and return PDF file
 * names or Base64 file contents. Failures are handled per method: some return -1, false or null
 * after logging, and others throw.
 */
using Serilog;
using System;
using System.IO;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

//using WMS.Domain.Dml;
using static WMS.Domain.IFC;
using WMS.Domain.Manager;
using WMS.WebService.SupportClasses;
using WMS.Domain.Manager.Response;
using WMS.WebService.Properties;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Response;
//using WMS.Domain.Dml.Connect;
using System.Net.Http;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.Linq;
using WMS.Domain.Enumerators;
using WMS.Domain;

namespace WMS.WebService.Manager.DatabaseClasses {
  public partial class DbCommOther {
    /// <summary>
    /// Counts document heads that have the rejected-document status, on a connection it opens and
    /// disposes. It returns -1 when the query fails or yields no value, so callers can tell a
    /// failure from a real count of 0.
    /// </summary>
    public int GetRejectedDocumentsCount(string connectionString) {
      try {
        using (SqlConnection connection = new SqlConnection(connectionString)) {
          using (SqlCommand command = new SqlCommand("", connection)) {
            connection.Open();
            command.Parameters.Clear();
            // WITH (NOLOCK) reads without taking shared locks, so the count does not wait on
            // writers, but it can include rows from uncommitted transactions.
            command.CommandText = "SELECT COUNT(*) FROM document_head WITH (NOLOCK) WHERE id_status = @id_status";
            int idStatusRejected = EnumStatus.REJECTED_DOCUMENT;
            command.Parameters.AddWithValue("@id_status", idStatusRejected);

            object result = command.ExecuteScalar();
            if (result != null) {
              return Convert.ToInt32(result);
            }
            return -1;
          }
        }
      } catch (Exception) {
        return -1;
      }
    }

    /// <summary>
    /// Lists the PDF files in the "Popis" subfolder of the carrier setting's label folder, newest
    /// first, optionally filtered by name. Errors are logged and the list gathered so far is
    /// returned; the list is empty if the failure happens before the file loop.
    /// </summary>
    public List<FileData> getPrintHistoryFiles(SqlCommand command, string searchText, string deliveryCarrierSettingId) {
      List<FileData> resultList = new List<FileData>();
      try {
        command.Parameters.Clear();
        command.CommandText = @"SELECT name 
                                        FROM delivery_carrier_setting
                                        WHERE id = @deliveryCarrierSettingId";
        command.Parameters.AddWithValue("@deliveryCarrierSettingId", deliveryCarrierSettingId);
        // Stays empty when no setting row matches the id. Path.Combine then drops the empty
        // segment, and the search runs in LabelToFilePath\Popis instead.
        string carrierName = string.Empty;
        using (SqlDataReader reader = command.ExecuteReader()) {
          if (reader.Read()) {
            carrierName = DbCommHelper.GetStringFromReader(reader, "name");
          }
        }
        string currentDir = Path.Combine(Settings.Default.LabelToFilePath, carrierName, "Popis") + Path.DirectorySeparatorChar;
        DirectoryInfo d = new DirectoryInfo(currentDir);
        // Only the top folder is searched. Sorting by LastWriteTime in descending order puts the
        // most recently written label first.
        FileInfo[] files = d.GetFiles("*.pdf").OrderByDescending(f => f.LastWriteTime).ToArray();
        foreach (FileInfo file in files) {
          FileData fileData = new FileData { last_access = file.LastWriteTime, file_name = file.Name };
          // The filter is a case-sensitive substring test: search text "123" keeps "label_123.pdf"
          // but not "LABEL.pdf". Null or empty search text keeps every file.
          if (!string.IsNullOrEmpty(searchText)) {
            if (fileData.file_name.Contains(searchText)) resultList.Add(fileData);
          } else resultList.Add(fileData);
        }
      } catch (Exception ex) {
        Log.Error("getPrintHistoryFiles -> error: " + ex.Message);
      }
      return resultList;
    }

    /// <summary>
    /// Returns the Base64 text of one PDF from the carrier setting's "Popis" folder. It returns
    /// null when the lookup, the path check or the read fails, and the error is logged.
    /// </summary>
    public string getPdfData(SqlCommand command, string fileName, string deliveryCarrierSettingId) {
      byte[] fileBytes = null;
      string carrierName = string.Empty;
      try {
        command.Parameters.Clear();

        command.CommandText = @"SELECT name 
                                        FROM delivery_carrier_setting
                                        WHERE id = @deliveryCarrierSettingId";
        command.Parameters.AddWithValue("@deliveryCarrierSettingId", deliveryCarrierSettingId);
        using (SqlDataReader reader = command.ExecuteReader()) {
          if (reader.Read()) {
            carrierName = DbCommHelper.GetStringFromReader(reader, "name");
          }
        }
        string currentDir = Path.Combine(Settings.Default.LabelToFilePath, carrierName, "Popis") + Path.DirectorySeparatorChar;
        // Both paths are normalised with GetFullPath, and the base gets a trailing separator so
        // the prefix test compares whole folder names. With base C:\L\GLS\Popis\, a file in
        // C:\L\GLS\Popis2\ fails the test, which a base without the separator would let through.
        string baseDir = Path.GetFullPath(currentDir);
        if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString())) baseDir += Path.DirectorySeparatorChar;
        string filePath = Path.GetFullPath(Path.Combine(baseDir, fileName));
        // A name such as "..\other.pdf" resolves to the parent folder and fails this test, so the
        // method logs the error and returns null.
        if (!filePath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)) {
          throw new UnauthorizedAccessException("File is outside of the label folder: " + fileName);
        }
        fileBytes = File.ReadAllBytes(filePath);
      } catch (Exception ex) {
        Log.Error("getPdfData -> error: " + ex.Message);
      }
      return fileBytes != null ? Convert.ToBase64String(fileBytes) : null;
    }

    /// <summary>
    /// Collects the label PDFs of one document head as Base64 strings. It first reads the
    /// document's courier package numbers (separated by semicolons) and its carrier id; the carrier
    /// picks a folder name, and for some carriers a database row is changed instead of looking up
    /// files. Returns null when no row or an unmapped carrier leaves the folder name empty, or when
    /// an error outside the per-file read is caught. Otherwise it returns a list, which is empty
    /// for carriers that take the database branches.
    /// </summary>
    public List<string> getPdfDataForDocumentHead(SqlCommand command, int documentHeadId, int currentUserId) {
      try {
        List<string> filePaths = new List<string>();
        List<string> packageNumbers = new List<string>();
        string currentDir = "";
        command.CommandText = @"SELECT courier_package_number, delivery_carrier.id
                                FROM document_head
                                LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method
                                LEFT JOIN delivery_carrier_setting On delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                LEFT JOIN delivery_carrier ON delivery_carrier.id = delivery_carrier_setting.id_delivery_carrier 
                                WHERE document_head.id = @documentHeadId ";
        command.Parameters.Clear();
        command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
        using (SqlDataReader reader = command.ExecuteReader()) {
          if (reader.Read()) {
            // Example: "P1;P2;" splits into "P1", "P2" and an empty string; the empty entry is
            // skipped in the file search.
            packageNumbers = DbCommHelper.GetStringFromReader(reader, "courier_package_number").Split(';').ToList();
            DELIVERY_CARRIER deliveryCarrierId = (DELIVERY_CARRIER)DbCommHelper.GetIntFromReader(reader, "id");
            // Each carrier maps to a folder name under LabelToFilePath, and the six GLS variants
            // share the "GLS" folder. A carrier id that matches no case leaves currentDir empty.
            switch (deliveryCarrierId) {
              case DELIVERY_CARRIER.GLS_slo:
              case DELIVERY_CARRIER.GLS_upo:
              case DELIVERY_CARRIER.GLS_gdcup:
              case DELIVERY_CARRIER.GLS_UPO_IKEA:
              case DELIVERY_CARRIER.GLS_gdcup_IKEA:
              case DELIVERY_CARRIER.GLS_upo_WOO:
                currentDir = "GLS";
                break;
              case DELIVERY_CARRIER.GlsPoland:
                currentDir = "GLS Poljska";
                break;
              case DELIVERY_CARRIER.GlsAustria:
                currentDir = "GLS Avstrija";
                break;
              case DELIVERY_CARRIER.GlsSpain:
                currentDir = "GLS Španija";
                break;
              case DELIVERY_CARRIER.MyGls:
                currentDir = "MyGLS";
                break;
              case DELIVERY_CARRIER.PostaSlovenije:
                currentDir = "PostaSlovenije";
                break;
              case DELIVERY_CARRIER.PostaSlovenije_MojPaket:
                currentDir = "PostaSlovenije_MojPaket";
                break;
              case DELIVERY_CARRIER.DPD:
                currentDir = "DPD";
                break;
              case DELIVERY_CARRIER.TNT:
                currentDir = "TNT";
                break;
              case DELIVERY_CARRIER.PPLCZ:
                currentDir = "PPLCZ";
                break;
              case DELIVERY_CARRIER.DHL:
                currentDir = "DHL";
                break;
              case DELIVERY_CARRIER.InternaDostava:
                currentDir = "InternaDostava";
                break;
              case DELIVERY_CARRIER.Melnenia:
                currentDir = "Melnenia";
                break;
              case DELIVERY_CARRIER.Asendia:
                currentDir = "Asendia";
                break;
              case DELIVERY_CARRIER.Mondial:
                currentDir = "Mondial";
                break;
              case DELIVERY_CARRIER.FAN:
                currentDir = "FAN courier";
                break;
              case DELIVERY_CARRIER.Metakocka:
                currentDir = "Metakocka";
                break;
            }
          }
        }
        if (!string.IsNullOrEmpty(currentDir)) {
          // These two carriers get no file lookup. The newest row for the document with reprint =
          // 1 is copied into a new row with reprint 0, keeping the other column values, including
          // insert_date. If no such row exists, nothing is inserted. filePaths stays empty, so an
          // empty list is returned.
          if (currentDir.Equals("PPLCZ") || currentDir.Equals("InternaDostava")) {
            command.CommandText = @"INSERT INTO delivery_custom_delivery_data (
                                            id_document_head, id_delivery_carrier_setting, pack_number, depo_code, weight, currency, sender_name, sender_contact, sender_street, 
                                            sender_zipcode, sender_city, sender_country, sender_phone, sender_email, recipient_name, recipient_contact, recipient_street, 
                                            recipient_zipcode, recipient_city, recipient_phone, recipient_country, recipient_email, services, note, route_code, customer_reference,
                                            payment_reference, cod, cod_amount, number_of_packages, custom_multiple_packages_note, reprint, aisle, platform, insert_date, barcode
                                        )
                                        SELECT TOP 1 id_document_head, id_delivery_carrier_setting, pack_number, depo_code, weight, currency, sender_name, sender_contact, sender_street, 
                                        sender_zipcode, sender_city, sender_country, sender_phone, sender_email, recipient_name, recipient_contact, recipient_street, 
                                        recipient_zipcode, recipient_city, recipient_phone, recipient_country, recipient_email, services, note, route_code, customer_reference,
                                        payment_reference, cod, cod_amount, number_of_packages, custom_multiple_packages_note, 0, aisle, platform, insert_date, barcode
                                        FROM delivery_custom_delivery_data
                                        WHERE id_document_head = @documentHeadId AND reprint = @reprint
                                        ORDER BY id DESC";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
            command.Parameters.AddWithValue("@reprint", 1);
            // ExecuteNonQuery runs the INSERT.
            command.ExecuteNonQuery();
          } else if (currentDir.Equals("Melnenia")) {
            // For this carrier the newest delivery_custom_delivery_data row of the document has
            // reprint set to 0 in place, with no new row added. The returned list is again empty.
            command.CommandText = @"UPDATE delivery_custom_delivery_data SET reprint = @reprint
                                        WHERE id = (SELECT TOP 1 id FROM delivery_custom_delivery_data WHERE id_document_head = @documentHeadId ORDER BY id DESC)";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
            command.Parameters.AddWithValue("@reprint", 0);
            command.ExecuteNonQuery();
          } else {
            var myPath = Path.Combine(Settings.Default.LabelToFilePath, currentDir) + Path.DirectorySeparatorChar;
            // The search covers every subfolder of the carrier folder, so each package number is
            // matched against all PDFs below it.
            string[] fileNames = System.IO.Directory.GetFiles(myPath, "*.pdf", SearchOption.AllDirectories);

            Printer printer = getWorkersPrinter(command, documentHeadId, currentUserId);
            // Files are collected in package-number order. The Base64 list therefore follows the
            // order in courier_package_number, with one entry for each number that matched a file.
            foreach (string packageNumber in packageNumbers) {
              if (string.IsNullOrEmpty(packageNumber)) continue;
              foreach (string fileName in fileNames) {
                // Takes only the first file whose name contains the package number; the order of
                // fileNames is whatever Directory.GetFiles returns. An empty package number, e.g.
                // from a trailing ';', is skipped.
                if (Path.GetFileName(fileName).Contains(packageNumber)) {
                  string savedLabelDir = Path.GetDirectoryName(fileName);
                  if (currentDir.Equals("PostaSlovenije") || currentDir.Equals("PostaSlovenije_MojPaket")) {
                    savedLabelDir = Path.GetFullPath(Path.Combine(savedLabelDir, @"..\..\"));
                    if (fileName.Contains("Slovenija\\")) {
                      savedLabelDir += printer.Printer_name + "\\Slovenija\\";
                    } else if (fileName.Contains("Tujina\\")) {
                      savedLabelDir += printer.Printer_name + "\\Tujina\\";
                    }
                  } else {
                    savedLabelDir = Path.GetFullPath(Path.Combine(savedLabelDir, @"..\"));
                    savedLabelDir += printer.Printer_name + "\\";
                  }
                  string fo = Path.GetFullPath(fileName);
                  filePaths.Add(fo);
                  break;
                }
              }
            }
          }
          // Each file is read on its own, so an unreadable file is logged and skipped while the
          // rest are still returned. The list can then be shorter than filePaths.
          List<string> fileList = new List<string>();
          foreach (string path in filePaths) {
            try {
              byte[] fileBytes = File.ReadAllBytes(path);

              fileList.Add(Convert.ToBase64String(fileBytes));
            } catch (Exception ex) {
              Log.Error("getPdfData -> error: " + ex.Message);
            }
          }
          return fileList;
        }
      } catch (Exception ex) {
        Log.Error("getPdfData -> error: " + ex.Message);
      }
      return null;
    }

    /// <summary>
    /// Counts log events with the unprocessed status on its own connection. Like the
    /// rejected-document count, it returns -1 on failure or when no value comes back.
    /// </summary>
    public int GetUnprocessedEventLogCount(string connectionString) {
      try {
        using (SqlConnection connection = new SqlConnection(connectionString)) {
          using (SqlCommand command = new SqlCommand("", connection)) {
            connection.Open();
            command.Parameters.Clear();
            command.CommandText = "SELECT COUNT(*) FROM log_event WHERE id_status = @id_status";
            int idStatusUnprocessed = EnumStatus.UNPROCESSED_LOG_EVENT;
            command.Parameters.AddWithValue("@id_status", idStatusUnprocessed);

            object result = command.ExecuteScalar();
            if (result != null) {
              return Convert.ToInt32(result);
            }
            return -1;
          }
        }
      } catch (Exception) {
        return -1;
      }
    }

    /// <summary>
    /// Returns true when the document setting for copying position notes to the head note holds 1
    /// or 2. A missing setting or value becomes 0 and gives false. The id must parse as an int, and
    /// exceptions are not caught here, so a bad id or a connection failure reaches the caller.
    /// </summary>
    public bool ShouldSavePositionDetailNoteToDocumentHeadNote(string connectionString, string document_head_id) {
      bool result = true;

      using (SqlConnection connection = new SqlConnection(connectionString)) {
        using (SqlCommand command = connection.CreateCommand()) {
          connection.Open();

          int shouldSaveNoteValue = CommonFunctions.GetDocumentSetting(command, null, null, Convert.ToInt32(document_head_id), false, IFC.DOCUMENT_SETTING.SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS)?.Int_value ?? 0;

          result = shouldSaveNoteValue == 1 || shouldSaveNoteValue == 2;
        }
      }
      return result;
    }

    /// <summary>
    /// Writes a note to the document head when any position of the document has a lot note, a lot
    /// date note or a position note, and the matching document setting has the value 1 or 2. The
    /// note text comes from the setting's string value. The merge runs through mergeDocumentNote_v2
    /// on this method's command and connection, with the setting value passed to it. Returns the
    /// merge result, true when nothing needs writing, and false after logging any exception.
    /// </summary>
    public bool SaveNoteToDocumentHeadNote(string connectionString, string document_head_id, string worker_id) {
      ResponseDocumentSetting setting = new ResponseDocumentSetting();
      try {
        using (SqlConnection connection = new SqlConnection(connectionString)) {
          using (SqlCommand command = connection.CreateCommand()) {
            connection.Open();
            // The LEFT JOINs give one row for each combination of position, detail and note, with
            // null columns where a position has no detail or no note. The reader can therefore see
            // many rows for one head.
            command.CommandText = @"SELECT document_position_detail.lot_note, document_position_detail.lot_date_note, document_position.id, document_position_note.note position_note
                                            FROM document_head 
                                            LEFT JOIN document_position ON document_position.id_document_head = document_head.id
                                            LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id
                                            LEFT JOIN document_position_note ON document_position_note.id_document_position = document_position.id
                                            WHERE document_head.id = @id_document ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document", document_head_id);
            using (SqlDataReader reader = command.ExecuteReader()) {
              while (reader.Read()) {
                // The setting is fetched again for each row that has a note, on a separate
                // connection built from the connection string, and the last value fetched wins. If
                // no row has a note, setting stays the instance created at the start.
                if (DbCommHelper.GetStringFromReader(reader, "lot_note") != null || DbCommHelper.GetStringFromReader(reader, "lot_date_note") != null || DbCommHelper.GetStringFromReader(reader, "position_note") != null) {
                  setting = CommonFunctions.GetDocumentSetting(null, connectionString, null, Convert.ToInt32(document_head_id), false, IFC.DOCUMENT_SETTING.SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS);
                }
              }
            }

            // && binds tighter than ||, so this reads as setting != null && (Int_value == 1 ||
            // Int_value == 2).
            if (setting != null && setting.Int_value == 1 || setting != null && setting.Int_value == 2) {
              // int.Parse throws on non-numeric ids; the exception is caught below and the method
              // returns false.
              DocumentNote documentNote = new DocumentNote() {
                id_document_head = int.Parse(document_head_id),
                id_worker = int.Parse(worker_id),
                modify_datetime = DateTime.Now,
                message = setting.String_value ?? ""
              };
              // A null or empty string value leaves no text to merge, so the method falls through
              // and returns true.
              if (!string.IsNullOrEmpty(documentNote.message)) {
                return new DbCommDocumentHead().mergeDocumentNote_v2(command, documentNote, (int)setting?.Int_value);
              }
            }
          }
        }
        return true;
      } catch (Exception ex) {
        Log.Fatal("SavePositionDetailNoteToDocumentHeadNote -> napaka: " + ex.Message);
      }
      return false;
    }


    /// <summary>
    /// Counts unprocessed log events newer than lastReadEventId. With 120 as the last read id, only
    /// ids 121 and above are counted. Returns -1 on failure.
    /// </summary>
    public int GetUnreadEventLogCount(int lastReadEventId, string connectionString) {
      try {
        using (SqlConnection connection = new SqlConnection(connectionString)) {
          using (SqlCommand command = new SqlCommand("", connection)) {
            connection.Open();
            command.Parameters.Clear();
            command.CommandText = "SELECT COUNT(*) FROM log_event WHERE id_status = @id_status AND id > @id ";
            command.Parameters.AddWithValue("@id", lastReadEventId);
            int idStatusUnprocessed = EnumStatus.UNPROCESSED_LOG_EVENT;
            command.Parameters.AddWithValue("@id_status", idStatusUnprocessed);

            object result = command.ExecuteScalar();
            if (result != null) {
              return Convert.ToInt32(result);
            }
            return -1;
          }
        }
      } catch (Exception) {
        return -1;
      }
    }

    /// <summary>
    /// Reads log events filtered by status and type, and returns null when no row matches. Passing
    /// both the unprocessed and the processed status values selects either status, and passing only
    /// one selects that status. The incomplete-picking type value adds an AND on id_type. Other
    /// argument values add no filter, and with no filters every row is read. Errors are rethrown as
    /// a new Exception that carries only the original message.
    /// </summary>
    public List<ResponseEventLog> GetEventLogList(int statusUnprocessed, int statusProcessed, int typeIncomplete, string rowCount, string connectionString) {
      List<ResponseEventLog> list = null;
      string query = "";

      List<string> filters = new List<string>();

      int rowCnt = -1;
      try {
        using (SqlConnection connection = new SqlConnection(connectionString)) {
          using (SqlCommand command = new SqlCommand("", connection)) {
            connection.Open();
            command.Parameters.Clear();
            if (statusUnprocessed == EnumStatus.UNPROCESSED_LOG_EVENT && statusProcessed == EnumStatus.PROCESSED_LOG_EVENT) {
              filters.Add(" (id_status = @id_statusUnprocessed OR id_status = @id_statusProcessed) ");
              command.Parameters.AddWithValue("@id_statusUnprocessed", EnumStatus.UNPROCESSED_LOG_EVENT);
              command.Parameters.AddWithValue("@id_statusProcessed", EnumStatus.PROCESSED_LOG_EVENT);
            } else if (statusUnprocessed == EnumStatus.UNPROCESSED_LOG_EVENT) {
              filters.Add(" id_status = @id_status ");
              command.Parameters.AddWithValue("@id_status", EnumStatus.UNPROCESSED_LOG_EVENT);
            } else if (statusProcessed == EnumStatus.PROCESSED_LOG_EVENT) {
              filters.Add(" id_status = @id_status ");
              command.Parameters.AddWithValue("@id_status", EnumStatus.PROCESSED_LOG_EVENT);
            }

            if (typeIncomplete == EnumEventType.INCOMPLETE_PICKING_DOCUMENT) { // incomplete
              filters.Add(" id_type = @id_type ");
              command.Parameters.AddWithValue("@id_type", EnumEventType.INCOMPLETE_PICKING_DOCUMENT);
            }

            // A null rowCount leaves rowCnt at -1, which means no TOP clause. Text that does not
            // parse makes TryParse set 0, and any value of 0 or below becomes 1000. Example: "50"
            // gives TOP 50 and "abc" gives TOP 1000.
            if (rowCount != null) {
              try {
                int.TryParse(rowCount, out rowCnt);
              } catch {
                rowCnt = 1000;
              }
              if (rowCnt <= 0) rowCnt = 1000;
            }

            if ((statusUnprocessed == EnumStatus.UNPROCESSED_LOG_EVENT || statusProcessed == EnumStatus.PROCESSED_LOG_EVENT) || typeIncomplete == EnumEventType.INCOMPLETE_PICKING_DOCUMENT) {
              if (filters.Count > 0) {
                query = " WHERE " + string.Join(" AND ", filters);
              }
            }

            // With both filters the text reads "SELECT TOP 50 * FROM log_event WHERE id_status =
            // @id_status AND id_type = @id_type". There is no ORDER BY, so TOP takes whichever
            // rows the server returns first.
            command.CommandText = "SELECT " + (rowCnt > 0 ? " TOP " + rowCnt : "") + " * FROM log_event " + query;

            using (SqlDataReader reader = command.ExecuteReader()) {
              while (reader.Read()) {
                // The list is created on the first row, so an empty result returns null rather
                // than an empty list.
                if (list == null) list = new List<ResponseEventLog>();
                ResponseEventLog logEvent = new ResponseEventLog() {
                  Id = DbCommHelper.GetIntFromReader(reader, "id"),
                  Id_type = DbCommHelper.GetIntFromReader(reader, "id_type"),
                  Event_datetime = DbCommHelper.GetDateTimeFromReader(reader, "event_datetime"),
                  Message = DbCommHelper.GetStringFromReader(reader, "message"),
                  Id_status = DbCommHelper.GetIntFromReader(reader, "id_status")
                };
                list.Add(logEvent);
              }
            }
          }
        }
        return list;
      } catch (Exception e) {
        throw new Exception("GetEventLogList: " + e.Message);
      }
    }

    /// <summary>
    /// Inserts or updates each print label through a MERGE keyed on id, using the caller's command,
    /// so the caller's connection and any transaction apply. A label with a null Id never matches
    /// and is inserted with a new identity; a label whose Id exists has every listed column
    /// overwritten. Every row gets the same idt. Returns true when all labels are written. On the
    /// first failure it logs and rethrows, and earlier rows stay written unless the caller's
    /// transaction rolls back.
    /// </summary>
    public bool MergePrintLabels(List<PrintLabel> printLabelList, int userId, SqlCommand command, long idt) {

      try {
        bool success = true;
        CultureInfo sl_SI = CultureInfo.CreateSpecificCulture("sl-SI");

        Log.Information($"MergePrintLabels -> userId: {userId}, začetek: {JsonConvert.SerializeObject(printLabelList)}");

        for (int i = 0; i < printLabelList.Count; i++) {
          command.CommandText = @"MERGE print_label AS target 
                                            USING (VALUES (@id, @id_document_head, @id_picking_head, @id_product, @name, @barcode, @serial, @serial_due_date, @amount_in_pack, @label_amount, @is_printed, @idt, @id_printer))  
                                            AS source (id, id_document_head, id_picking_head, id_product, name, barcode, serial, serial_due_date, amount_in_pack, label_amount, is_printed, idt, id_printer)  
                                            ON target.id = source.id  
                                            WHEN MATCHED THEN  
                                              UPDATE SET id_document_head = source.id_document_head, id_picking_head = source.id_picking_head, id_product = source.id_product, name = source.name, barcode = source.barcode, serial = source.serial,  
                                                  serial_due_date = source.serial_due_date, amount_in_pack = source.amount_in_pack, label_amount = source.label_amount, is_printed = source.is_printed, idt = source.idt, id_printer = source.id_printer  
                                            WHEN NOT MATCHED THEN  
                                              INSERT (id_document_head, id_picking_head, id_product, name, barcode, serial, serial_due_date, amount_in_pack, label_amount, is_printed, idt, id_printer)  
                                              VALUES (source.id_document_head, source.id_picking_head, source.id_product, source.name, source.barcode, source.serial,  
                                                  source.serial_due_date, source.amount_in_pack, source.label_amount, source.is_printed, source.idt, source.id_printer)  
                                            OUTPUT INSERTED.id; ";

          command.Parameters.Clear();
          command.Parameters.AddWithValue("@id", printLabelList[i].Id ?? (object)DBNull.Value);
          command.Parameters.AddWithValue("@id_document_head", printLabelList[i].Id_document_head ?? (object)DBNull.Value);
          command.Parameters.AddWithValue("@id_picking_head", printLabelList[i].Id_picking_head ?? (object)DBNull.Value);
          command.Parameters.AddWithValue("@id_product", printLabelList[i].Id_product ?? (object)DBNull.Value);
          command.Parameters.AddWithValue("@name", printLabelList[i].Name ?? (object)DBNull.Value);
          // A null barcode is stored as "/" rather than NULL.
          command.Parameters.AddWithValue("@barcode", printLabelList[i].Barcode ?? "/");
          command.Parameters.AddWithValue("@serial", printLabelList[i].Serial ?? (object)DBNull.Value);
          // Due dates are parsed with the sl-SI culture, so day.month.year text is read day first.
          // Text that does not parse throws and ends the whole merge.
          command.Parameters.AddWithValue("@serial_due_date", !string.IsNullOrEmpty(printLabelList[i].Serial_due_date) ? DateTime.Parse(printLabelList[i].Serial_due_date, sl_SI) : (object)DBNull.Value);
          command.Parameters.AddWithValue("@amount_in_pack", printLabelList[i].Amount_in_pack ?? (object)DBNull.Value);
          command.Parameters.AddWithValue("@label_amount", printLabelList[i].Label_amount);
          command.Parameters.AddWithValue("@is_printed", printLabelList[i].Is_printed);
          command.Parameters.AddWithValue("@idt", idt);
          command.Parameters.AddWithValue("@id_printer", printLabelList[i].Id_printer ?? (object)DBNull.Value);

          command.ExecuteNonQuery();
        }

        Log.Information($"MergePrintLabels -> userId: {userId}, konec");

        return success;
      } catch (Exception ex) {
        Log.Error($"MergePrintLabels -> userId: {userId}, error: {ex.Message}");
        throw ex;
      }
    }

    /// <summary>
    /// Marks each listed log event as processed, with one UPDATE per id on a single connection.
    /// Returns false if any id changes a row count other than one, such as an id that does not
    /// exist and changes 0 rows, but the remaining ids are still updated. An empty list returns
    /// true. On an exception it returns false, and the updates already run stay in place because no
    /// transaction is used.
    /// </summary>
    public bool ProcessEventLogs(List<int> list, string connectionString) {
      try {
        bool success = true;
        using (SqlConnection connection = new SqlConnection(connectionString)) {
          using (SqlCommand command = new SqlCommand("", connection)) {
            connection.Open();
            foreach (int id in list) {
              command.Parameters.Clear();
              command.CommandText = "UPDATE log_event SET id_status = @id_status WHERE id = @id";

              int idStatusProcessed = EnumStatus.PROCESSED_LOG_EVENT;
              command.Parameters.AddWithValue("@id_status", idStatusProcessed);
              command.Parameters.AddWithValue("@id", id);

              int success_num = command.ExecuteNonQuery();
              if (success_num != 1) {
                success = false;
              }
            }
            return success;
          }
        }
      } catch (Exception) {
        return false;
      }
    }

    /// <summary>
    /// Returns the unprocessed log events with an id above lastShownEventLogId, or null when none
    /// match. A value of -1 or lower drops the id filter and returns all unprocessed events. The
    /// status filter is always added, so a WHERE clause is always present. Errors are rethrown as a
    /// new Exception that carries the original message.
    /// </summary>
    public List<ResponseEventLog> GetEventLogListFromId(int lastShownEventLogId, string connectionString) {
      List<ResponseEventLog> list = null;
      string query = "";

      List<string> filters = new List<string>();

      try {
        using (SqlConnection connection = new SqlConnection(connectionString)) {
          using (SqlCommand command = new SqlCommand("", connection)) {
            connection.Open();
            command.Parameters.Clear();
            if (lastShownEventLogId > -1) {
              filters.Add(" id > @id ");
              command.Parameters.AddWithValue("@id", lastShownEventLogId);
            }
            filters.Add(" id_status = @id_status ");
            command.Parameters.AddWithValue("@id_status", EnumStatus.UNPROCESSED_LOG_EVENT);

            if (filters.Count > 0) query = " WHERE " + string.Join(" AND ", filters);

            command.CommandText = "SELECT * FROM log_event " + query;

            using (SqlDataReader reader = command.ExecuteReader()) {
              while (reader.Read()) {
                if (list == null) list = new List<ResponseEventLog>();
                ResponseEventLog logEvent = new ResponseEventLog() {
                  Id = DbCommHelper.GetIntFromReader(reader, "id"),
                  Id_type = DbCommHelper.GetIntFromReader(reader, "id_type"),
                  Event_datetime = DbCommHelper.GetDateTimeFromReader(reader, "event_datetime"),
                  Message = DbCommHelper.GetStringFromReader(reader, "message"),
                  Id_status = DbCommHelper.GetIntFromReader(reader, "id_status")
                };
                list.Add(logEvent);
              }
            }
          }
        }
        return list;
      } catch (Exception e) {
        throw new Exception("GetEventLogList: " + e.Message);
      }
    }

    /// <summary>
    /// Returns the next work-order number as text, on the caller's command. It is one more than the
    /// largest numeric custom_field_1 among document heads of the given ERP setting, or "1" when
    /// there is none. Example: the values "7", "12" and "abc" give "13".
    /// </summary>
    internal string GetNextWorkOrderNumber(int documentErpSettingId, SqlCommand command) {
      command.CommandText = @"SELECT COALESCE(MAX(CONVERT(int, custom_field_1)) + 1, 1) AS NextWorkOrder FROM document_head 
                                    WHERE
                                    ISNUMERIC(custom_field_1) = 1 AND
                                    id_document_erp_setting = @documentErpSettingId AND
                                    custom_field_1 is NOT NULL";
      command.Parameters.Clear();
      command.Parameters.AddWithValue("@documentErpSettingId", documentErpSettingId);
      return command.ExecuteScalar().ToString();
    }

    /// <summary>
    /// Returns the next serial for a product within a work order. The first four characters of each
    /// numeric serial linked through the document's positions and details are read as an int, and
    /// one more than the largest is returned, or "1" when none exist. Example: the serials "0012"
    /// and "00150003" give 12 and 15, so the result is "16"; the text is not zero-padded.
    /// </summary>
    internal string GetNextSerialForWorkOrder(int documentErpSettingId, int productId, string workOrder, SqlCommand command) {
      command.CommandText = @"SELECT COALESCE(MAX(CONVERT(int, SUBSTRING(product_serial.serial, 1, 4))) + 1, 1) AS nextSerial FROM document_head 
                                    JOIN document_position ON document_head.id = document_position.id_document_head
                                    JOIN document_position_detail ON document_position.id = document_position_detail.id_document_position
                                    JOIN product_serial ON product_serial.id = document_position_detail.id_product_serial
                                    WHERE 
                                    document_head.custom_field_1 = @workOrder
                                    AND document_head.id_document_erp_setting = @documentErpSettingId
                                    AND document_position.id_product = @productId
                                    AND ISNUMERIC(product_serial.serial) = 1";
      command.Parameters.Clear();
      command.Parameters.AddWithValue("@workOrder", workOrder);
      command.Parameters.AddWithValue("@documentErpSettingId", documentErpSettingId);
      command.Parameters.AddWithValue("@productId", productId);
      return command.ExecuteScalar().ToString();
    }
  }
}
