//using Welvador.WMS;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Hosting;
using System.Xml.Serialization;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using System.Threading;
using WMS.Domain.Android.Response;
using System.Xml;
//using WMS.WebService.Manager.Classes;
using WMS.Domain.Manager.Internal;

namespace WMS.WebService.Komunikator
{
	/// <summary>
	/// Turns warehouse documents, inventories and picking lock requests into XML payloads and
	/// queues each one as a row in transfer_out. The ERP side then pulls those rows one at a time
	/// through ExportXmlDocumentToErp or ExportStrXmlDocumentToErp. The class holds no fields.
	/// Every step works through one SqlCommand passed along the call chain, and each helper
	/// overwrites its CommandText and clears its Parameters before use. Steps on the same command
	/// must therefore run one after another, and each reader has to be disposed before the next
	/// helper uses that connection.
	/// </summary>
	public class ExportDocument
	{
		/*PUBLIC METHODS*/
		public bool exportDocumentRetry(string connectionString, int headId, int workerId)
		{
			// The retry entry owns its connection. It is opened here, shared by every query of the
			// export through one command, and closed when the using block ends, including when the
			// private overload returns early. The command starts with empty text because each
			// helper sets its own.
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				using (SqlCommand command = new SqlCommand("", connection))
				{
					connection.Open();
					// Passing true changes one branch of the private overload. When the Opal
					// setting is on, the document is resent to Opal and no new transfer_out row is
					// written.
					return this.exportDocument(command, headId, workerId, true);
				}
			}
		}

		/// <summary>
		/// Entry point for a first export. It opens a connection of its own, so the export cannot
		/// take part in a transaction held by the caller.
		/// </summary>
		public bool exportDocument(string connectionString, int headId, int workerId)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				using (SqlCommand command = new SqlCommand("", connection))
				{
					connection.Open();
					// Passing false means a transfer_out row is written whenever the document
					// qualifies, and the Opal copy is sent as a first send rather than a resend.
					return this.exportDocument(command, headId, workerId, false);
				}
			}
		}

		/// <summary>
		/// Returns true in these cases: a transfer_out row was written; the head is a production
		/// link that travels with its production document; a retry was resent to Opal; or an empty
		/// document was skipped on purpose. Returns false in two cases. If insertToTransferOut gave
		/// up after all its attempts, the head status is left as it was. If an exception was
		/// caught, the head is set to INVALID_EXPORT.
		/// </summary>
		private bool exportDocument(SqlCommand command, int headId, int workerId, bool exportRetry)
		{
			try
			{
				// An Int_value of 1 turns on a second copy of the document that goes to Opal, both
				// on a first export and on a retry.
				var generalSettingSendPdf = CommonFunctions.GetGeneralSettingHiddenEntry(command, "RENTATO_SEND_DOCUMENT_TO_OPAL");
				// An Int_value of 1 turns on replacing product codes with comparison codes further
				// down, for ISSUE documents only.
				var generalSettingChangeProductCode = CommonFunctions.GetGeneralSettingHiddenEntry(command, "RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE");
				// The same setting is read twice. A missing or empty value counts as false, but a
				// value that is not "true" or "false" makes bool.Parse throw, which lands in the
				// catch and marks the document INVALID_EXPORT.
				bool exportSimpleProductionMaterialCuttingAsOneDocument = !string.IsNullOrEmpty(LoginMethods.getGeneralSetting("export_simple_production_material_cutting_as_one_document", null, command)) && bool.Parse(LoginMethods.getGeneralSetting("export_simple_production_material_cutting_as_one_document", null, command));

				// The custom procedure runs before any data is read, so changes it makes to the
				// head or its positions are included in the XML. If the procedure fails, the error
				// is only logged and the export goes on.
				callCustomProcedureBeforeExportToERP(command, headId);

				// When cutting is exported as one document, a head that appears as a production
				// link is treated as exported without any XML being queued. Its positions are sent
				// with the production document instead.
				if (exportSimpleProductionMaterialCuttingAsOneDocument && checkIfDocumentIsPartOfSimpleProduction(headId, command))
				{
					// This returns before getDocumentData runs, so for such a head no Opal copy is
					// sent and no transfer log line is written.
					return true;
				}

				// getDocumentData fills the head, the fields copied from linked pickings and the
				// position list. It may already have swapped RECEIVE and SALE and negated the
				// amounts before anything here sees the data.
				Document document = getDocumentData(command, headId, workerId);
				Document documentOpal = null;
				// The type is read from the loaded head. With USE_RECEIVE_AS_INVENTORY on, every
				// head has been forced to INVENTORY, so this is false for all documents and the
				// production rule for empty documents never applies.
				bool IsProductionDocument = document?.head?.wms_document_type == (int)Constants.WMS_DocumentType.PRODUCTION;

				// documentOpal is a deep copy made by a JSON round-trip. The comparison-code
				// substitution below changes only the ERP document, so the copy keeps the original
				// product codes.
				if (generalSettingSendPdf.Int_value == 1)
				{
					// The copy is taken after getDocumentData, so Opal receives the same swapped
					// types, negated amounts and barcode lists that the ERP receives.
					string documentJson = JsonConvert.SerializeObject(document);
					documentOpal = JsonConvert.DeserializeObject<Document>(documentJson);
				}

				// A retry with PDF sending enabled only resends to Opal and does not queue XML
				// again. Without the setting, a retry queues a new transfer_out row like a first
				// export does.
				if (exportRetry && generalSettingSendPdf.Int_value == 1)
				{
					// The true argument marks this call as a resend. transfer_out is not checked,
					// so any earlier row for the same head stays queued.
					new OpalConnection().sendDocumentToOpal(documentOpal, headId, workerId, generalSettingSendPdf, true, command);
					// Nothing returned by sendDocumentToOpal is checked. The retry reports success
					// once the call returns without throwing.
					return true;
				}

				// Positions are counted in the database for this head only. A production
				// document's own count can therefore be zero even when getDocumentData collected
				// positions from linked heads, which is why an empty production document is still
				// queued when cutting is exported as one document.
				int numberOfPositions = this.getNumberOfpositions(command, headId);
				// Product codes are replaced only on ISSUE documents, and only where the product
				// has a non-null comparison_code. Any code without a match is left unchanged.
				if (generalSettingChangeProductCode.Int_value == 1 && document.head.wms_document_type == (int)Constants.WMS_DocumentType.ISSUE)
				{
					// getComparisonCodes looks up every distinct code in one query. On any error
					// it logs and returns what it has, possibly an empty map. The substitution
					// then changes nothing, and the export continues.
					var comparisonCodeDict = this.getComparisonCodes(document.positionList, command);
					// Example: a position with product_code A1, whose product row has
					// comparison_code X9, is exported as X9. A code that is not in the map stays
					// as it is. Each position is matched on its own, so every A1 position changes.
					// A position with a null product_code makes ContainsKey throw, which ends in
					// the catch below.
					document.positionList.Where(position => comparisonCodeDict.ContainsKey(position.product_code)).ToList().ForEach(position => position.product_code = comparisonCodeDict[position.product_code]);
				}

				// Only the head's own document_position rows count here. Detail rows and the
				// positions of linked production heads do not.
				if (numberOfPositions == 0)
				{
					// && binds tighter than ||, so the empty-document setting alone is enough to
					// queue. Otherwise the document must be a production document with
					// one-document cutting enabled.
					if (this.getSendEmptyDocumentSetting(command) || IsProductionDocument && exportSimpleProductionMaterialCuttingAsOneDocument)
					{
						// The XML is built from the ERP document after the code substitution. If
						// the insert fails after all attempts, the Opal send and the log are
						// skipped, and the method falls through to return false.
						if (insertToTransferOut(command, this.serializeToXml<Document>(document), headId))
						{
							// Opal is contacted only once the transfer_out row exists, so a failed
							// queue insert never sends the Opal copy on its own.
							if (documentOpal != null) new OpalConnection().sendDocumentToOpal(documentOpal, headId, workerId, generalSettingSendPdf, false, command);
							// EXPORT_OUT_INFO_2 is the event code used for each successful queue
							// step in this class.
							DbCommEventLog.WriteToTransferLog(command, string.Format("Document head with id {0} prepared for export to erp.", headId), "exportDocument", (int)Constants.EventCode.EXPORT_OUT_INFO_2);
							return true;
						}
					}
					else
					{
						// Returns true although nothing is queued and the status is not touched,
						// so the caller sees the same result as for a successful export.
						DbCommEventLog.WriteToTransferLog(command, "Document is empty and will not be sent to the accounting program, because send_empty_document = 0 in general_setting tabel.", "exportDocument", (int)Constants.EventCode.EXPORT_OUT_INFO_1);
						return true;
					}
				}
				else
				{
					// Documents with positions are queued without consulting the empty-document
					// setting.
					if (insertToTransferOut(command, this.serializeToXml<Document>(document), headId))
					{
						if (documentOpal != null) new OpalConnection().sendDocumentToOpal(documentOpal, headId, workerId, generalSettingSendPdf, false, command);
						DbCommEventLog.WriteToTransferLog(command, string.Format("Document head with id {0} prepared for export to erp.", headId), "exportDocument", (int)Constants.EventCode.EXPORT_OUT_INFO_2);
						return true;
					}

				}
			}
			catch (Exception ex)
			{
				// 6 is the event code written to the transfer log for this error. The status
				// update that follows runs outside the try block, so a database failure there
				// escapes to the caller.
				DbCommEventLog.WriteToTransferLog(command, string.Format("Unable to prepare document head for export. Document head id: {0}. Error: {1}", headId, ex.Message), "exportDocument", 6);
				// updateDocumentStatus writes only when the stored status differs, so a head
				// already marked INVALID_EXPORT is left unchanged.
				this.updateDocumentStatus(command, headId, (int)Constants.DocumentStatus.INVALID_EXPORT);
			}

			// This is reached when insertToTransferOut returned false on either queue path, or
			// after the catch has marked the head INVALID_EXPORT.
			return false;
		}

		/// <summary>
		/// Runs the stored procedure leoss_custom_BeforeExportToERP for the head. The bool result
		/// reports success, but exportDocument does not read it. Errors go to the Serilog log only,
		/// not to the transfer log.
		/// </summary>
		private bool callCustomProcedureBeforeExportToERP(SqlCommand command, int documentHeadId)
		{
			try
			{
				command.CommandText = "EXEC leoss_custom_BeforeExportToERP @id_document_head";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_document_head", documentHeadId);
				// ExecuteNonQuery is enough here because any result set the procedure returns is
				// not read.
				command.ExecuteNonQuery();
				return true;
			}
			catch (Exception ex)
			{
				Log.Error("exportDocument -> callCustomProcedureBeforeExportToERP - error: " + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Looks for the head id in document_head_production_link.id_document_head_production_link.
		/// getDocumentData joins on the same column to tag positions with their production document
		/// type. One matching row is enough. A query error is logged and returns false, and the
		/// head is then exported as an ordinary document.
		/// </summary>
		private bool checkIfDocumentIsPartOfSimpleProduction(int documentHeadId, SqlCommand command)
		{
			try
			{
				command.CommandText = "SELECT 1 FROM document_head_production_link WHERE id_document_head_production_link = @id_document_head";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_document_head", documentHeadId);
				using (SqlDataReader reader = command.ExecuteReader())
				{
					// Only the first row matters. Disposing the reader at the end of the using
					// frees the command before it is reused.
					if (reader.Read())
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("exportDocument -> checkIfDocumentIsPartOfSimpleProduction - error: " + ex.Message);
			}
			return false;

		}
		/// <summary>
		/// Maps product code to comparison code for the codes found in the position list. The
		/// caller replaces only the codes it finds in the map, so a missing entry does no harm.
		/// </summary>
		private Dictionary<string, string> getComparisonCodes(List<DocumentPosition> positionList, SqlCommand command)
		{
			Dictionary<string, string> comparisonCodeDict = new Dictionary<string, string>();
			try
			{
				// Distinct keeps one parameter per code even when several positions share a
				// product. Example: positions with codes A, B, A give the list [A, B].
				var codes = positionList.Select(position => position.product_code).Distinct().ToList();
				// One parameter is created per distinct code: @code0, @code1, and so on. An empty
				// position list yields "IN ()", which is invalid SQL; that error is only logged,
				// and an empty map is returned.
				var productCodeParameters = string.Join(",", codes.Select((_, index) => string.Format("@code{0}", index)));
				// Only products with a comparison code come back, so the map never holds a value
				// that came from a NULL column.
				command.CommandText = $@"SELECT code, comparison_code
                                        FROM product
                                        WHERE code in ({productCodeParameters}) AND comparison_code IS NOT NULL";
				command.Parameters.Clear();
				for (int i = 0; i < codes.Count; i++)
				{
					command.Parameters.AddWithValue(string.Format("@code{0}", i), codes[i]);

				}
				// ExecuteNonQuery runs the SELECT once with the result discarded. The reader on
				// the next line then runs it again.
				command.ExecuteNonQuery();
				using (SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// Convert.ToString turns a DBNull code into an empty string, which the
						// check below then skips.
						string productCode = Convert.ToString(reader["code"]);
						string comparisonCode = Convert.ToString(reader["comparison_code"]);

						// Empty codes and duplicate rows are skipped so that Add cannot throw. The
						// first row returned for a code wins.
						if (!string.IsNullOrEmpty(productCode) && !comparisonCodeDict.ContainsKey(productCode))
						{
							comparisonCodeDict.Add(productCode, comparisonCode);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("exportDocument -> getComparisonCodes - error: " + ex.Message);
			}
			// If the read fails partway, the rows read so far are still returned.
			return comparisonCodeDict;
		}

		/// <summary>
		/// Reads send_empty_document directly from the general_setting table. This helper has no
		/// try/catch, so a query error reaches exportDocument's catch and marks the head
		/// INVALID_EXPORT.
		/// </summary>
		private bool getSendEmptyDocumentSetting(SqlCommand command)
		{
			var sendEmptyDocument = false;
			command.CommandText = " SELECT send_empty_document FROM general_setting ";
			command.Parameters.Clear();
			command.ExecuteNonQuery();
			using (SqlDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					// Only the first general_setting row is read. A missing row means false, and a
					// NULL value makes Convert.ToInt32 return 0, which is also false.
					sendEmptyDocument = Convert.ToInt32(reader["send_empty_document"]) == 1 ? true : false;
				}
			}

			return sendEmptyDocument;
		}
		/// <summary>
		/// Follows the same pattern as getSendEmptyDocumentSetting, but for
		/// dont_block_order_in_erp. Errors propagate to processPickingStatus, which logs them and
		/// returns false.
		/// </summary>
		private bool getDontBlockOrderInErpDocumentSetting(SqlCommand command)
		{
			var migrate_erp_status = false;
			command.CommandText = " SELECT dont_block_order_in_erp FROM general_setting ";
			command.Parameters.Clear();
			command.ExecuteNonQuery();
			using (SqlDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					// A true result makes processPickingStatus skip the lock request altogether.
					migrate_erp_status = Convert.ToInt32(reader["dont_block_order_in_erp"]) == 1 ? true : false;
				}
			}

			return migrate_erp_status;
		}


		/// <summary>
		/// Pass a command to reuse its open connection. Otherwise pass a connection string, and a
		/// connection is opened just for this query. It returns -1 when no picking link exists or
		/// on any error.
		/// </summary>
		public int getPickingErpSetting(string connectionString, SqlCommand command, int documentHeadId)
		{
			// -1 is returned when nothing is found, on any error, and when both connectionString
			// and command are null, because neither branch runs then.
			int erpSetting = -1;
			try
			{
				// The null check must stay first. Assigning the newly created command in the using
				// also disposes it at the end, so the caller's command is never touched on this
				// path.
				if (command == null && connectionString != null)
				{
					using (SqlConnection connection = new SqlConnection(connectionString))
					{
						connection.Open();
						using (command = new SqlCommand("", connection))
						{
							// The LEFT JOIN keeps a link row even when its picking head is gone.
							// The NULL setting id then makes Convert.ToInt32 throw, and the catch
							// turns that into -1.
							command.CommandText = @"SELECT ph.id_document_erp_setting
                                                    FROM picking_head_link phl
                                                    LEFT JOIN picking_head ph ON ph.id = phl.id_picking_head
                                                    WHERE phl.id_document_head = @id_document_head";
							command.Parameters.Clear();
							command.Parameters.AddWithValue("@id_document_head", documentHeadId);
							using (SqlDataReader reader = command.ExecuteReader())
							{
								// With several picking links, only the first row returned is read.
								// There is no ORDER BY, so which row that is, is not fixed.
								if (reader.Read())
								{
									erpSetting = Convert.ToInt32(reader["id_document_erp_setting"]);
								}
							}
						}
					}
				}
				else if (command != null)
				{
					command.CommandText = @"SELECT ph.id_document_erp_setting
                                            FROM picking_head_link phl
                                            LEFT JOIN picking_head ph ON ph.id = phl.id_picking_head
                                            WHERE phl.id_document_head = @id_document_head";
					command.Parameters.Clear();
					command.Parameters.AddWithValue("@id_document_head", documentHeadId);
					using (SqlDataReader reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							erpSetting = Convert.ToInt32(reader["id_document_erp_setting"]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error($"getPickingErpSetting -> ID document head {documentHeadId}, napaka: " + ex.Message);
			}

			return erpSetting;
		}

		/// <summary>
		/// Counts the document_position rows of this head alone. Details are not counted, so a
		/// position with three details counts as 1.
		/// </summary>
		private int getNumberOfpositions(SqlCommand command, int headId)
		{
			var numberOfPositions = 0;
			command.CommandText = " SELECT COUNT(*) AS NumOfPos FROM document_position WHERE id_document_head = @id_document_head ";
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@id_document_head", headId);
			using (SqlDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					numberOfPositions = Convert.ToInt32(reader["NumOfPos"]);
				}
			}

			return numberOfPositions;
		}

		/// <summary>
		/// Builds the full export Document for one head in a fixed order. Settings are read first,
		/// then the head row, a fallback ERP number from linked pickings, fields copied from
		/// pickings, the position rows, optional barcode and SSCC lists, the RECEIVE/SALE swap and
		/// finally the SAOP PDF. Every query reuses the one command, so each step resets
		/// CommandText and Parameters. A missing head row leaves document.head null, but the
		/// positions are still read.
		/// </summary>
		private Document getDocumentData(SqlCommand command, int headId, int workerId)
		{
			Document document = new Document();
			bool SwitchReceiveSale = false;

			// The four settings are read up front and kept in locals, because the command is taken
			// over by every later query.
			var useReceiveAsInventory = CommonFunctions.GetGeneralSettingHiddenEntry(command, "USE_RECEIVE_AS_INVENTORY");

			// Per-document setting that chooses the ORDER BY of the position query further down.
			var documentDeliveryNoteNoPairingSettings = MenuMethods.getDocumentSpecificSettingForDocument(command, headId, (int)Constants.DocumentSettingTypes.DOCUMENT_LINK_DELIVERY_NOTE_TO_INVOICE);

			// Per-document setting. An intValue of 1 attaches the SAOP PDF at the end of this
			// method.
			var documentPdfReportForSaop = MenuMethods.getDocumentSpecificSettingForDocument(command, headId, (int)Constants.DocumentSettingTypes.SAOP_POD_DELIVERY_NOTE_2);
			
			// An Int_value of 1 attaches the full scanned barcodes to each position after the
			// positions are read.
			var generalSettingSendScanFull = CommonFunctions.GetGeneralSettingHiddenEntry(command, "SEND_TO_ERP_SCANNED_BARCODE_FULL");

			// Returns one row per head. convert_receive_to_sale_on_export comes from the
			// document_setting row of the head's ERP setting for the RECEIVE_AS_SALE_ON_EXPORT
			// type; when there is no such row, the LEFT JOIN leaves it NULL. payerErpCode is the
			// customer's own payer, and payerOnDocumentCode is the payer chosen on the head.
			command.CommandText = @"SELECT h.id, h.wms_head_number, h.erp_head_number, erps.id_document_type AS wms_document_type, erps.erp_document_type, wfrom.code AS wFromErpCode, wto.code AS wToErpCode,  
                                    customer.erp_code AS customerErpCode, payer.erp_code AS payerErpCode, payerOnDocument.erp_code AS payerOnDocumentCode, department.erp_code AS departmentErpCode, st.event_time AS closed_datetime, worker.erp_id AS worker_erp_id, 
                                    h.custom_field_1, h.custom_field_1_date, h.custom_field_2, h.custom_field_2_date, h.courier_package_number, h.canceled_courier_package_number, worker.id AS worker_id,
                                    delivery_method.code delivery_method_code, ds.int_value convert_receive_to_sale_on_export, h.note, h.internal_note, h.vasco_internal_document
                                    FROM document_head h 
                                    LEFT JOIN document_erp_setting erps ON h.id_document_erp_setting = erps.id 
                                    LEFT JOIN location wfrom ON h.id_location_from = wfrom.id 
                                    LEFT JOIN location wto ON h.id_location_to = wto.id 
                                    LEFT JOIN customer customer ON h.id_customer = customer.id 
                                    LEFT JOIN customer payer ON customer.id_customer_payer = payer.id 
                                    LEFT JOIN customer department ON h.id_customer_department = department.id 
                                    LEFT JOIN delivery_method ON h.id_delivery_method = delivery_method.id 
                                    LEFT JOIN sys_transaction st ON h.idt = st.id 
                                    LEFT JOIN worker worker ON st.id_worker = worker.id 
                                    LEFT JOIN document_setting ds ON ds.id_document_erp_setting = erps.id and ds.id_setting_type = @convert_receive_to_sale_on_export
                                    LEFT JOIN customer payerOnDocument ON payerOnDocument.id = h.id_customer_payer
                                    WHERE h.id = @id ";
			command.Parameters.Clear();
			// Binds the setting type used in the document_setting join, so that join matches only
			// this one setting.
			command.Parameters.AddWithValue("@convert_receive_to_sale_on_export", (int)Constants.DocumentSettingTypes.RECEIVE_AS_SALE_ON_EXPORT);
			command.Parameters.AddWithValue("@id", headId);
			using (SqlDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					var documentHead = new DocumentHead();
					// The row was found by this id, so the column cannot be NULL here.
					documentHead.id = Convert.ToInt32(reader["id"]);
					documentHead.wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
					documentHead.erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
					// With USE_RECEIVE_AS_INVENTORY on, every document is exported as an INVENTORY
					// type, whatever its ERP setting says. The target warehouse code is then sent
					// as the "from" code.
					documentHead.wms_document_type = useReceiveAsInventory?.Int_value == 1 ? (int)Constants.WMS_DocumentType.INVENTORY : DbCommHelper.GetIntFromReader(reader, "wms_document_type");
					documentHead.erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type");
					if (useReceiveAsInventory?.Int_value == 1)
					{
						documentHead.warehouse_from_erp_code = DbCommHelper.GetStringFromReader(reader, "wToErpCode");
					}
					else
					{
						documentHead.warehouse_from_erp_code = DbCommHelper.GetStringFromReader(reader, "wFromErpCode");
						documentHead.warehouse_to_erp_code = DbCommHelper.GetStringFromReader(reader, "wToErpCode");
					}
					
					// Only the customer code is XML-escaped here. The serializer encodes again
					// later, so a code such as "A&B" reaches the XML as "A&amp;amp;B".
					documentHead.customer_erp_code = SecurityElement.Escape(DbCommHelper.GetStringFromReader(reader, "customerErpCode"));
					documentHead.payer_erp_code = DbCommHelper.GetStringFromReader(reader, "payerOnDocumentCode");
					// A payer set directly on the document takes precedence. The customer's
					// default payer is used only when the document payer is blank.
					if (string.IsNullOrWhiteSpace(documentHead.payer_erp_code))
						documentHead.payer_erp_code = DbCommHelper.GetStringFromReader(reader, "payerErpCode");
					documentHead.department_erp_code = DbCommHelper.GetStringFromReader(reader, "departmentErpCode");
					documentHead.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "delivery_method_code");
					documentHead.closed_datetime = DbCommHelper.GetDateTimeFromReader(reader, "closed_datetime");
					documentHead.worker_erp_id = DbCommHelper.GetStringFromReader(reader, "worker_erp_id");
					documentHead.worker_id = DbCommHelper.GetIntNullableFromReader(reader, "worker_id");
					documentHead.custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
					documentHead.custom_field_1_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date");
					documentHead.custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
					documentHead.custom_field_2_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date");
					documentHead.courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number");
					documentHead.document_note = DbCommHelper.GetStringFromReader(reader, "note");
					documentHead.document_internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
					var canceledCourierPackageNumber = DbCommHelper.GetStringFromReader(reader, "canceled_courier_package_number");
					if (!string.IsNullOrEmpty(canceledCourierPackageNumber))
					{
						// Substring(1) drops the first character, which is expected to be a
						// leading separator. A value of ",123,456" becomes "123;456".
						canceledCourierPackageNumber = canceledCourierPackageNumber.Substring(1);
						canceledCourierPackageNumber = canceledCourierPackageNumber.Replace(",", ";");
						documentHead.courier_package_number = documentHead.courier_package_number + "\n Preklicano: " + canceledCourierPackageNumber;
					}

					documentHead.vasco_internal_document = DbCommHelper.GetIntFromReader(reader, "vasco_internal_document");

					// From here on, the later steps see a non-null head.
					document.head = documentHead;


					//Default je sale. Prejemnico zamenja v dobavljalca in tukaj uredim da poslem do ERP kot sale oz v SalesExpenses kot purchase.
					if ((documentHead.wms_document_type == (int)Constants.WMS_DocumentType.RECEIVE || documentHead.wms_document_type == (int)Constants.WMS_DocumentType.SALE) && DbCommHelper.GetBooleanFromReader(reader, "convert_receive_to_sale_on_export"))
					{
						SwitchReceiveSale = true;
					}
				}
			}

			//Najprej pogledam ce je DokAV povezan kot faktura
			if (document.head != null && string.IsNullOrEmpty(document.head.erp_head_number))
			{
				// Runs only when the head has no ERP number. The first linked picking that has a
				// predetermined ERP document number supplies it. ExecuteScalar reads the first
				// column of the first row, so when several pickings qualify, one of them wins in
				// no fixed order.
				command.CommandText = @"SELECT ph.predetermined_document_erp_head FROM picking_head_link phl 
                                        LEFT JOIN picking_head ph ON phl.id_picking_head = ph.id 
                                        WHERE phl.id_document_head = @id_document_head AND ph.predetermined_document_erp_head IS NOT NULL ";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_document_head", headId);
				var outputObj = command.ExecuteScalar();
				// NULL, DBNull and empty results all leave erp_head_number as it was.
				if (outputObj != null && outputObj != DBNull.Value && !string.IsNullOrEmpty(outputObj.ToString()))
				{
					document.head.erp_head_number = outputObj.ToString();
				}
			}


			//Izpis podatkov ki so v picking
			if (document.head != null)
			{
				// DISTINCT collapses the many positions that point at the same picking head into
				// one row per distinct set of picking values. Only positions of this head that
				// came from a picking are read, so a head without picking links adds nothing.
				command.CommandText = @"SELECT DISTINCT picking_head.erp_order_link, picking_head.erp_order_link_date, picking_head.contact_person, picking_head.contact_person_payer, 
                                        delivery_method.code delivery_method_code, pm.code payment_method_code, picking_head.days_for_payment, picking_head.note,
                                        picking_head.custom_field_1, picking_head.custom_field_1_date, picking_head.custom_field_2, picking_head.custom_field_2_date
                                        FROM document_position 
                                        JOIN picking_position ON picking_position.id = document_position.id_picking_position 
                                        JOIN picking_head ON picking_head.id = picking_position.id_picking_head 
                                        LEFT JOIN delivery_method ON delivery_method.id = picking_head.id_delivery_method 
                                        LEFT JOIN payment_method pm ON picking_head.id_payment_method = pm.id 
                                        WHERE document_position.id_picking_position IS NOT NULL AND document_position.id_document_head = @id_document_head ";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_document_head", headId);
				using (SqlDataReader reader = command.ExecuteReader())
				{
					// When several picking heads are linked, erp_order_link takes the last row's
					// value. Every other field keeps the first non-empty value, and values already
					// set on the head are never overwritten.
					while (reader.Read())
					{

						document.head.erp_order_link = DbCommHelper.GetStringFromReader(reader, "erp_order_link");
						if (document.head.erp_order_link_date == null) document.head.erp_order_link_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "erp_order_link_date");
						if (string.IsNullOrWhiteSpace(document.head.custom_field_1)) document.head.custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
						if (document.head.custom_field_1_date == null) document.head.custom_field_1_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date");
						if (string.IsNullOrWhiteSpace(document.head.custom_field_2)) document.head.custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
						if (document.head.custom_field_2_date == null) document.head.custom_field_2_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date");

						// contact_person, contact_person_payer, payment_method_code and
						// days_for_payment come only from pickings. delivery_method_code is taken
						// from a picking only when the head left it null.
						if (document.head.contact_person == null) document.head.contact_person = DbCommHelper.GetStringFromReader(reader, "contact_person");
						if (document.head.contact_person_payer == null) document.head.contact_person_payer = DbCommHelper.GetStringFromReader(reader, "contact_person_payer");
						if (document.head.delivery_method_code == null) document.head.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "delivery_method_code");
						if (document.head.payment_method_code == null) document.head.payment_method_code = DbCommHelper.GetStringFromReader(reader, "payment_method_code");
						if (document.head.days_for_payment == null) document.head.days_for_payment = DbCommHelper.GetIntNullableFromReader(reader, "days_for_payment");
					}
				}
			}

			// This is computed from the loaded head, which may already have been forced to
			// INVENTORY. If the head row is missing, document.head is null, and the next line
			// still works, but exportDocument later throws on document.head.
			bool isProductionDocument = document?.head?.wms_document_type == (int)Constants.WMS_DocumentType.PRODUCTION;

			// The list is created even when the head row is missing, so the returned Document
			// always has a positionList.
			document.positionList = new List<DocumentPosition>();
			// Each row is one detail of a position, joined to its note, serial, source and target
			// stock locations, picking data and default barcode. A position with several details,
			// notes or picking details therefore yields several rows, and every row becomes its
			// own DocumentPosition carrying the same position_id. The dhpl join fills
			// id_production_document_type only for positions whose head is itself listed as a
			// production link.
			StringBuilder CommandText = new StringBuilder(@"SELECT dp.id, product.code, unit_of_measure.short_code AS product_unit_of_measure_code, v_dp.sum_amount, detail.scanned_product_code, 
                                    detail.id AS detail_id, detail.amount, detail.lot_note, detail.lot_date_note, serial.serial, serial.serial_due_date, serial.serial_lot, 
                                    serial.production_line, serial.description, serial.note serial_note, serial.quarantine, serial.cleanliness, serial.manufacture_date, location_from.barcode location_from_barcode, 
                                    location_to.barcode location_to_barcode, warehouse_from.code warehouse_from_code, warehouse_to.code warehouse_to_code, product.id_product_type, product.id_product_type_from_erp,
                                    picking_head.erp_head AS picking_erp_head, dp.id_picking_position, picking_position.erp_position_number, document_position_note.note position_note, 
                                    picking_position.erp_document_number picking_erp_position_document_number, pb.is_default, pb.barcode default_barcode, picking_position_detail.expected_amount, dhpl.id_production_document_type
                                    FROM document_position dp 
                                    LEFT JOIN document_position_detail detail ON dp.id = detail.id_document_position 
                                    LEFT JOIN document_position_note ON document_position_note.id_document_position = dp.id
                                    LEFT JOIN product product ON dp.id_product = product.id 
                                    LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id 
                                    LEFT JOIN product_serial serial ON detail.id_product_serial = serial.id 
                                    LEFT JOIN stock stock_from ON detail.id_stock_from = stock_from.id 
                                    LEFT JOIN location location_from ON stock_from.id_location = location_from.id 
                                    LEFT JOIN location warehouse_from ON location_from.id_location_root = warehouse_from.id
                                    LEFT JOIN stock stock_to ON detail.id_stock_to = stock_to.id 
                                    LEFT JOIN location location_to ON stock_to.id_location = location_to.id 
                                    LEFT JOIN location warehouse_to ON location_to.id_location_root = warehouse_to.id
                                    LEFT JOIN picking_position picking_position ON dp.id_picking_position = picking_position.id 
                                    LEFT JOIN picking_head picking_head ON picking_position.id_picking_head = picking_head.id 
                                    LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id 
                                    LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id 
                                    LEFT JOIN product_barcode pb ON product.id = pb.id_product and pb.is_default = @is_default
                                    LEFT JOIN document_head_production_link dhpl ON dhpl.id_document_head_production_link = dp.id_document_head");
			// Parameters are cleared here because the head and picking queries above left their
			// own parameters on the command.
			command.Parameters.Clear();

			command.Parameters.AddWithValue("@is_default", (int)Constants.YesNoOption.YES);

			// A production document exports the positions of every document linked to it in simple
			// production. Parameters are rebuilt from a clear state because the helper call reuses
			// the command.
			if (isProductionDocument)
			{
				// Each returned head id becomes one parameter of the IN list built below.
				var allDocumentsInSimpleProduction = DocumentHeadMethods.DatabaseAccess.getAllDocumentsConnectedToSimpleProductionDocument(headId, null, command);
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@is_default", (int)Constants.YesNoOption.YES);
				List<string> documentHeadIdParameters = new List<string>();
				for (int i = 0; i < allDocumentsInSimpleProduction.Count; i++)
				{
					// Example: heads 10, 11 and 12 give @id_head0, @id_head1 and @id_head2, and
					// the WHERE clause becomes IN (@id_head0,@id_head1,@id_head2).
					var parameter = "@id_head" + i;
					documentHeadIdParameters.Add(parameter);
					command.Parameters.AddWithValue(parameter, allDocumentsInSimpleProduction[i]);
				}
				CommandText.Append($" WHERE dp.id_document_head IN ({string.Join(",", documentHeadIdParameters)}) ");
			}
			else
			{
				// Any other document reads only its own positions, through a single parameter.
				CommandText.Append(" WHERE dp.id_document_head = @id_document_head ");
				command.Parameters.AddWithValue("@id_document_head", headId);
			}
			// A missing or zero pairing setting orders rows by detail. A value of 1 orders by ERP
			// position first, so delivery-note lines follow the invoice. Any other value leaves
			// the order unspecified.
			if (documentDeliveryNoteNoPairingSettings == null || documentDeliveryNoteNoPairingSettings.intValue == null || documentDeliveryNoteNoPairingSettings.intValue == 0)
			{
				CommandText.Append(" ORDER BY detail.id ASC ");
			}
			else if (documentDeliveryNoteNoPairingSettings.intValue == 1)
			{
				CommandText.Append(" ORDER BY picking_position.erp_position_number, detail.id ASC ");
			}

			// The SQL text is assigned only now, after the WHERE and ORDER BY parts have been
			// appended to the builder.
			command.CommandText = CommandText.ToString();

			// The reader must be closed before the barcode, SSCC and PDF steps, since they all run
			// new queries on the same command.
			using (SqlDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					var dp = new DocumentPosition();
					dp.position_id = DbCommHelper.GetIntFromReader(reader, "id");
					dp.product_code = DbCommHelper.GetStringFromReader(reader, "code");
					// The join filters to the default barcode. A product without one gives a NULL
					// is_default, so no barcode is set.
					if (DbCommHelper.GetIntFromReader(reader, "is_default") == (int)Constants.YesNoOption.YES) dp.product_default_barcode = DbCommHelper.GetStringFromReader(reader, "default_barcode");
					dp.product_unit_of_measure_code = DbCommHelper.GetStringFromReader(reader, "product_unit_of_measure_code");
					dp.position_sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "sum_amount");


					// The position note starts from document_position_note and is then extended
					// with the lot notes of this row's detail.
					dp.position_note = DbCommHelper.GetStringFromReader(reader, "position_note");
					// Notes are joined with "; " only between non-empty parts. Note "A", lot "L"
					// and date "D" give "A; L; D"; an empty note with lot "L" gives just "L".
					string lotNote = DbCommHelper.GetStringFromReader(reader, "lot_note") != null ? (!string.IsNullOrEmpty(dp.position_note) ? "; " : "") + DbCommHelper.GetStringFromReader(reader, "lot_note") : "";
					string lotDateNote = DbCommHelper.GetStringFromReader(reader, "lot_date_note") != null ? (!string.IsNullOrEmpty(lotNote) ? "; " : "") + DbCommHelper.GetStringFromReader(reader, "lot_date_note") : "";
					dp.position_note = dp.position_note + lotNote + lotDateNote;


					// detail_id is the key later used to attach scanned barcodes and SSCC rows to
					// this entry.
					dp.detail_id = DbCommHelper.GetIntFromReader(reader, "detail_id");
					dp.detail_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount");
					dp.detail_expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "expected_amount");
					dp.detail_serial = DbCommHelper.GetStringFromReader(reader, "serial");
					dp.detail_serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date");
					dp.detail_serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot");
					dp.detail_serial_production_line = DbCommHelper.GetStringFromReader(reader, "production_line");
					dp.detail_serial_description = DbCommHelper.GetStringFromReader(reader, "description");
					dp.detail_serial_note = DbCommHelper.GetStringFromReader(reader, "serial_note");
					dp.detail_serial_quarantine = DbCommHelper.GetBooleanFromReader(reader, "quarantine");
					dp.detail_serial_cleanliness = DbCommHelper.GetDecimalNullableFromReader(reader, "cleanliness");
					dp.detail_serial_manufacture_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "manufacture_date");
					// Location and warehouse codes are taken per detail from its source and target
					// stock rows, not from the head.
					dp.location_from_code = DbCommHelper.GetStringFromReader(reader, "location_from_barcode");
					dp.location_to_code = DbCommHelper.GetStringFromReader(reader, "location_to_barcode");
					dp.warehouse_from_code = DbCommHelper.GetStringFromReader(reader, "warehouse_from_code");
					dp.warehouse_to_code = DbCommHelper.GetStringFromReader(reader, "warehouse_to_code");
					// Picking fields stay empty for positions not created from a picking, because
					// those joins are LEFT JOINs.
					dp.picking_erp_head = DbCommHelper.GetStringFromReader(reader, "picking_erp_head");
					dp.picking_position_id = DbCommHelper.GetIntNullableFromReader(reader, "id_picking_position");
					dp.picking_erp_position_number = DbCommHelper.GetIntNullableFromReader(reader, "erp_position_number");
					dp.picking_erp_position_document_number = DbCommHelper.GetStringFromReader(reader, "picking_erp_position_document_number");
					dp.id_product_type = DbCommHelper.GetIntFromReader(reader, "id_product_type");
					dp.id_product_type_from_erp = DbCommHelper.GetIntNullableFromReader(reader, "id_product_type_from_erp");
					dp.scanned_product_code = DbCommHelper.GetStringFromReader(reader, "scanned_product_code");
					dp.id_production_document_type = DbCommHelper.GetIntNullableFromReader(reader, "id_production_document_type");

					document.positionList.Add(dp);
				}
			}

			if (generalSettingSendScanFull?.Int_value == 1)
			{
				// Barcodes are loaded in one query for the whole head and matched by detail id.
				// Positions from linked production heads get empty lists here.
				document.positionList = GetDocumentPositionDetailScanList(document.positionList, command, headId);
			}

			// A missing setting or Int_value counts as 0, so SSCC lists are added only when the
			// value is exactly 1.
			var documentSetting = CommonFunctions.GetDocumentSetting(command, null, null, headId, false, (int)Constants.DocumentSettingTypes.SCANNED_BARCODE_SEND_TO_ERP_IN_BASE64)?.Int_value ?? 0;
			if (documentSetting == 1)
			{
				// SSCC rows are matched by detail id, like the barcodes above. Their query filters
				// on this head only, so positions of linked production heads receive none.
				document.positionList = GetDocumentPositionDetailSsccList(document.positionList, command, headId);
			}

			// This must run after positions are loaded, because it negates their amounts.
			if (SwitchReceiveSale) document = SwitchBetweenReceiveAndSale(document);


			// Only an intValue of exactly 1 attaches the PDF. A null setting or any other value
			// leaves documentPdfDataForSAOP unset.
			if (documentPdfReportForSaop != null && documentPdfReportForSaop.intValue != null && documentPdfReportForSaop.intValue == 1) document.documentPdfDataForSAOP = GetDocumentPdfDataForSAOP(document, workerId, command); 

			return document;
		}

		/// <summary>
		/// The default DOCUMENT print template is rendered to PDF. A filled response is returned
		/// only when the head's ERP setting has a SAOP document type code; otherwise an empty
		/// SavePDFToSAOP comes back. Errors are logged, and the empty response is returned.
		/// </summary>
		public SavePDFToSAOP GetDocumentPdfDataForSAOP(Document document, int workerId, SqlCommand command)
		{
			// Every path except the fully successful one returns this empty response.
			SavePDFToSAOP response = new SavePDFToSAOP();
			Log.Information($"GetDocumentPdfDataForSAOP -> User ID: {workerId}, DocumentHead ID: {document.head.id}, pridobivanje PDF-ja za SAOP");
			try
			{
				DbCommSettings dbCommSettings = new DbCommSettings();
				// General settings are read first to get SaopPdfReportApiClientId, before the
				// command is reused for the template query.
				var generalSettings = dbCommSettings.GetGeneralSettings(command);

				// Picks the default DOCUMENT print template. When there is none, reportId stays -1
				// and is still passed to the PDF generator.
				command.CommandText = @"SELECT id
                                        FROM print_template
                                        WHERE is_default = @is_default AND print_template_type_id = @print_template_type_id";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@is_default", 1);
				command.Parameters.AddWithValue("@print_template_type_id", (int)Constants.PrintTemplateTypes.DOCUMENT);

				int reportId = -1;
				using (SqlDataReader reader = command.ExecuteReader())
				{
					if (reader.Read())
					{
						reportId = DbCommHelper.GetIntFromReader(reader, "id");
					}
				}

				DbCommOther dbComm = new DbCommOther();
				// The generator receives the same command. The CommandText and parameters set
				// afterwards replace whatever it left on it.
				var pdfResult = dbComm.GetGeneratedReportPDF(document.head.id, reportId, (int)PdfReportType.DocumentHead, workerId, command);

				// Result blocks until the PDF task finishes.
				string pdfBase64 = pdfResult.Result;

				// The ERP setting id is read again from the database for this head.
				command.CommandText = @"SELECT document_head.id_document_erp_setting
                                        FROM document_head
                                        WHERE document_head.id = @id_document_head";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_document_head", document.head.id);

				int documentErpSettingId = -1;
				using (SqlDataReader reader = command.ExecuteReader())
				{
					if (reader.Read())
					{
						documentErpSettingId = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting");
					}
				}

				// GetIntFromReader is expected to give a non-negative id here. A missing head row
				// leaves the value at -1, and the response stays empty.
				if (documentErpSettingId > -1)
				{
					// The SAOP document type code is a string setting on the head's ERP setting.
					// Whether it is empty decides whether a PDF payload is produced at all.
					string documentTypeCode = CommonFunctions.GetDocumentSetting(command, null, documentErpSettingId, null, true, (int)Constants.DocumentSettingTypes.SAOP_POD_DELIVERY_NOTE_3)?.String_value;
					if (!string.IsNullOrEmpty(documentTypeCode))
					{
						// entityCode takes customer_erp_code in the escaped form getDocumentData
						// gave it, and erpHead may be the number borrowed from a picking link.
						response = new SavePDFToSAOP()
						{
							apiClientId = generalSettings.SaopPdfReportApiClientId,
							documentHeadId = document.head.id,
							documentTypeCode = documentTypeCode,
							entityCode = document.head.customer_erp_code,
							wmsHead = document.head.wms_head_number,
							erpHead = document.head.erp_head_number,
							pdf = pdfBase64
						};

						// The logged JSON includes the full base64 PDF.
						Log.Information($"GetDocumentPdfDataForSAOP -> User ID: {workerId}, DocumentHead ID: {document.head.id}, pridobivanje PDF-ja za SAOP - podatki: {JsonConvert.SerializeObject(response)}");
					}
					else
					{
						Log.Information($"GetDocumentPdfDataForSAOP -> User ID: {workerId}, DocumentHead ID: {document.head.id}, pridobivanje PDF-ja za SAOP - nastavitev 'SAOP: tip dokumenta za dodajanje podpisanih POD dobavnic' je prazna");
					}
				}
				else
				{
					Log.Information($"GetDocumentPdfDataForSAOP -> User ID: {workerId}, DocumentHead ID: {document.head.id}, pridobivanje PDF-ja za SAOP - documentErpSettingId je null");
				}
			}
			catch (Exception ex)
			{
				Log.Error($"GetDocumentPdfDataForSAOP -> User ID: {workerId}, DocumentHead ID: {document.head.id}, pridobivanje PDF-ja za SAOP - napaka: {ex.Message}");
			}
			
			return response;
		}
		/// <summary>
		/// Runs the same PDF steps as GetDocumentPdfDataForSAOP, but without the ERP-setting gate.
		/// Unless an exception occurs, it returns a filled SavePDFToVasco, even when no default
		/// template exists and reportId stays -1.
		/// </summary>
		public SavePDFToVasco GetDocumentPdfDataForVasco(Document document, int workerId, SqlCommand command)
		{
			SavePDFToVasco response = new SavePDFToVasco();
			Log.Information($"GetDocumentPdfDataForVasco -> User ID: {workerId}, DocumentHead ID: {document.head.id}, pridobivanje PDF-ja za Vasco");
			try
			{
				command.CommandText = @"SELECT id
                                        FROM print_template
                                        WHERE is_default = @is_default AND print_template_type_id = @print_template_type_id";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@is_default", 1);
				command.Parameters.AddWithValue("@print_template_type_id", (int)Constants.PrintTemplateTypes.DOCUMENT);

				int reportId = -1;
				using (SqlDataReader reader = command.ExecuteReader())
				{
					if (reader.Read())
					{
						reportId = DbCommHelper.GetIntFromReader(reader, "id");
					}
				}

				DbCommOther dbComm = new DbCommOther();
				var pdfResult = dbComm.GetGeneratedReportPDF(document.head.id, reportId, (int)PdfReportType.DocumentHead, workerId, command);

				// Result blocks here as well. An exception from the PDF task surfaces as an
				// AggregateException, and the catch logs its message.
				string pdfBase64 = pdfResult.Result;

				// wmsDocumentType is whatever the passed head holds, so a document already
				// switched between RECEIVE and SALE is reported with its new type.
				response = new SavePDFToVasco()
				{
					documentHeadId = document.head.id,
					wmsDocumentType = document.head.wms_document_type,
					wmsHead = document.head.wms_head_number,
					erpHead = document.head.erp_head_number,
					pdf = pdfBase64
				};

				// The serialized response, PDF included, goes to the information log.
				Log.Information($"GetDocumentPdfDataForVasco -> User ID: {workerId}, DocumentHead ID: {document.head.id}, pridobivanje PDF-ja za Vasco - podatki: {JsonConvert.SerializeObject(response)}");
			}
			catch (Exception ex)
			{
				Log.Error($"GetDocumentPdfDataForVasco -> User ID: {workerId}, DocumentHead ID: {document.head.id}, pridobivanje PDF-ja za Vasco - napaka: {ex.Message}");
			}

			return response;
		}

		/// <summary>
		/// This overload runs one query per position and appends to any list already present. The
		/// head-level overload replaces the lists instead.
		/// </summary>
		public List<DocumentPosition> GetDocumentPositionDetailScanList(List<DocumentPosition> documentPositionList, SqlCommand command)
		{
			// Runs one query per entry, so N entries cost N round trips. Entries that share a
			// detail id each get the same barcodes added.
			try
			{
				foreach (DocumentPosition documentPosition in documentPositionList)
				{
					// Existing lists are kept and extended, so calling this twice adds each
					// barcode twice.
					if (documentPosition.scanned_barcode_full_list == null) documentPosition.scanned_barcode_full_list = new ScannedBarcodeFullList();
					if (documentPosition.scanned_barcode_full_list.ScannedBarcodes == null) documentPosition.scanned_barcode_full_list.ScannedBarcodes = new List<string>();
					command.CommandText = $@"SELECT DISTINCT scanned_barcode_full
                                            FROM document_position_detail_scan
                                            WHERE id_document_position_detail = @id_document_position_detail";
					command.Parameters.Clear();
					command.Parameters.AddWithValue("@id_document_position_detail", documentPosition.detail_id);

					using (SqlDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// Empty barcodes are skipped. The rest are base64-encoded from their
							// UTF-16 bytes by ToBase64String.
							if (!string.IsNullOrEmpty(DbCommHelper.GetStringFromReader(reader, "scanned_barcode_full")))
								documentPosition.scanned_barcode_full_list.ScannedBarcodes.Add(ToBase64String(DbCommHelper.GetStringFromReader(reader, "scanned_barcode_full")));
						}
					}
				}
			}
			catch (Exception ex)
			{
				// After an error, the entries processed so far keep their barcodes, and the list
				// is returned as it is.
				Log.Fatal("GetDocumentPositionDetailScanList -> error: " + ex.Message);
			}

			return documentPositionList;
		}

		public List<DocumentPosition> GetDocumentPositionDetailScanList(List<DocumentPosition> documentPositionList, SqlCommand command, int idDocumentHead)
		{
			try
			{
				// A null or empty list, or a null command, returns the input unchanged without
				// running a query.
				if (documentPositionList == null || documentPositionList.Count == 0 || command == null)
				{
					return documentPositionList;
				}
				// The scan table carries id_document_head itself, so one query serves the whole
				// head.
				command.CommandText = $@"SELECT DISTINCT scanned_barcode_full, id_document_position_detail
                                        FROM document_position_detail_scan
                                        WHERE id_document_head = @id_document_head";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_document_head", idDocumentHead);

				Dictionary<int, List<string>> dictionary = new Dictionary<int, List<string>>();
				using (SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						int documentPositionDetailId = DbCommHelper.GetIntFromReader(reader, "id_document_position_detail");
						// Unlike the per-position overload, this path does not skip empty
						// barcodes.
						string barcode = ToBase64String(DbCommHelper.GetStringFromReader(reader, "scanned_barcode_full"));
						// Several scans of the same detail are grouped into one list. DISTINCT
						// removes only exact duplicate pairs.
						if (!dictionary.ContainsKey(documentPositionDetailId))
						{
							dictionary[documentPositionDetailId] = new List<string>();
						}
						dictionary[documentPositionDetailId].Add(barcode);
					}
				}
				// Each entry gets a new ScannedBarcodeFullList, replacing any set before. Entries
				// that share a detail id receive the same List instance.
				foreach (DocumentPosition documentPosition in documentPositionList)
				{
					if (dictionary.ContainsKey(documentPosition.detail_id))
					{
						documentPosition.scanned_barcode_full_list = new ScannedBarcodeFullList() { ScannedBarcodes = dictionary[documentPosition.detail_id] };
					}
					else
					{
						documentPosition.scanned_barcode_full_list = new ScannedBarcodeFullList() { ScannedBarcodes = new List<string>() };
					}
				}
			}
			catch (Exception ex)
			{
				Log.Fatal("GetDocumentPositionDetailScanList -> error: " + ex.Message);
			}

			return documentPositionList;
		}
		/// <summary>
		/// Attaches SSCC rows to entries by detail id for one document head, with one query for the
		/// whole head.
		/// </summary>
		public List<DocumentPosition> GetDocumentPositionDetailSsccList(List<DocumentPosition> documentPositionList, SqlCommand command, int idDocumentHead)
		{
			try
			{
				if (documentPositionList == null || documentPositionList.Count == 0 || command == null)
				{
					return documentPositionList;
				}
				// The stock join matches either the target or the source stock, so a detail whose
				// two stocks both carry an SSCC gives two rows and two list items. Reads use
				// NOLOCK, so rows from uncommitted transactions can be included.
				command.CommandText = $@"SELECT 
                                            document_position_detail.id as id_document_position_detail, 
                                            sscc.id, 
                                            sscc.code, 
                                            sscc.insert_date, 
                                            sscc.id_status, 
                                            document_position_detail.amount
                                        FROM document_position_detail WITH(NOLOCK)
                                        JOIN document_position WITH(NOLOCK) 
                                            ON document_position.id = document_position_detail.id_document_position
                                        JOIN stock WITH(NOLOCK) 
                                            ON (document_position_detail.id_stock_to = stock.id OR document_position_detail.id_stock_from = stock.id)
                                        JOIN sscc WITH(NOLOCK) 
                                            ON sscc.id = stock.id_sscc
                                        WHERE document_position.id_document_head = @id_document_head ;";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_document_head", idDocumentHead);
				Dictionary<int, List<StockSsccExport>> dictionary = new Dictionary<int, List<StockSsccExport>>();
				using (SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// amount is the detail amount, repeated on every SSCC row of that detail.
						int documentPositionDetailId = DbCommHelper.GetIntFromReader(reader, "id_document_position_detail");
						StockSsccExport stockSsccExport = new StockSsccExport()
						{
							amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
							id = DbCommHelper.GetIntFromReader(reader, "id"),
							code = DbCommHelper.GetStringFromReader(reader, "code"),
							insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date"),
							id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
						};
						if (!dictionary.ContainsKey(documentPositionDetailId))
						{
							dictionary[documentPositionDetailId] = new List<StockSsccExport>();
						}
						dictionary[documentPositionDetailId].Add(stockSsccExport);
					}
				}


				foreach (DocumentPosition documentPosition in documentPositionList)
				{
					// Positions with no SSCC keep whatever sscc_list they already had, which may
					// be null.
					if (dictionary.ContainsKey(documentPosition.detail_id))
					{
						documentPosition.sscc_list = dictionary[documentPosition.detail_id];
					}
				}
			}
			catch (Exception ex)
			{
				Log.Fatal("GetDocumentPositionDetailScanList -> error: " + ex.Message);
			}

			return documentPositionList;
		}

		/// <summary>
		/// Inventory counterpart of GetDocumentPositionDetailSsccList. Keys are
		/// inventory_position_detail ids, and the SSCC is linked through the detail's own id_sscc
		/// rather than a stock row, so each detail gives at most one SSCC row.
		/// </summary>
		public List<DocumentPosition> GetInventoryPositionDetailSsccList(List<DocumentPosition> documentPositionList, SqlCommand command, int idInventoryHead)
		{
			try
			{
				if (documentPositionList == null || documentPositionList.Count == 0 || command == null)
				{
					return documentPositionList;
				}
				command.CommandText = $@" SELECT 
                                            inventory_position_detail.id as id_inventory_position_detail, 
                                            sscc.id, 
                                            sscc.code, 
                                            sscc.insert_date, 
                                            sscc.id_status, 
                                            inventory_position_detail.amount
                                        FROM inventory_position_detail WITH(NOLOCK)
                                        JOIN inventory_position WITH(NOLOCK) 
                                            ON inventory_position.id = inventory_position_detail.id_inventory_position
                                        JOIN sscc WITH(NOLOCK) 
                                            ON sscc.id = inventory_position_detail.id_sscc
                                        WHERE inventory_position.id_inventory_head = @id_inventory_head ;";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_inventory_head", idInventoryHead);
				Dictionary<int, List<StockSsccExport>> dictionary = new Dictionary<int, List<StockSsccExport>>();
				using (SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						int documentPositionDetailId = DbCommHelper.GetIntFromReader(reader, "id_inventory_position_detail");
						StockSsccExport stockSsccExport = new StockSsccExport()
						{
							amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
							id = DbCommHelper.GetIntFromReader(reader, "id"),
							code = DbCommHelper.GetStringFromReader(reader, "code"),
							insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date"),
							id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
						};
						if (!dictionary.ContainsKey(documentPositionDetailId))
						{
							dictionary[documentPositionDetailId] = new List<StockSsccExport>();
						}
						dictionary[documentPositionDetailId].Add(stockSsccExport);
					}
				}


				foreach (DocumentPosition documentPosition in documentPositionList)
				{
					if (dictionary.ContainsKey(documentPosition.detail_id))
					{
						documentPosition.sscc_list = dictionary[documentPosition.detail_id];
					}
				}
			}
			catch (Exception ex)
			{
				Log.Fatal("GetInventoryPositionDetailScanList -> error: " + ex.Message);
			}

			return documentPositionList;
		}

		/// <summary>
		/// Encodes the string's UTF-16 little-endian bytes, not UTF-8. Example: "A" gives the bytes
		/// 41 00 and the result "QQA=". A null source makes GetBytes throw.
		/// </summary>
		public string ToBase64String(string source)
		{
			return Convert.ToBase64String(Encoding.Unicode.GetBytes(source));
		}
		/// <summary>
		/// Characters not allowed in XML 1.0 are removed, not replaced. A text that is already
		/// valid is returned unchanged.
		/// </summary>
		private string CleanInvalidXmlChars(string text)
		{
			if (IsValidXmlString(text))
			{
				return text;
			}
			// IsXmlChar tests each char on its own, so both halves of a surrogate pair fail it and
			// are dropped once cleaning runs.
			var validXmlChars = text.Where(ch => XmlConvert.IsXmlChar(ch)).ToArray();

			var validXmlString = new string(validXmlChars);

			return validXmlString;
		}

		/// <summary>
		/// VerifyXmlChars throws at the first character outside the allowed range. Any exception
		/// counts as invalid.
		/// </summary>
		private bool IsValidXmlString(string text)
		{
			try
			{
				XmlConvert.VerifyXmlChars(text);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// RECEIVE and SALE are swapped, and the one warehouse code moves to the side the new type
		/// uses. Amounts are negated, so 5 becomes -5 and null stays null.
		/// </summary>
		private Document SwitchBetweenReceiveAndSale(Document document)
		{
			// The head type decides the direction. For any other type, the head fields are left
			// alone and only the amounts are negated.
			if (document.head != null && document.head.wms_document_type == (int)Constants.WMS_DocumentType.RECEIVE)
			{
				document.head.wms_document_type = (int)Constants.WMS_DocumentType.SALE;
				// Example: a RECEIVE into warehouse W1 becomes a SALE from W1 with no target
				// warehouse.
				document.head.warehouse_from_erp_code = document.head.warehouse_to_erp_code;
				document.head.warehouse_to_erp_code = null;
			}
			else if (document.head != null && document.head.wms_document_type == (int)Constants.WMS_DocumentType.SALE)
			{
				document.head.wms_document_type = (int)Constants.WMS_DocumentType.RECEIVE;
				document.head.warehouse_to_erp_code = document.head.warehouse_from_erp_code;
				document.head.warehouse_from_erp_code = null;
			}
			if (document.positionList != null)
			{
				document.positionList.ForEach(x =>
				{
					x.detail_amount = x.detail_amount.HasValue ? decimal.Negate(x.detail_amount.Value) : x.detail_amount;
					x.position_sum_amount = x.position_sum_amount.HasValue ? decimal.Negate(x.position_sum_amount.Value) : x.position_sum_amount;
				});
			}

			return document;
		}
		/// <summary>
		/// UTF-8 is written without a BOM but with an XML declaration. ToArray is called after
		/// Close, which is allowed on a MemoryStream.
		/// </summary>
		private byte[] serializeToXml<T>(T source)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			settings.OmitXmlDeclaration = false;
			using (MemoryStream stream = new MemoryStream())
			{
				using (XmlWriter xml_writer = XmlWriter.Create(stream, settings))
				{
					// A new XmlSerializer is created per call. For this constructor, the
					// serialization code generated for a type is cached by the framework and
					// reused.
					XmlSerializer serializer = new XmlSerializer(typeof(T));
					serializer.Serialize(xml_writer, source);
					xml_writer.Flush();
					xml_writer.Close();
					// ToArray copies the bytes written so far. The Flush and Close above make sure
					// the writer's buffered output has reached the stream first.
					return stream.ToArray();
				}
			}
		}

		/// <summary>
		/// Writes one XML payload into transfer_out and reports whether the row was written.
		/// idDocumentHead links the row to its head; inventories and picking-lock requests pass
		/// null.
		/// </summary>
		public bool insertToTransferOut(SqlCommand command, byte[] docXml, int? idDocumentHead = null)
		{
			// A new Random is created on every call. Two calls in the same tick can therefore pick
			// the same back-off delay.
			Random random = new Random();
			bool retry = true;
			int tries = 0;

			// Only a duplicate-key collision on transfer_out gets a 10–49 ms random back-off
			// before the next try. Any other error is logged and retried immediately, up to five
			// attempts in total.
			while (retry && tries < 5)
			{

				try
				{
					// General settings are read on every attempt, on the same command, before the
					// INSERT text is set.
					DbCommSettings dbCommSettings = new DbCommSettings();
					var generalSettings = dbCommSettings.GetGeneralSettings(command);
					// Under the MIGRATION_RNP ERP, rows with no document head are skipped but
					// still reported as success. That covers inventories and picking-lock
					// requests, because both pass null here.
					if (generalSettings.Erp == (int)Constants.ErpSystem.MIGRATION_RNP && idDocumentHead == null)
						return true;
					// priority is not supplied, so the database assigns it. ExportXmlDocumentToErp
					// later hands rows out in ascending priority.
					command.CommandText = @"INSERT INTO transfer_out (xmldata, id_document_head) 
                                            VALUES (@xmldata, @id_document_head)";
					command.Parameters.Clear();
					command.Parameters.AddWithValue("@xmldata", docXml);
					// A null head id is sent as DBNull, so the column stays NULL.
					command.Parameters.AddWithValue("@id_document_head", idDocumentHead.HasValue ? (object)idDocumentHead.Value : DBNull.Value);
					command.ExecuteNonQuery();
					retry = false;
				}
				catch (Exception ex)
				{
					// Every failure counts toward the five attempts, whatever its kind.
					tries++;
					// The duplicate-key case is recognised by matching SQL Server's message text,
					// and it is not logged. All other errors are logged.
					if (ex.Message.Contains("Cannot insert duplicate key in object 'dbo.transfer_out'"))
					{
						int msToWait = random.Next(10, 50);
						Thread.Sleep(msToWait);
					}
					else
					{
						Log.Error("insertToTransferOut -> napake: " + ex.Message);
					}
				}
			}

			// This returns false when all five attempts failed, so callers log "prepared for
			// export" only when a transfer_out row was actually written.
			return !retry;
		}

		/// <summary>
		/// Deletes every row with the given priority. In this class it is called only after that
		/// row's XML has been read.
		/// </summary>
		private bool deleteFromTransferOut(SqlCommand command, int priority)
		{
			command.CommandText = "DELETE FROM transfer_out WHERE priority = @priority ";
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@priority", priority);
			command.ExecuteNonQuery();
			return true;
		}

		/// <summary>
		/// The update runs only when the status differs, so repeated calls leave the row unchanged.
		/// </summary>
		public void updateDocumentStatus(SqlCommand command, int head_id, int id_status)
		{
			command.CommandText = " IF NOT EXISTS (SELECT 1 FROM document_head WHERE id_status = @id_status AND id = @id)  " +
									"UPDATE document_head SET id_status = @id_status WHERE id = @id";
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@id_status", id_status);
			command.Parameters.AddWithValue("@id", head_id);
			command.ExecuteNonQuery();
		}

		/// <summary>
		/// Stores a message for the head in document_export_note, with both timestamps taken from
		/// the server clock. An insert failure is written to the transfer log with event code 6 and
		/// is not thrown.
		/// </summary>
		public void insertToDocumentExportNote(SqlCommand command, int id_document_head, string error_message)
		{
			try
			{
				command.CommandText = @"INSERT INTO document_export_note (id_document_head, insert_datetime, modify_datetime, message) 
                                    VALUES (@id_document_head, GETDATE(), GETDATE(), @message) ";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_document_head", id_document_head);
				command.Parameters.AddWithValue("@message", error_message);
				command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				DbCommEventLog.WriteToTransferLog(command, string.Format("Unable to insert to document export note. Document head id: {0}. Error: {1}", id_document_head, ex.Message), "insertToDocumentExportNote", 6);
			}

		}
		/// <summary>
		/// Records an export error for a head whose id is given as text. It checks that the head
		/// exists, adds the note and sets INVALID_EXPORT, all on one connection. It returns
		/// "Unknown document id" when no head matches.
		/// </summary>
		public string SetDocumentExportNote(string connectionString, string id_document_head, string error_message)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				using (SqlCommand command = new SqlCommand("", connection))
				{
					connection.Open();
					// The id is passed as a string parameter, so SQL Server converts it. A
					// non-numeric id raises an error there, before Convert.ToInt32 runs. The empty
					// string returned means success.
					if (DocumentHeadIdExist(command, id_document_head))
					{
						// The note is written before the status change. A failing note is only
						// logged, and the status is still set.
						insertToDocumentExportNote(command, Convert.ToInt32(id_document_head), error_message);
						updateDocumentStatus(command, Convert.ToInt32(id_document_head), (int)Constants.DocumentStatus.INVALID_EXPORT);
					}
					else
					{
						return "Unknown document id";
					}
				}
			}
			return "";
		}

		private bool DocumentHeadIdExist(SqlCommand command, string id_document_head)
		{
			command.CommandText = @"SELECT COUNT(id) FROM document_head where id = @id_document_head";
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@id_document_head", id_document_head);
			if (Convert.ToInt32(command.ExecuteScalar()) > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns the number of queued rows as text. COUNT(priority) leaves out rows whose
		/// priority is NULL.
		/// </summary>
		internal string CountXmlDocumentInTransferOut(string connectionString)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				using (SqlCommand command = new SqlCommand("", connection))
				{
					connection.Open();
					command.CommandText = "SELECT COUNT(priority) FROM transfer_out";
					return command.ExecuteScalar().ToString();
				}
			}
		}

		/// <summary>
		/// Hands out the payload with the lowest priority as raw bytes and removes it from the
		/// queue. Returns null when the queue is empty.
		/// </summary>
		internal byte[] ExportXmlDocumentToErp(string connectionString)
		{
			byte[] xmlData = null;
			// -10000 only marks "nothing read". The delete runs only when a row was found, so this
			// value is never used as a priority.
			int priority = -10000;
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				using (SqlCommand command = new SqlCommand("", connection))
				{
					connection.Open();
					// The lowest priority is the next item handed out. The row is deleted by
					// priority after it is read, with no transaction around the two steps. Two
					// concurrent callers can therefore read the same row, and only one delete
					// takes effect.
					command.CommandText = "SELECT top 1 priority, xmlData FROM transfer_out ORDER BY priority ASC";
					using (var reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							xmlData = (byte[])reader["xmlData"];
							priority = Convert.ToInt32(reader["priority"]);
						}
					}
					if (xmlData != null)
						deleteFromTransferOut(command, priority);
				}
			}

			return xmlData;
		}


		/// <summary>
		/// Performs the same dequeue as ExportXmlDocumentToErp, but returns the payload as base64
		/// text of the raw XML bytes.
		/// </summary>
		internal string ExportStrXmlDocumentToErp(string connectionString)
		{
			byte[] xmlData = null;
			int priority = -10000;

			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				using (SqlCommand command = new SqlCommand("", connection))
				{
					connection.Open();
					command.CommandText = "SELECT top 1 priority, xmlData FROM transfer_out ORDER BY priority ASC";

					using (var reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							xmlData = (byte[])reader["xmlData"];
							priority = Convert.ToInt32(reader["priority"]);
						}
					}

					if (xmlData != null)
						deleteFromTransferOut(command, priority);
				}
			}

			// When transfer_out is empty, xmlData stays null and null is returned, as
			// ExportXmlDocumentToErp does in that case.
			return xmlData == null ? null : Convert.ToBase64String(xmlData);
		}

		/// <summary>
		/// Returns whether a document_head row with this id exists. No row is deleted.
		/// </summary>
		private bool deleteTransferOut(SqlCommand command, string id_document_head)
		{
			command.CommandText = @"SELECT COUNT(id) FROM document_head where id = @id_document_head";
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@id_document_head", id_document_head);
			if (Convert.ToInt32(command.ExecuteScalar()) > 0)
				return true;
			else
				return false;
		}

		/*INVENTORY EXPORT*/

		public bool exportInventory(string connectionString, int workerId, int inventoryHeadId)
		{
			// The inventory entry opens its own connection and checks the export-block setting
			// before doing any other work.
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				using (SqlCommand command = new SqlCommand("", connection))
				{
					connection.Open();

					// By default the export goes ahead. It is skipped only when the DONT_BLOCK
					// setting equals 1. The log text inside the else is not interpolated, so it
					// contains the literal "{inventoryHeadId}".
					if (CommonFunctions.GetDocumentSetting(command, inventoryHeadExists: true, settingTypeId: (int)Constants.DocumentSettingTypes.DONT_BLOCK_INVENTORYHEAD_wMS_FOR_EXPORT_TO_ERP_INVENTORY_DO)?.Int_value != 1)
					{
						// The attempt is written to the inventory head log before the command
						// overload runs.
						CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, Constants.InventoryExportLog.ComponentId.EXPORT_INVENTORY_DO, workerId, $"exportInventory -> tik pred klicem za exportDocument");
						Serilog.Log.Verbose("exportInventory -> tik pred klicem za exportDocument");
						// Whatever the command overload returns is passed on unchanged.
						return this.exportInventory(command, workerId, inventoryHeadId);
					}
					else
					{
						CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, Constants.InventoryExportLog.ComponentId.EXPORT_INVENTORY_DO, workerId, "exportInventory -> Vklopljena je blokada izvoza za ta tip dokumenta. Dokument {inventoryHeadId} ne bo izvožen v ERP.", (int)Constants.InventoryExportLog.LogEventType.WARNING);
						Serilog.Log.Information($"exportInventory -> Vklopljena je blokada izvoza za ta tip dokumenta. Dokument {inventoryHeadId} ne bo izvožen v ERP.");
						// A blocked export returns false without touching the inventory status.
						return false;
					}
				}
			}
		}


		/// <summary>
		/// Queues up to two payloads for one inventory. The first holds the inventory's own
		/// positions, or the merged positions of its linked inventories. The second holds the
		/// positions of documents linked to it. Any exception marks the inventory INVALID_EXPORT.
		/// </summary>
		public bool exportInventory(SqlCommand command, int workerId, int inventoryHeadId)
		{
			var inventoryExported = false;
			try
			{
				Document document = new Document();

				// An inventory that has linked inventories exports their merged positions.
				// Otherwise only the inventory's own positions are exported.
				if (checkIfParentOfLinkedInventories(command, workerId, inventoryHeadId))
				{
					// Used when inventory_head_link lists at least one inventory under this head.
					document = getInventoryDataLinkedInventories(command, workerId, inventoryHeadId);
				}
				else
				{
					document = getInventoryData(command, workerId, inventoryHeadId);
				}
				// The inventory payload has no document head id, so its transfer_out row stores
				// NULL there.
				if (insertToTransferOut(command, this.serializeToXml<Document>(document), null))
				{
					CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, Constants.InventoryExportLog.ComponentId.EXPORT_INVENTORY_DO, workerId, $"exportInventory -> Inventory head with id {inventoryHeadId} prepared for export to erp.", (int)Constants.InventoryExportLog.LogEventType.INFO);
					DbCommEventLog.WriteToTransferLog(command, string.Format("Inventory head with id {0} prepared for export to erp.", inventoryHeadId), "exportInventory", (int)Constants.EventCode.EXPORT_OUT_INFO_2);
				}
				else
				{
					inventoryExported = false;
				}
				//ker je uspešno izvožen samo de part1 vsebujoč samo lastne pozicije valla poiščemo še linkane dokumente in poskušamo zapisati xml in ga izvoziti v erp
				if (!inventoryExported)
				{
					// inventoryExported is never set to true in this method, so this step runs
					// after every inventory export, including one whose first payload was queued.
					Document documentParent1Linked = getInventoryDataLinkedDocuments(command, workerId, inventoryHeadId);
					if (documentParent1Linked != null && insertToTransferOut(command, this.serializeToXml<Document>(documentParent1Linked), null))
					{
						CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, Constants.InventoryExportLog.ComponentId.EXPORT_INVENTORY_DO, workerId, $"exportInventory -> Linked documents for inventory head with id {inventoryHeadId} prepared for export to erp.", (int)Constants.InventoryExportLog.LogEventType.INFO);
						DbCommEventLog.WriteToTransferLog(command, string.Format("exportInventory -> Linked documents for inventory head with id {0} prepared for export to erp.", inventoryHeadId), "exportInventory", (int)Constants.EventCode.EXPORT_OUT_INFO_2);
					}
				}
			}
			catch (Exception ex)
			{
				// Errors that the data readers rethrow land here, along with errors from the queue
				// inserts.
				CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, Constants.InventoryExportLog.ComponentId.EXPORT_INVENTORY_DO, workerId, "exportInventory -> napaka: " + ex.Message, (int)Constants.InventoryExportLog.LogEventType.ERROR);
				DbCommEventLog.WriteToTransferLog(command, string.Format("exportInventory -> Unable to prepare inventory head for export. Inventory head id: {0}. Error: {1}", inventoryHeadId, ex.Message), "exportInventory", (int)Constants.EventCode.EXPORT_OUT_ERROR_8);
				// Only this path changes the inventory status. A failed queue insert leaves the
				// status as it was.
				updateInventoryStatus(command, inventoryHeadId, (int)Constants.InventoryStatus.INVALID_EXPORT);
			}
			// The method always returns false, whether or not anything was queued. Callers cannot
			// use the result to detect success.
			return false;
		}

		/// <summary>
		/// Returns true when inventory_head_link has at least one row with this head as parent. Any
		/// error is written to the inventory head log and reads as false, so the inventory is then
		/// exported with its own positions only.
		/// </summary>
		public bool checkIfParentOfLinkedInventories(SqlCommand command, int workerId, int inventoryHeadId)
		{
			try
			{
				command.CommandText = @"SELECT COUNT(id_inventory_head_link) num_of_linked_inventories
                                        FROM inventory_head_link
                                        WHERE id_inventory_head = @id ";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id", inventoryHeadId);

				int numOfLinkedInventories = 0;
				using (SqlDataReader reader = command.ExecuteReader())
				{
					if (reader.Read())
					{
						numOfLinkedInventories = DbCommHelper.GetIntFromReader(reader, "num_of_linked_inventories");
					}
				}
				if (numOfLinkedInventories > 0)
					return true;
			}
			catch (Exception ex)
			{
				CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, Constants.InventoryExportLog.ComponentId.EXPORT_INVENTORY_DO, workerId, "checkIfParentOfLinkedInventories -> napaka: " + ex.Message);
			}

			return false;
		}
		/// <summary>
		/// Loads one inventory head and its own positions. Errors are logged and rethrown, so
		/// exportInventory's catch marks the inventory INVALID_EXPORT.
		/// </summary>
		private Document getInventoryData(SqlCommand command, int workerId, int inventoryHeadId)
		{
			Document document = new Document();

			try
			{
				// COALESCE falls back to the head's last transaction when there is no close or
				// insert transaction, so closed_datetime and created_datetime are filled whenever
				// any transaction is linked.
				command.CommandText = @"SELECT h.id, h.wms_head_number, h.erp_head_number, erps.id_document_type AS wms_document_type, erps.erp_document_type, w.code AS warehouse_erp_code, 
                                        department.erp_code AS department_erp_code, COALESCE(st_close.event_time, st_last.event_time) AS closed_datetime, COALESCE(worker_close.erp_id, worker_last.erp_id) AS worker_erp_id, 
                                        h.custom_field_1, h.custom_field_1_date, h.custom_field_2, h.custom_field_2_date, h.inventory_date, h.data_from_actual_state, 
                                        COALESCE(st_insert.event_time, st_last.event_time) AS created_datetime
                                        FROM inventory_head h 
                                        LEFT JOIN document_erp_setting erps ON h.id_document_erp_setting = erps.id 
                                        LEFT JOIN location w ON h.id_location = w.id 
                                        LEFT JOIN customer department ON h.id_customer_department = department.id 
                                        LEFT JOIN sys_transaction st_close ON h.close_idt = st_close.id 
                                        LEFT JOIN sys_transaction st_insert ON h.insert_idt = st_insert.id 
                                        LEFT JOIN sys_transaction st_last ON h.idt = st_last.id 
                                        LEFT JOIN worker worker_close ON st_close.id_worker = worker_close.id 
                                        LEFT JOIN worker worker_last ON st_last.id_worker = worker_last.id 
                                        WHERE h.id = @id ";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id", inventoryHeadId);
				using (SqlDataReader reader = command.ExecuteReader())
				{
					if (reader.Read())
					{
						var documentHead = new DocumentHead()
						{
							id = Convert.ToInt32(reader["id"]),
							wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number"),
							erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number"),
							wms_document_type = DbCommHelper.GetIntFromReader(reader, "wms_document_type"),
							erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type"),
							warehouse_from_erp_code = DbCommHelper.GetStringFromReader(reader, "warehouse_erp_code"),
							department_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
							closed_datetime = DbCommHelper.GetDateTimeFromReader(reader, "closed_datetime"),
							created_datetime = DbCommHelper.GetDateTimeFromReader(reader, "created_datetime"),
							worker_erp_id = DbCommHelper.GetStringFromReader(reader, "worker_erp_id"),
							custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1"),
							custom_field_1_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date"),
							custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2"),
							custom_field_2_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date"),
							inventory_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "inventory_date"),
							data_from_actual_state = DbCommHelper.GetBooleanFromReader(reader, "data_from_actual_state"),
						};

						document.head = documentHead;
					}
				}

				document.positionList = new List<DocumentPosition>();

				// Each row is one detail of an inventory position. The location is taken from the
				// detail's own location id.
				command.CommandText = @"SELECT dp.id, product.code, unit_of_measure.short_code AS product_unit_of_measure_code, v_dp.sum_amount, 
                                        detail.id AS detail_id, detail.amount, detail.expected_amount, serial.serial, serial.serial_due_date, serial.serial_lot, serial.production_line,
                                        location.barcode location_barcode, product.id_product_type_from_erp
                                        FROM inventory_position dp 
                                        LEFT JOIN inventory_position_detail detail ON dp.id = detail.id_inventory_position 
                                        LEFT JOIN product ON dp.id_product = product.id 
                                        LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id 
                                        LEFT JOIN product_serial serial ON detail.id_product_serial = serial.id 
                                        LEFT JOIN stock stock ON detail.id_stock = stock.id 
                                        LEFT JOIN location ON location.id = detail.id_location 
                                        LEFT JOIN v_inventory_position_sum_amount v_dp on v_dp.id_inventory_position = dp.id 
                                        WHERE dp.id_inventory_head = @id_inventory_head ";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_inventory_head", inventoryHeadId);
				using (SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						var dp = new DocumentPosition();
						dp.position_id = DbCommHelper.GetIntFromReader(reader, "id");
						dp.product_code = DbCommHelper.GetStringFromReader(reader, "code");
						dp.product_unit_of_measure_code = DbCommHelper.GetStringFromReader(reader, "product_unit_of_measure_code");
						dp.position_sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "sum_amount");
						dp.detail_id = DbCommHelper.GetIntFromReader(reader, "detail_id");
						dp.detail_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount");
						dp.detail_expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "expected_amount");
						dp.detail_serial = DbCommHelper.GetStringFromReader(reader, "serial");
						dp.detail_serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date");
						dp.detail_serial_production_line = DbCommHelper.GetStringFromReader(reader, "production_line");
						dp.detail_serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot");
						dp.location_from_code = DbCommHelper.GetStringFromReader(reader, "location_barcode");
						dp.id_product_type_from_erp = DbCommHelper.GetIntNullableFromReader(reader, "id_product_type_from_erp");

						document.positionList.Add(dp);
					}
				}

				// Here the head id refers to an inventory head, so SSCC rows are added through the
				// inventory variant.
				var documentSetting = CommonFunctions.GetDocumentSetting(command, null, null, inventoryHeadId, true, (int)Constants.DocumentSettingTypes.SCANNED_BARCODE_SEND_TO_ERP_IN_BASE64)?.Int_value ?? 0;
				if (documentSetting == 1)
				{
					document.positionList = GetInventoryPositionDetailSsccList(document.positionList, command, inventoryHeadId);
				}

			}
			catch (Exception ex)
			{
				CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, Constants.InventoryExportLog.ComponentId.EXPORT_INVENTORY_DO, workerId, "getInventoryData -> napaka: " + ex.Message);
				throw;
			}

			return document;
		}
		/// <summary>
		/// Loads the inventory head again, with its type negated, together with the positions of
		/// all document heads linked through inventory_document_link. Example: a head type of 4 is
		/// exported as -4.
		/// </summary>
		private Document getInventoryDataLinkedDocuments(SqlCommand command, int workerId, int inventoryHeadId)
		{
			Document document = new Document();
			try
			{
				command.CommandText = @"SELECT h.id, h.wms_head_number, h.erp_head_number, erps.id_document_type AS wms_document_type, erps.erp_document_type, w.code AS warehouse_erp_code, 
                                        department.erp_code AS department_erp_code, COALESCE(st_close.event_time, st_last.event_time) AS closed_datetime, COALESCE(worker_close.erp_id, worker_last.erp_id) AS worker_erp_id, 
                                        h.custom_field_1, h.custom_field_1_date, h.custom_field_2, h.custom_field_2_date, h.inventory_date, h.data_from_actual_state 
                                        FROM inventory_head h 
                                        LEFT JOIN document_erp_setting erps ON h.id_document_erp_setting = erps.id 
                                        LEFT JOIN location w ON h.id_location = w.id 
                                        LEFT JOIN customer department ON h.id_customer_department = department.id 
                                        LEFT JOIN sys_transaction st_close ON h.close_idt = st_close.id 
                                        LEFT JOIN sys_transaction st_last ON h.idt = st_last.id 
                                        LEFT JOIN worker worker_close ON st_close.id_worker = worker_close.id 
                                        LEFT JOIN worker worker_last ON st_last.id_worker = worker_last.id 
                                        WHERE h.id = @id ";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id", inventoryHeadId);
				using (SqlDataReader reader = command.ExecuteReader())
				{
					if (reader.Read())
					{
						var documentHead = new DocumentHead()
						{
							id = Convert.ToInt32(reader["id"]),
							wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number"),
							erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number"),
							wms_document_type = DbCommHelper.GetIntFromReader(reader, "wms_document_type") * -1, // tip dokumenta minus ker bo odbil klice z merlina
							erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type"),
							warehouse_from_erp_code = DbCommHelper.GetStringFromReader(reader, "warehouse_erp_code"),
							department_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
							closed_datetime = DbCommHelper.GetDateTimeFromReader(reader, "closed_datetime"),
							worker_erp_id = DbCommHelper.GetStringFromReader(reader, "worker_erp_id"),
							custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1"),
							custom_field_1_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date"),
							custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2"),
							custom_field_2_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date"),
							inventory_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "inventory_date"),
							data_from_actual_state = DbCommHelper.GetBooleanFromReader(reader, "data_from_actual_state"),
						};

						document.head = documentHead;
					}
				}

				document.positionList = new List<DocumentPosition>();

				// A linked head with no positions produces one row with a NULL dp.id, which the
				// filter drops. Locations come from the source stock of each detail.
				command.CommandText = @"SELECT dp.id, product.code, unit_of_measure.short_code AS product_unit_of_measure_code, v_dp.sum_amount, 
                                        detail.id AS detail_id, detail.amount, detail.expected_amount, serial.serial, serial.serial_due_date, serial.serial_lot, serial.production_line,
                                        location.barcode location_barcode 
				                        FROM inventory_document_link 
                                        LEFT JOIN document_position dp ON dp.id_document_head = inventory_document_link.id_document_head
                                        LEFT JOIN document_position_detail detail ON dp.id = detail.id_document_position 
                                        LEFT JOIN product ON dp.id_product = product.id 
                                        LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id 
                                        LEFT JOIN product_serial serial ON detail.id_product_serial = serial.id 
                                        LEFT JOIN stock stock ON detail.id_stock_from = stock.id 
                                        LEFT JOIN location ON location.id = stock.id_location 
                                        LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id 
                                        WHERE inventory_document_link.id_inventory_head = @id_inventory_head and dp.id is not null ";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id_inventory_head", inventoryHeadId);
				using (SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						var dp = new DocumentPosition();
						dp.position_id = DbCommHelper.GetIntFromReader(reader, "id");
						dp.product_code = DbCommHelper.GetStringFromReader(reader, "code");
						dp.product_unit_of_measure_code = DbCommHelper.GetStringFromReader(reader, "product_unit_of_measure_code");
						dp.position_sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "sum_amount");
						dp.detail_id = DbCommHelper.GetIntFromReader(reader, "detail_id");
						dp.detail_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount");
						dp.detail_expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "expected_amount");
						dp.detail_serial = DbCommHelper.GetStringFromReader(reader, "serial");
						dp.detail_serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date");
						dp.detail_serial_production_line = DbCommHelper.GetStringFromReader(reader, "production_line");
						dp.detail_serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot");
						dp.location_from_code = DbCommHelper.GetStringFromReader(reader, "location_barcode");

						document.positionList.Add(dp);
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, Constants.InventoryExportLog.ComponentId.EXPORT_INVENTORY_DO, workerId, "getInventoryDataLinkedDocuments -> napaka: " + ex.Message);
			}

			// A null return means there were no linked document positions, and the caller then
			// queues nothing. The same null comes back when the query throws, because the
			// exception is logged here and not rethrown.
			if (document.positionList?.Count > 0) return document; else return null;
		}
		/// <summary>
		/// Builds one document from the parent head and every inventory linked to it. Positions are
		/// read head by head, linked inventories first, and type 3 positions are merged by product
		/// code and serial.
		/// </summary>
		private Document getInventoryDataLinkedInventories(SqlCommand command, int workerId, int inventoryHeadId)
		{
			int number = 1;
			Document document = new Document();
			try
			{
				command.CommandText = @"SELECT h.id, h.wms_head_number, h.erp_head_number, erps.id_document_type AS wms_document_type, erps.erp_document_type, w.code AS warehouse_erp_code, 
                                        department.erp_code AS department_erp_code, COALESCE(st_close.event_time, st_last.event_time) AS closed_datetime, COALESCE(worker_close.erp_id, worker_last.erp_id) AS worker_erp_id, 
                                        h.custom_field_1, h.custom_field_1_date, h.custom_field_2, h.custom_field_2_date, h.inventory_date, h.data_from_actual_state 
                                        FROM inventory_head h 
                                        LEFT JOIN document_erp_setting erps ON h.id_document_erp_setting = erps.id 
                                        LEFT JOIN location w ON h.id_location = w.id 
                                        LEFT JOIN customer department ON h.id_customer_department = department.id 
                                        LEFT JOIN sys_transaction st_close ON h.close_idt = st_close.id 
                                        LEFT JOIN sys_transaction st_last ON h.idt = st_last.id 
                                        LEFT JOIN worker worker_close ON st_close.id_worker = worker_close.id 
                                        LEFT JOIN worker worker_last ON st_last.id_worker = worker_last.id 
                                        WHERE h.id = @id ";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@id", inventoryHeadId);
				using (SqlDataReader reader = command.ExecuteReader())
				{
					if (reader.Read())
					{
						var documentHead = new DocumentHead()
						{
							id = Convert.ToInt32(reader["id"]),
							wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number"),
							erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number"),
							wms_document_type = DbCommHelper.GetIntFromReader(reader, "wms_document_type"),
							erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type"),
							warehouse_from_erp_code = DbCommHelper.GetStringFromReader(reader, "warehouse_erp_code"),
							department_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
							closed_datetime = DbCommHelper.GetDateTimeFromReader(reader, "closed_datetime"),
							worker_erp_id = DbCommHelper.GetStringFromReader(reader, "worker_erp_id"),
							custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1"),
							custom_field_1_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date"),
							custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2"),
							custom_field_2_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date"),
							inventory_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "inventory_date"),
							data_from_actual_state = DbCommHelper.GetBooleanFromReader(reader, "data_from_actual_state"),
						};

						document.head = documentHead;
					}
				}

				document.positionList = new List<DocumentPosition>();

				// The returned list is extended in place with the parent id.
				var inventoryLinkedList = new DbCommWarehouseInventory().GetLinkedInventoryHeadIdList(command, inventoryHeadId);
				// The parent is read last, after its linked inventories, so for type 3 products
				// the linked inventories' rows are kept first.
				inventoryLinkedList.Add(inventoryHeadId);
				// Runs one query per inventory head, and all rows go into the same positionList.
				foreach (var inventory_head_id in inventoryLinkedList)
				{
					command.CommandText = @"SELECT dp.id, product.code, unit_of_measure.short_code AS product_unit_of_measure_code, v_dp.sum_amount, 
                                            detail.id AS detail_id, detail.amount, detail.expected_amount, serial.serial, serial.serial_due_date, serial.serial_lot, serial.production_line,
                                            location.barcode location_barcode, product.id_product_type
                                            FROM inventory_position dp 
                                            LEFT JOIN inventory_position_detail detail ON dp.id = detail.id_inventory_position 
                                            LEFT JOIN product ON dp.id_product = product.id 
                                            LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id 
                                            LEFT JOIN product_serial serial ON detail.id_product_serial = serial.id 
                                            LEFT JOIN stock stock ON detail.id_stock = stock.id 
                                            LEFT JOIN location ON location.id = detail.id_location 
                                            LEFT JOIN v_inventory_position_sum_amount v_dp on v_dp.id_inventory_position = dp.id 
                                            WHERE dp.id_inventory_head = @id_inventory_head";
					command.Parameters.Clear();
					command.Parameters.AddWithValue("@id_inventory_head", inventory_head_id);
					using (SqlDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							var position = new DocumentPosition();
							position.position_id = DbCommHelper.GetIntFromReader(reader, "id");
							position.product_code = DbCommHelper.GetStringFromReader(reader, "code");
							position.product_unit_of_measure_code = DbCommHelper.GetStringFromReader(reader, "product_unit_of_measure_code");
							position.position_sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "sum_amount");
							position.id_product_type = DbCommHelper.GetIntFromReader(reader, "id_product_type");
							position.detail_id = DbCommHelper.GetIntFromReader(reader, "detail_id");
							position.detail_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount");
							position.detail_expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "expected_amount");
							position.detail_serial = DbCommHelper.GetStringFromReader(reader, "serial");
							position.detail_serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date");
							position.detail_serial_production_line = DbCommHelper.GetStringFromReader(reader, "production_line");
							position.detail_serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot");
							position.location_from_code = DbCommHelper.GetStringFromReader(reader, "location_barcode");

							// Type 3 positions are merged across linked inventories by product
							// code and serial, so a serial counted in both the parent and a linked
							// inventory appears once in the export. Other product types are always
							// appended, even when they repeat.
							if (position.id_product_type == 3)
							{
								// Two null serials compare as equal, so type 3 positions without a
								// serial are merged by product code alone.
								var exists = document.positionList.Any(p => p.product_code == position.product_code && p.detail_serial == position.detail_serial);
								if (!exists)
								{
									document.positionList.Add(position);
								}
								else
								{
									// The amount == 1 test is on the incoming row, not the
									// existing one. The stored position is overwritten with the
									// constant number (1) rather than summed, so repeats never
									// raise the count above one.
									var existingPosition = document.positionList.FirstOrDefault(p => p.product_code == position.product_code && p.detail_serial == position.detail_serial && position.detail_amount == 1);
									if (existingPosition != null)
									{
										existingPosition.detail_amount = number;
									}
								}
							}
							else
							{
								document.positionList.Add(position);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, Constants.InventoryExportLog.ComponentId.EXPORT_INVENTORY_DO, workerId, "getInventoryDataLinkedInventories -> napaka: " + ex.Message);
				throw;
			}

			// This returns null when no positions were found. exportInventory passes the result
			// straight to serializeToXml, which then serializes a null document.
			return document.positionList?.Count > 0 ? document : null;
		}
		/// <summary>
		/// Inventory counterpart of updateDocumentStatus. The row is written only when the status
		/// differs.
		/// </summary>
		private void updateInventoryStatus(SqlCommand command, int inventory_head_id, int id_status)
		{
			command.CommandText = " IF NOT EXISTS (SELECT 1 FROM inventory_head WHERE id_status = @id_status AND id = @id)  " +
									"UPDATE inventory_head SET id_status = @id_status WHERE id = @id";
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@id_status", id_status);
			command.Parameters.AddWithValue("@id", inventory_head_id);
			command.ExecuteNonQuery();
		}

		/* PICKING STATUS EXPORT */
		public bool processPickingStatus(string connectionString, int documentHeadId, int pickingHeadId, bool link)
		{
			// CreateCommand ties the command to this connection, and both are disposed when the
			// call returns.
			using (SqlConnection connection = new SqlConnection(connectionString))
			using (SqlCommand command = connection.CreateCommand())
			{
				connection.Open();
				return this.processPickingStatus(command, documentHeadId, pickingHeadId, link);
			}
		}

		/// <summary>
		/// Processes each picking head in turn on one connection. A failure does not stop the loop,
		/// and the result is false if any call returned false. A null or empty list gives true.
		/// </summary>
		public bool processPickingStatus(string connectionString, int documentHeadId, List<int> pickingHeadIds, bool link)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			using (SqlCommand command = connection.CreateCommand())
			{
				connection.Open();
				bool operationOk = true;
				if (pickingHeadIds != null)
				{
					foreach (int pickingId in pickingHeadIds)
					{
						if (!this.processPickingStatus(command, documentHeadId, pickingId, link))
						{
							operationOk = false;
						}
					}
				}
				return operationOk;
			}
		}

		/// <summary>
		/// Queues a ProcessPickingHead payload that asks the ERP to link or unlink a picking.
		/// Returns true only when the transfer_out row was written. Every skip path, and any
		/// exception, returns false.
		/// </summary>
		public bool processPickingStatus(SqlCommand command, int documentHeadId, int pickingHeadId, bool link)
		{
			try
			{
				// checkIfRefund is waited on synchronously through Result. An exception from it
				// surfaces as an AggregateException and goes to the catch.
				bool isRefund = DbCommPosition.checkIfRefund(documentHeadId, command).Result;
				ProcessPickingHead processPickingHead = new ProcessPickingHead()
				{
					id_document_head = documentHeadId,
					id_picking_head = pickingHeadId,
				};

				// Refunds and installations with dont_block_order_in_erp set return false and
				// queue nothing.
				if (!isRefund && !getDontBlockOrderInErpDocumentSetting(command))
				{
					// The inner JOIN drops a picking head with no ERP setting, which leads to the
					// early return below.
					command.CommandText = @"SELECT picking_head.id, picking_head.erp_head, document_erp_setting.id_document_type, picking_head.predetermined_document_erp_head, picking_head.id_document_erp_setting,
                                            picking_head.vasco_internal_document, document_erp_setting.erp_document_type
                                            FROM picking_head 
                                            JOIN document_erp_setting ON picking_head.id_document_erp_setting = document_erp_setting.id 
                                            WHERE picking_head.id = @id ";
					command.Parameters.Clear();
					command.Parameters.AddWithValue("@id", pickingHeadId);
					using (SqlDataReader reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							// id_picking_head is overwritten with the id read back, which equals
							// the id queried.
							processPickingHead.id_picking_head = DbCommHelper.GetIntFromReader(reader, "id");
							processPickingHead.erp_picking_number = DbCommHelper.GetStringFromReader(reader, "erp_head");
							processPickingHead.wms_document_type = DbCommHelper.GetIntFromReader(reader, "id_document_type");
							// erp_head_number carries the picking's predetermined ERP document
							// number, if it has one.
							processPickingHead.erp_head_number = DbCommHelper.GetStringFromReader(reader, "predetermined_document_erp_head");
							processPickingHead.id_document_erp_setting = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting");
							processPickingHead.vasco_internal_document = DbCommHelper.GetIntFromReader(reader, "vasco_internal_document");
							processPickingHead.erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type");
						}
						else
						{
							// A picking head without a matching ERP setting cannot be locked. The
							// method returns false without logging anything.
							return false;
						}
					}

					// The flag tells the ERP whether to link or unlink the picking. The same XML
					// type is used for both.
					processPickingHead.is_picking_linked_in_wms = link;

					// This setting and the WMS-revaluation setting both stop the lock request.
					// Only the block setting also writes an export note.
					if (CommonFunctions.GetDocumentSetting(command, settingTypeId: (int)Constants.DocumentSettingTypes.DONT_BLOCK_ORDER_FOR_EXPORT_TO_ERP_PICKING)?.Int_value != 1)
					{
						// The WMS-revaluation setting is looked up on the picking's own ERP
						// setting, while the block setting above is looked up without one.
						if (CommonFunctions.GetDocumentSetting(command, new List<int> { processPickingHead.id_document_erp_setting }, settingTypeId: (int)Constants.DocumentSettingTypes.STOCK_REVALUATION_AND_DOCUMENT_EXPORT_IS_DONE_IN_WMS)?.Int_value != 1)
						{
							Serilog.Log.Verbose("processPickingStatus -> tik pred klicem za exportDocument");
							// Here the XML root type is ProcessPickingHead, not Document, and no
							// head id is stored in transfer_out.
							if (insertToTransferOut(command, this.serializeToXml<ProcessPickingHead>(processPickingHead), null))
							{
								DbCommEventLog.WriteToTransferLog(command, string.Format("Picking head {0} prepared for lock process in erp.", processPickingHead.erp_picking_number), "processPickingStatus", (int)Constants.EventCode.EXPORT_OUT_INFO_2);
								return true;
							}
						}
						else
						{
							Serilog.Log.Information($"processPickingStatus -> Vklopljeno je WMS naročilo. Dokument {processPickingHead.id_document_head} ne bo izvožen v ERP");
						}
					}
					else
					{
						// The export note is the only trace left in the database. The method then
						// returns false.
						insertToDocumentExportNote(command, processPickingHead.id_document_head, "Naročilo ne bo izvoženo zaradi blokade izvoza v ERP");
						Serilog.Log.Information($"processPickingStatus -> Vklopljena je blokada dokumenta. Dokument {processPickingHead.id_document_head} ne bo izvožen v ERP");
					}
				}
			}
			catch (Exception ex)
			{
				// Errors go to the transfer log with EXPORT_OUT_ERROR_8, and nothing else changes.
				// No picking or document status is touched.
				DbCommEventLog.WriteToTransferLog(command, string.Format("Unable to prepare picking head for loc process. Picking head id: {0}. Error: {1}", pickingHeadId, ex.Message), "processPickingStatus", (int)Constants.EventCode.EXPORT_OUT_ERROR_8);
			}
			// Reached by every path that did not queue the lock request.
			return false;
		}
	}
}
