/*
 * Lists active picking documents for a mobile worker and, in "next order" mode, claims one of them
 * for that worker. getPickingDocumentList builds a filtered, sorted and paged SQL query from
 * settings and arguments, retries the read on deadlocks and maps each row to a
 * ResponsePickingDocument. In next-order mode it then records the first document in
 * picking_head_next_order and keeps only that one in the result. After that it calls
 * checkIfPickingHeadNextOrderHasMissingDocument, which releases stale claims through
 * deleteFromPickingHeadNextOrder. All methods share one SqlCommand and overwrite its CommandText
 * and parameters, so each step must finish with the command before the next one starts.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using WMS.Domain;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Response;
using WMS.WebService.SupportClasses;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.Android.BusinessLogic;
//using WMS.WebService.SupportClasses.BusinessLogic;
//using WMS.WebService.Manager.Logging;
using WMS.Domain.Android;
using WMS.WebService.Manager.BusinessLogic;
using System.Data.SqlTypes;
using ResponseLocation = WMS.Domain.Android.Response.ResponseLocation;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class MasterData
    {
        #region Picking documents

	    internal static ResponsePickingDocumentList getPickingDocumentList(SqlCommand command, int id_document_head, int id_document_erp_setting, int id_user, string content, int? offset, int? limit, int? id_location_from, int? id_location_to, int? pickingHeadId, bool refund, bool searchAlsoByItem, bool nextOrderButtonPressed)
	    {
		    // For documents created from a cargo list, only picking heads that already have a
		    // picking_head_link row are returned. That filter is applied in C# while reading (see
		    // the row loop), not in SQL.
		    var inventorization = false;
		    if (BusinessLogic.DocumentHeadMethods.DatabaseAccess.isDocumentCreatedFromCargoList(command, id_document_head))
		    {
			    inventorization = true;
		    }

			var departmentsForWorkers = new List<string>();
			// The hidden setting switches on the department restriction further down only when its
			// Int_value is 1. The worker's departments are loaded once here and reused when the
			// SQL is built.
			var  hiddenGeneralSetting = CommonFunctions.GetGeneralSettingHiddenEntry(command, "DRARODEX_ALLOW_ONLY_CONNECTED_DEPARTMENTS");
		    if (hiddenGeneralSetting.Int_value == 1)
		    {
			    departmentsForWorkers = CommonFunctions.getDepartmentsForWorker(id_user, command);
		    }

			var onlyShowConfirmedDocumentsAndPositions = false;
			// When no document-specific setting exists or it has no intValue, the flag stays
			// false. Only the value 1 turns it on, and it then filters both the picking heads and
			// the item subquery on confirmed = 1.
			var predefinedSetting = BusinessLogic.MenuMethods.getDocumentSpecificSetting(command, id_document_erp_setting, (int) StaticDomainInformation.pickingErpSetting.onlyShowConfirmedDocumentsAndPositions);
			if (predefinedSetting != null && predefinedSetting.intValue.HasValue) 
			{
				onlyShowConfirmedDocumentsAndPositions = predefinedSetting.intValue.GetValueOrDefault() == 1;
			}

			// -1 is kept unless item search is requested. Only then is the barcode in content
			// resolved to a product id for the picking_position subquery.
			var productId = -1;
			if (searchAlsoByItem)
			{
				var comm_product = new DbCommProduct();
				productId = comm_product.GetProductIdByBarcode(command, content);
			}

			// The general settings decide below whether a worker sees only documents assigned to
			// them.
			var generalSetting = new DbCommSettings().GetGeneralSettings(command);
			
		    var responsePickingDocumentList = new List<ResponsePickingDocument>();

			StringBuilder sb = new StringBuilder();

			// The linked column is 1 when a picking_head_link row exists and 0 otherwise. The
			// reader uses it to set linked and to apply the cargo-list filter. Customer,
			// department, payer and locations are all LEFT JOINs, so their columns may be NULL.
			sb.Append(@"SELECT ph.id, ph.erp_head, ph.predetermined_document_erp_head, ph.insert_date, c.id as customer_id, c.name, c.erp_code, c.address, c.postal_code, c.city, 
                            department.id AS department_id, department.name AS department_name, department.erp_code AS department_erp_code, department.address AS department_address, 
                            pickingPayer.id AS pickingPayer_id, pickingPayer.name AS pickingPayer_name, pickingPayer.erp_code AS pickingPayer_erp_code, pickingPayer.address AS pickingPayer_address, pickingPayer.postal_code pickingPayer_postal_code, pickingPayer.city pickingPayer_city,
                            wFrom.id AS wFrom_id, wFrom.code AS wFrom_code, wFrom.name AS wFrom_name, 
                            wTo.id AS wTo_id, wTo.code AS wTo_code, wTo.name AS wTo_name, 
                            dm.name AS delivery_method_code, ph.note, ph.internal_note, 
                            (CASE WHEN phl.id IS NULL THEN 0 ELSE 1 END) AS linked, 
                            phl.id_document_head AS id_document_head,
                            ph.expected_delivery_date,
                            ph.custom_field_1, ph.custom_field_2, 
                            payment_method.name AS payment_method_name, document_erp_setting.id document_erp_setting_id, document_erp_setting.id_document_type,
                            ph.erp_head_reference,
                            ph.erp_head_color, ph.metakocka_document_id
                            FROM picking_head ph 
                            LEFT JOIN customer c WITH (nolock) on c.id = ph.id_customer --pri delovnih nalogih ni nujno, da vnesemo stranko, zato je LEFT JOIN (prej je bil JOIN)
                            LEFT JOIN customer department WITH (nolock) ON ph.id_customer_department = department.id 
                            LEFT JOIN customer pickingPayer WITH (nolock) ON ph.id_customer_payer = pickingPayer.id 
                            LEFT JOIN location wFrom WITH (nolock) ON ph.id_location_from = wFrom.id 
                            LEFT JOIN location wTo WITH (nolock) ON ph.id_location_to = wTo.id 
                            LEFT JOIN picking_head_link phl on phl.id_picking_head = ph.id 
                            LEFT JOIN delivery_method dm ON ph.id_delivery_method = dm.id 
                            LEFT JOIN picking_worker_link pwl ON pwl.id_picking_head = ph.id 
                            LEFT JOIN payment_method on ph.id_payment_method = payment_method.id 
                            LEFT JOIN document_erp_setting on document_erp_setting.id = ph.id_document_erp_setting ");
		    // This join exists only in next-order mode and pairs with the "IS NULL" condition
		    // appended later, which hides heads already claimed in picking_head_next_order.
		    sb.Append(nextOrderButtonPressed ? " LEFT JOIN picking_head_next_order ON picking_head_next_order.id_picking_head = ph.id " : "");
		    // Keeps heads not linked to any document head, or linked to the current one.
		    sb.Append(@" WHERE (phl.Id IS NULL OR phl.id_document_head = @id_document_head) ");
			// EXISTS over INTERSECT is true only when the picking head's customer equals the
			// document head's customer. Heads without a customer pass through the IS NULL branch.
			sb.Append(id_document_head == -1 ? "" : " AND (ph.id_customer IS NULL OR EXISTS (SELECT ph.id_customer INTERSECT SELECT id_customer FROM document_head WHERE id = @id_document_head)) ");
			sb.Append(" AND (ph.id_status = @picking_document_active) ");
			// Refunds skip the ERP-setting link check, so they see active picking heads of any
			// document setting.
			sb.Append(refund ? "" :
				" AND EXISTS\r\n                               (SELECT 1\r\n                                FROM picking_erp_setting_link pesl\r\n                                WHERE pesl.id_document_erp_setting = @id_document_erp_setting\r\n                                AND pesl.id_picking_erp_setting = ph.id_document_erp_setting) ");
			// In strict mode a worker link to this user is required. Otherwise COALESCE turns "no
			// worker" into the user's own id. Example with user 7: a head linked to worker 3 gives
			// 3 ≠ 7 and is dropped, while a head with no link gives 7 = 7 and is kept.
			sb.Append(generalSetting.ShowOnlyWokerAssignedDocuments ? " AND pwl.id_worker = @id_worker" : " AND (COALESCE(pwl.id_worker, @id_worker) = @id_worker)");
			sb.Append(onlyShowConfirmedDocumentsAndPositions ? " AND ph.confirmed = @is_confirmed " : "");
			// Heads whose prepare_package_date is later than @prepare_package_date_from, which is
			// today's date at midnight in server time, are hidden. Heads without a date always
			// pass.
			sb.Append(" AND (ph.prepare_package_date IS NULL OR ph.prepare_package_date <= @prepare_package_date_from) ");
			// A location filter is applied only for ids above 0, so null, 0 or negative values
			// mean "any location". The same condition guards the matching parameter below.
			sb.Append((id_location_from != null && id_location_from > 0) ? " AND wFrom.id = @id_location_from " : "");
			sb.Append((id_location_to != null && id_location_to > 0) ? " AND wTo.id = @id_location_to " : "");
			sb.Append(pickingHeadId.HasValue ? " AND ph.id = @id_picking_head " : "");
			
			// The shared command may still hold parameters from an earlier call, so they are
			// cleared before this query's set is bound.
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@id_document_head", id_document_head);
			command.Parameters.AddWithValue("@picking_document_active", (int)StaticDomainInformation.pickingDocuments.active);
			command.Parameters.AddWithValue("@id_document_erp_setting", id_document_erp_setting);
			command.Parameters.AddWithValue("@id_worker", id_user);
			if (onlyShowConfirmedDocumentsAndPositions)
			{
				command.Parameters.AddWithValue("@is_confirmed", 1);
			}
			if ((id_location_from != null && id_location_from > 0))
			{
				command.Parameters.AddWithValue("@id_location_from", id_location_from);
			}
			if ((id_location_to != null && id_location_to > 0))
			{
				command.Parameters.AddWithValue("@id_location_to", id_location_to);
			}
			if (pickingHeadId != null)
			{
				command.Parameters.AddWithValue("@id_picking_head", pickingHeadId);
			}
			// DateTime.Now.Date strips the time, giving midnight of the server's current day for
			// both the head and position date checks.
			command.Parameters.AddWithValue("@prepare_package_date_from", DateTime.Now.Date);

			// With an empty content no text filter is added at all, even when searchAlsoByItem is
			// true. The barcode lookup above has still run in that case.
			if (!string.IsNullOrEmpty(content) && searchAlsoByItem)
		    {
			    // Matches the text in several head fields, in the formatted forms of both ERP
			    // numbers, or as any picking position of the scanned product. That position must
			    // also be due by today and, when the confirmed filter is on, confirmed.
			    sb.Append(@" AND (
		                                ph.erp_head LIKE @content
		                                OR c.name LIKE @content
		                                OR dbo.quanevel_f_picking_head_pantheon_formated_erp_head(ph.erp_head) LIKE @content
		                                OR ph.predetermined_document_erp_head LIKE @content
		                                OR dbo.quanevel_f_picking_head_pantheon_formated_erp_head(ph.predetermined_document_erp_head) LIKE @content
		                                OR ph.custom_field_1 LIKE @content
		                                OR ph.custom_field_2 LIKE @content
                                        OR ph.note LIKE @content
                                        OR ph.internal_note LIKE @content
                                        "  + (searchAlsoByItem ? $@" OR EXISTS (SELECT 1
                                                                FROM picking_position pp
                                                                WHERE pp.id_picking_head = ph.id AND (pp.prepare_package_date_position IS NULL OR pp.prepare_package_date_position <= @prepare_package_date_from)
                                                                AND pp.id_product = @productId {(onlyShowConfirmedDocumentsAndPositions ? " AND pp.confirmed = @is_confirmed " : "")}) " : "") + @"
		                              )");
			    // Wrapping content in % makes every LIKE a substring match. For example "123"
			    // matches erp_head "A-1234".
			    command.Parameters.AddWithValue("@content", "%" + content + "%");

				if (searchAlsoByItem)
					command.Parameters.AddWithValue("@productId", productId);
			}

			else if (!string.IsNullOrEmpty(content))
		    {
			    // Same text search as above, but without the product subquery.
			    sb.Append(@" AND (
		                                ph.erp_head LIKE @content
		                                OR c.name LIKE @content
		                                OR dbo.quanevel_f_picking_head_pantheon_formated_erp_head(ph.erp_head) LIKE @content
		                                OR ph.predetermined_document_erp_head LIKE @content
		                                OR dbo.quanevel_f_picking_head_pantheon_formated_erp_head(ph.predetermined_document_erp_head) LIKE @content
		                                OR ph.custom_field_1 LIKE @content
		                                OR ph.custom_field_2 LIKE @content
                                        OR ph.note LIKE @content
                                        OR ph.internal_note LIKE @content
		                              )");
			    command.Parameters.AddWithValue("@content", "%" + content + "%");
		    }
			
			// hidden general setting - if only departments related to worker should be shown
			if (hiddenGeneralSetting.Int_value == 1)
			{
				// With known departments, heads are kept when their department code equals one of
				// them or when they have no department. For two departments the fragment reads "(
				// department.erp_code = @departments_for_worker0 OR department.erp_code =
				// @departments_for_worker1 OR department.erp_code IS NULL)".
				if (departmentsForWorkers != null && departmentsForWorkers.Count > 0)
				{
					sb.Append(" AND (");
					for (int i = 0; i < departmentsForWorkers.Count; i++)
					{
						sb.Append(string.Format(" department.erp_code = @departments_for_worker{0} ", i));
						if (i < departmentsForWorkers.Count - 1)
							sb.Append(" OR ");
						command.Parameters.AddWithValue(string.Format("@departments_for_worker{0}", i), departmentsForWorkers[i]);
					}
					sb.Append(" OR department.erp_code IS NULL) ");
				}
				else
				{
					// A worker with no departments sees only heads whose department is not
					// assigned to any worker in _worker_department_link, plus heads without a
					// department.
					sb.Append(" AND (department.erp_code NOT IN (SELECT DISTINCT department FROM _worker_department_link) OR department.erp_code IS NULL) ");
				}
			}

			if (nextOrderButtonPressed)
			{
				// Needs the next-order LEFT JOIN added earlier; without it this column would not
				// exist in the query.
				sb.Append(" AND picking_head_next_order.id_picking_head IS NULL ");
			}

			// Heads with a NULL sort_order go last, then the order is by sort_order, then by id.
			// SQL Server requires this ORDER BY for OFFSET, and offset defaults to 0.
			sb.Append(" ORDER BY CASE WHEN ph.sort_order IS NULL THEN 1 ELSE 0 END, ph.sort_order, ph.id ASC OFFSET @offset ROWS ");
			command.Parameters.AddWithValue("@offset", offset ?? 0);

			// Without a limit every row from the offset onward is returned.
			if (limit.HasValue)
			{
				sb.Append(" FETCH NEXT @limit ROWS ONLY ");
				command.Parameters.AddWithValue("@limit", limit);
			}

			command.CommandText = sb.ToString();

			// Only SQL Server deadlock errors (number 1205) are retried, up to three attempts in
			// total. Any other exception is logged to the console and rethrown at once.
			const int maxRetries = 3;
			int attempt = 0;

			while (attempt < maxRetries)
			{
				try
				{
					using (SqlDataReader sqlData = command.ExecuteReader())
					{
						while (sqlData.Read())
						{
							// Outside cargo-list documents every row is kept. For cargo-list
							// documents only rows with linked = 1 are kept.
							if (!inventorization ||
							    (inventorization && DbCommHelper.GetBooleanFromReader(sqlData, "linked")))
							{
								var responsePickingDocument = new ResponsePickingDocument();
								responsePickingDocument.id = DbCommHelper.GetIntFromReader(sqlData, "id");
								responsePickingDocument.erp_head = DbCommHelper.GetStringFromReader(sqlData, "erp_head");
								responsePickingDocument.predetermined_document_erp_head =
									DbCommHelper.GetStringFromReader(sqlData, "predetermined_document_erp_head");

								// A location object is created only when its id is present, so
								// documents without a location keep location_from or location_to
								// at the default.
								if (DbCommHelper.GetIntNullableFromReader(sqlData, "wFrom_id") != null)
								{
									responsePickingDocument.location_from = new ResponseLocation
									{
										id = DbCommHelper.GetIntFromReader(sqlData, "wFrom_id"),
										code = DbCommHelper.GetStringFromReader(sqlData, "wFrom_code"),
										name = DbCommHelper.GetStringFromReader(sqlData, "wFrom_name")
									};
								}

								if (DbCommHelper.GetIntNullableFromReader(sqlData, "wTo_id") != null)
								{
									responsePickingDocument.location_to = new ResponseLocation
									{
										id = DbCommHelper.GetIntFromReader(sqlData, "wTo_id"),
										code = DbCommHelper.GetStringFromReader(sqlData, "wTo_code"),
										name = DbCommHelper.GetStringFromReader(sqlData, "wTo_name")
									};
								}

								responsePickingDocument.customer_id = DbCommHelper.GetIntFromReader(sqlData, "customer_id");
								responsePickingDocument.customer_name = DbCommHelper.GetStringFromReader(sqlData, "name");
								responsePickingDocument.customer_code = DbCommHelper.GetStringFromReader(sqlData, "erp_code");
								responsePickingDocument.customer_address =
									DbCommHelper.GetStringFromReader(sqlData, "address");
								responsePickingDocument.customer_postal_code =
									DbCommHelper.GetStringFromReader(sqlData, "postal_code");
								responsePickingDocument.customer_postal_code_city =
									DbCommHelper.GetStringFromReader(sqlData, "city");


								// A department is attached only when the department join matched.
								// The payer fields below are copied even when they are NULL.
								if (DbCommHelper.GetIntNullableFromReader(sqlData, "department_id") != null)
								{
									responsePickingDocument.department = new ResponseCustomer()
									{
										customer_id = DbCommHelper.GetIntFromReader(sqlData, "department_id"),
										customer_name = DbCommHelper.GetStringFromReader(sqlData, "department_name"),
										customer_erp_code =
											DbCommHelper.GetStringFromReader(sqlData, "department_erp_code"),
										customer_address =
											DbCommHelper.GetStringFromReader(sqlData, "department_address"),
									};
								}

								responsePickingDocument.customer_payer_id =
									DbCommHelper.GetIntNullableFromReader(sqlData, "pickingPayer_id");
								responsePickingDocument.customer_payer_name =
									DbCommHelper.GetStringFromReader(sqlData, "pickingPayer_name");
								responsePickingDocument.customer_payer_code =
									DbCommHelper.GetStringFromReader(sqlData, "pickingPayer_erp_code");
								responsePickingDocument.customer_payer_address =
									DbCommHelper.GetStringFromReader(sqlData, "pickingPayer_address");
								responsePickingDocument.customer_payer_postal_code =
									DbCommHelper.GetStringFromReader(sqlData, "pickingPayer_postal_code");
								responsePickingDocument.customer_payer_postal_code_city =
									DbCommHelper.GetStringFromReader(sqlData, "pickingPayer_city");

								responsePickingDocument.insert_date =
									DbCommHelper.GetStringFromReader(sqlData, "insert_date");
								responsePickingDocument.delivery_method_code =
									DbCommHelper.GetStringFromReader(sqlData, "delivery_method_code");
								responsePickingDocument.expected_delivery_date =
									DbCommHelper.GetDateTimeNullableFromReader(sqlData, "expected_delivery_date");
								responsePickingDocument.note = DbCommHelper.GetStringFromReader(sqlData, "note");
								responsePickingDocument.internal_note =
									DbCommHelper.GetStringFromReader(sqlData, "internal_note");

								// The value is the same as the linked column used by the
								// cargo-list filter. id_document_head comes from the
								// picking_head_link join.
								responsePickingDocument.linked =
									DbCommHelper.GetBooleanFromReader(sqlData, "linked");
								responsePickingDocument.id_document_head =
									DbCommHelper.GetIntFromReader(sqlData, "id_document_head");
								responsePickingDocument.custom_field_1 =
									DbCommHelper.GetStringFromReader(sqlData, "custom_field_1");
								responsePickingDocument.custom_field_2 =
									DbCommHelper.GetStringFromReader(sqlData, "custom_field_2");
								responsePickingDocument.payment_method_name =
									DbCommHelper.GetStringFromReader(sqlData, "payment_method_name");
								responsePickingDocument.document_erp_setting_id =
									DbCommHelper.GetIntFromReader(sqlData, "document_erp_setting_id");
								responsePickingDocument.document_type_id =
									DbCommHelper.GetIntFromReader(sqlData, "id_document_type");
								responsePickingDocument.erp_head_reference =
									DbCommHelper.GetStringFromReader(sqlData, "erp_head_reference");
								responsePickingDocument.erp_head_color =
									DbCommHelper.GetIntNullableFromReader(sqlData, "erp_head_color");
								responsePickingDocument.metakocka_document_id =
									DbCommHelper.GetStringFromReader(sqlData, "metakocka_document_id");

								responsePickingDocumentList.Add(responsePickingDocument);
							}
						}
					}

					// Leaving the loop here stops any further retry once the reader has been fully
					// consumed.
					break; // If successful, exit the retry loop
				}
				catch (SqlException ex) when (ex.Number == 1205) // Deadlock error
				{
					attempt++;
					Serilog.Log.Error($"getPickingDocumentList -> Deadlock detected. Attempt {attempt} of {maxRetries}.");
					Console.WriteLine();

					// On the third deadlock the original SqlException is rethrown. Before that the
					// thread waits 100 ms after the first attempt and 200 ms after the second.
					if (attempt == maxRetries)
					{
						Serilog.Log.Error("getPickingDocumentList -> Max retry attempts reached. Operation failed.");
						throw; // Throw the exception if max retries are reached
					}

					// Add a delay before retrying
					System.Threading.Thread.Sleep(100 * attempt);
				}
				catch (Exception ex)
				{
					// Handle other exceptions
					Console.WriteLine("getPickingDocumentList -> An unexpected error occurred: " + ex.Message);
					throw;
				}
			}

			// The claim goes to the first document in sort order and, if the insert succeeds, the
			// result is cut down to that single document. A primary key violation means the head
			// is already in picking_head_next_order, so that document is dropped and the next
			// first one is tried. The loop stops on success, on any other error (logged, list left
			// as is), or when the conflict count reaches five or the number of remaining
			// documents. With an empty list nothing is inserted.
			if (nextOrderButtonPressed)
			{
				var deadlockOcurences = 0;
				while (deadlockOcurences < responsePickingDocumentList.Count && deadlockOcurences < 5) // if there is deadlock occurence, we try the next picking document in the list, maximum 5 times
				{
					try
					{
						insertIntoPickingHeadNextOrder(responsePickingDocumentList[0].id, command);
						if (responsePickingDocumentList.Count > 1)
						{
							responsePickingDocumentList.RemoveRange(1, responsePickingDocumentList.Count - 1);
						}
					}
					catch (Exception ex)
					{
						if (ex.Message.Contains("Violation of PRIMARY KEY constraint"))
						{
							deadlockOcurences++;
							responsePickingDocumentList.RemoveAt(0);
						}
						else
						{
							Serilog.Log.Error($"getPickingDocumentList -> insertIntoPickingHeadNextOrder - error: {ex.Message}");
							break;
						}
						continue;
					}

					break;
				}

				// Runs after every next-order request, whether or not a claim succeeded, to
				// release claims that were never turned into a link.
				checkIfPickingHeadNextOrderHasMissingDocument(command);
			}

		    // filteredByDocument reports whether any search text was given, even if item search
		    // was also used.
		    return new ResponsePickingDocumentList()
		    {
			    responsePickingDocumentList = responsePickingDocumentList,
			    filteredByDocument = !string.IsNullOrEmpty(content)
		    };
	    }

		/// <summary>
		/// Returns the number of inserted rows. A duplicate id_picking_head surfaces as a
		/// SqlException whose primary-key message the caller checks. Because the shared command is
		/// overwritten, the caller's reader must already be closed.
		/// </summary>
		internal static int insertIntoPickingHeadNextOrder(int pickingHeadId, SqlCommand command)
		{
			command.CommandText = "INSERT INTO picking_head_next_order (id_picking_head, insert_date) VALUES (@pickingHeadId, @insertDate)";
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@pickingHeadId", pickingHeadId);
			command.Parameters.AddWithValue("@insertDate", DateTime.Now);
			return command.ExecuteNonQuery();
		}

		/// <summary>
		/// A claim is released when it is older than two minutes and its picking head still has no
		/// picking_head_link row with a document head. Example: a claim inserted at 10:00 and still
		/// unlinked at 10:03 is deleted, but at 10:01 it is kept. All ids are read and the reader
		/// is closed before any delete, because the same command and connection are then reused for
		/// the deletes.
		/// </summary>
		internal static void checkIfPickingHeadNextOrderHasMissingDocument(SqlCommand command)
		{
			var pickingHeadsToDeleteFromwNextOrder = new List<int>();

			command.CommandText = @"SELECT picking_head_next_order.id_picking_head 
                                    FROM picking_head_next_order WITH (NOLOCK)
                                    LEFT JOIN picking_head_link  WITH (NOLOCK) ON picking_head_link.id_picking_head = picking_head_next_order.id_picking_head
                                    WHERE picking_head_link.id_document_head IS NULL AND DATEADD(MINUTE, 2, insert_date) < @compareDate";
			command.Parameters.Clear();
			command.Parameters.AddWithValue("@compareDate", DateTime.Now);

			using (SqlDataReader sqlData = command.ExecuteReader())
			{
				while (sqlData.Read())
				{
					pickingHeadsToDeleteFromwNextOrder.Add(DbCommHelper.GetIntFromReader(sqlData, "id_picking_head"));
				}
			}

			foreach (var item in pickingHeadsToDeleteFromwNextOrder)
			{
				deleteFromPickingHeadNextOrder(item, command);
			}
		}

		/// <summary>
		/// Removes the claim for one picking head. It returns true on success; on any exception it
		/// logs a fatal entry and returns false instead of throwing. The cleanup loop above ignores
		/// the result.
		/// </summary>
		internal static ResponseBoolean deleteFromPickingHeadNextOrder(int pickingHeadId, SqlCommand command)
		{
			try
			{
				command.CommandText = "DELETE FROM picking_head_next_order WHERE id_picking_head = @pickingHeadId";
				command.Parameters.Clear();
				command.Parameters.AddWithValue("@pickingHeadId", pickingHeadId);
				command.ExecuteNonQuery();

				return new ResponseBoolean()
				{
					boolVal = true
				};
			}
			catch (Exception ex)
			{
				Serilog.Log.Fatal("deleteFromPickingHeadNextOrder - error: " + ex.Message);
			}
			return new ResponseBoolean()
			{
				boolVal = false
			};
		}

        #endregion
	}
}
