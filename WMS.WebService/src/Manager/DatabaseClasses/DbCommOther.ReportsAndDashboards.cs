/*
 * Renders stored print templates to PDF and loads and saves the print and dashboard template
 * records behind them. GetGeneratedReportPDF loads a report layout (stored or built-in), gathers
 * the data for a document, proof of delivery or inventory, binds it to the layout and returns the
 * PDF as Base64. The other methods read and merge print templates, their links to document
 * settings, and dashboard layouts. Every method runs on one SqlCommand passed in by the caller,
 * replacing its CommandText and clearing its Parameters, so calls on one command must run one
 * after another.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraReports.UI;
using Serilog;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Print.Domain;
using WMS.Domain.Manager.Response;
using WMS.WebService.SupportClasses;

#endregion

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommOther
    {
        /// <summary>
        /// Returns the rendered PDF as a Base64 string. It loads the layout first, then picks the
        /// data loader by printTemplateTypeId: 2 for a document, 1 for proof of delivery, 3 for
        /// inventory. It binds the loaded object through an ObjectDataSource, renders, and exports.
        /// For example, printTemplateTypeId 3 with workerId 5 loads inventory data for
        /// documentHeadId and worker 5 with linkedInventory set to false.
        /// </summary>
        public async Task<string> GetGeneratedReportPDF(int documentHeadId, int printTemplateId, int printTemplateTypeId, int workerId, SqlCommand command)
        {
            // Stays empty, and is returned empty, when the layout is null, the type id is not 1, 2
            // or 3, the data loader returns null, or any step throws.
            string pdfBase64 = "";
            try
            {
                // Gives a null layout only when loading failed with an exception. A missing stored
                // layout for types 1 to 3 falls back to a built-in template instead.
                XtraReport report = await getReportLayoutForDocument(command, printTemplateId, printTemplateTypeId);
                if (report != null)
                {
                    // One data source is created per call and used by whichever branch runs. The
                    // report reads the bound print data object through it.
                    ObjectDataSource odsPrintParams = new ObjectDataSource();
                    // Each branch follows the same order: load data, bind, CreateDocument,
                    // ExportToPdf, Base64. Only the data type and the data source name differ.
                    if (printTemplateTypeId == 2)
                    {
                        // Document
                        DocumentPrintData printParams = await getDocumentFullData(command, documentHeadId);
                        if (printParams != null)
                        {
                            odsPrintParams.DataSource = typeof(DocumentPrintData);
                            // The report layout binds to a data source by this name, so it has to
                            // match the name the layout expects for document data.
                            odsPrintParams.Name = "documentPrintData";
                            odsPrintParams.DataSource = printParams;

                            report.DataSource = odsPrintParams;

                            MemoryStream ms = new MemoryStream();

                            // Builds the report pages from the bound data before export writes
                            // them to the stream.
                            report.CreateDocument();
                            report.ExportToPdf(ms);

                            byte[] byteArray = ms.ToArray();

                            // Example: a three-byte PDF buffer becomes a four-character Base64
                            // string. Base64 output is always four characters per three input
                            // bytes, rounded up.
                            pdfBase64 = Convert.ToBase64String(byteArray);
                        }
                    }
                    else if (printTemplateTypeId == 1)
                    {
                        // Proof of delivery
                        ProofOfDeliveryPrintData printParams = await getPodFullData(command, documentHeadId);
                        // A null result from getPodFullData, which it returns after logging an
                        // exception, skips rendering, so the method returns the empty string.
                        if (printParams != null)
                        {
                            odsPrintParams.DataSource = typeof(ProofOfDeliveryPrintData);
                            odsPrintParams.Name = "proofOfDeliveryPrintData";
                            odsPrintParams.DataSource = printParams;

                            report.DataSource = odsPrintParams;

                            MemoryStream ms = new MemoryStream();

                            report.CreateDocument();
                            report.ExportToPdf(ms);

                            byte[] byteArray = ms.ToArray();

                            pdfBase64 = Convert.ToBase64String(byteArray);
                        }
                    }
                    else if (printTemplateTypeId == 3)
                    {
                        // Inventory
                        InventoryPrintData printParams = await getInventoryFullData(command, documentHeadId, workerId, false);
                        // Inventory data is loaded with linkedInventory false, and workerId is
                        // passed through. The other two branches do not use the worker id.
                        if (printParams != null)
                        {
                            odsPrintParams.DataSource = typeof(InventoryPrintData);
                            odsPrintParams.Name = "inventoryPrintData";
                            odsPrintParams.DataSource = printParams;

                            report.DataSource = odsPrintParams;

                            MemoryStream ms = new MemoryStream();

                            report.CreateDocument();
                            report.ExportToPdf(ms);

                            byte[] byteArray = ms.ToArray();

                            pdfBase64 = Convert.ToBase64String(byteArray);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers see only the empty string.
                Log.Fatal("GetGeneratedReport - exception: " + ex.Message);
            }

            return pdfBase64;
        }

        /// <summary>
        /// Builds proof-of-delivery print data in three steps on the same command: the route plan
        /// row, the document head with positions, and the proof-of-delivery data for the head. The
        /// route plan is left unset when no row matches. The whole method returns null if any step
        /// throws.
        /// </summary>
        public async Task<ProofOfDeliveryPrintData> getPodFullData(SqlCommand command, int documentHeadId)
        {
            var proofOfDeliveryPrintData = new ProofOfDeliveryPrintData();

            try
            {
                // The WHERE on document_head.id keeps only rows joined to this one document. The
                // SUM of packages and the COUNT of proof-of-delivery links are therefore taken
                // over this document's rows per route plan. ORDER BY id DESC puts the newest route
                // plan first.
                command.CommandText =
                    @"SELECT route_plan.id route_plan_id, route_plan.id_truck, route_plan.name route_plan_name, route_plan.route_date, truck.name truck_name,
                                                truck.registry_number, route_plan.id_worker, SUM(document_head.number_of_packages) number_of_packages, 
                                                COUNT(document_head_proof_of_delivery.id_route_plan) number_of_documents_on_route, route_plan.id_status,
                                                worker.full_name
                                                FROM route_plan
                                                LEFT JOIN truck ON truck.id = route_plan.id_truck
                                                LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_route_plan = route_plan.id
                                                LEFT JOIN document_head ON document_head.id = document_head_proof_of_delivery.id_document_head
                                                LEFT JOIN worker ON worker.id = route_plan.id_worker
                                                WHERE document_head.id = @documentHeadId
                                                GROUP BY route_plan.id, route_plan.id_truck, route_plan.name, route_plan.route_date, truck.name, truck.registry_number, route_plan.id_worker, 
                                                route_plan.id_status, worker.full_name
                                                ORDER BY route_plan.id DESC";

                // Clearing is required because the shared command still holds parameters from an
                // earlier query. A duplicate or unexpected parameter name would make the next
                // execution fail.
                command.Parameters.Clear();

                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                // The using block closes the reader before the command is reused below. A
                // connection cannot start a new command while a data reader on it is still open.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Only the first row is read, which is the route plan with the highest id when
                    // the document sits on several plans.
                    if (reader.Read())
                    {
                        // A -1 from the int helper for number_of_packages is stored as 0. For
                        // example, a SUM over rows that are all NULL gives 0 packages. Is_empty is
                        // true only when the link count is 0.
                        ResponseRoutePlan routePlan = new ResponseRoutePlan
                        {
                            Id_route_plan = DbCommHelper.GetIntFromReader(reader, "route_plan_id"),
                            Route_name = DbCommHelper.GetStringFromReader(reader, "route_plan_name"),
                            route_date_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "route_date"),
                            Id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            Id_truck = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                            Truck_name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                            Truck_registry_number = DbCommHelper.GetStringFromReader(reader, "registry_number"),
                            Number_of_packages = DbCommHelper.GetIntFromReader(reader, "number_of_packages") == -1 ? 0 : DbCommHelper.GetIntFromReader(reader, "number_of_packages"),
                            Is_empty = DbCommHelper.GetIntFromReader(reader, "number_of_documents_on_route") == 0 ? true : false,
                            Id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                            Worker_name = DbCommHelper.GetStringFromReader(reader, "full_name"),

                        };

                        proofOfDeliveryPrintData._routePlan = routePlan;
                    }
                }

                // Both loaders reuse the same command after the reader above is closed. The
                // proof-of-delivery loader takes the head id as a string.
                proofOfDeliveryPrintData._documentHead = new DbCommDocumentHead().GetDocumentHeadWithPositions(command, documentHeadId);

                proofOfDeliveryPrintData._proofOfDelivery = new DbCommOther().GetProofOfDeliveryDataForDocumentHead(documentHeadId.ToString(), command);

                return proofOfDeliveryPrintData;
            }
            catch (Exception exc)
            {
                Log.Error("Email - getPodFullData - " + exc.Message);
            }

            // Reached only after an exception. Data already assigned is discarded and null is
            // returned.
            return null;
        }

        /// <summary>
        /// Returns the report layout for a print template id. It reads
        /// print_template.report_layout. When that is null, whether from a NULL column or because
        /// no row matches, it falls back to the built-in template for type 2, 1 or 3. Otherwise it
        /// deserialises the stored layout. It returns null only when an exception was caught and
        /// logged.
        /// </summary>
        public async Task<XtraReport> getReportLayoutForDocument(SqlCommand command, int printTemplateId, int printTemplateTypeId)
        {
            XtraReport reportLayout = new XtraReport();

            object reportLayoutString = null;

            try
            {
                command.CommandText =
                    @"SELECT report_layout
                                        FROM print_template
                                        WHERE id = @printTemplateId";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@printTemplateId", printTemplateId);

                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        reportLayoutString = DbCommHelper.GetStringFromReader(reader, "report_layout");
                    }
                }

                // The fallback checks only for null, not for an empty string. An empty stored
                // layout therefore goes to the stream branch like any other stored value.
                if (reportLayoutString == null && printTemplateTypeId == 2)
                {
                    reportLayout = new Domain.Manager.Print.DefaultTemplates.Document();
                }
                else if (reportLayoutString == null && printTemplateTypeId == 1)
                {
                    reportLayout = new Domain.Manager.Print.DefaultTemplates.ProofOfDelivery();
                }
                else if (reportLayoutString == null && printTemplateTypeId == 3)
                {
                    reportLayout = new Domain.Manager.Print.DefaultTemplates.Inventory();
                }
                else
                {
                    // The else branch also receives a null layout when the type id is not 1, 2 or
                    // 3. In that case nothing is written to the stream. The layout text is written
                    // to an in-memory stream, flushed so all characters reach the stream, and then
                    // read back by XtraReport.FromStream.
                    using (StreamWriter sw = new StreamWriter(new MemoryStream()))
                    {
                        sw.Write(reportLayoutString);
                        sw.Flush();
                        reportLayout = XtraReport.FromStream(sw.BaseStream, true);
                    }
                }

                return reportLayout;
            }

            catch (Exception exc)
            {
                Log.Error("getReportLayoutForDocument - exception: " + exc.Message);
            }

            return null;
        }

        /// <summary>
        /// Collects document print data. First it loads the document head with positions. Then, for
        /// each picking head linked to the document, it loads the picking document list and appends
        /// each picking head it returns. It returns null if any step throws.
        /// </summary>
        public async Task<DocumentPrintData> getDocumentFullData(SqlCommand command, int documentHeadId)
        {
            DocumentPrintData documentPrintData = new DocumentPrintData();
            try
            {
                documentPrintData._documentHead = new DbCommDocumentHead().GetDocumentHeadWithPositions(command, documentHeadId);

                // Produces an empty list when no picking head is linked, so the loop below does
                // not run and _pickingHeadList stays null.
                List<int> pickingHeadIdList = await GetPickingHeadsConnectedToDocument(documentHeadId, command);

                DbCommPickingHead.PickingFilterParameters parameters = new DbCommPickingHead.PickingFilterParameters();

                // Sets the insert date bounds by calling getDateTimeValue with an empty string and
                // DateTime.MinValue and DateTime.MaxValue as fallbacks. The same filter object is
                // then reused on every loop pass.
                parameters.insertDtFrom = DbCommPickingHead.PickingFilterParameters.getDateTimeValue("", DateTime.MinValue);
                parameters.insertDtTo = DbCommPickingHead.PickingFilterParameters.getDateTimeValue("", DateTime.MaxValue);

                foreach (var pickingHeadId in pickingHeadIdList)
                {
                    // Only the picking head id changes between iterations. The id goes through a
                    // string so that it can use the filter's nullable-int helper.
                    parameters.picking_head_id = DbCommPickingHead.PickingFilterParameters.getIntNullableValue(pickingHeadId.ToString());

                    List<ResponseDocumentFull> responseDocumentFullList = new DbCommPickingHead().GetResponsePickingDocumentList_v3(parameters, command);

                    foreach (ResponseDocumentFull responseDocumentFull in responseDocumentFullList)
                    {
                        // The list is created only when the first picking head is found. A
                        // document whose picking lists are all empty keeps a null list rather than
                        // an empty one.
                        if (documentPrintData._pickingHeadList == null)
                            documentPrintData._pickingHeadList = new List<WMS.Domain.Manager.Internal.PickingHead>();

                        documentPrintData._pickingHeadList.Add(responseDocumentFull.pickingHead);
                    }
                }

                return documentPrintData;
            }

            catch (Exception exc)
            {
                Log.Error("getDocumentFullData - exception: " + exc.Message);
            }

            return null;
        }

        /// <summary>
        /// Wraps the inventory head lookup for one document and worker. linkedInventory is passed
        /// through unchanged. It returns null if the lookup throws.
        /// </summary>
        public async Task<InventoryPrintData> getInventoryFullData(SqlCommand command, int documentHeadId, int workerId, bool linkedInventory)
        {
            InventoryPrintData inventoryPrintData = new InventoryPrintData();

            try
            {
                inventoryPrintData._inventoryHead = new DbCommWarehouseInventory().GetInventoryHead(command, workerId, documentHeadId, linkedInventory);


                return inventoryPrintData;
            }

            catch (Exception exc)
            {
                Log.Error("getInventoryFullData - exception: " + exc.Message);
            }

            return null;
        }

        /// <summary>
        /// Reads every picking head id linked to a document from picking_head_link. An exception is
        /// logged and the ids read so far are returned, so the result can be partial. A document
        /// with no links yields an empty list.
        /// </summary>
        public async Task<List<int>> GetPickingHeadsConnectedToDocument(int documentHeadId, SqlCommand command)
        {
            List<int> pickingHeadIdList = new List<int>();

            try
            {
                command.CommandText =
                    @"SELECT id_picking_head
                                        FROM picking_head_link
                                        WHERE id_document_head = @documentHeadId";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        pickingHeadIdList.Add(DbCommHelper.GetIntFromReader(reader, "id_picking_head"));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetPickingHeadsConnectedToDocument - exception: " + ex.Message);
            }

            return pickingHeadIdList;
        }

        /// <summary>
        /// Saves a print template by its id and returns a copy of the input carrying the id from
        /// the database. When the input is flagged as default, defaults of the same type are
        /// cleared first, so the saved row is the only default after the merge. If an exception is
        /// caught, a blank PrintTemplate is returned.
        /// </summary>
        public async Task<PrintTemplate> SavePrintTemplate(PrintTemplate printTemplate, SqlCommand command)
        {
            PrintTemplate templateType = new PrintTemplate();

            try
            {
                // The clear runs before the merge because it also resets the row being saved. The
                // merge then sets that row's flag back to 1.
                if (printTemplate.is_default)
                {
                    await ClearDefaultPrintTemplate(printTemplate, command);
                }

                // Matches on id. An id with no row, for example 0 for a new template, takes the
                // INSERT branch, which omits id. The UPDATE branch leaves insert_worker_id and
                // insert_date_time as stored. OUTPUT INSERTED.id returns the row id in both
                // branches.
                command.CommandText =
                    @"MERGE print_template AS target 
                                        USING (VALUES (@id, @name, @report_layout, @is_default, @insert_worker_id, @insert_date_time, @change_worker_id, @change_date_time, @print_template_type_id))  
                                        AS source (id, name, report_layout, is_default, insert_worker_id, insert_date_time, change_worker_id, change_date_time, print_template_type_id)  
                                        ON target.id = source.id  
                                        WHEN MATCHED THEN  
                                            UPDATE SET name = source.name, report_layout = source.report_layout, is_default = source.is_default, change_worker_id = source.change_worker_id,
                                            change_date_time = source.change_date_time, print_template_type_id = source.print_template_type_id
                                        WHEN NOT MATCHED THEN  
                                            INSERT (name, report_layout, is_default, insert_worker_id, insert_date_time, change_worker_id, change_date_time, print_template_type_id)
                                            VALUES (source.name, source.report_layout, source.is_default, source.insert_worker_id, source.insert_date_time, source.change_worker_id,  
                                                source.change_date_time, source.print_template_type_id)  
                                        OUTPUT INSERTED.id; ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", printTemplate.id);
                command.Parameters.AddWithValue("@name", printTemplate.name);
                command.Parameters.AddWithValue("@report_layout", printTemplate.report_layout);
                command.Parameters.AddWithValue("@is_default", printTemplate.is_default);
                command.Parameters.AddWithValue("@insert_worker_id", printTemplate.insert_worker_id);
                command.Parameters.AddWithValue("@insert_date_time", printTemplate.insert_date_time);
                command.Parameters.AddWithValue("@change_worker_id", printTemplate.change_worker_id);
                command.Parameters.AddWithValue("@change_date_time", printTemplate.change_date_time);
                command.Parameters.AddWithValue("@print_template_type_id", printTemplate.print_template_type_id);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Only the id comes from the database. Every other field is copied from the
                    // input. If no row is returned, the blank template created at the start is
                    // kept.
                    if (reader.Read())
                        templateType = new WMS.Domain.Manager.Internal.PrintTemplate
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            name = printTemplate.name,
                            report_layout = printTemplate.report_layout,
                            is_default = printTemplate.is_default,
                            insert_worker_id = printTemplate.insert_worker_id,
                            insert_date_time = printTemplate.insert_date_time,
                            change_worker_id = printTemplate.change_worker_id,
                            change_date_time = printTemplate.change_date_time,
                            print_template_type_id = printTemplate.print_template_type_id
                        };
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("SavePrintTemplate - exception: " + ex.Message);
            }

            // A caller can tell a failed save by the blank template, whose fields all hold their
            // default values.
            return templateType;
        }

        /// <summary>
        /// Sets is_default to 0 on every template of the given type that currently has it set.
        /// Returns true when the update ran and false when it threw.
        /// </summary>
        public async Task<bool> ClearDefaultPrintTemplate(PrintTemplate printTemplate, SqlCommand command)
        {
            try
            {
                // Touches every matching row of the type, including the template being saved by
                // the caller, if it is currently the default.
                command.CommandText =
                    @"UPDATE print_template SET is_default = 0 WHERE print_template_type_id = @print_template_type_id and is_default = @default";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@print_template_type_id", printTemplate.print_template_type_id);
                command.Parameters.AddWithValue("@default", 1);

                command.ExecuteNonQuery();

                return true;

            }
            catch (Exception ex)
            {
                Log.Fatal("ClearDefaultPrintTemplate - exception: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Lists every template of the document type together with its link flags for one ERP
        /// document setting. Templates with no link row are included as well. An exception is
        /// logged and the rows read so far are returned.
        /// </summary>
        public List<DocumentPrintTemplates> GetPrintTemplateForDocument(int documentErpSettingId, SqlCommand command)
        {
            List<DocumentPrintTemplates> printTemplateList = new List<DocumentPrintTemplates>();

            try
            {
                // The setting id sits in the LEFT JOIN condition rather than the WHERE clause, so
                // templates not linked to this setting still appear. Their link columns come back
                // as NULL.
                command.CommandText =
                    @"SELECT print_template_link.id_document_erp_setting, print_template.id id_print_template, print_template.name print_template_name, 
                                        print_template_link.default_print_template, print_template_link.optional_print_template
                                        FROM print_template
                                        LEFT JOIN print_template_link ON print_template_link.id_print_template = print_template.id AND print_template_link.id_document_erp_setting = @documentErpSettingId
                                        WHERE print_template.print_template_type_id = @document ";

                command.Parameters.Clear();
                // The template type comes from the TEMPLATE_TYPE constant rather than a literal.
                // This list therefore follows whatever value that constant holds.
                command.Parameters.AddWithValue("@document", WMS.Domain.IFC.TEMPLATE_TYPE.document);
                command.Parameters.AddWithValue("@documentErpSettingId", documentErpSettingId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The setting id is taken from the argument, not from the row. Unlinked
                        // templates, whose link column is NULL, still carry the requested setting
                        // id.
                        DocumentPrintTemplates documentPrintTemplate = new DocumentPrintTemplates
                        {
                            id_document_erp_setting = documentErpSettingId,
                            id_print_template = DbCommHelper.GetIntFromReader(reader, "id_print_template"),
                            print_template_name = DbCommHelper.GetStringFromReader(reader, "print_template_name"),
                            default_print_template = DbCommHelper.GetBooleanFromReader(reader, "default_print_template"),
                            optional_print_template = DbCommHelper.GetBooleanFromReader(reader, "optional_print_template")

                        };

                        printTemplateList.Add(documentPrintTemplate);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Fatal("GetPrintTemplateForDocument - exception: " + e.Message);
            }

            return printTemplateList;

        }

        /// <summary>
        /// Inserts or updates the link between one print template and one document setting, keyed
        /// on the pair. The default and optional flags are the only columns updated. It returns
        /// true when the command ran, whether or not the log line was written, and false when it
        /// threw.
        /// </summary>
        public bool UpdateDocumentPrintTemplates(DocumentPrintTemplates documentPrintTemplate, SqlCommand command)
        {
            try
            {
                command.CommandText =
                    @"MERGE print_template_link AS target 
                                        USING (VALUES (@id_print_template, @id_document_erp_setting, @default_print_template, @optional_print_template))  
                                        AS source (id_print_template, id_document_erp_setting, default_print_template, optional_print_template)  
                                        ON target.id_print_template = source.id_print_template AND target.id_document_erp_setting = source.id_document_erp_setting
                                        WHEN MATCHED THEN  
                                            UPDATE SET default_print_template = source.default_print_template, optional_print_template = source.optional_print_template
                                        WHEN NOT MATCHED THEN  
                                            INSERT (id_print_template, id_document_erp_setting, default_print_template, optional_print_template)
                                            VALUES (source.id_print_template, source.id_document_erp_setting, source.default_print_template, source.optional_print_template)  
                                        OUTPUT INSERTED.id_print_template; ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@default_print_template", documentPrintTemplate.default_print_template);
                command.Parameters.AddWithValue("@optional_print_template", documentPrintTemplate.optional_print_template);
                command.Parameters.AddWithValue("@id_document_erp_setting", documentPrintTemplate.id_document_erp_setting);
                command.Parameters.AddWithValue("@id_print_template", documentPrintTemplate.id_print_template);

                // ExecuteScalar returns the first column of the first OUTPUT row, which is the
                // id_print_template of the merged row.
                object result = command.ExecuteScalar();

                // Convert.ToBoolean on a number is true for any non-zero value. For example, a
                // returned template id of 7 gives true and writes the information log, while a
                // null result gives false.
                bool templateExistsInDb = result != null && System.Convert.ToBoolean(result);

                if (templateExistsInDb)
                {
                    Log.Information(string.Format("UpdateDocumentPrintTemplates -> Document Setting Id: {0}, Print Template Name: {1},  Default Print Template: {2}, Optional Print Template: {3}", documentPrintTemplate.id_document_erp_setting, documentPrintTemplate.print_template_name, documentPrintTemplate.default_print_template, documentPrintTemplate.optional_print_template));
                }

                // The parameters were added in a different order from the VALUES list. This is
                // harmless because SQL Server binds parameters by name.
                return true;
            }
            catch (Exception e)
            {
                Log.Fatal("UpdateDocumentPrintTemplates - exception: " + e.Message);
            }

            return false;
        }

        /// <summary>
        /// Merges each entry in turn through UpdateDocumentPrintTemplates and ignores the per-entry
        /// results. A failing entry is logged there and the loop moves on. An empty list returns
        /// true. A null list throws in the foreach, so the method logs it and returns false.
        /// </summary>
        public bool InsertDocumentPrintTemplates(List<DocumentPrintTemplates> documentPrintTemplateList, SqlCommand command)
        {
            try
            {
                foreach (DocumentPrintTemplates document in documentPrintTemplateList)
                {
                    UpdateDocumentPrintTemplates(document, command);
                }

                return true;
            }
            catch (Exception e)
            {
                Log.Fatal("InsertDocumentPrintTemplates - exception: " + e.Message);
            }

            return false;
        }

        /// <summary>
        /// For a non-empty list, runs the same per-entry merge as InsertDocumentPrintTemplates on
        /// the given command.
        /// </summary>
        public bool DeleteDocumentPrintTemplates(List<DocumentPrintTemplates> documentPrintTemplateList, SqlCommand command, SqlConnection connection)
        {
            // A null or empty list returns false without running any command.
            if (documentPrintTemplateList != null && documentPrintTemplateList.Count > 0)
            {

                try
                {
                    foreach (DocumentPrintTemplates document in documentPrintTemplateList)
                    {
                        UpdateDocumentPrintTemplates(document, command);
                    }

                    return true;
                }
                catch (Exception e)
                {
                    Log.Error("DeleteDocumentPrintTemplates -> exception: " + e.Message);
                }

            }

            return false;
        }

        /// <summary>
        /// Saves a dashboard template by id with the same merge pattern as SavePrintTemplate, minus
        /// any default handling. It returns a copy of the input carrying the database id, or a
        /// blank DashboardTemplate if an exception was caught.
        /// </summary>
        public async Task<DashboardTemplate> SaveDashboardTemplate(DashboardTemplate dashboardTemplate, SqlCommand command)
        {
            DashboardTemplate savedTemplate = new DashboardTemplate();

            try
            {
                // An id with no matching row inserts a new template. An existing id updates its
                // name, layout, refresh time and change audit columns, while the insert audit
                // columns stay as stored. OUTPUT INSERTED.id gives the row id for both branches.
                command.CommandText =
                    @"
                    MERGE dashboard_template AS target 
                    USING (VALUES (@id, @name, @dashboard_layout, @refresh_time, @insert_worker_id, @insert_date_time, @change_worker_id, @change_date_time))  
                    AS source (id, name, dashboard_layout, refresh_time, insert_worker_id, insert_date_time, change_worker_id, change_date_time)  
                    ON target.id = source.id  
                    WHEN MATCHED THEN  
                        UPDATE SET 
                            name = source.name, 
                            dashboard_layout = source.dashboard_layout,
                            refresh_time = source.refresh_time,
                            change_worker_id = source.change_worker_id,
                            change_date_time = source.change_date_time
                    WHEN NOT MATCHED THEN  
                        INSERT (name, dashboard_layout, refresh_time, insert_worker_id, insert_date_time, change_worker_id, change_date_time)
                        VALUES (source.name, source.dashboard_layout, source.refresh_time, source.insert_worker_id, source.insert_date_time, source.change_worker_id, source.change_date_time)  
                    OUTPUT INSERTED.id;";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", dashboardTemplate.id);
                command.Parameters.AddWithValue("@name", dashboardTemplate.name);
                command.Parameters.AddWithValue("@dashboard_layout", dashboardTemplate.dashboard_layout);
                command.Parameters.AddWithValue("@refresh_time", dashboardTemplate.refresh_time);
                command.Parameters.AddWithValue("@insert_worker_id", dashboardTemplate.insert_worker_id);
                command.Parameters.AddWithValue("@insert_date_time", dashboardTemplate.insert_date_time);
                command.Parameters.AddWithValue("@change_worker_id", dashboardTemplate.change_worker_id);
                command.Parameters.AddWithValue("@change_date_time", dashboardTemplate.change_date_time);

                // Reads the single OUTPUT row. All fields except id are copied from the input, and
                // no output row leaves the blank template in place.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                        savedTemplate = new DashboardTemplate
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            name = dashboardTemplate.name,
                            dashboard_layout = dashboardTemplate.dashboard_layout,
                            refresh_time = dashboardTemplate.refresh_time,
                            insert_worker_id = dashboardTemplate.insert_worker_id,
                            insert_date_time = dashboardTemplate.insert_date_time,
                            change_worker_id = dashboardTemplate.change_worker_id,
                            change_date_time = dashboardTemplate.change_date_time
                        };
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("SaveDashboardTemplate - exception: " + ex.Message);
            }

            return savedTemplate;
        }

        /// <summary>
        /// Loads one dashboard template by id. It never returns null: when no row matches, or an
        /// exception is logged, it returns a new DashboardTemplate with default field values, so
        /// callers have to check the id.
        /// </summary>
        public DashboardTemplate GetDashboardTemplate(int dashboardTemplateId, SqlCommand command)
        {
            // This instance is returned whenever no row is read.
            DashboardTemplate dashboardTemplate = new DashboardTemplate();

            try
            {
                command.CommandText =
                    @"SELECT id, name, dashboard_layout, refresh_time, insert_worker_id, insert_date_time, change_worker_id, change_date_time
                                 FROM dashboard_template
                                 WHERE id = @dashboardTemplateId";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@dashboardTemplateId", dashboardTemplateId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        dashboardTemplate = new DashboardTemplate
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            name = DbCommHelper.GetStringFromReader(reader, "name"),
                            dashboard_layout = DbCommHelper.GetStringFromReader(reader, "dashboard_layout"),
                            refresh_time = DbCommHelper.GetIntFromReader(reader, "refresh_time"),
                            insert_worker_id = DbCommHelper.GetIntFromReader(reader, "insert_worker_id"),
                            insert_date_time = DbCommHelper.GetDateTimeFromReader(reader, "insert_date_time"),
                            change_worker_id = DbCommHelper.GetIntFromReader(reader, "change_worker_id"),
                            change_date_time = DbCommHelper.GetDateTimeFromReader(reader, "change_date_time")
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetDashboardTemplate - exception: " + ex.Message);
            }

            return dashboardTemplate;
        }

        /// <summary>
        /// Loads every dashboard template. The query has no ORDER BY, so SQL Server returns the
        /// rows in no guaranteed order. On an exception the method logs it and returns the
        /// templates read so far.
        /// </summary>
        public List<DashboardTemplate> GetDashboardList(SqlCommand command)
        {
            List<DashboardTemplate> dashboardTemplateList = new List<DashboardTemplate>();

            try
            {
                // The full dashboard_layout is read for every row, so each list entry carries its
                // complete layout text.
                command.CommandText =
                    @"SELECT id, name, dashboard_layout, refresh_time, insert_worker_id, insert_date_time, change_worker_id, change_date_time
                                FROM dashboard_template";

                command.Parameters.Clear();

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DashboardTemplate dashboardTemplate = new DashboardTemplate
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            name = DbCommHelper.GetStringFromReader(reader, "name"),
                            dashboard_layout = DbCommHelper.GetStringFromReader(reader, "dashboard_layout"),
                            refresh_time = DbCommHelper.GetIntFromReader(reader, "refresh_time"),
                            insert_worker_id = DbCommHelper.GetIntFromReader(reader, "insert_worker_id"),
                            insert_date_time = DbCommHelper.GetDateTimeFromReader(reader, "insert_date_time"),
                            change_worker_id = DbCommHelper.GetIntFromReader(reader, "change_worker_id"),
                            change_date_time = DbCommHelper.GetDateTimeFromReader(reader, "change_date_time"),
                        };

                        dashboardTemplateList.Add(dashboardTemplate);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Fatal("GetDashboardList - exception: " + e.Message);
            }

            return dashboardTemplateList;
        }
    }
}
