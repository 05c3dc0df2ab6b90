/*
 * Reads proof-of-delivery records and print-template data from SQL Server through a SqlCommand
 * supplied by the caller, builds built-in DevExpress report templates in memory, and renders a
 * report for a document into a Base64 string. Each query method reuses that one command: it
 * overwrites CommandText, clears Parameters, and closes its reader before the next query runs, so
 * calls must happen one after another on that command. Template lists are built in two steps.
 * GetPrintTemplateTypes or GetPrintTemplateType reads the types, then GetPrintTemplates reads the
 * stored templates for each type and prepends a generated entry from GetDefaultPrintTemplates and
 * ExtractReportLayout. Each public method catches any exception, logs only its message at Fatal
 * level, and returns whatever it had built so far: an empty list, a blank object or an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommOther
    {
        /// <summary>
        /// Returns every proof-of-delivery row for one document head, joined with its route plan,
        /// document head, customer and the three worker roles. The id arrives as a string and is
        /// bound as a parameter rather than pasted into the SQL. All joins are LEFT JOINs, so a row
        /// whose route plan, customer or worker is missing still comes back with those name columns
        /// null. There is no ORDER BY, so rows come back in the order the server returns them.
        /// </summary>
        public List<Domain.Manager.Response.ResponseProofOfDelivery> GetProofOfDeliveryDataListForDocumentHead(string idDocumentHead, SqlCommand command)
        {
            // Created before the try, so a failure partway through returns the rows read up to
            // that point instead of nothing.
            List<Domain.Manager.Response.ResponseProofOfDelivery> podList = new List<Domain.Manager.Response.ResponseProofOfDelivery>();

            try
            {
                // The worker table is joined three times under different aliases, so the assignee,
                // creator and closer names each land in their own column. The customer is reached
                // through document_head, so it is null whenever the document head row is missing.
                command.CommandText = @"SELECT dhpod.id_route_plan, route_plan.name route_plan_name, route_plan.route_date, dhpod.id_document_head, document_head.wms_head_number, document_head.erp_head_number, 
                                        dhpod.id_worker_assignee, worker_assignee.full_name worker_assignee_name, dhpod.id_worker_create, worker_create.full_name worker_create_name, 
                                        dhpod.created_date_time, dhpod.id_worker_close, worker_close.full_name worker_close_name, dhpod.closed_date_time, dhpod.receiver_name, 
                                        dhpod.receiver_signature, dhpod.delivered_date_time, dhpod.gps_latitude, dhpod.gps_longitude, dhpod.delivery_note, dhpod.signature_status, 
                                        document_head.number_of_packages, dhpod.number_of_confirmed_packages, customer.id customer_id, customer.name customer_name
                                        FROM document_head_proof_of_delivery dhpod
                                        LEFT JOIN document_head ON document_head.id = dhpod.id_document_head
                                        LEFT JOIN customer ON customer.id = document_head.id_customer
                                        LEFT JOIN route_plan ON route_plan.id = dhpod.id_route_plan
                                        LEFT JOIN worker worker_assignee ON worker_assignee.id = dhpod.id_worker_assignee
                                        LEFT JOIN worker worker_create ON worker_create.id = dhpod.id_worker_create
                                        LEFT JOIN worker worker_close ON worker_close.id = dhpod.id_worker_close
                                        WHERE dhpod.id_document_head = @idDocumentHead";
                // The command is shared with other calls, so parameters left from the previous
                // query on it are removed and not sent with this one.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idDocumentHead", idDocumentHead);

                // The reader is disposed at the end of this block, which frees the connection for
                // the next command run on it.
                using (SqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The close worker id, closed time and delivered time are read through the
                        // nullable helpers, so a record that is not closed or not delivered keeps
                        // null there. The other ids and dates use the non-nullable helpers.
                        // Package counts are read as strings.
                        Domain.Manager.Response.ResponseProofOfDelivery po = new Domain.Manager.Response.ResponseProofOfDelivery
                        {
                            Id_route_plan = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_route_plan"),
                            Route_plan_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "route_plan_name"),
                            Route_plan_date_time = SupportClasses.DbCommHelper.GetDateTimeFromReader(dr, "route_date"),
                            Id_document_head = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_document_head"),
                            Wms_number = SupportClasses.DbCommHelper.GetStringFromReader(dr, "wms_head_number"),
                            Erp_number = SupportClasses.DbCommHelper.GetStringFromReader(dr, "erp_head_number"),
                            Id_worker_assignee = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_worker_assignee"),
                            Worker_assignee_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "worker_assignee_name"),
                            Id_worker_create = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_worker_create"),
                            Worker_create_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "worker_create_name"),
                            Created_date_time = SupportClasses.DbCommHelper.GetDateTimeFromReader(dr, "created_date_time"),
                            Id_worker_close = SupportClasses.DbCommHelper.GetIntNullableFromReader(dr, "id_worker_close"),
                            Worker_close_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "worker_close_name"),
                            Closed_date_time = SupportClasses.DbCommHelper.GetDateTimeNullableFromReader(dr, "closed_date_time"),
                            Receiver_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "receiver_name"),
                            Delivered_date_time = SupportClasses.DbCommHelper.GetDateTimeNullableFromReader(dr, "delivered_date_time"),
                            Gps_latitude = SupportClasses.DbCommHelper.GetStringFromReader(dr, "gps_latitude"),
                            Gps_longitude = SupportClasses.DbCommHelper.GetStringFromReader(dr, "gps_longitude"),                            
                            Delivery_note = SupportClasses.DbCommHelper.GetStringFromReader(dr, "delivery_note"),
                            Signature_status = SupportClasses.DbCommHelper.GetIntFromReader(dr, "signature_status"),
                            Number_of_packages = SupportClasses.DbCommHelper.GetStringFromReader(dr, "number_of_packages"),
                            Number_of_confirmed_packages = SupportClasses.DbCommHelper.GetStringFromReader(dr, "number_of_confirmed_packages"),
                            Id_customer = SupportClasses.DbCommHelper.GetIntFromReader(dr, "customer_id"),
                            Customer_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "customer_name")
                        };

                        // The string helper serves only as a presence check on the signature
                        // column. When it reports non-null, the raw value is cast to a byte array
                        // and stored as Base64 text. Otherwise Receiver_signature keeps its
                        // initial value.
                        if (SupportClasses.DbCommHelper.GetStringFromReader(dr, "receiver_signature") != null)
                        {
                            // Example: the stored bytes 0x01 0x02 0x03 become the text "AQID".
                            po.Receiver_signature = Convert.ToBase64String((byte[])dr["receiver_signature"]);
                        }

                        // Each row yields a new object, so a document head with two delivery
                        // records gives a list of two.
                        podList.Add(po);
                    }
                }
            }
            catch (Exception ex) { Serilog.Log.Fatal("GetProofOfDeliveryDataListForDocumentHead - exception: " + ex.Message); }
            // Empty when no row matches, or when the query fails before the first row is read.
            return podList;
        }

        /// <summary>
        /// Returns a single proof-of-delivery record for a document head. The query is the list
        /// query plus contact_name and contact_email, sorted by id_route_plan descending, and only
        /// the first row is read, so the record with the highest route plan id wins. Example: with
        /// rows for route plans 5 and 9, the one for 9 is returned. In SQL Server, NULL route plan
        /// ids sort last under a descending order.
        /// </summary>
        public Domain.Manager.Response.ResponseProofOfDelivery GetProofOfDeliveryDataForDocumentHead(string idDocumentHead, SqlCommand command)
        {
            // When nothing matches or the query fails, callers get this blank instance rather than
            // null, so they must check its fields to tell a miss from a hit.
            Domain.Manager.Response.ResponseProofOfDelivery po = new Domain.Manager.Response.ResponseProofOfDelivery();

            try
            {
                command.CommandText = @"SELECT dhpod.id_route_plan, route_plan.name route_plan_name, route_plan.route_date, dhpod.id_document_head, document_head.wms_head_number, document_head.erp_head_number, 
                                        dhpod.id_worker_assignee, worker_assignee.full_name worker_assignee_name, dhpod.id_worker_create, worker_create.full_name worker_create_name, 
                                        dhpod.created_date_time, dhpod.id_worker_close, worker_close.full_name worker_close_name, dhpod.closed_date_time, dhpod.receiver_name, 
                                        dhpod.receiver_signature, dhpod.delivered_date_time, dhpod.gps_latitude, dhpod.gps_longitude, dhpod.delivery_note, dhpod.signature_status, 
                                        document_head.number_of_packages, dhpod.number_of_confirmed_packages, customer.id customer_id, customer.name customer_name,
                                        dhpod.contact_name contact_name, dhpod.contact_email contact_email
                                        FROM document_head_proof_of_delivery dhpod
                                        LEFT JOIN document_head ON document_head.id = dhpod.id_document_head
                                        LEFT JOIN customer ON customer.id = document_head.id_customer
                                        LEFT JOIN route_plan ON route_plan.id = dhpod.id_route_plan
                                        LEFT JOIN worker worker_assignee ON worker_assignee.id = dhpod.id_worker_assignee
                                        LEFT JOIN worker worker_create ON worker_create.id = dhpod.id_worker_create
                                        LEFT JOIN worker worker_close ON worker_close.id = dhpod.id_worker_close
                                        WHERE dhpod.id_document_head = @idDocumentHead
                                        ORDER BY dhpod.id_route_plan DESC";
                // Clears parameters left on the shared command by an earlier call before binding
                // this query's id.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idDocumentHead", idDocumentHead);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    // Only the first row is used; any further rows are discarded when the reader
                    // is disposed.
                    if (dr.Read())
                    {
                        po = new Domain.Manager.Response.ResponseProofOfDelivery
                        {
                            Id_route_plan = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_route_plan"),
                            Route_plan_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "route_plan_name"),
                            Route_plan_date_time = SupportClasses.DbCommHelper.GetDateTimeFromReader(dr, "route_date"),
                            Id_document_head = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_document_head"),
                            Wms_number = SupportClasses.DbCommHelper.GetStringFromReader(dr, "wms_head_number"),
                            Erp_number = SupportClasses.DbCommHelper.GetStringFromReader(dr, "erp_head_number"),
                            Id_worker_assignee = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_worker_assignee"),
                            Worker_assignee_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "worker_assignee_name"),
                            Id_worker_create = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_worker_create"),
                            Worker_create_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "worker_create_name"),
                            Created_date_time = SupportClasses.DbCommHelper.GetDateTimeFromReader(dr, "created_date_time"),
                            Id_worker_close = SupportClasses.DbCommHelper.GetIntNullableFromReader(dr, "id_worker_close"),
                            Worker_close_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "worker_close_name"),
                            Closed_date_time = SupportClasses.DbCommHelper.GetDateTimeNullableFromReader(dr, "closed_date_time"),
                            Receiver_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "receiver_name"),
                            Delivered_date_time = SupportClasses.DbCommHelper.GetDateTimeNullableFromReader(dr, "delivered_date_time"),
                            Gps_latitude = SupportClasses.DbCommHelper.GetStringFromReader(dr, "gps_latitude"),
                            Gps_longitude = SupportClasses.DbCommHelper.GetStringFromReader(dr, "gps_longitude"),
                            Delivery_note = SupportClasses.DbCommHelper.GetStringFromReader(dr, "delivery_note"),
                            Signature_status = SupportClasses.DbCommHelper.GetIntFromReader(dr, "signature_status"),
                            Number_of_packages = SupportClasses.DbCommHelper.GetStringFromReader(dr, "number_of_packages"),
                            Number_of_confirmed_packages = SupportClasses.DbCommHelper.GetStringFromReader(dr, "number_of_confirmed_packages"),
                            Id_customer = SupportClasses.DbCommHelper.GetIntFromReader(dr, "customer_id"),
                            Customer_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "customer_name"),
                            Contact_name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "contact_name"),
                            Contact_email = SupportClasses.DbCommHelper.GetStringFromReader(dr, "contact_email")
                        };

                        // Same presence check and Base64 conversion as in the list method above.
                        if (SupportClasses.DbCommHelper.GetStringFromReader(dr, "receiver_signature") != null)
                        {
                            po.Receiver_signature = Convert.ToBase64String((byte[])dr["receiver_signature"]);
                        }
                    }
                }
            }
            catch (Exception ex) { Serilog.Log.Fatal("GetProofOfDeliveryDataForDocumentHead - exception: " + ex.Message); }
            return po;
        }

        /// <summary>
        /// Reads all print template types and attaches the templates of each one. Two passes are
        /// needed because both queries share one command: the reader over the types must be closed
        /// before GetPrintTemplates runs its own query. So the types are buffered first and filled
        /// in afterwards.
        /// </summary>
        public List<Domain.Manager.Internal.PrintTemplateTypes> GetPrintTemplateTypes(SqlCommand command)
        {
            List<Domain.Manager.Internal.PrintTemplateTypes> printTemplateTypes = new List<Domain.Manager.Internal.PrintTemplateTypes>();

            try
            {
                // No filter and no ORDER BY, so every type row is returned in server order.
                command.CommandText = @"SELECT print_template_type.id, print_template_type.description
                                        FROM print_template_type";
                // This query has no parameters, but clearing still removes any left on the shared
                // command by an earlier query.
                command.Parameters.Clear();

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Domain.Manager.Internal.PrintTemplateTypes templateType = new Domain.Manager.Internal.PrintTemplateTypes
                        {
                            id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id"),
                            description = SupportClasses.DbCommHelper.GetStringFromReader(dr, "description")
                        };

                        printTemplateTypes.Add(templateType);
                    }
                }

                // Runs after the using block has closed the reader. Each call replaces CommandText
                // and the parameters on the command. GetPrintTemplates catches its own exceptions,
                // so a failure for one type does not stop the loop for the others.
                foreach (Domain.Manager.Internal.PrintTemplateTypes template in printTemplateTypes)
                {
                    template.template_list = GetPrintTemplates(command, template.id);
                }
            }
            catch (Exception ex) { Serilog.Log.Fatal("GetPrintTemplateTypes - exception: " + ex.Message); }

            // If reading the types fails, the list holds the types read so far, and none of them
            // has template_list set.
            return printTemplateTypes;
        }

        /// <summary>
        /// Reads one print template type by id and attaches its templates, using the same
        /// read-then-attach order as GetPrintTemplateTypes.
        /// </summary>
        public Domain.Manager.Internal.PrintTemplateTypes GetPrintTemplateType(int printTemplateTypeId, SqlCommand command)
        {
            // Kept when no row matches, so the template lookup below then runs with this blank
            // object's id.
            Domain.Manager.Internal.PrintTemplateTypes templateType = new Domain.Manager.Internal.PrintTemplateTypes();

            try
            {
                command.CommandText = @"SELECT print_template_type.id, print_template_type.description
                                        FROM print_template_type
                                        WHERE print_template_type.id = @printTemplateTypeId";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@printTemplateTypeId", printTemplateTypeId);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        templateType = new Domain.Manager.Internal.PrintTemplateTypes
                        {
                            id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id"),
                            description = SupportClasses.DbCommHelper.GetStringFromReader(dr, "description")
                        };
                    }
                }

                // Called after the reader is disposed, for the same shared-command reason as in
                // GetPrintTemplateTypes. It runs even when the type was not found.
                templateType.template_list = GetPrintTemplates(command, templateType.id);
            }
            catch (Exception ex) { Serilog.Log.Fatal("GetPrintTemplateType - exception: " + ex.Message); }

            return templateType;
        }

        /// <summary>
        /// Builds the template list for one type: the stored templates from print_template,
        /// preceded by a generated built-in template for every type id except 4. Stored rows are
        /// staged and only copied into the result at the end, so for those types the generated
        /// entry comes first.
        /// </summary>
        public List<Domain.Manager.Internal.PrintTemplate> GetPrintTemplates(SqlCommand command, int templateTypeId)
        {
            List<Domain.Manager.Internal.PrintTemplate> templateList = new List<Domain.Manager.Internal.PrintTemplate>();
            // Holds the stored rows until the generated entry has been added, which gives the
            // order: generated entry, then stored rows.
            List<Domain.Manager.Internal.PrintTemplate> rawTemplateList = new List<Domain.Manager.Internal.PrintTemplate>();
            // Set when any stored row carries is_default. It is passed on so the generated entry
            // is marked default only when no stored template is.
            bool isAnyDefault = false;

            try
            {
                // The WHERE clause tests a column of the joined table, so template rows with no
                // matching print_template_type row are excluded, just as with an inner join. There
                // is no ORDER BY, so the stored rows keep server order.
                command.CommandText = @"SELECT print_template.id print_template_id, print_template.name, 
                                        print_template.report_layout, print_template.is_default, print_template.insert_worker_id, print_template.insert_date_time, 
                                        print_template.change_worker_id, print_template.change_date_time, print_template.print_template_type_id
                                        FROM print_template
                                        LEFT JOIN print_template_type ON print_template.print_template_type_id = print_template_type.id
                                        WHERE print_template_type.id = @templateTypeId";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@templateTypeId", templateTypeId);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Domain.Manager.Internal.PrintTemplate template = new Domain.Manager.Internal.PrintTemplate
                        {
                            id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "print_template_id"),
                            name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "name"),
                            report_layout = SupportClasses.DbCommHelper.GetStringFromReader(dr, "report_layout"),
                            is_default = SupportClasses.DbCommHelper.GetBooleanFromReader(dr, "is_default"),
                            insert_worker_id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "insert_worker_id"),
                            insert_date_time = SupportClasses.DbCommHelper.GetDateTimeFromReader(dr, "insert_date_time"),
                            change_worker_id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "change_worker_id"),
                            change_date_time = SupportClasses.DbCommHelper.GetDateTimeFromReader(dr, "change_date_time"),
                            print_template_type_id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "print_template_type_id")
                        };

                        // One flagged row is enough to set the flag; several flagged rows leave it
                        // true as well.
                        if (template.is_default)
                            isAnyDefault = true;

                        rawTemplateList.Add(template);
                    }
                }
                
                // Type 4 gets no generated entry here. GetDefaultLabelPrintTemplates is the method
                // that builds generated entries for type 4.
                if (templateTypeId != 4)
                {
                    // .Result waits synchronously, but the task is already complete because
                    // ExtractReportLayout contains no await. Example: type 2 with stored templates
                    // A (default) and B gives [generated with is_default false, A, B]. With
                    // neither flagged, it gives [generated with is_default true, A, B].
                    templateList.Add(GetDefaultPrintTemplates(isAnyDefault, templateTypeId).Result);
                }

                // If reading fails, this line is skipped and the result stays empty, so rows read
                // before the failure are dropped.
                templateList.AddRange(rawTemplateList);
            }
            catch (Exception ex) { Serilog.Log.Fatal("GetPrintTemplates - exception: " + ex.Message); }
            return templateList;
        }

        /// <summary>
        /// Builds an in-memory template from a built-in report class chosen by type id. It gets id
        /// -10 and worker ids -1, which do not come from the database, and both timestamps are set
        /// to the local current time. Its default flag is the inverse of isAlreadyDefault. For a
        /// type id the switch does not list, nothing more is set, so the result has no layout and
        /// no type id.
        /// </summary>
        public async Task<Domain.Manager.Internal.PrintTemplate> GetDefaultPrintTemplates(bool isAlreadyDefault, int templateTypeId)
        {
            Domain.Manager.Internal.PrintTemplate printTemplate = new Domain.Manager.Internal.PrintTemplate();

            try
            {
                printTemplate.id = -10;
                // Example: isAlreadyDefault true gives false, so the entry does not compete with a
                // stored default; false gives true, so the list still has a default.
                printTemplate.is_default = !isAlreadyDefault;
                printTemplate.insert_worker_id = -1;
                printTemplate.insert_date_time = System.DateTime.Now;
                printTemplate.change_worker_id = -1;
                printTemplate.change_date_time = System.DateTime.Now;
                
                // Each case creates a different built-in report class, builds its document,
                // serializes the layout to text and records the matching type id.
                switch (templateTypeId)
                {
                    case 1:                        
                        DevExpress.XtraReports.UI.XtraReport reportPod = new Domain.Manager.Print.DefaultTemplates.ProofOfDelivery();
                        reportPod.CreateDocument();
                        
                        printTemplate.report_layout = await ExtractReportLayout(reportPod);
                        printTemplate.print_template_type_id = 1;
                        break;
                    case 2:
                        DevExpress.XtraReports.UI.XtraReport reportDocument = new Domain.Manager.Print.DefaultTemplates.Document();
                        reportDocument.CreateDocument();
                        
                        printTemplate.report_layout = await ExtractReportLayout(reportDocument);
                        printTemplate.print_template_type_id = 2;
                        break;
                    case 3:
                        DevExpress.XtraReports.UI.XtraReport reportInventory = new Domain.Manager.Print.DefaultTemplates.Inventory();
                        reportInventory.CreateDocument();
                        
                        printTemplate.report_layout = await ExtractReportLayout(reportInventory);
                        printTemplate.print_template_type_id = 3;
                        break;
                    case 4:
                        DevExpress.XtraReports.UI.XtraReport reportLabel = new Domain.Manager.Print.DefaultTemplates.Label_57x32();
                        reportLabel.CreateDocument();
                        
                        printTemplate.report_layout = await ExtractReportLayout(reportLabel);
                        printTemplate.print_template_type_id = 4;
                        break;
                    default: break;
                }                
            }
            catch (Exception ex) { Serilog.Log.Fatal("GetDefaultPrintTemplates - exception: " + ex.Message); }
            return printTemplate;
        }

        /// <summary>
        /// Returns two generated label templates of type 4: id -10 from Label_57x32 and id -11 from
        /// Label_100x150. Both are not default, both have worker ids -1, and both carry the local
        /// current time. If building the second fails, the returned list holds only the first.
        /// </summary>
        public async Task<List<Domain.Manager.Internal.PrintTemplate>> GetDefaultLabelPrintTemplates(int templateTypeId)
        {
            List<Domain.Manager.Internal.PrintTemplate> printTemplatesList = new List<Domain.Manager.Internal.PrintTemplate>();
            Domain.Manager.Internal.PrintTemplate printTemplate = new Domain.Manager.Internal.PrintTemplate();

            try
            {
                printTemplate.id = -10;
                printTemplate.is_default = false;
                printTemplate.insert_worker_id = -1;
                printTemplate.insert_date_time = System.DateTime.Now;
                printTemplate.change_worker_id = -1;
                printTemplate.change_date_time = System.DateTime.Now;

                DevExpress.XtraReports.UI.XtraReport reportLabel = new Domain.Manager.Print.DefaultTemplates.Label_57x32();
                reportLabel.CreateDocument();

                printTemplate.report_layout = await ExtractReportLayout(reportLabel);
                printTemplate.print_template_type_id = 4;

                printTemplatesList.Add(printTemplate);

                // A new instance is required here; setting fields on the first object again would
                // change the entry already in the list.
                printTemplate = new Domain.Manager.Internal.PrintTemplate();

                printTemplate.id = -11;
                printTemplate.is_default = false;
                printTemplate.insert_worker_id = -1;
                printTemplate.insert_date_time = System.DateTime.Now;
                printTemplate.change_worker_id = -1;
                printTemplate.change_date_time = System.DateTime.Now;

                reportLabel = new Domain.Manager.Print.DefaultTemplates.Label_100x150();
                reportLabel.CreateDocument();

                printTemplate.report_layout = await ExtractReportLayout(reportLabel);
                printTemplate.print_template_type_id = 4;

                printTemplatesList.Add(printTemplate);
            }
            catch (Exception ex) { Serilog.Log.Fatal("GetDefaultLabelPrintTemplates - exception: " + ex.Message); }
            return printTemplatesList;
        }

        /// <summary>
        /// Serializes a report's layout definition to text through a memory stream. It contains no
        /// await, so it runs synchronously and returns an already-completed task.
        /// </summary>
        async Task<string> ExtractReportLayout(DevExpress.XtraReports.UI.XtraReport report)
        {
            string reportData = "";
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {                
                report.SaveLayout(stream);
                // SaveLayout leaves the position at the end of the stream. Without this rewind,
                // ReadToEnd would start there and return an empty string.
                stream.Position = 0;

                // StreamReader decodes the bytes as UTF-8 unless a byte order mark says otherwise.
                // Disposing it also disposes the underlying memory stream.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(stream))
                {                    
                    reportData = sr.ReadToEnd();
                }
            }
            return reportData;
        }

        /// <summary>
        /// Returns the stored template flagged as default for a type. Only the first matching row
        /// is read and there is no ORDER BY, so if several templates of the type are flagged, the
        /// server decides which one comes back. When none is flagged, or the query fails, the blank
        /// PrintTemplate is returned; this method does not fall back to the generated templates.
        /// </summary>
        public Domain.Manager.Internal.PrintTemplate GetDefaultPrintTemplate(int printTemplateTypeId, SqlCommand command)
        {
            Domain.Manager.Internal.PrintTemplate printTemplate = new Domain.Manager.Internal.PrintTemplate();

            try
            {
                command.CommandText = @"SELECT id, name, report_layout, is_default, insert_worker_id, insert_date_time, change_worker_id, change_date_time, print_template_type_id
                                        FROM print_template
                                        WHERE print_template_type_id = @templateTypeId AND is_default = @isDefault";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@templateTypeId", printTemplateTypeId);
                // The is_default column is compared with the integer 1.
                command.Parameters.AddWithValue("@isDefault", 1);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        printTemplate = new Domain.Manager.Internal.PrintTemplate
                        {
                            id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id"),
                            name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "name"),
                            report_layout = SupportClasses.DbCommHelper.GetStringFromReader(dr, "report_layout"),
                            is_default = SupportClasses.DbCommHelper.GetBooleanFromReader(dr, "is_default"),
                            insert_worker_id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "insert_worker_id"),
                            insert_date_time = SupportClasses.DbCommHelper.GetDateTimeFromReader(dr, "insert_date_time"),
                            change_worker_id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "change_worker_id"),
                            change_date_time = SupportClasses.DbCommHelper.GetDateTimeFromReader(dr, "change_date_time"),
                            print_template_type_id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "print_template_type_id")
                        };
                    }
                }
            }
            catch (Exception ex) { Serilog.Log.Fatal("GetDefaultPrintTemplate - exception: " + ex.Message); }
            return printTemplate;
        }

        /// <summary>
        /// Reads one stored template by id. A miss or a failure returns the blank instance created
        /// first, not null, so callers must check its fields.
        /// </summary>
        public Domain.Manager.Internal.PrintTemplate GetPrintTemplate(int printTemplateId, SqlCommand command)
        {
            Domain.Manager.Internal.PrintTemplate printTemplate = new Domain.Manager.Internal.PrintTemplate();

            try
            {
                command.CommandText = @"SELECT id, name, report_layout, is_default, insert_worker_id, insert_date_time, change_worker_id, change_date_time, print_template_type_id
                                        FROM print_template
                                        WHERE id = @printTemplateId";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@printTemplateId", printTemplateId);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        printTemplate = new Domain.Manager.Internal.PrintTemplate
                        {
                            id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id"),
                            name = SupportClasses.DbCommHelper.GetStringFromReader(dr, "name"),
                            report_layout = SupportClasses.DbCommHelper.GetStringFromReader(dr, "report_layout"),
                            is_default = SupportClasses.DbCommHelper.GetBooleanFromReader(dr, "is_default"),
                            insert_worker_id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "insert_worker_id"),
                            insert_date_time = SupportClasses.DbCommHelper.GetDateTimeFromReader(dr, "insert_date_time"),
                            change_worker_id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "change_worker_id"),
                            change_date_time = SupportClasses.DbCommHelper.GetDateTimeFromReader(dr, "change_date_time"),
                            print_template_type_id = SupportClasses.DbCommHelper.GetIntFromReader(dr, "print_template_type_id")
                        };
                    }
                }
            }
            catch (Exception ex) { Serilog.Log.Fatal("GetPrintTemplate - exception: " + ex.Message); }
            return printTemplate;
        }

        /// <summary>
        /// Renders a report for one document head and returns its bytes as Base64. It gets a report
        /// from getReportLayoutForDocument. Then, depending on the type, it loads a data object for
        /// the document, binds it through an ObjectDataSource, builds the document and saves it
        /// from the PrintingSystem into memory. Any other type id, a null report or a null data
        /// object leaves the result as the empty string.
        /// </summary>
        public async Task<string> GetGeneratedReport(int documentHeadId, int printTemplateId, int printTemplateTypeId, bool linkedInventory, int workerId, SqlCommand command)
        {
            string pdfBase64 = "";

            try
            {
                // Receives the template id and the type id. When it yields null, nothing is
                // rendered and the empty string is returned.
                DevExpress.XtraReports.UI.XtraReport report = await getReportLayoutForDocument(command, printTemplateId, printTemplateTypeId);

                if (report != null)
                {
                    // One data source object is created up front and filled only in the branch
                    // that matches the type.
                    DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsPrintParams = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource();

                    if(printTemplateTypeId == (int)Domain.Manager.Print.Enums.PrintTemplateTypes.DOCUMENT)
                    {
                        Domain.Manager.Print.Domain.DocumentPrintData printParams = await getDocumentFullData(command, documentHeadId);

                        if (printParams != null)
                        {
                            odsPrintParams.DataSource = typeof(Domain.Manager.Print.Domain.DocumentPrintData);
                            odsPrintParams.Name = "documentPrintData";
                            // This second assignment replaces the type set two lines above with
                            // the loaded instance, so the report binds to this document's data.
                            odsPrintParams.DataSource = printParams;
                            report.DataSource = odsPrintParams;

                            System.IO.MemoryStream ms = new System.IO.MemoryStream();

                            // CreateDocument runs after DataSource is assigned, so the pages are
                            // generated from the loaded data. SaveDocument then writes the
                            // generated document into the stream.
                            report.CreateDocument();
                            report.PrintingSystem.SaveDocument(ms);

                            // ToArray copies the whole content of the stream, whatever its current
                            // position.
                            byte[] byteArray = ms.ToArray();
                            pdfBase64 = Convert.ToBase64String(byteArray);
                        }
                    }
                    else if (printTemplateTypeId == (int)Domain.Manager.Print.Enums.PrintTemplateTypes.PROOF_OF_DELIVERY)
                    {
                        // The proof-of-delivery branch follows the same bind, build and save steps
                        // as the document branch, with its own data type and data source name.
                        Domain.Manager.Print.Domain.ProofOfDeliveryPrintData printParams = await getPodFullData(command, documentHeadId);

                        if (printParams != null)
                        {
                            odsPrintParams.DataSource = typeof(Domain.Manager.Print.Domain.ProofOfDeliveryPrintData);
                            odsPrintParams.Name = "proofOfDeliveryPrintData";
                            odsPrintParams.DataSource = printParams;
                            report.DataSource = odsPrintParams;

                            System.IO.MemoryStream ms = new System.IO.MemoryStream();

                            report.CreateDocument();
                            report.PrintingSystem.SaveDocument(ms);

                            byte[] byteArray = ms.ToArray();
                            pdfBase64 = Convert.ToBase64String(byteArray);
                        }                        
                    }
                    else if (printTemplateTypeId == (int)Domain.Manager.Print.Enums.PrintTemplateTypes.INVENTORY)
                    {
                        // Only the inventory loader receives workerId and linkedInventory; the
                        // other branches use only the document head id.
                        Domain.Manager.Print.Domain.InventoryPrintData printParams = await getInventoryFullData(command, documentHeadId, workerId, linkedInventory);
                        
                        if (printParams != null)
                        {
                            odsPrintParams.DataSource = typeof(Domain.Manager.Print.Domain.InventoryPrintData);
                            odsPrintParams.Name = "inventoryPrintData";
                            odsPrintParams.DataSource = printParams;
                            report.DataSource = odsPrintParams;

                            System.IO.MemoryStream ms = new System.IO.MemoryStream();

                            report.CreateDocument();
                            report.PrintingSystem.SaveDocument(ms);

                            byte[] byteArray = ms.ToArray();
                            pdfBase64 = Convert.ToBase64String(byteArray);
                        }                        
                    }
                }
            }
            catch (Exception ex) { Serilog.Log.Fatal("GetGeneratedReport - exception: " + ex.Message); }
            // Empty when nothing was rendered or an exception was caught.
            return pdfBase64;
        }
    }
}
