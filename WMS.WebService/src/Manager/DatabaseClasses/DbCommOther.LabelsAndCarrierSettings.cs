//using ModBus;
//using ModBus.TcpClient;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Transactions;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Response;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.External;
using WMS.WebService.Properties;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
	public partial class DbCommOther
	{
		/// <summary>
		/// Reprints the shipping labels of one document by branching on its delivery carrier. PPLCZ
		/// and InternaDostava get a fresh copy of their newest custom delivery data row. Melnenia
		/// gets that row reset. Every other mapped carrier has its stored PDF labels copied into a
		/// printer folder and sent to print. It returns true once a carrier was recognised and its
		/// branch finished. It returns false when the document row is missing, the carrier is not
		/// mapped, or any step throws.
		/// </summary>
		public bool ReprintLabels(int documentHeadId, int currentUserId, SqlCommand command)
		{
			// Starts empty so that a document with no row, or with no package numbers, loops over
			// nothing in the file branch.
			List<string> parcelNumbers = new List<string>();
			// Stays empty unless the switch below maps the carrier. An empty value is what makes
			// the method skip all work and return false.
			string deliveryCarrier = "";

			try
			{
				// The LEFT JOINs keep the document row even when it has no delivery method or
				// carrier, so the reader still returns its package numbers.
				command.CommandText = @"SELECT courier_package_number, delivery_carrier.id
                                        FROM document_head
                                        LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method
                                        LEFT JOIN delivery_carrier_setting On delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                        LEFT JOIN delivery_carrier ON delivery_carrier.id = delivery_carrier_setting.id_delivery_carrier 
                                        WHERE document_head.id = @documentHeadId ";
				// The same SqlCommand is reused for every query in this method and in
				// getWorkersPrinter, so parameters from an earlier query must be cleared before
				// new ones are added.
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

				using (SqlDataReader reader = command.ExecuteReader())
				{
					// Only the first row is read, since the query filters on one document id.
					if (reader.Read())
					{
						// Empty entries are dropped by Split, so an empty courier_package_number
						// gives no parcel numbers.
						parcelNumbers = DbCommHelper.GetStringFromReader(reader, "courier_package_number").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
						// The carrier id from the joined table is cast straight to the enum, so
						// any id without a case below leaves deliveryCarrier empty.
						DELIVERY_CARRIER carrier = (DELIVERY_CARRIER)DbCommHelper.GetIntFromReader(reader, "id");

						// Each string chosen here does two jobs. It is the key compared in the
						// branches below, and for file-based carriers it is the folder name under
						// the label root. Several GLS variants share the "GLS" folder.
						switch (carrier)
						{
							case DELIVERY_CARRIER.GLS:
							case DELIVERY_CARRIER.DPD_SLO_GLS:
							case DELIVERY_CARRIER.TNT_GLS:
							case DELIVERY_CARRIER.MELNENIA_GLS:
							case DELIVERY_CARRIER.MONDIAL_GLS:
							case DELIVERY_CARRIER.ASENDIA_GLS:
								deliveryCarrier = "GLS";
								break;
							case DELIVERY_CARRIER.GLS_POLJSKA:
								deliveryCarrier = "GLS Poljska";
								break;
							case DELIVERY_CARRIER.GLS_AVSTRIJA:
								deliveryCarrier = "GLS Avstrija";
								break;
							case DELIVERY_CARRIER.GLS_SPANIJA:
								deliveryCarrier = "GLS Španija";
								break;
							case DELIVERY_CARRIER.GLS_MARKETPLACE:
								deliveryCarrier = "MyGLS";
								break;
							case DELIVERY_CARRIER.POSTA_SLOVENIJE:
								deliveryCarrier = "PostaSlovenije";
								break;
							case DELIVERY_CARRIER.MOJ_PAKET_POSTA_SLOVENIJE:
								deliveryCarrier = "PostaSlovenije_MojPaket";
								break;
							case DELIVERY_CARRIER.DPD:
								deliveryCarrier = "DPD";
								break;
							case DELIVERY_CARRIER.TNT:
								deliveryCarrier = "TNT";
								break;
							case DELIVERY_CARRIER.PPLCZ:
								deliveryCarrier = "PPLCZ";
								break;
							case DELIVERY_CARRIER.DHL:
								deliveryCarrier = "DHL";
								break;
							case DELIVERY_CARRIER.INTERNA_DOSTAVA:
								deliveryCarrier = "InternaDostava";
								break;
							case DELIVERY_CARRIER.MELNENIA:
								deliveryCarrier = "Melnenia";
								break;
							case DELIVERY_CARRIER.ASENDIA:
								deliveryCarrier = "Asendia";
								break;
							case DELIVERY_CARRIER.MONDIAL:
								deliveryCarrier = "Mondial";
								break;
							case DELIVERY_CARRIER.FANCOURIER:
								deliveryCarrier = "FAN courier";
								break;
							case DELIVERY_CARRIER.METAKOCKA:
								deliveryCarrier = "Metakocka";
								break;
						}
					}
				}

				// Any exception from here on, including a missing label folder or a missing
				// printer, is caught below. The method then falls through to return false.
				if (!string.IsNullOrEmpty(deliveryCarrier))
				{
					// These two carriers print from database rows rather than from stored PDF
					// files, so no printer lookup or file copy happens for them.
					if (deliveryCarrier.Equals("PPLCZ") || deliveryCarrier.Equals("InternaDostava"))
					{
						// Copies the newest row that has reprint = 1 into a new row whose reprint
						// column is 0. All other columns, including insert_date, keep their
						// values. If no row has reprint = 1, the SELECT yields nothing and no row
						// is inserted.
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
						// Executed as a non-query, so no reader is left open on this connection.
						command.ExecuteNonQuery();
					}
					else if (deliveryCarrier.Equals("Melnenia"))
					{
						// Melnenia reuses its newest custom data row by resetting reprint to 0
						// instead of inserting a copy.
						command.CommandText = @"UPDATE delivery_custom_delivery_data SET reprint = @reprint
                                                WHERE id = (SELECT TOP 1 id FROM delivery_custom_delivery_data WHERE id_document_head = @documentHeadId ORDER BY id DESC)";

						command.Parameters.Clear();
						command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
						command.Parameters.AddWithValue("@reprint", 0);
						command.ExecuteNonQuery();
					}
					else
					{
						// The trailing separator makes the search root an explicit folder. The
						// root is built from the configured label path plus the carrier name, for
						// example <root>/DPD/.
						string dirPath = Path.Combine(Settings.Default.LabelToFilePath, deliveryCarrier) + Path.DirectorySeparatorChar;
						// All PDF files under the carrier folder, including subfolders, are listed
						// once and reused for every parcel number.
						string[] labels = Directory.GetFiles(dirPath, "*.pdf", SearchOption.AllDirectories);

						// Resolved once before the loop, even if no label matches. When no printer
						// can be found, this throws, and the catch below rethrows it as a
						// BusinessLogicException.
						Printer printer = getWorkersPrinter(command, documentHeadId, currentUserId);

						// Each parcel number prints at most one label, because the inner loop
						// stops at the first file whose name matches.
						foreach (var parcelNumber in parcelNumbers)
						{
							foreach (var label in labels)
							{
								// This is a substring match, so a parcel number that is part of a
								// longer one can pick the wrong file.
								if (Path.GetFileName(label).Contains(parcelNumber))
								{
									// The destination folder is derived from where the matched
									// label sits, not from the configured root.
									string printerDirectory = Path.GetDirectoryName(label);
									
									// Posta Slovenije labels sit one folder deeper than other
									// carriers' labels, so the path climbs two levels. The printer
									// folder is then split by the Slovenija/Tujina folder found in
									// the label path.
									if (deliveryCarrier.Equals("PostaSlovenije") || deliveryCarrier.Equals("PostaSlovenije_MojPaket"))
									{
										// Example: for <root>/PostaSlovenije/Slovenija/X/n.pdf the
										// label folder is .../Slovenija/X. Two levels up gives
										// <root>/PostaSlovenije/, and the next line appends
										// <printer>/Slovenija/.
										printerDirectory = Path.GetFullPath(Path.Combine(printerDirectory, "..", "..")) + Path.DirectorySeparatorChar;
										// The check includes the separator so it matches a folder
										// named Slovenija, not just a name that starts with that
										// text. If neither folder name appears, the copy goes to
										// the folder two levels up with no printer subfolder.
										if (label.Contains("Slovenija" + Path.DirectorySeparatorChar))
										{
											printerDirectory += Path.Combine(printer.Printer_name, "Slovenija") + Path.DirectorySeparatorChar;
										}
										else if(label.Contains("Tujina" + Path.DirectorySeparatorChar))
										{
											printerDirectory += Path.Combine(printer.Printer_name, "Tujina") + Path.DirectorySeparatorChar;
										}
									}
									else
									{
										// Example: for <root>/GLS/X/n.pdf the label folder is
										// <root>/GLS/X. One level up gives <root>/GLS/, and the
										// next line appends <printer>/, giving
										// <root>/GLS/<printer>/.
										printerDirectory = Path.GetFullPath(Path.Combine(printerDirectory, "..")) + Path.DirectorySeparatorChar;
										printerDirectory += printer.Printer_name + Path.DirectorySeparatorChar;
									}

									string labelFullPath = Path.GetFullPath(label);
									// Dots replace colons because Windows file names cannot
									// contain colons. Milliseconds are included because File.Copy
									// without overwrite throws if the destination already exists,
									// and that would happen for two reprints of the same parcel
									// within one second.
									string time = DateTime.Now.ToString("dd.MM.yyyy HH.mm.ss.fff");
									// The copy is named after the parcel number plus the
									// timestamp, keeping the original extension (.pdf).
									string destFile = Path.Combine(printerDirectory, parcelNumber + "_" + time + Path.GetExtension(label));

									if (!File.Exists(printerDirectory))
									{
										Directory.CreateDirectory(printerDirectory);
									}

									File.Copy(labelFullPath, destFile);
									// The copy gets the current time as its write time instead of
									// keeping the source file's timestamp.
									File.SetLastWriteTime(destFile, DateTime.Now);

									PackageDeliveryMethods packageDeliveryMethods = new PackageDeliveryMethods();
									// Printing receives the same SqlCommand, so it runs on the
									// caller's connection after the reader above has been closed.
									packageDeliveryMethods.PrintToPdf(documentHeadId, destFile, printer, command);

									// Stops scanning labels for this parcel number after the first
									// match has been printed.
									break;
								}
							}
						}
					}

					// Reached for every recognised carrier, even when no label file matched any
					// parcel number.
					return true;
				}
			}
			catch (Exception e)
			{
				// Every exception is logged with its full details. Afterwards, only the
				// missing-printer case is passed on to the caller.
				Log.Error($"ReprintLabels -> napaka: {e}");

				// Matching on message text lets the error thrown by getWorkersPrinter reach the
				// caller as a business error instead of a plain false.
				if (e.Message.Contains(EnumErrorMsg.DEFAULT_PRINTER_MISSING_ERROR))
					throw new BusinessLogicException(EnumErrorMsg.DEFAULT_PRINTER_MISSING_ERROR);
			}

			return false;
		}

		/// <summary>
		/// Picks the printer for a print job by trying four sources in a fixed order. The order is
		/// the current worker's own printer, the printer named in the document's
		/// PRINTER_PRIORITY_ON_DOCUMENT setting, the printer of the worker on the document's
		/// transaction, and finally the default printer. The first source that yields an id above
		/// zero wins. If none does, it throws a BusinessLogicException with
		/// DEFAULT_PRINTER_MISSING_ERROR.
		/// </summary>
		public Printer getWorkersPrinter(SqlCommand command, int document_head_id, int currentUserId)
		{
			// The IS NOT NULL filter drops workers whose LEFT JOIN found no printer, so only an
			// assigned printer produces a row.
			command.CommandText = @"SELECT printer.id, printer.name 
                                    FROM worker
                                    LEFT JOIN printer ON worker.id_printer = printer.id
                                    WHERE worker.id = @currentUserId AND printer.id IS NOT NULL";

			command.Parameters.Clear();
			command.Parameters.AddWithValue("@currentUserId", currentUserId);

			// Each reader is disposed before the next query runs. The command cannot execute again
			// while a reader is still open on it.
			using (SqlDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					Printer printer = new Printer
					{
						Printer_id = DbCommHelper.GetIntFromReader(reader, "id"),
						Printer_name = DbCommHelper.GetStringFromReader(reader, "name")
					};

					// A row alone is not enough; only an id above zero counts as a printer,
					// otherwise the next source is tried.
					if (printer.Printer_id > 0)
						return printer;
				}
			}

			// Because the WHERE clause filters on document_setting, documents without that setting
			// return no row and fall through to the next source.
			command.CommandText = @"SELECT printer.id, printer.name 
                                    FROM document_head
                                    LEFT JOIN document_setting ON document_setting.id_document_erp_setting = document_head.id_document_erp_setting
                                    LEFT JOIN printer ON printer.id = document_setting.int_value
                                    WHERE document_setting.id_setting_type = @printerPriorityOnDocument
                                    AND document_head.id = @document_head_id";

			command.Parameters.Clear();
			command.Parameters.AddWithValue("@document_head_id", document_head_id);
			command.Parameters.AddWithValue("@printerPriorityOnDocument", (int)ENUM_DOCUMENT_SETTING.PRINTER_PRIORITY_ON_DOCUMENT); // id=1040

			using (SqlDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					Printer printer = new Printer
					{
						Printer_id = DbCommHelper.GetIntFromReader(reader, "id"),
						Printer_name = DbCommHelper.GetStringFromReader(reader, "name")
					};

					if (printer.Printer_id > 0)
						return printer;
				}
			}

			// Uses the worker recorded on the document's transaction (document_head.idt). With the
			// LEFT JOINs, a row comes back even without a printer, and the id check then decides.
			command.CommandText = @"SELECT printer.id, printer.name 
                                    FROM document_head
                                    LEFT JOIN sys_transaction ON sys_transaction.id = document_head.idt
                                    LEFT JOIN worker ON sys_transaction.id_worker = worker.id
                                    LEFT JOIN printer ON worker.id_printer = printer.id
                                    WHERE document_head.id = @document_head_id";

			command.Parameters.Clear();
			command.Parameters.AddWithValue("@document_head_id", document_head_id);

			using (SqlDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					Printer printer = new Printer
					{
						Printer_id = DbCommHelper.GetIntFromReader(reader, "id"),
						Printer_name = DbCommHelper.GetStringFromReader(reader, "name")
					};

					if (printer.Printer_id > 0)
						return printer;
				}
			}

			// This is the last fallback and does not depend on the document or user. With more
			// than one default printer, the first row returned is used, since the query has no
			// ORDER BY.
			command.CommandText = @"SELECT printer.id, printer.name FROM printer
                                    WHERE is_default = 1";

			command.Parameters.Clear();

			using (SqlDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					Printer printer = new Printer
					{
						Printer_id = DbCommHelper.GetIntFromReader(reader, "id"),
						Printer_name = DbCommHelper.GetStringFromReader(reader, "name")
					};

					if (printer.Printer_id > 0)
						return printer;
				}
			}

			throw new BusinessLogicException(EnumErrorMsg.DEFAULT_PRINTER_MISSING_ERROR); 
		}

		/// <summary>
		/// Returns true only when the most recent close_date among this carrier setting's documents
		/// is earlier than the setting's close_work_day. This means no document for the carrier was
		/// closed after the work day was closed. It returns false when there are no documents, when
		/// the dates are equal or later, or when the query throws.
		/// </summary>
		public bool NoPackagesWereSentSinceLastCloseWorkForSelectedDeliveryCarrier(int delivery_carrier_setting_id, SqlCommand command)
		{
			var close_work_day = new DateTime();
			var close_date = new DateTime();

			try
			{
				// TOP 1 with ORDER BY close_date DESC gives the latest closed document together
				// with the carrier setting's close_work_day.
				command.CommandText = @"SELECT TOP 1 delivery_carrier_setting.close_work_day, document_head.close_date 
	                                        FROM document_head 
	                                        LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method
	                                        LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
	                                        WHERE delivery_carrier_setting.id = @deliveryCarrierSettingId
	                                        ORDER BY document_head.close_date DESC";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@deliveryCarrierSettingId", delivery_carrier_setting_id);

				using (SqlDataReader reader = command.ExecuteReader())
				{
					// With TOP 1 this loop runs at most once. If there are no rows, both dates
					// keep their DateTime default, so the comparison below is false.
					while (reader.Read())
					{
						close_work_day = DbCommHelper.GetDateTimeFromReader(reader, "close_work_day");
						close_date = DbCommHelper.GetDateTimeFromReader(reader, "close_date");
					}
				}

				// Example: a close_work_day of 16:00 with a latest close_date of 15:30 gives true.
				// A close_date of 16:30 gives false.
				if (close_date < close_work_day)
				{
					return true;
				}
			}
			catch (Exception e)
			{
				Log.Error($"NoPackagesWereSentSinceLastCloseWorkForSelectedDeliveryCarrier -> napaka: {e}");
			}

			return false;
		}

		/// <summary>
		/// Prekliče pošiljke na dokumentu oziroma na originalnem in razdeljenih dokumentih ter posodobi ERP
		/// </summary>
		/// <returns>Vrne true če je uspešno </returns>
		public bool UpdateCanceledLabels(string parcelNumbers, int documentHeadId, int userId, SqlCommand command)
		{
			try
			{
				// The ERP_NO_SPLIT_DOCUMENTS-style setting (NO_SPLIT_DOCUMENTS) is read for this
				// document. A missing setting counts as 0. Only a value of exactly 1 sends the
				// update to the original and its split documents; any other value updates just
				// this document.
				bool noSplitDocuments = (CommonFunctions.GetDocumentSetting(command, null, null, documentHeadId, false, (int)ENUM_DOCUMENT_SETTING.NO_SPLIT_DOCUMENTS)?.Int_value ?? 0) != 1;

				if (noSplitDocuments)
				{
					Log.Information($"UpdateCanceledLabels - Preklic pošiljk - Document head ID: {documentHeadId}, User: {userId}, Parcels ({parcelNumbers}) ");

					// A NULL canceled_courier_package_number is treated as empty; numbers are
					// appended after a comma.
					command.CommandText = @"UPDATE document_head SET canceled_courier_package_number = ISNULL(canceled_courier_package_number, '') + ',' + @parcelNumbers, courier_package_number = NULL WHERE id = @documentHeadId";
					command.Parameters.Clear();
					command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
					command.Parameters.AddWithValue("@parcelNumbers", parcelNumbers);
					command.ExecuteNonQuery();
				}
				else 
				{
					// Each document returned by this lookup gets the same parcel numbers appended
					// and its active number cleared.
					List<int> document_head_ids = MasterData.getOriginalDocumentAndSplitDocuments(documentHeadId, command);

					foreach (var document_head_id in document_head_ids)
					{
						Log.Information($"UpdateCanceledLabels - Preklic pošiljk - Document head ID: {document_head_id}, User: {userId}, Parcels ({parcelNumbers}) ");

						command.CommandText = @"UPDATE document_head SET canceled_courier_package_number = ISNULL(canceled_courier_package_number, '') + ',' + @parcelNumbers, courier_package_number = NULL WHERE id = @documentHeadId";
						command.Parameters.Clear();
						command.Parameters.AddWithValue("@documentHeadId", document_head_id);
						command.Parameters.AddWithValue("@parcelNumbers", parcelNumbers);
						command.ExecuteNonQuery();
					}
				}

				// The ERP update is built only for the document id that was passed in, in both
				// branches.
				PackageDeliveryMethods createXML = new PackageDeliveryMethods();
				// If this step throws, the updates already executed on the command are not undone
				// by this method, and it returns false.
				createXML.createXMLToUpdateERPWithPackageNumbers(command, documentHeadId);
				return true;
			}
			catch (Exception e)
			{
				Log.Error($"UpdateCanceledLabels -> napaka: {e}");
			}

			return false;
		}

		/// <summary>
		/// Loads every delivery carrier setting with its carrier's name, with no filter. It returns
		/// an empty list when the table is empty. Database errors are not caught here and reach the
		/// caller.
		/// </summary>
		public List<DeliveryCarrierSetting> GetDeliveryCarriersSettings(SqlCommand command)
		{
			List<DeliveryCarrierSetting> DeliveryCarriersSetings = new List<DeliveryCarrierSetting>();
			// The carrier's name is aliased as delivery_carrier_name so that "name" below reads
			// the setting's own name.
			command.CommandText = @"SELECT delivery_carrier_setting.id, id_delivery_carrier, delivery_carrier_setting.name, username, password, senderId, delivery_carrier.name AS delivery_carrier_name, 
                                    delivery_carrier_setting.address, delivery_carrier_setting.city, delivery_carrier_setting.postal_code, delivery_carrier_setting.country, 
                                    delivery_carrier_setting.contact, delivery_carrier_setting.email, delivery_carrier_setting.phone, delivery_carrier_setting.tax_number, delivery_carrier_setting.senderName, 
                                    delivery_carrier_setting.Url, delivery_carrier_setting.delivery_carrier_headquarters,
                                    delivery_carrier_setting.contract_id, delivery_carrier_setting.branch_id, delivery_carrier_setting.mail_id,
                                    delivery_carrier_setting.min_package_number, delivery_carrier_setting.max_package_number, 
                                    delivery_carrier_setting.current_package_number, delivery_carrier_setting.close_work_day,
                                    delivery_carrier_setting.accessory_services, delivery_carrier_setting.type_of_shipment, delivery_carrier_setting.collection_time_from,
                                    delivery_carrier_setting.collection_time_to, delivery_carrier_setting.alternate_collection_time_from, delivery_carrier_setting.alternate_collection_time_to,
                                    delivery_carrier_setting.consignment_payer, delivery_carrier_setting.consignment_payer_pay_on_android, delivery_carrier_setting.upn_default_setting,
                                    delivery_carrier_setting.ppl_cz_package_type,  delivery_carrier_setting.authentication_username, delivery_carrier_setting.authentication_password,
                                    delivery_carrier_setting.id_package_type_domestic_single, delivery_carrier_setting.id_package_type_domestic_multiple, 
                                    delivery_carrier_setting.id_package_type_international_single, delivery_carrier_setting.id_package_type_international_multiple,
                                    delivery_carrier_setting.delivery_carrier_headquarters_id, delivery_carrier_setting.sscc_company_code, delivery_carrier_setting.id_format_asendia, 
                                    delivery_carrier_setting.id_product_asendia, delivery_carrier_setting.id_service_asendia, delivery_carrier_setting.id_option_asendia, delivery_carrier_setting.token,
                                    delivery_carrier_setting.token_expiration_time, delivery_carrier_setting.type_of_shipment_for_parcel_locker
                                    FROM delivery_carrier_setting 
                                    LEFT JOIN delivery_carrier ON delivery_carrier.id = delivery_carrier_setting.id_delivery_carrier ";

			command.Parameters.Clear();
			using (SqlDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					DeliveryCarrierSetting dc = new DeliveryCarrierSetting();

					dc.Id = DbCommHelper.GetIntFromReader(reader, "id");
					dc.Id_delivery_carrier = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier");
					dc.Name = DbCommHelper.GetStringFromReader(reader, "name");
					dc.Username = DbCommHelper.GetStringFromReader(reader, "username");
					dc.Password = DbCommHelper.GetStringFromReader(reader, "password");
					dc.Authentication_username = DbCommHelper.GetStringFromReader(reader, "authentication_username");
					dc.Authentication_password = DbCommHelper.GetStringFromReader(reader, "authentication_password");
					dc.SenderId = DbCommHelper.GetStringFromReader(reader, "senderId");
					dc.Delivery_carrier = DbCommHelper.GetStringFromReader(reader, "delivery_carrier_name");
					dc.SenderName = DbCommHelper.GetStringFromReader(reader, "senderName");
					dc.Address = DbCommHelper.GetStringFromReader(reader, "address");
					dc.City = DbCommHelper.GetStringFromReader(reader, "city");
					dc.Postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code");
					dc.Country = DbCommHelper.GetStringFromReader(reader, "country");
					dc.Contact = DbCommHelper.GetStringFromReader(reader, "contact");
					dc.Email = DbCommHelper.GetStringFromReader(reader, "email");
					dc.Phone = DbCommHelper.GetStringFromReader(reader, "phone");
					dc.Tax_number = DbCommHelper.GetStringFromReader(reader, "tax_number");
					dc.Url = DbCommHelper.GetStringFromReader(reader, "url");
					dc.Delivery_carrier_headquarters = DbCommHelper.GetStringFromReader(reader, "delivery_carrier_headquarters");
					dc.Contract_id = DbCommHelper.GetStringFromReader(reader, "contract_id");
					dc.Branch_id = DbCommHelper.GetStringFromReader(reader, "branch_id");
					dc.Mail_id = DbCommHelper.GetStringFromReader(reader, "mail_id");
					dc.Min_package_number = DbCommHelper.GetStringFromReader(reader, "min_package_number");
					dc.Max_package_number = DbCommHelper.GetStringFromReader(reader, "max_package_number");
					dc.Current_package_number = DbCommHelper.GetStringFromReader(reader, "current_package_number");
					// This is read as text here, whereas
					// NoPackagesWereSentSinceLastCloseWorkForSelectedDeliveryCarrier reads the
					// same column as a DateTime.
					dc.Close_work_day = DbCommHelper.GetStringFromReader(reader, "close_work_day");
					dc.Accessory_services = DbCommHelper.GetStringFromReader(reader, "accessory_services");
					dc.Type_of_shipment = DbCommHelper.GetStringFromReader(reader, "type_of_shipment");
					dc.Collection_time_from = DbCommHelper.GetStringFromReader(reader, "collection_time_from");
					dc.Collection_time_to = DbCommHelper.GetStringFromReader(reader, "collection_time_to");
					dc.Alternate_collection_time_from = DbCommHelper.GetStringFromReader(reader, "alternate_collection_time_from");
					dc.Alternate_collection_time_to = DbCommHelper.GetStringFromReader(reader, "alternate_collection_time_to");
					dc.Consignment_payer = DbCommHelper.GetIntFromReader(reader, "consignment_payer");
					// Only a stored 1 gives true; any other value gives false.
					dc.Consignment_payer_pay_on_android = DbCommHelper.GetIntFromReader(reader, "consignment_payer_pay_on_android") == 1 ? true : false;
					dc.Upn_default_setting = DbCommHelper.GetIntFromReader(reader, "upn_default_setting");
					dc.Ppl_cz_package_type = DbCommHelper.GetIntFromReader(reader, "ppl_cz_package_type");
					// These four package type ids are read as nullable ints, so an unset value
					// stays null rather than becoming 0.
					dc.Id_package_type_domestic_single = DbCommHelper.GetIntNullableFromReader(reader, "id_package_type_domestic_single");
					dc.Id_package_type_domestic_multiple = DbCommHelper.GetIntNullableFromReader(reader, "Id_package_type_domestic_multiple");
					dc.Id_package_type_international_single = DbCommHelper.GetIntNullableFromReader(reader, "Id_package_type_international_single");
					dc.Id_package_type_international_multiple = DbCommHelper.GetIntNullableFromReader(reader, "Id_package_type_international_multiple");
					dc.Id_delivery_carrier_headquarters = DbCommHelper.GetStringFromReader(reader, "delivery_carrier_headquarters_id");
					dc.Sscc_company_code = DbCommHelper.GetStringFromReader(reader, "sscc_company_code");
					dc.Id_format_asendia = DbCommHelper.GetStringFromReader(reader, "id_format_asendia");
					dc.Id_product_asendia = DbCommHelper.GetStringFromReader(reader, "id_product_asendia");
					dc.Id_service_asendia = DbCommHelper.GetStringFromReader(reader, "id_service_asendia");
					dc.Id_option_asendia = DbCommHelper.GetStringFromReader(reader, "id_option_asendia");
					dc.Token = DbCommHelper.GetStringFromReader(reader, "token");
					dc.Token_expiration_time = DbCommHelper.GetStringFromReader(reader, "token_expiration_time");
					dc.Type_of_shipment_for_parcel_locker = DbCommHelper.GetStringFromReader(reader, "type_of_shipment_for_parcel_locker");

					DeliveryCarriersSetings.Add(dc);
				}
			}

			return DeliveryCarriersSetings;
		}
	}
}
