/*
 * Reads and writes the warehouse service's settings, license hashes and dashboard figures through
 * one SqlCommand that the caller passes in, already tied to a connection. Each method overwrites
 * that command's CommandText, and most clear its Parameters before binding their own, so calls
 * sharing a command must run one after another, each reader closed before the next call. Tables
 * used as one-row tables (general_setting, connector_setting, the Pantheon import settings,
 * dashboard_setting) are written with MERGE or UPDATE against fixed keys (id 0 or lock 1) and read
 * from their first or last row. License hashes in hash_table are checked through
 * ActivationFunctions against the company_id stored in general_setting. The dashboard methods run
 * aggregate queries over documents, picking heads and stock and copy the results into statistics
 * objects. Most failures surface as exceptions; only a few methods log them and return false.
 */
using System;
using System.Collections.Generic;
using Serilog;
using WMS.Domain.Manager.Internal;
using WMS.WebService.SupportClasses;
using System.Data.SqlClient;
using System.Linq;
using System.ComponentModel;
using WMS.Domain.Manager.Response;
using static WMS.Domain.IFC;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// Holds no fields: every method works only through the SqlCommand it receives, so all state
    /// lives in the database and in that command's text and parameters.
    /// </summary>
    public class DbCommSettings
    {
        #region Pridobi splosne nastavitve

        /// <summary>
        /// Pridobi splosne nastavitve iz baze
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public GeneralSettings GetGeneralSettings(SqlCommand command)
        {
            // Starts from a default object, so an empty general_setting table still returns a
            // usable result; when no row is read, the parser step below works on this default
            // object's BarcodeParserSettingsList.
            GeneralSettings gs = new GeneralSettings();

            //pridobi splosne nastavitve
            command.CommandText =
                @"SELECT * FROM general_setting";

            // Only the first row of SELECT * is used, matching the one row MergeGeneralSettings
            // keeps under id 0. The using block closes the reader before the same command runs the
            // parser query, which a connection without MARS requires.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // Replaces the default object wholesale, so the parser list seen below is the
                    // one a fresh GeneralSettings starts with. The visualization timespan falls
                    // back to 30 seconds and is kept as its string form, e.g. "00:00:30", which
                    // MergeGeneralSettings parses back with TimeSpan.Parse. licence_count is read
                    // here but written only by UpdateGeneralSettingsLicenceCount.
                    gs = new GeneralSettings
                    {
                        ErpSqlConnection = DbCommHelper.GetStringFromReader(reader, "erp_sql_connection"),
                        ErpSqlUser = DbCommHelper.GetStringFromReader(reader, "erp_sql_user"),
                        ErpSqlPassword = DbCommHelper.GetStringFromReader(reader, "erp_sql_password"),
                        ErpCompareTableName = DbCommHelper.GetStringFromReader(reader, "erp_stock_compare_table_name"),
                        ClosedDocumentsStilLvisibleMinutes = DbCommHelper.GetIntFromReader(reader, "closed_documents_still_visible_minutes"),
                        ShowOnlyWokerAssignedDocuments = DbCommHelper.GetBooleanFromReader(reader, "show_only_worker_assigned_documents"),
                        LogEnable = DbCommHelper.GetBooleanFromReader(reader, "log_enable"),
                        LogEventLevel = DbCommHelper.GetIntFromReader(reader, "log_event_level"),
                        Erp = DbCommHelper.GetIntFromReader(reader, "erp"),
                        DefaultDateStart = DbCommHelper.GetIntFromReader(reader, "default_date_start"),
                        AllowExportRejectedDocumentWithErpNumber = DbCommHelper.GetBooleanFromReader(reader, "allow_export_rejected_document_with_erp_number"),
                        Licence_count = DbCommHelper.GetIntNullableFromReader(reader, "licence_count"),
                        SaopPdfReportApiClientId = DbCommHelper.GetStringFromReader(reader, "saop_pdf_report_api_client_id"),
                        SaopSavePdfReportPpath = DbCommHelper.GetStringFromReader(reader, "saop_save_pdf_report_path"),
                        PdfToPrinterProgramPath = DbCommHelper.GetStringFromReader(reader, "pdf_to_printer_program_path"),
                        SendEmpty = DbCommHelper.GetBooleanFromReader(reader, "send_empty_document"),
                        DontBlockOrderInErp = DbCommHelper.GetBooleanFromReader(reader, "dont_block_order_in_erp"),
                        WebserviceUsername = DbCommHelper.GetStringFromReader(reader, "webservice_username"),
                        WebservicePassword = DbCommHelper.GetStringFromReader(reader, "webservice_password"),
                        WebserviceAddress = DbCommHelper.GetStringFromReader(reader, "webservice_address"),
                        WebservicePath = DbCommHelper.GetStringFromReader(reader, "webservice_path"),
                        WebservicePasswordMd5 = DbCommHelper.GetStringFromReader(reader, "webservice_password_md5"),
                        CompanyName = DbCommHelper.GetStringFromReader(reader, "company_name"),
                        EmailSenderAddress = DbCommHelper.GetStringFromReader(reader, "email_sender_address"),
                        EmailReceiverAddress = DbCommHelper.GetStringFromReader(reader, "email_receiver_address"),
                        EmailSmtpUsername = DbCommHelper.GetStringFromReader(reader, "email_stmp_server_username"),
                        EmailSmtpPassword = DbCommHelper.GetStringFromReader(reader, "email_stmp_server_password"),
                        EmailSmtpPort = DbCommHelper.GetIntFromReader(reader, "email_stmp_server_port"),
                        EmailSmtpServer = DbCommHelper.GetStringFromReader(reader, "email_stmp_server"),
                        IssuePickingUseHardReservations = DbCommHelper.GetBooleanFromReader(reader, "issue_picking_use_hard_reservations"),
                        UseScaleForAmount = DbCommHelper.GetBooleanFromReader(reader, "use_scale_for_amount"),
                        AuthenticateUser = DbCommHelper.GetBooleanFromReader(reader, "email_smtp_authenticate_user"),
                        AddInfoToRoute = DbCommHelper.GetBooleanFromReader(reader, "add_info_to_route"),
                        DeleteCourierLabelsOlderThanNoDays = DbCommHelper.GetIntNullableFromReader(reader, "delete_courier_labels_older_than_no_days"),
                        ShowCustomerPayer = DbCommHelper.GetBooleanFromReader(reader, "show_customer_payer"),
                        SendErpConnectionErrors = DbCommHelper.GetBooleanFromReader(reader, "send_erp_connection_errors"),
                        VisualizationStockUpdateTimespanString = DbCommHelper.GetTimeSpanFromReader(reader, "visualization_stock_update_timespan", TimeSpan.FromSeconds(30)).ToString(),
                        SsccReuseTimePeriod = DbCommHelper.GetIntFromReader(reader, "sscc_reuse_time_period"),
                        LeaveSsccEditable = DbCommHelper.GetBooleanFromReader(reader, "leave_sscc_editable"),
                        VascoIssueOrderDocument = DbCommHelper.GetIntFromReader(reader, "vasco_issue_order_document"),
                        VascoUseProstoI2Field = DbCommHelper.GetBooleanFromReader(reader, "vasco_use_prosto_i2_field"),
                        MandatoryScanOfCourierPackageNumberForPod = DbCommHelper.GetBooleanFromReader(reader, "pod_mandatory_scan_of_courier_package_number"),
                        ExportSimpleProductionMaterialCuttingAsOneDocument = DbCommHelper.GetBooleanFromReader(reader, "export_simple_production_material_cutting_as_one_document"),
                        GoogleApiKey = DbCommHelper.GetStringFromReader(reader, "google_api_key"),
                        ProofOfDeliveryDeliveryDelay = DbCommHelper.GetIntFromReader(reader, "proof_of_delivery_delivery_delay"),
                        AllowAddingSsccAsPackageNumber = DbCommHelper.GetBooleanFromReader(reader, "pod_allow_adding_sscc_as_package_number"),
                        ExportPodSignatureToSaop = DbCommHelper.GetBooleanFromReader(reader, "pod_export_signature_to_saop")
                    };
                }
            }

            //pridobi nastavitve za parser
            command.CommandText = "SELECT parser_name, enabled FROM barcode_parser_setting";
            // Reads every row of barcode_parser_setting, but the rows only update entries already
            // in the settings object; nothing is ever added to the list.
            using (var reader = command.ExecuteReader())
            {
                // With a null list the reader is opened and closed without reading any row.
                if (gs.BarcodeParserSettingsList != null)
                {
                    while (reader.Read())
                    {
                        try
                        {
                            // A row changes an entry only when the list already holds one with the
                            // same Parser_name. Rows with unknown names are ignored, entries with
                            // no row keep their default Enabled, and with duplicate names in the
                            // list only the first match is set.
                            if (gs.BarcodeParserSettingsList.Any(item => item.Parser_name == DbCommHelper.GetStringFromReader(reader, "parser_name")))
                            {
                                gs.BarcodeParserSettingsList.First(item => item.Parser_name == DbCommHelper.GetStringFromReader(reader, "parser_name")).Enabled = DbCommHelper.GetBooleanFromReader(reader, "enabled");
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
            }
            return gs;
        }

        //pridobi ime podjetja iz splosnih nastavitev
        internal string GetCompanyName(SqlCommand command)
        {
            // An empty string, not null, comes back when general_setting has no row.
            string companyName = "";

            command.CommandText =
            @"SELECT company_name FROM general_setting";

            // Only the first row is read, in line with the one-row use of general_setting.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    companyName =  DbCommHelper.GetStringFromReader(reader, "company_name");
                }
            }

            return companyName;
        }

        /// <summary>
        /// Posodobi splosne nastavitve
        /// </summary>
        /// <param name="generalSettings"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool MergeGeneralSettings(GeneralSettings generalSettings, SqlCommand command)
        {
            // One MERGE updates the row with id 0 or inserts it when absent. VALUES and the AS
            // source list pair up by position, as do the INSERT column list and its VALUES, so a
            // new column must be added in the same place in all four lists and in the UPDATE SET.
            // licence_count, company_id and hash are not touched here.
            command.CommandText =
                @" MERGE general_setting AS target 
                                     USING (VALUES (@id, @erp_sql_connection, @erp_sql_user, @erp_sql_password, @erp_stock_compare_table_name, @closed_documents_still_visible_minutes, @pod_mandatory_scan_of_courier_package_number,
                                                @export_simple_production_material_cutting_as_one_document, @show_only_worker_assigned_documents, @log_enable, @log_event_level, @default_date_start, 
                                                @allow_export_rejected_document_with_erp_number, @saop_pdf_report_api_client_id, @saop_save_pdf_report_path, @pdf_to_printer_program_path, @send_empty_document, @dont_block_order_in_erp, 
                                                @webservice_username, @webservice_password, @webservice_address, @email_smtp_authenticate_user, @add_info_to_route, @vasco_use_prosto_i2_field,
                                                @webservice_path, @webservice_password_md5, @company_name, @email_sender_address, @email_stmp_server_username, @email_stmp_server_password, @email_stmp_server,
                                                @email_stmp_server_port, @email_receiver_address, @issue_picking_use_hard_reservations, @use_scale_for_amount, @delete_courier_labels_older_than_no_days,
                                                @show_customer_payer, @send_erp_connection_errors, @visualization_stock_update_timespan,@sscc_reuse_time_period, @erp, @vasco_issue_order_document, @leave_sscc_editable, @google_api_key,
                                                @proof_of_delivery_delivery_delay, @pod_allow_adding_sscc_as_package_number, @pod_export_signature_to_saop))  
                                       AS source (id, erp_sql_connection, erp_sql_user, erp_sql_password, erp_stock_compare_table_name, closed_documents_still_visible_minutes, pod_mandatory_scan_of_courier_package_number, 
                                                export_simple_production_material_cutting_as_one_document, show_only_worker_assigned_documents, log_enable, log_event_level, default_date_start, allow_export_rejected_document_with_erp_number,
                                                saop_pdf_report_api_client_id, saop_save_pdf_report_path, pdf_to_printer_program_path, send_empty_document, dont_block_order_in_erp,
                                                webservice_username, webservice_password, webservice_address, email_smtp_authenticate_user, add_info_to_route, vasco_use_prosto_i2_field,
                                                webservice_path, webservice_password_md5, company_name, email_sender_address, email_stmp_server_username, email_stmp_server_password, email_stmp_server,
                                                email_stmp_server_port, email_receiver_address, issue_picking_use_hard_reservations, use_scale_for_amount, delete_courier_labels_older_than_no_days,
                                                show_customer_payer, send_erp_connection_errors, visualization_stock_update_timespan, sscc_reuse_time_period, erp, vasco_issue_order_document, leave_sscc_editable, google_api_key, 
                                                proof_of_delivery_delivery_delay, pod_allow_adding_sscc_as_package_number, pod_export_signature_to_saop) 
                                     ON target.id = source.id 
                                     WHEN MATCHED THEN 
                                       UPDATE SET  erp_sql_connection = source.erp_sql_connection, 
                                                   erp_sql_user = source.erp_sql_user, 
                                                   erp_sql_password = source.erp_sql_password,  
                                                   erp_stock_compare_table_name = source.erp_stock_compare_table_name, 
                                                   closed_documents_still_visible_minutes = source.closed_documents_still_visible_minutes, 
                                                   pod_mandatory_scan_of_courier_package_number = source.pod_mandatory_scan_of_courier_package_number, 
                                                   export_simple_production_material_cutting_as_one_document = source.export_simple_production_material_cutting_as_one_document, 
                                                   show_only_worker_assigned_documents = source.show_only_worker_assigned_documents, 
                                                   log_enable = source.log_enable, 
                                                   log_event_level = source.log_event_level,
                                                   default_date_start = source.default_date_start,
                                                   allow_export_rejected_document_with_erp_number = source.allow_export_rejected_document_with_erp_number,
                                                   saop_pdf_report_api_client_id = source.saop_pdf_report_api_client_id,
                                                   saop_save_pdf_report_path = source.saop_save_pdf_report_path,
                                                   pdf_to_printer_program_path = source.pdf_to_printer_program_path,
                                                   send_empty_document = source.send_empty_document,
                                                   dont_block_order_in_erp = source.dont_block_order_in_erp,
                                                   webservice_username = source.webservice_username,
                                                   webservice_password = source.webservice_password,
                                                   webservice_password_md5 = source.webservice_password_md5,
                                                   webservice_address = source.webservice_address,
                                                   webservice_path = source.webservice_path,
                                                   company_name = source.company_name,
                                                   email_sender_address = source.email_sender_address,
                                                   email_stmp_server_username = source.email_stmp_server_username,
                                                   email_stmp_server_password = source.email_stmp_server_password,
                                                   email_stmp_server = source.email_stmp_server,
                                                   email_stmp_server_port = source.email_stmp_server_port,
                                                   email_receiver_address = source.email_receiver_address,
                                                   issue_picking_use_hard_reservations = source.issue_picking_use_hard_reservations,
                                                   use_scale_for_amount = source.use_scale_for_amount,
                                                   email_smtp_authenticate_user = source.email_smtp_authenticate_user,
                                                   add_info_to_route = source.add_info_to_route,
                                                   vasco_use_prosto_i2_field = source.vasco_use_prosto_i2_field,
                                                   delete_courier_labels_older_than_no_days = source.delete_courier_labels_older_than_no_days,
                                                   show_customer_payer = source.show_customer_payer,
                                                   send_erp_connection_errors = source.send_erp_connection_errors,
                                                   visualization_stock_update_timespan = source.visualization_stock_update_timespan,
                                                   sscc_reuse_time_period = source.sscc_reuse_time_period,
                                                   erp = source.erp,
                                                   vasco_issue_order_document = source.vasco_issue_order_document,
                                                   leave_sscc_editable = source.leave_sscc_editable,
                                                   google_api_key = source.google_api_key,
                                                   proof_of_delivery_delivery_delay = source.proof_of_delivery_delivery_delay,
                                                   pod_allow_adding_sscc_as_package_number = source.pod_allow_adding_sscc_as_package_number,
                                                   pod_export_signature_to_saop = source.pod_export_signature_to_saop
                                     WHEN NOT MATCHED THEN 
                                       INSERT (id, erp_sql_connection, erp_sql_user, erp_sql_password, erp_stock_compare_table_name, closed_documents_still_visible_minutes, pod_mandatory_scan_of_courier_package_number, 
                                                export_simple_production_material_cutting_as_one_document, show_only_worker_assigned_documents, log_enable, log_event_level, default_date_start, allow_export_rejected_document_with_erp_number,
                                                saop_pdf_report_api_client_id, saop_save_pdf_report_path, pdf_to_printer_program_path, send_empty_document, dont_block_order_in_erp,
                                                webservice_username, webservice_password, webservice_address, webservice_path, email_smtp_authenticate_user, add_info_to_route, vasco_use_prosto_i2_field,
                                                webservice_password_md5, company_name, email_sender_address, email_stmp_server_username, email_stmp_server_password, email_stmp_server, 
                                                email_stmp_server_port, email_receiver_address, issue_picking_use_hard_reservations, use_scale_for_amount, delete_courier_labels_older_than_no_days,
                                                show_customer_payer, send_erp_connection_errors, visualization_stock_update_timespan, sscc_reuse_time_period, erp, vasco_issue_order_document, leave_sscc_editable, google_api_key,
                                                proof_of_delivery_delivery_delay, pod_allow_adding_sscc_as_package_number, pod_export_signature_to_saop) 
                                       VALUES (source.id, source.erp_sql_connection, source.erp_sql_user, source.erp_sql_password, source.erp_stock_compare_table_name, source.closed_documents_still_visible_minutes, source.pod_mandatory_scan_of_courier_package_number,
                                                source.export_simple_production_material_cutting_as_one_document, source.show_only_worker_assigned_documents, source.log_enable, source.log_event_level, 
                                                source.default_date_start, source.allow_export_rejected_document_with_erp_number, source.saop_pdf_report_api_client_id, source.saop_save_pdf_report_path, source.pdf_to_printer_program_path, 
                                                source.send_empty_document, source.dont_block_order_in_erp, source.webservice_username, source.webservice_password, source.webservice_address, source.webservice_path, 
                                                source.email_smtp_authenticate_user, source.add_info_to_route, source.vasco_use_prosto_i2_field, source.webservice_password_md5, source.company_name, source.email_sender_address, source.email_stmp_server_username, 
                                                source.email_stmp_server_password, source.email_stmp_server, source.email_stmp_server_port, source.email_receiver_address, 
                                                source.issue_picking_use_hard_reservations, source.use_scale_for_amount, source.delete_courier_labels_older_than_no_days, source.show_customer_payer,
                                                source.send_erp_connection_errors, source.visualization_stock_update_timespan, source.sscc_reuse_time_period, source.erp, source.vasco_issue_order_document, source.leave_sscc_editable, source.google_api_key,
                                                source.proof_of_delivery_delivery_delay, source.pod_allow_adding_sscc_as_package_number, source.pod_export_signature_to_saop); ";
            // Clears parameters left on the shared command by earlier calls, so each placeholder
            // of this MERGE is bound exactly once.
            command.Parameters.Clear();
            // The key is fixed at 0, the same row UpdateGeneralSettingsLicenceCount and
            // GetGeneralSettings work with.
            command.Parameters.AddWithValue("@id", 0);
            command.Parameters.AddWithValue("@erp_sql_connection", generalSettings.ErpSqlConnection);
            command.Parameters.AddWithValue("@erp_sql_user", generalSettings.ErpSqlUser);
            command.Parameters.AddWithValue("@erp_sql_password", generalSettings.ErpSqlPassword);
            command.Parameters.AddWithValue("@erp_stock_compare_table_name", generalSettings.ErpCompareTableName);
            command.Parameters.AddWithValue("@closed_documents_still_visible_minutes", generalSettings.ClosedDocumentsStilLvisibleMinutes);
            command.Parameters.AddWithValue("@pod_mandatory_scan_of_courier_package_number", generalSettings.MandatoryScanOfCourierPackageNumberForPod);
            command.Parameters.AddWithValue("@export_simple_production_material_cutting_as_one_document", generalSettings.ExportSimpleProductionMaterialCuttingAsOneDocument);
            command.Parameters.AddWithValue("@show_only_worker_assigned_documents", generalSettings.ShowOnlyWokerAssignedDocuments);
            command.Parameters.AddWithValue("@log_enable", generalSettings.LogEnable);
            command.Parameters.AddWithValue("@log_event_level", generalSettings.LogEventLevel);
            command.Parameters.AddWithValue("@default_date_start", generalSettings.DefaultDateStart);
            command.Parameters.AddWithValue("@allow_export_rejected_document_with_erp_number", generalSettings.AllowExportRejectedDocumentWithErpNumber);
            command.Parameters.AddWithValue("@saop_pdf_report_api_client_id", generalSettings.SaopPdfReportApiClientId);
            command.Parameters.AddWithValue("@saop_save_pdf_report_path", generalSettings.SaopSavePdfReportPpath);
            command.Parameters.AddWithValue("@pdf_to_printer_program_path", generalSettings.PdfToPrinterProgramPath);
            command.Parameters.AddWithValue("@send_empty_document", generalSettings.SendEmpty);
            command.Parameters.AddWithValue("@dont_block_order_in_erp", generalSettings.DontBlockOrderInErp);
            command.Parameters.AddWithValue("@webservice_username", generalSettings.WebserviceUsername);
            command.Parameters.AddWithValue("@webservice_password", generalSettings.WebservicePassword);
            command.Parameters.AddWithValue("@webservice_address", generalSettings.WebserviceAddress);
            command.Parameters.AddWithValue("@webservice_path", generalSettings.WebservicePath);
            command.Parameters.AddWithValue("@webservice_password_md5", generalSettings.WebservicePasswordMd5);
            command.Parameters.AddWithValue("@company_name", generalSettings.CompanyName);
            command.Parameters.AddWithValue("@email_sender_address", generalSettings.EmailSenderAddress);
            command.Parameters.AddWithValue("@email_stmp_server_username", generalSettings.EmailSmtpUsername);
            command.Parameters.AddWithValue("@email_stmp_server_password", generalSettings.EmailSmtpPassword);
            command.Parameters.AddWithValue("@email_stmp_server", generalSettings.EmailSmtpServer);
            command.Parameters.AddWithValue("@email_stmp_server_port", generalSettings.EmailSmtpPort);
            command.Parameters.AddWithValue("@email_receiver_address", generalSettings.EmailReceiverAddress);
            command.Parameters.AddWithValue("@issue_picking_use_hard_reservations", generalSettings.IssuePickingUseHardReservations);
            command.Parameters.AddWithValue("@use_scale_for_amount", generalSettings.UseScaleForAmount);
            command.Parameters.AddWithValue("@email_smtp_authenticate_user", generalSettings.AuthenticateUser);
            command.Parameters.AddWithValue("@add_info_to_route", generalSettings.AddInfoToRoute);
            command.Parameters.AddWithValue("@vasco_use_prosto_i2_field", generalSettings.VascoUseProstoI2Field);
            // Nullable values map to DBNull here; null strings on any other parameter are mapped to
            // DBNull before the MERGE runs.
            command.Parameters.AddWithValue("@delete_courier_labels_older_than_no_days", generalSettings.DeleteCourierLabelsOlderThanNoDays ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@show_customer_payer", generalSettings.ShowCustomerPayer);
            command.Parameters.AddWithValue("@send_erp_connection_errors", generalSettings.SendErpConnectionErrors);
            // TimeSpan.Parse needs the string from GetGeneralSettings or another valid form such
            // as "00:00:30"; a null or unparsable string throws here, before anything is written.
            command.Parameters.AddWithValue("@visualization_stock_update_timespan", TimeSpan.Parse(generalSettings.VisualizationStockUpdateTimespanString));
            command.Parameters.AddWithValue("@sscc_reuse_time_period", generalSettings.SsccReuseTimePeriod);
            command.Parameters.AddWithValue("@erp", generalSettings.Erp);
            command.Parameters.AddWithValue("@vasco_issue_order_document", generalSettings.VascoIssueOrderDocument);
            command.Parameters.AddWithValue("@leave_sscc_editable", generalSettings.LeaveSsccEditable);
            command.Parameters.AddWithValue("@google_api_key", generalSettings.GoogleApiKey);
            command.Parameters.AddWithValue("@proof_of_delivery_delivery_delay", generalSettings.ProofOfDeliveryDeliveryDelay);
            command.Parameters.AddWithValue("@pod_allow_adding_sscc_as_package_number", generalSettings.AllowAddingSsccAsPackageNumber);
            command.Parameters.AddWithValue("@pod_export_signature_to_saop", generalSettings.ExportPodSignatureToSaop);

            // AddWithValue keeps a C# null as null, which SqlClient treats as a value that was not
            // supplied, so every null reference is swapped for DBNull here; e.g. a null
            // GoogleApiKey is stored as SQL NULL.
            foreach (SqlParameter parameter in command.Parameters)
            {
                if (parameter.Value == null)
                    parameter.Value = DBNull.Value;
            }

            // The parser updates run only after the MERGE, because UpdateBarcodeParserSetting
            // replaces this command's text and parameters.
            command.ExecuteNonQuery();
            // A null list skips the parser step entirely.
            if(generalSettings.BarcodeParserSettingsList != null)
            {
                foreach (BarcodeParser barcodeParser in generalSettings.BarcodeParserSettingsList)
                {
                    // Each entry issues its own UPDATE by name; a parser with no row in
                    // barcode_parser_setting is not created.
                    UpdateBarcodeParserSetting(barcodeParser, command);
                }
            }
            
            // Always true; a database error leaves as an exception, and when it comes from a
            // parser update the MERGE before it has already run.
            return true;
        }

        /// <summary>
        /// Posodobi stevilo licenc
        /// </summary>
        /// <param name="generalSettings"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateGeneralSettingsLicenceCount(GeneralSettings generalSettings, SqlCommand command)
        {
            // Touches only licence_count on row 0. If that row is missing, it is inserted with
            // just id and licence_count, and the other columns take the table's defaults or NULL.
            command.CommandText =
                @" MERGE INTO general_setting AS target
                                    USING (VALUES(@licence_count, @id)) 
                                    AS source (licence_count, id)
                                    ON target.id = @id
                                    WHEN MATCHED THEN
                                        UPDATE SET target.licence_count = source.licence_count
                                    WHEN NOT MATCHED THEN
                                        INSERT (id, licence_count)
                                        VALUES (source.id, source.licence_count);";
            command.Parameters.Clear();
            // A null Licence_count is written as SQL NULL, which GetTerminalLicenseCount later
            // reads back as 0.
            command.Parameters.AddWithValue("@licence_count", generalSettings.Licence_count ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@id", 0);
            command.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Posodobi nastavitev parserja crtne kode
        /// </summary>
        /// <param name="barcodeParser"></param>
        /// <param name="command"></param>
        public void UpdateBarcodeParserSetting(BarcodeParser barcodeParser, SqlCommand command)
        {
            // Matches by parser_name alone; a name with no row changes nothing and no row is
            // inserted.
            command.CommandText =
                @"UPDATE barcode_parser_setting SET enabled = @enabled WHERE parser_name = @parser_name";
            command.Parameters.Clear();
            // Enabled is sent as an int, e.g. true becomes 1 and false becomes 0.
            command.Parameters.AddWithValue("@enabled", barcodeParser.Enabled ? 1 : 0);
            command.Parameters.AddWithValue("@parser_name", barcodeParser.Parser_name);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Pridobi nastavitve konektorja iz baze
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        internal ConnectorSetting GetConnectorSetting(SqlCommand command)
        {
            // Returned unchanged when connector_setting has no row.
            ConnectorSetting setting = new ConnectorSetting();

            //pridobi nastavitve konektorja
            command.CommandText =
                @"SELECT sql_connection, sql_user, sql_password, sql_stock_compare_table_name, order_import_status, api_url, api_organisation_id, 
                                    api_username, api_password, api_tax_number
                                    FROM connector_setting";

            // Only the first row is used; MergeConnectorSetting keeps a single row under lock = 1.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    setting = new ConnectorSetting
                    {
                        SqlConnection = DbCommHelper.GetStringFromReader(reader, "sql_connection"),
                        SqlUsername = DbCommHelper.GetStringFromReader(reader, "sql_user"),
                        SqlPassword = DbCommHelper.GetStringFromReader(reader, "sql_password"),
                        SqlStockCompareTableName = DbCommHelper.GetStringFromReader(reader, "sql_stock_compare_table_name"),
                        OrderImportStatus = DbCommHelper.GetStringFromReader(reader, "order_import_status"),
                        ApiUrl = DbCommHelper.GetStringFromReader(reader, "api_url"),
                        ApiOrganisationId = DbCommHelper.GetStringFromReader(reader, "api_organisation_id"),
                        ApiUsername = DbCommHelper.GetStringFromReader(reader, "api_username"),
                        ApiPassword = DbCommHelper.GetStringFromReader(reader, "api_password"),
                        ApiTaxNumber = DbCommHelper.GetStringFromReader(reader, "api_tax_number"),
                    };
                }
            }

            return setting;
        }

        /// <summary>
        /// Posodobi nastavitve konektorja
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool MergeConnectorSetting(ConnectorSetting setting, SqlCommand command)
        {
            // The MERGE key is the constant lock value, so repeated saves overwrite one row
            // instead of adding rows.
            command.CommandText =
                @"MERGE connector_setting AS target
                                    USING (VALUES (@lock, @sql_connection, @sql_user, @sql_password, @sql_stock_compare_table_name, @order_import_status, @api_url, @api_organisation_id, @api_username, 
                                                @api_password, @api_tax_number)) 
                                      AS source (lock, sql_connection, sql_user, sql_password, sql_stock_compare_table_name, order_import_status, api_url, api_organisation_id, api_username, api_password, 
                                                api_tax_number) 
                                    ON target.lock = source.lock 
                                    WHEN MATCHED THEN 
                                      UPDATE SET  sql_connection = source.sql_connection, 
                                                  sql_user = source.sql_user, 
                                                  sql_password = source.sql_password, 
                                                  sql_stock_compare_table_name = source.sql_stock_compare_table_name, 
                                                  order_import_status = source.order_import_status, 
                                                  api_url = source.api_url, 
                                                  api_organisation_id = source.api_organisation_id, 
                                                  api_username = source.api_username, 
                                                  api_password = source.api_password,
                                                  api_tax_number = source.api_tax_number
                                    WHEN NOT MATCHED THEN
                                      INSERT (lock, sql_connection, sql_user, sql_password, sql_stock_compare_table_name, order_import_status, api_url, api_organisation_id, api_username, api_password, 
                                                api_tax_number) 
                                      VALUES (source.lock, source.sql_connection, source.sql_user, source.sql_password, source.sql_stock_compare_table_name, source.order_import_status,
                                                source.api_url, source.api_organisation_id, source.api_username, source.api_password, source.api_tax_number); ";
            command.Parameters.Clear();
            // Always 1, the value the MERGE matches on and inserts.
            command.Parameters.AddWithValue("@lock", 1);
            // Each null string becomes DBNull explicitly, because a null parameter value would
            // count as not supplied.
            command.Parameters.AddWithValue("@sql_connection", setting.SqlConnection ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@sql_user", setting.SqlUsername ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@sql_password", setting.SqlPassword ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@sql_stock_compare_table_name", setting.SqlStockCompareTableName ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@order_import_status", setting.OrderImportStatus ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@api_url", setting.ApiUrl ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@api_organisation_id", setting.ApiOrganisationId ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@api_username", setting.ApiUsername ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@api_password", setting.ApiPassword ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@api_tax_number", setting.ApiTaxNumber ?? (object)DBNull.Value);

            command.ExecuteNonQuery();

            // Always true; errors surface as exceptions from ExecuteNonQuery.
            return true;
        }

        /// <summary>
        /// Shrani podatke spletnega servisa
        /// </summary>
        /// <param name="data"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool SaveWebserviceData(WebserviceData data, SqlCommand command)
        {
            // There is no WHERE clause, so the four webservice columns are set on every
            // general_setting row, and an empty table gets nothing written. The other general
            // settings keep their values.
            command.CommandText =
                @" UPDATE general_setting SET webservice_username = @webservice_username, webservice_password = @webservice_password, webservice_address = @webservice_address, webservice_path = @webservice_path";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@webservice_username", data.Username);
            command.Parameters.AddWithValue("@webservice_password", data.Password);
            command.Parameters.AddWithValue("@webservice_address", data.Address);
            command.Parameters.AddWithValue("@webservice_path", data.Path);

            command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Posodabljanje posamezne splosne nastavitve
        /// </summary>
        /// <param name="generalSetting"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool UpdateGeneralSetting(GeneralSettingUpdate generalSetting, SqlCommand command)
        {
            try
            {
                // The column name comes from the caller, so it is wrapped in brackets with each
                // ']' doubled, e.g. "log_enable" becomes [log_enable] and "a]b" becomes [a]]b],
                // keeping it a single identifier. The value is bound as a parameter. With no WHERE
                // every row is updated.
                command.CommandText = "UPDATE general_setting SET [" + generalSetting.setting.Replace("]", "]]") + "] = @value";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@value", generalSetting.value);

                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                // Any error, including a column name that does not exist, is logged as fatal and
                // reported as false instead of being thrown.
                String errMessage = CommonFunctions.getAllExceptions(ex);
                Log.Fatal("UpdateGeneralSetting -> error: " + errMessage);
            }

            return false;
        }

        /// <summary>
        /// Pridobi seznam systemskih logov
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public List<SystemLog> getSystemLogs(SqlCommand command, string rowCount, string fromDt, string toDt, string courier, string search)
        {
            var logList = new List<SystemLog>();

            // num and topSet together set the row limit. A null or non-numeric rowCount leaves
            // topSet false, so no TOP clause is used and all matching rows come back; a parsed
            // number of 0 or less becomes 1000. E.g. "50" gives TOP (50), "0" gives TOP (1000),
            // "abc" gives every row.
            int num = 0;
            bool topSet = false;
            if (rowCount != null)
            {
                try
                {
                    topSet = int.TryParse(rowCount, out num);
                }
                catch
                {
                    num = 1000;
                }
                if (num <= 0) num = 1000;
            }

            // Each supplied filter adds an SQL fragment, later joined with AND, and binds its
            // value as a parameter; null or empty arguments add nothing.
            string where = "";
            List<string> filterParams = new List<string>();
            // Parameters wait in this list because command.Parameters is cleared only just before
            // the main query is set up.
            List<SqlParameter> sqlParams = new List<SqlParameter>();
            if (fromDt != null && fromDt != "")
            {
                filterParams.Add("TimeStamp >= @fromDt");
                // Date strings are passed as given and converted by SQL Server when compared with
                // TimeStamp.
                sqlParams.Add(new SqlParameter("@fromDt", fromDt));
            }
            if (toDt != null && toDt != "")
            {
                filterParams.Add("TimeStamp <= @toDt");
                sqlParams.Add(new SqlParameter("@toDt", toDt));
            }
            if (courier != null && courier != "")
            {
                // A separate command on the same connection looks up the carrier, so the main
                // command's text and parameters are not disturbed.
                SqlCommand courierCmd = new SqlCommand("SELECT sys_log_search FROM delivery_carrier WHERE id = @courierId", command.Connection);
                courierCmd.Parameters.AddWithValue("@courierId", courier);

                using (SqlDataReader reader = courierCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string courierStr = "";
                        string sys_log_search = DbCommHelper.GetStringFromReader(reader, "sys_log_search");
                        // sys_log_search holds '|'-separated patterns, each matched with LIKE and
                        // ORed together. Patterns are used as stored, with no '%' added, so they
                        // must carry their own wildcards. E.g. "%A%|%B%" with both date filters
                        // already bound gives (Message LIKE @courierSearch2 OR Message LIKE
                        // @courierSearch3).
                        foreach( var s in sys_log_search.Split('|'))
                        {
                            if (courierStr != "")
                                courierStr += " OR ";
                            // Naming by the current parameter count keeps names unique across
                            // patterns and across several carrier rows.
                            string paramName = "@courierSearch" + sqlParams.Count;
                            courierStr += $"Message LIKE {paramName}";
                            sqlParams.Add(new SqlParameter(paramName, s));
                        }
                        // Each carrier row adds its own parenthesised group, ANDed with the other
                        // filters.
                        filterParams.Add("(" + courierStr + ")");
                    }
                }
            }
            if (search != null && search != "")
            {
                filterParams.Add("Message LIKE @search");
                // The search text is URL-decoded, e.g. "pick%20error" becomes "pick error", then
                // wrapped as %...% so it matches anywhere in the message.
                sqlParams.Add(new SqlParameter("@search", "%" + Uri.UnescapeDataString(search) + "%"));
            }

            // With no filters the WHERE clause is left out and the whole table is read.
            if(filterParams.Count > 0)
            {
                where = " WHERE " + String.Join(" AND ", filterParams);
            }

            // Rows come back newest first by id; TOP (@rows) is added only when rowCount parsed as
            // a number.
            command.CommandText =
               @"SELECT DISTINCT " + (topSet ? "TOP (@rows)" : "") + " Id, Message, Level, TimeStamp FROM system_log" + where + " ORDER BY id DESC";

            command.Parameters.Clear();
            // @rows is bound even when the text has no TOP clause, where SQL Server simply leaves
            // it unused.
            command.Parameters.AddWithValue("@rows", num);
            command.Parameters.AddRange(sqlParams.ToArray());

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Timestamp is read through the string helper, so the client gets it as text.
                    var systemLog = new SystemLog()
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "Id"),
                        Message = DbCommHelper.GetStringFromReader(reader, "Message"),
                        Level = DbCommHelper.GetStringFromReader(reader, "Level"),
                        Timestamp = DbCommHelper.GetStringFromReader(reader, "TimeStamp")
                    };

                    logList.Add(systemLog);
                }
            }

            return logList;
        }

        /// <summary>
        /// Pridobi seznam sistemskih dogodkov
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public List<SysEventLog> getSysEventLog(SqlCommand command, string rowCount, string fromDt, string toDt, int eventType, string search)
        {
            var logList = new List<SysEventLog>();

            // Builds its filters the same way as getSystemLogs, but against sys_event_log columns.
            string where = "";
            List<string> filterParams = new List<string>();
            List<SqlParameter> sqlParams = new List<SqlParameter>();
            if (fromDt != null && fromDt != "")
            {
                filterParams.Add("event_datetime >= @fromDt");
                sqlParams.Add(new SqlParameter("@fromDt", fromDt));
            }
            if (toDt != null && toDt != "")
            {
                filterParams.Add("event_datetime <= @toDt");
                // ' 23:59:59.999' is appended, so a plain date string includes events up to the
                // end of that day; toDt therefore has to be a date without a time part.
                sqlParams.Add(new SqlParameter("@toDt", toDt + " 23:59:59.999"));
            }
            if (eventType > 0)
            {
                // eventType is an int, so it goes into the text as a number literal; 0 or below
                // means no type filter.
                filterParams.Add($"id_event_type = {eventType}");
            }
            if (search != null && search != "")
            {
                // One @search parameter serves both columns, so the text matches in either the
                // message or the stack trace.
                filterParams.Add("(Message LIKE @search OR stack_trace LIKE @search)");
                sqlParams.Add(new SqlParameter("@search", "%" + Uri.UnescapeDataString(search) + "%"));
            }

            if (filterParams.Count > 0)
            {
                where = " WHERE " + String.Join(" AND ", filterParams);
            }

            // A null or non-numeric rowCount leaves rows at 0, and TOP (0) returns no rows; there
            // is no 1000 fallback here as in getSystemLogs.
            int.TryParse(rowCount, out int rows);

            command.CommandText =
               @"SELECT TOP (@rows) id, id_event_type, id_worker, source, event_start_datetime, event_datetime, duration_in_sec, version_name, message, stack_trace
                                    FROM sys_event_log" + where + " ORDER BY id DESC";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@rows", rows);
            command.Parameters.AddRange(sqlParams.ToArray());

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var systemLog = new SysEventLog()
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Id_event_type = DbCommHelper.GetIntFromReader(reader, "id_event_type"),
                        Id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                        Source = DbCommHelper.GetStringFromReader(reader, "source"),
                        Event_start_datetime = DbCommHelper.GetDateTimeFromReader(reader, "event_start_datetime"),
                        Event_datetime = DbCommHelper.GetDateTimeFromReader(reader, "event_datetime"),
                        Duration_in_sec = DbCommHelper.GetIntFromReader(reader, "duration_in_sec"),
                        Version_name = DbCommHelper.GetStringFromReader(reader, "version_name"),
                        Message = DbCommHelper.GetStringFromReader(reader, "message"),
                        Stack_trace = DbCommHelper.GetStringFromReader(reader, "stack_trace"),
                    };

                    logList.Add(systemLog);
                }
            }

            return logList;
        }

        /// <summary>
        /// Pridobi seznam vseh skritih nastavitev
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public BindingList<HiddenSetting> getHiddenSettings(SqlCommand command)
        {
            // Every row is returned, in whatever order SQL Server reads them, since there is no
            // ORDER BY.
            var hiddenSettingList = new BindingList<HiddenSetting>();

            command.Parameters.Clear();

            command.CommandText =
                @"SELECT * FROM general_setting_hidden";

            // int_value and decimal_value are read through the string helper, so they travel as
            // text and are passed back as strings on insert and update.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    //instanciraj novo skrito nastavitev
                    HiddenSetting hiddenSetting = new HiddenSetting
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Int_Value = DbCommHelper.GetStringFromReader(reader, "int_value"),
                        String_Value = DbCommHelper.GetStringFromReader(reader, "string_value"),
                        Decimal_Value = DbCommHelper.GetStringFromReader(reader, "decimal_value")
                    };

                    hiddenSettingList.Add(hiddenSetting);
                }
            }
            return hiddenSettingList;
        }

        /// <summary>
        /// Doda novo skrito nastavitev
        /// </summary>
        /// <param name="hiddenSetting"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool insertNewHiddenSetting(HiddenSetting hiddenSetting, SqlCommand command)
        {
            command.CommandText =
                @"INSERT INTO general_setting_hidden (name, int_value, string_value, decimal_value) VALUES (@name, @intValue, @stringValue, @decimalValue)";
            command.Parameters.Clear();

            // The literal text "NULL" in any field marks a database NULL; any other string,
            // including an empty one, is stored as given. id is not listed, so the database
            // supplies it.
            if (hiddenSetting.Name == "NULL") command.Parameters.AddWithValue("@name", DBNull.Value);
            else command.Parameters.AddWithValue("@name", hiddenSetting.Name);

            if (hiddenSetting.Int_Value == "NULL") command.Parameters.AddWithValue("@intValue", DBNull.Value);
            else command.Parameters.AddWithValue("@intValue", hiddenSetting.Int_Value);

            if (hiddenSetting.String_Value == "NULL") command.Parameters.AddWithValue("@stringValue", DBNull.Value);
            else command.Parameters.AddWithValue("@stringValue", hiddenSetting.String_Value);

            if (hiddenSetting.Decimal_Value == "NULL") command.Parameters.AddWithValue("@decimalValue", DBNull.Value);
            else command.Parameters.AddWithValue("@decimalValue", hiddenSetting.Decimal_Value);

            // True after any insert that runs; errors surface as exceptions.
            command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Posodobi skrito nastavitev
        /// </summary>
        /// <param name="hiddenSetting"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool updateHiddenSetting(HiddenSetting hiddenSetting, SqlCommand command)
        {
            command.CommandText =
                @"UPDATE general_setting_hidden SET name=@name, int_value=@intValue, string_value=@stringValue, decimal_value=@decimalValue WHERE id=@id";
            command.Parameters.Clear();

            // Unlike in insertNewHiddenSetting, the name is sent as given, so a "NULL" name is
            // stored as that text; the three value fields still use the "NULL" marker.
            command.Parameters.AddWithValue("@name", hiddenSetting.Name);

            if (hiddenSetting.Int_Value == "NULL") command.Parameters.AddWithValue("@intValue", DBNull.Value);
            else command.Parameters.AddWithValue("@intValue", hiddenSetting.Int_Value);

            if (hiddenSetting.String_Value == "NULL") command.Parameters.AddWithValue("@stringValue", DBNull.Value);
            else command.Parameters.AddWithValue("@stringValue", hiddenSetting.String_Value);

            if (hiddenSetting.Decimal_Value == "NULL") command.Parameters.AddWithValue("@decimalValue", DBNull.Value);
            else command.Parameters.AddWithValue("@decimalValue", hiddenSetting.Decimal_Value);

            // An id that does not exist updates nothing, and true is still returned.
            command.Parameters.AddWithValue("@id", hiddenSetting.Id);

            command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Pridobi connection string baze v pantheonu
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public string getPantheonDatabaseConnsectionString(SqlCommand command)
        {
            // Stays empty when connector_setting has no rows.
            string pantheonConnectionString = "";

            command.Parameters.Clear();

            command.CommandText =
                @"SELECT * FROM connector_setting";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The stored connection string is joined directly with Uid and Pwd parts, so
                    // sql_connection must end with ';'. E.g. "Server=s;Database=d;" with user u
                    // and password p gives "Server=s;Database=d;Uid=u;Pwd=p". With several rows
                    // the last one read wins.
                    pantheonConnectionString = DbCommHelper.GetStringFromReader(reader, "sql_connection") +
                    "Uid=" + DbCommHelper.GetStringFromReader(reader, "sql_user") +
                    ";Pwd=" + DbCommHelper.GetStringFromReader(reader, "sql_password");
                }
            }
            return pantheonConnectionString;
        }

        /// <summary>
        /// Pridobi nastavitve pantheona
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public PantheonSetting getPanteonSettings(SqlCommand command)
        {
            // Returned unchanged when _WMS_PA_Import_Settings is empty; with several rows the last
            // one read wins.
            PantheonSetting pantheonSetting = new PantheonSetting();

            command.Parameters.Clear();

            command.CommandText =
                @"SELECT * FROM _WMS_PA_Import_Settings";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Every column, including nOrderAmountAllowedDeviation, is read as a string;
                    // updatePantheonSettings turns empty strings back into NULL.
                    PantheonSetting ps = new PantheonSetting
                    {
                        cIsNegStock = DbCommHelper.GetStringFromReader(reader, "cIsNegStock"),
                        cHeadStatusOrder = DbCommHelper.GetStringFromReader(reader, "cHeadStatusOrder"),
                        cHeadStatusMove = DbCommHelper.GetStringFromReader(reader, "cHeadStatusMove"),
                        cFieldCostDrv = DbCommHelper.GetStringFromReader(reader, "cFieldCostDrv"),
                        cCostDrvExpect = DbCommHelper.GetStringFromReader(reader, "cCostDrvExpect"),
                        cFieldPayMethod = DbCommHelper.GetStringFromReader(reader, "cFieldPayMethod"),
                        cDocCont = DbCommHelper.GetStringFromReader(reader, "cDocCont"),
                        cSortItem = DbCommHelper.GetStringFromReader(reader, "cSortItem"),
                        cFillClerkOrder = DbCommHelper.GetStringFromReader(reader, "cFillClerkOrder"),
                        cFillClerkMove = DbCommHelper.GetStringFromReader(reader, "cFillClerkMove"),
                        cCreateDocOnLineError = DbCommHelper.GetStringFromReader(reader, "cCreateDocOnLineError"),
                        cFillOrderStatus = DbCommHelper.GetStringFromReader(reader, "cFillOrderStatus"),
                        cFillOrderStatusFinished = DbCommHelper.GetStringFromReader(reader, "cFillOrderStatusFinished"),
                        cForceUseDocument = DbCommHelper.GetStringFromReader(reader, "cForceUseDocument"),
                        cDocTypeForDuplicateLink = DbCommHelper.GetStringFromReader(reader, "cDocTypeForDuplicateLink"),
                        nOrderAmountAllowedDeviation = DbCommHelper.GetStringFromReader(reader, "nOrderAmountAllowedDeviation")
                    };
                    pantheonSetting = ps;
                }
            }
            return pantheonSetting;
        }

        /// <summary>
        /// Posodobi nastavitve pantheona
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool updatePantheonSettings(SqlCommand command, PantheonSetting pantheonSetting)
        {
            // MERGE on id, with @id bound to 0 below, so the import settings stay in one row.
            command.CommandText =
                @"MERGE _WMS_PA_Import_Settings AS target
                                    USING (VALUES (@id, @cIsNegStock, @cHeadStatusOrder, @cHeadStatusMove, @cFieldCostDrv, @cCostDrvExpect, @cFieldPayMethod, @cDocCont, @cSortItem, @cFillClerkOrder, @cFillClerkMove, @cCreateDocOnLineError,
                                                    @cFillOrderStatus, @cFillOrderStatusFinished, @cForceUseDocument, @cDocTypeForDuplicateLink, @nOrderAmountAllowedDeviation)) 
                                            AS source (id, cIsNegStock, cHeadStatusOrder, cHeadStatusMove, cFieldCostDrv, cCostDrvExpect, cFieldPayMethod, cDocCont, cSortItem, cFillClerkOrder, cFillClerkMove, cCreateDocOnLineError,
                                                    cFillOrderStatus, cFillOrderStatusFinished, cForceUseDocument, cDocTypeForDuplicateLink, nOrderAmountAllowedDeviation)
                                    ON target.id = source.id        
                                    WHEN MATCHED THEN 
                                      UPDATE SET cIsNegStock = source.cIsNegStock, cHeadStatusOrder = source.cHeadStatusOrder, cHeadStatusMove = source.cHeadStatusMove, cFieldCostDrv = source.cFieldCostDrv, cCostDrvExpect = source.cCostDrvExpect, cFieldPayMethod = source.cFieldPayMethod, cDocCont = source.cDocCont, cSortItem = source.cSortItem, cFillClerkOrder = source.cFillClerkOrder, cFillClerkMove = source.cFillClerkMove, cCreateDocOnLineError = source.cCreateDocOnLineError,
                                                    cFillOrderStatus = source.cFillOrderStatus, cFillOrderStatusFinished = source.cFillOrderStatusFinished, cForceUseDocument = source.cForceUseDocument, cDocTypeForDuplicateLink = source.cDocTypeForDuplicateLink, nOrderAmountAllowedDeviation = source.nOrderAmountAllowedDeviation
                                    WHEN NOT MATCHED THEN
                                      INSERT (id, cIsNegStock, cHeadStatusOrder, cHeadStatusMove, cFieldCostDrv, cCostDrvExpect, cFieldPayMethod, cDocCont, cSortItem, cFillClerkOrder, cFillClerkMove, cCreateDocOnLineError,
                                                    cFillOrderStatus, cFillOrderStatusFinished, cForceUseDocument, cDocTypeForDuplicateLink, nOrderAmountAllowedDeviation)
                                      VALUES (source.id, source.cIsNegStock, source.cHeadStatusOrder, source.cHeadStatusMove, source.cFieldCostDrv, source.cCostDrvExpect, source.cFieldPayMethod, source.cDocCont, source.cSortItem, source.cFillClerkOrder, source.cFillClerkMove, source.cCreateDocOnLineError,
                                                    source.cFillOrderStatus, source.cFillOrderStatusFinished, source.cForceUseDocument, source.cDocTypeForDuplicateLink, source.nOrderAmountAllowedDeviation);";
            command.Parameters.Clear();

            // Parameters come from reflection: each property of PantheonSetting becomes "@" plus
            // its name, so property names must match the placeholders exactly. A property with no
            // placeholder only adds an unused parameter, while a placeholder with no matching
            // property makes the MERGE fail when it runs.
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(pantheonSetting))
            {
                string name = descriptor.Name;
                object value = descriptor.GetValue(pantheonSetting);

                // Null and empty values, e.g. cSortItem = "", are sent as NULL, so an empty field
                // clears its column.
                if ((value == null) || string.IsNullOrEmpty(value.ToString()))
                    command.Parameters.AddWithValue("@" + name, DBNull.Value);
                else command.Parameters.AddWithValue("@" + name, value);
            }

            // The key is always 0, whatever the object holds.
            command.Parameters.AddWithValue("@id", 0);

            command.ExecuteNonQuery();

            return true;
        }

        #region Pantheon

        /// <summary>
        /// Dodaj poizvedbo v tabelo pogledov Pantheona
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool syncDatabaseInsert(SqlCommand command, DatabaseSync dbSyncObject, int workerId)
        {
            try
            {
                // The whole request is serialised with Json.NET into the log before any branch
                // runs.
                Log.Information($"syncDatabaseInsert -> WorkerId: {workerId}, podatki: {Newtonsoft.Json.JsonConvert.SerializeObject(dbSyncObject)}");
                //dodaj v pogled samo rocno izbrane podatke
                if (dbSyncObject.InsertType == 1)
                {
                    // InsertType 1 queues one code with its four category flags as given, so a
                    // single row can mark several categories at once.
                    command.CommandText =
                        @"INSERT INTO _WMS_transfer (primCode, item, subject, docOrder, stock) VALUES (@primCode, @item, @subject, @docOrder, @stock)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@primCode", dbSyncObject.Code);
                    command.Parameters.AddWithValue("@item", dbSyncObject.IsItem);
                    command.Parameters.AddWithValue("@subject", dbSyncObject.IsClient);
                    command.Parameters.AddWithValue("@docOrder", dbSyncObject.IsDocument);
                    command.Parameters.AddWithValue("@stock", dbSyncObject.IsStock);

                    command.ExecuteNonQuery();
                    return true;
                }
                //ce je sinhronizacija po datumu
                else if (dbSyncObject.InsertType == 2)
                {
                    //ce koda je item
                    if (dbSyncObject.IsItem)
                    {
                        // For InsertType 2 only the first true flag, in the order item, client,
                        // document, stock, is used; the rest are ignored. If no flag is set,
                        // nothing is queued and false is returned.
                        command.CommandText =
                        @"INSERT INTO _WMS_transfer (primCode, item) select acident, 1 from tHE_SetItem where adTimeChg between @dateFrom and @dateTo";
                        // Every item whose adTimeChg falls in the range is queued by acIdent with
                        // item = 1; BETWEEN includes both ends, so a change exactly at DateTo
                        // counts.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@dateFrom", dbSyncObject.DateFrom);
                        command.Parameters.AddWithValue("@dateTo", dbSyncObject.DateTo);
                    }
                    else if (dbSyncObject.IsClient)
                    {
                        // Subjects changed in the range are queued by acSubject with subject = 1.
                        command.CommandText =
                        @"INSERT INTO _WMS_transfer (primCode, subject) select acSubject, 1 from tHE_SetSubj where adTimeChg between @dateFrom and @dateTo";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@dateFrom", dbSyncObject.DateFrom);
                        command.Parameters.AddWithValue("@dateTo", dbSyncObject.DateTo);
                    }
                    else if (dbSyncObject.IsDocument)
                    {
                        // Orders changed in the range are queued by acKey with docOrder = 1.
                        command.CommandText =
                        @"INSERT INTO _WMS_transfer (primCode, docOrder) select acKey, 1 from tHE_Order where adTimeChg between @dateFrom and @dateTo";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@dateFrom", dbSyncObject.DateFrom);
                        command.Parameters.AddWithValue("@dateTo", dbSyncObject.DateTo);
                    }
                    else if (dbSyncObject.IsStock)
                    {
                        // The LEFT JOIN lets either a stock change or a serial-number change in
                        // the range queue the ident, and DISTINCT keeps one row per ident even
                        // when it has several serial rows.
                        command.CommandText =
                        @"INSERT INTO _WMS_transfer (primCode, stock) SELECT DISTINCT tHE_Stock.acIdent, 1 
                                            FROM tHE_Stock
                                            LEFT JOIN tHE_StockSerialNo ON tHE_StockSerialNo.acIdent = tHE_Stock.acIdent
                                            WHERE (tHE_Stock.adTimeChg between @dateFrom and @dateTo) OR (tHE_StockSerialNo.adTimeChg between @dateFrom and @dateTo)";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@dateFrom", dbSyncObject.DateFrom);
                        command.Parameters.AddWithValue("@dateTo", dbSyncObject.DateTo);
                    }
                    else
                    {
                        return false;
                    }

                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {   Log.Error($"syncDatabaseInsert -> WorkerId: {workerId} error: " + ex.Message);

                // Any error inside the try, from the log call or the insert, is logged with the
                // worker id and reported as false.
                return false;
            }

            // Reached only for an InsertType other than 1 or 2, which queues nothing.
            return false;
        }

        /// <summary>
        /// Popravi prehodno v specificirani stolpec v document_position_detail ter izpise v log
        /// </summary>
        /// <param name="documentChangedAmount"></param>
        /// <param name="command"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool documentUpdateAmount(DocumentChangedAmount documentChangedAmount, SqlCommand command, int userId)
        {
            // The product code acts as a guard: the detail row is updated only when its position's
            // product has that code. A mismatch updates nothing, yet the log line and the true
            // result below still follow.
            command.CommandText =
                @"UPDATE document_position_detail SET amount=@newAmount
                                    FROM document_position_detail
	                                    LEFT JOIN document_position ON document_position.id = document_position_detail.id_document_position
	                                    LEFT JOIN product ON product.id = document_position.id_product
                                    WHERE document_position_detail.id = @documentPositionDetailId AND product.code = @productCode";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@newAmount", documentChangedAmount.New_Amount);
            command.Parameters.AddWithValue("@documentPositionDetailId", documentChangedAmount.Document_position_detail_id);
            command.Parameters.AddWithValue("@productCode", documentChangedAmount.Product_code);
            command.Parameters.AddWithValue("@statusActiveDocument", EnumStatus.Document.ACTIVE);
            command.Parameters.AddWithValue("@statusClosedDocument", EnumStatus.Document.CLOSED);
            
            command.ExecuteNonQuery();

            // Old_Amount in the log is the caller's value; it is not read back from the database.
            Log.Information($"Uporabnik {userId} je v documentPositionDetailId: " + documentChangedAmount.Document_position_detail_id + " popravil količino iz " + documentChangedAmount.Old_Amount + " v " + documentChangedAmount.New_Amount);
            return true;
        }

        /// <summary>
        /// Popravi prehodno količino v stock-u
        /// </summary>
        /// <param name="stockChangedAmount"></param>
        /// <param name="command"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool stockUpdateAmount(StockChangedAmount stockChangedAmount, SqlCommand command, int userId)
        {
            // Sets the amount directly by stock id; Product_id plays no part in the update and is
            // only written to the log.
            command.CommandText =
                @"UPDATE stock SET amount=@newAmount
                                    WHERE id = @id_stock";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@newAmount", stockChangedAmount.New_Amount);
            command.Parameters.AddWithValue("@id_stock", stockChangedAmount.Id_stock);

            command.ExecuteNonQuery();

            Log.Information($"Uporabnik {userId} je v stocku popravil količino izdelka z id-jem: " + stockChangedAmount.Product_id + " iz " + stockChangedAmount.Old_Amount + " v " + stockChangedAmount.New_Amount);

            return true;
        }

        #endregion

        #region Float

        /// <summary>
        /// Get guid and hash
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        internal CompanyGuid GetGuidAndHash(SqlCommand command)
        {
            // Returned empty when general_setting has no row.
            CompanyGuid g = new CompanyGuid();

            command.CommandText = @"SELECT company_id, hash FROM general_setting";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    g.Guid = DbCommHelper.GetStringFromReader(reader, "company_id");
                    g.Hash = DbCommHelper.GetStringFromReader(reader, "hash");
                }
            }

            return g;
        }

        /// <summary>
        /// Get environment license type from license.
        /// This means that this database can contain ONE (1) environment license (type = 0 (test) or 1 (production))
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        internal int GetEnvironment(SqlCommand command)
        {
            // -1 is the result for any missing or unverified environment license.
            int type = -1;
            string hash = "";
            // Only types 0 and 1 are environment licenses; with SingleRow at most one row is read,
            // so with several such rows only the first one SQL Server returns is checked.
            command.CommandText = @"SELECT type, hash FROM hash_table WHERE type IN (0, 1)";

            using (SqlDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.SingleRow))
            {
                if (reader.Read())
                {
                    hash = DbCommHelper.GetStringFromReader(reader, "hash");
                    type = DbCommHelper.GetIntFromReader(reader, "type");
                }
            }

            // A missing row or a blank hash returns -1 before any license check runs.
            if (type == -1 || string.IsNullOrWhiteSpace(hash))
                return -1;

            // The reader is closed by now, so GetGuid and CheckLicense can reuse the command. The
            // stored type column only picks the row; the value returned is the type inside the
            // verified license.
            License license = ActivationFunctions.CheckLicense(this.GetGuid(command), hash, command);
            if (license == null)
                return -1;

            return license.type;
        }

        /// <summary>
        /// Get count of terminals
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        internal int GetTerminalLicenseCount(SqlCommand command)
        {
            int freeLicenceCount = 0;

            // This count picks the source: stored terminal license hashes if any exist, otherwise
            // licence_count from general_setting.
            command.CommandText =
                @"select COUNT(id) from hash_table where type = @licence_type";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@licence_type", EnumLicenseType.TERMINAL);
            int amount = Convert.ToInt32(command.ExecuteScalar());

            if (amount != 0)
            {
                List<string> hashes = new List<string>();
                // The GUID is fetched before the hash query, since GetGuid overwrites the command
                // text.
                string guid = GetGuid(command);

                command.CommandText = @"SELECT hash, type FROM hash_table WHERE type = @type";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@type", (int)EnumLicenseType.TERMINAL);

                // All hashes are gathered first and the reader is closed, because CheckLicense
                // receives this same command afterwards.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        hashes.Add(DbCommHelper.GetStringFromReader(reader, "hash"));
                    }
                }

                // Adds the amount of every hash that CheckLicense accepts and that decodes as a
                // terminal license. E.g. three rows, two valid with amounts 5 and 3 and one
                // rejected, give 8. A rejected hash adds nothing without a log line; a valid
                // license of another type is only logged.
                hashes.ForEach((hash) =>
                {
                    License license = ActivationFunctions.CheckLicense(guid, hash, command);
                    if (license != null)
                    {
                        if (license.type == (int)EnumLicenseType.TERMINAL)
                        {
                            freeLicenceCount += license.amount;
                        }
                        else { Log.Information("GetTerminalLicenseCount - Wrong license type " + license.hash); }
                    }

                });
            }
            else // check amount in settings
            {
                // Fallback used only when hash_table holds no terminal rows.
                command.CommandText =
                  @"SELECT licence_count FROM general_setting";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@is_active", 1);

                // A NULL licence_count counts as 0, and an empty general_setting table gives a
                // null scalar, which Convert.ToInt32 also turns into 0.
                object licenceCount = command.ExecuteScalar();
                freeLicenceCount = licenceCount == DBNull.Value ? 0 : Convert.ToInt32(licenceCount);
            }

            return freeLicenceCount;
        }

        /// <summary>
        /// Get all licenses
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        internal List<ResponseLicense> GetAllLicenses(SqlCommand command)
        {
            List<ResponseLicense> licenses = new List<ResponseLicense>();
            // The GUID is read first because GetGuid replaces the command text used for the hash
            // query.
            string guid = GetGuid(command);

            command.CommandText = @"SELECT hash, timestamp FROM hash_table";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    string hash = DbCommHelper.GetStringFromReader(reader, "hash");
                    DateTime timestamp = DbCommHelper.GetDateTimeFromReader(reader, "timestamp");

                    // Hashes that CheckLicense rejects are left out, so the count logged below can
                    // be lower than the number of rows in hash_table.
                    License license = ActivationFunctions.CheckLicense(guid, hash, command);
                    if (license != null)
                    {
                        // An expiration of DateTime.MinValue is reported as null, i.e. no expiry
                        // date is shown.
                        licenses.Add(new ResponseLicense
                        {
                            Hash = hash,
                            ExpirationDate = license.expirationDate == DateTime.MinValue ? (DateTime?)null : license.expirationDate,
                            Amount = license.amount,
                            LicenseType = license.type,
                            InsertDate = timestamp
                        });
                    }
                }
            }

            Log.Information($"GetAllLicenses (DbCommSettings) - {licenses.Count} licenses found.");
            return licenses;
        }

        /// <summary>
        /// Get guid
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public string GetGuid(SqlCommand command)
        {
            // Reads company_id from the first row; null comes back when the table is empty, which
            // InsertHash treats as an error.
            command.CommandText = @"SELECT company_id FROM general_setting";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    return DbCommHelper.GetStringFromReader(reader, "company_id");
                }
            }

            return null;
        }

        #endregion

        #region Dashboard

        /// <summary>
        /// Pridobi statistiko prehodnih dokumentov
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardDocumentStatistics GetDocumentStatistics(SqlCommand command)
        {
            DashboardDocumentStatistics dashboardDocumentStatistics = new DashboardDocumentStatistics();

            #region Dokumenti

            // The sums run over document heads joined to picking_head_link, so a head with several
            // links appears once per link in each sum. numOfWaitingDocuments counts status
            // REJECTED, and numOfDocumentsWithoutOrders counts active heads with no link at all.
            command.CommandText =
                @"SELECT
                                        SUM(CASE WHEN id_status=@statusRejectedDocument THEN 1 ELSE 0 END) AS numOfWaitingDocuments,
	                                    SUM(CASE WHEN (document_head.id_status=@statusActiveDocument AND picking_head_link.id IS NULL) THEN 1 ELSE 0 END) AS numOfDocumentsWithoutOrders,
                                        SUM(CASE WHEN id_status=@statusClosedDocument THEN 1 ELSE 0 END) AS numOfClosedDocuments
                                    FROM document_head
	                                    LEFT JOIN picking_head_link on id_document_head = document_head.id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@statusRejectedDocument", EnumStatus.Document.REJECTED);
            command.Parameters.AddWithValue("@statusActiveDocument", EnumStatus.Document.ACTIVE);
            command.Parameters.AddWithValue("@statusClosedDocument", EnumStatus.Document.CLOSED);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardDocumentStatistics.NumOfWaitingDocuments = DbCommHelper.GetIntFromReader(reader, "numOfWaitingDocuments");
                    dashboardDocumentStatistics.NumOfDocumentsWithoutOrders = DbCommHelper.GetIntFromReader(reader, "numOfDocumentsWithoutOrders");
                    dashboardDocumentStatistics.NumOfClosedDocuments = DbCommHelper.GetIntFromReader(reader, "numOfClosedDocuments");
                }
            }

            #endregion

            #region Naloge

            // Active picking heads are split by whether any link exists: no link counts as active,
            // a link counts as in progress, once per link.
            command.CommandText =
                @"SELECT
                                        SUM(CASE WHEN (id_status=@statusActiveDocument AND picking_head_link.id IS NULL) THEN 1 ELSE 0 END) AS numOfActiveOrders,
                                        SUM(CASE WHEN (id_status=@statusActiveDocument AND picking_head_link.id IS NOT NULL) THEN 1 ELSE 0 END) AS numOfInMakingOrders
                                    FROM picking_head
	                                    LEFT JOIN picking_head_link on id_picking_head = picking_head.id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@statusActiveDocument", EnumStatus.Document.ACTIVE);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardDocumentStatistics.NumOfActiveOrders = DbCommHelper.GetIntFromReader(reader, "numOfActiveOrders");
                    dashboardDocumentStatistics.NumOfInProgressOrders = DbCommHelper.GetIntFromReader(reader, "numOfInMakingOrders");
                }
            }

            #endregion

            return dashboardDocumentStatistics;
        }

        /// <summary>
        /// Pridobi statistiko poteka zaloge
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardStockExpirationStatistics GetStockExpirationStatistics(SqlCommand command, int minimumDueDatePercent)
        {
            DashboardStockExpirationStatistics dashboardStockExpirationStatistics = new DashboardStockExpirationStatistics();

            // Only stock rows with amount > 0, product status 701 and a serial due date after the
            // cutoff literal are counted, in two separate groups added together. Products with
            // due_date_expiration_length > 0 compare days left as a percent of that length;
            // products without it but with due_date_expiration_length_issue > 0 compare raw days.
            // Both parts here count rows whose due date has passed. This query also joins the
            // default barcode, which the other two do not.
            command.CommandText =
                @"SELECT
                                    (
	                                    SELECT COUNT(*) FROM stock
		                                    LEFT JOIN product ON stock.id_product = product.id 
		                                    LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = 1
		                                    LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial
	                                    WHERE ((serial_due_date IS NOT NULL AND serial_due_date > '1900-01-01') AND (due_date_expiration_length IS NOT NULL AND due_date_expiration_length > 0)) AND (product.id_status=701 AND amount > 0)
		                                    AND (((DATEDIFF(DAY, CAST(GETDATE() As Date), serial_due_date) * 100)/due_date_expiration_length) < 0)
                                    )+
                                    (
	                                    SELECT COUNT(*) FROM stock
		                                    LEFT JOIN product ON stock.id_product = product.id 
		                                    LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = 1
		                                    LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial
	                                    WHERE (((due_date_expiration_length IS NULL) OR (due_date_expiration_length = 0)) AND (serial_due_date IS NOT NULL AND serial_due_date > '1900-01-01') AND (due_date_expiration_length_issue IS NOT NULL AND due_date_expiration_length_issue > 0)) AND (product.id_status=701 AND amount > 0)
		                                    AND (DATEDIFF(DAY, CAST(GETDATE() As Date), serial_due_date) < 0)
                                    )
                                    AS numOfStockExpired";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardStockExpirationStatistics.NumOfStockExpired = DbCommHelper.GetIntFromReader(reader, "numOfStockExpired");
                }
            }

            // Close to expiring means a percent left between 0 and minimumDueDatePercent
            // inclusive, or raw days left between 0 and the issue length. E.g. 10 days left on a
            // 100-day length gives 10*100/100 = 10, inside a 30 percent threshold. Integer
            // division truncates toward zero, so -1 day on a 200-day length gives 0 and is counted
            // here, not as expired.
            command.CommandText =
                @"SELECT
                                    (
	                                    SELECT COUNT(*) FROM stock
		                                    LEFT JOIN product ON stock.id_product = product.id 
		                                    LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial
	                                    WHERE ((serial_due_date IS NOT NULL AND serial_due_date > '1900-01-01') AND (due_date_expiration_length IS NOT NULL AND due_date_expiration_length > 0)) AND (product.id_status=701 AND amount > 0)
		                                    AND (((DATEDIFF(DAY, CAST(GETDATE() As Date), serial_due_date) * 100)/due_date_expiration_length) BETWEEN 0 AND @minimumDueDatePercent)
                                    )+
                                    (
	                                    SELECT COUNT(*) FROM stock
		                                    LEFT JOIN product ON stock.id_product = product.id 
		                                    LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial
	                                    WHERE (((due_date_expiration_length IS NULL) OR (due_date_expiration_length = 0)) AND (serial_due_date IS NOT NULL AND serial_due_date > '1900-01-01') AND (due_date_expiration_length_issue IS NOT NULL AND due_date_expiration_length_issue > 0)) AND (product.id_status=701 AND amount > 0)
		                                    AND (DATEDIFF(DAY, CAST(GETDATE() As Date), serial_due_date) BETWEEN 0 AND due_date_expiration_length_issue)
                                    )
                                    AS numOfStockCloseToExpiring";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@minimumDueDatePercent", minimumDueDatePercent);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardStockExpirationStatistics.NumOfStockCloseToExpiring = DbCommHelper.GetIntFromReader(reader, "numOfStockCloseToExpiring");
                }
            }

            // Not expiring soon is whatever lies above the threshold, e.g. 50 days left on a
            // 100-day length gives 50 > 30. The three queries place each qualifying row in one
            // band; stock whose product has neither length set appears in none.
            command.CommandText =
                @"SELECT
                                    (
	                                    SELECT COUNT(*) FROM stock
		                                    LEFT JOIN product ON stock.id_product = product.id 
		                                    LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial
	                                    WHERE ((serial_due_date IS NOT NULL AND serial_due_date > '1900-01-01') AND (due_date_expiration_length IS NOT NULL AND due_date_expiration_length > 0)) AND (product.id_status=701 AND amount > 0)
		                                    AND (((DATEDIFF(DAY, CAST(GETDATE() As Date), serial_due_date) * 100)/due_date_expiration_length) > @minimumDueDatePercent)
                                    )+
                                    (
	                                    SELECT COUNT(*) FROM stock
		                                    LEFT JOIN product ON stock.id_product = product.id 
		                                    LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial
	                                    WHERE (((due_date_expiration_length IS NULL) OR (due_date_expiration_length = 0)) AND (serial_due_date IS NOT NULL AND serial_due_date > '1900-01-01') AND (due_date_expiration_length_issue IS NOT NULL AND due_date_expiration_length_issue > 0)) AND (product.id_status=701 AND amount > 0)
		                                    AND (DATEDIFF(DAY, CAST(GETDATE() As Date), serial_due_date) > due_date_expiration_length_issue)
                                    )
                                    AS numOfStockNotExpiringSoon";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@minimumDueDatePercent", minimumDueDatePercent);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardStockExpirationStatistics.NumOfStockNotExpiringSoon = DbCommHelper.GetIntFromReader(reader, "numOfStockNotExpiringSoon");
                }
            }

            return dashboardStockExpirationStatistics;
        }

        /// <summary>
        /// Pridobi podatke o prodajah
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardSalesStatistics GetSalesStatistics(SqlCommand command)
        {
            List<DashboardSale> sales = new List<DashboardSale>();

            // The ten products with the highest amounts are returned. The sort below only
            // reorders them.
            command.CommandText =
                @"SELECT DISTINCT TOP 10 name, SUM(amount) AS amount, product.code AS product_code FROM document_head
	                                    LEFT JOIN document_position ON document_position.id_document_head = document_head.id
	                                    LEFT JOIN document_position_detail ON document_position.id = document_position_detail.id_document_position
	                                    LEFT JOIN product ON document_position.id_product = product.id
                                    WHERE ((name IS NOT NULL AND amount IS NOT NULL AND close_date IS NOT NULL) AND (DATEDIFF(DAY, close_date, CAST(GETDATE() As Date)) < 30))
                                    GROUP BY name, product.code
                                    ORDER BY SUM(amount) DESC";

            // Only heads closed fewer than 30 days before today count (DATEDIFF 0 to 29, plus any
            // close date in the future). Grouping by name and code keeps two products that share a
            // name apart.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    try
                    {
                        sales.Add(new DashboardSale
                        {
                            ProductName = DbCommHelper.GetStringFromReader(reader, "name"),
                            SalesAmount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                            ProductCode = DbCommHelper.GetStringFromReader(reader, "product_code")
                        });
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }

            // OrderBy is ascending, so the list runs from the smallest of the ten to the largest.
            List<DashboardSale> topSales = sales.OrderBy(o => o.SalesAmount).ToList();

            DashboardSalesStatistics dashboardSalesStatistics = new DashboardSalesStatistics
            {
                TopSales = topSales,
            };

            return dashboardSalesStatistics;
        }
        /// <summary>
        /// Pridobi podatke o prodajah
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardSalesStatistics Get(SqlCommand command)
        {
            // Runs the same query and mapping as GetSalesStatistics and returns the same shape.
            List<DashboardSale> sales = new List<DashboardSale>();

            command.CommandText =
                @"SELECT DISTINCT TOP 10 name, SUM(amount) AS amount, product.code AS product_code FROM document_head
	                                    LEFT JOIN document_position ON document_position.id_document_head = document_head.id
	                                    LEFT JOIN document_position_detail ON document_position.id = document_position_detail.id_document_position
	                                    LEFT JOIN product ON document_position.id_product = product.id
                                    WHERE ((name IS NOT NULL AND amount IS NOT NULL AND close_date IS NOT NULL) AND (DATEDIFF(DAY, close_date, CAST(GETDATE() As Date)) < 30))
                                    GROUP BY name, product.code
                                    ORDER BY SUM(amount) DESC";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    try
                    {
                        sales.Add(new DashboardSale
                        {
                            ProductName = DbCommHelper.GetStringFromReader(reader, "name"),
                            SalesAmount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                            ProductCode = DbCommHelper.GetStringFromReader(reader, "product_code")
                        });
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }

            // The same ascending reorder of the top ten as in GetSalesStatistics.
            List<DashboardSale> topSales = sales.OrderBy(o => o.SalesAmount).ToList();

            DashboardSalesStatistics dashboardSalesStatistics = new DashboardSalesStatistics
            {
                TopSales = topSales,
            };

            return dashboardSalesStatistics;
        }

        /// <summary>
        /// Pridobi statistiko skladiscnih skupin
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardWarehouseGroupStatistics GetWarehouseGroupStatistics(SqlCommand command, int locationGroupId)
        {
            DashboardWarehouseGroupStatistics dashboardWarehouseGroupStatistics = new DashboardWarehouseGroupStatistics();

            // Empty locations are counted by distinct code among locations whose root lies in the
            // group, leaving out every location that holds a stock row above the threshold; two
            // locations sharing a code count once.
            command.CommandText =
                @"SELECT COUNT(*) AS emptyWarehouseGroupLocations FROM (
	                                    SELECT DISTINCT location.code FROM location
	                                    WHERE location.id_location_root IN
		                                    (
			                                    SELECT location.id
			                                    FROM location 
				                                    LEFT JOIN location_group ON location_group.id = location.id_location_group
			                                    WHERE (location.id_location_group = @locationGroupId)
		                                    )
		                                    AND location.id NOT IN 
		                                    (
			                                    SELECT id_location
			                                    FROM stock
				                                    LEFT JOIN location on location.id = id_location
			                                    WHERE amount > @minAmountToCountEmpty
			                                    GROUP BY id_location, location.code
		                                    )
                                        GROUP BY location.code
                                    ) emptyWarehouseGroupLocations";

            // Parameters are cleared and bound again for each of the three queries, since each
            // query replaces the command text.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@locationGroupId", locationGroupId);
            // The threshold is 0 and the test is strictly greater, so any positive amount makes a
            // location full.
            command.Parameters.AddWithValue("@minAmountToCountEmpty", 0);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardWarehouseGroupStatistics.NumEmptyLocationsWarehouseGroup = DbCommHelper.GetIntFromReader(reader, "emptyWarehouseGroupLocations");
                }
            }

            // Mirror of the empty query with IN instead of NOT IN, counting codes with at least
            // one stock row above the threshold.
            command.CommandText =
                @"SELECT COUNT(*) AS fullWarehouseGroupLocations FROM (
	                                    SELECT DISTINCT location.code FROM location
	                                    WHERE location.id_location_root IN
		                                    (
			                                    SELECT DISTINCT location.id
			                                    FROM location 
				                                    LEFT JOIN location_group ON location_group.id = location.id_location_group
			                                    WHERE (location.id_location_group = @locationGroupId)
		                                    )
		                                    AND location.id IN 
		                                    (
			                                    SELECT DISTINCT id_location
			                                    FROM stock
				                                    LEFT JOIN location on location.id = id_location
			                                    WHERE amount > @minAmountToCountEmpty
			                                    GROUP BY id_location, location.code
		                                    )
                                        GROUP BY location.code
                                    ) fullWarehouseGroupLocations";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@locationGroupId", locationGroupId);
            command.Parameters.AddWithValue("@minAmountToCountEmpty", 0);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardWarehouseGroupStatistics.NumFullLocationsWarehouseGroup = DbCommHelper.GetIntFromReader(reader, "fullWarehouseGroupLocations");
                }
            }

            // Name keeps its default when the group id does not exist.
            command.CommandText =
                @"SELECT name FROM location_group WHERE id=@locationGroupId";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@locationGroupId", locationGroupId);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardWarehouseGroupStatistics.Name = DbCommHelper.GetStringFromReader(reader, "name");
                }
            }

            return dashboardWarehouseGroupStatistics;
        }

        /// <summary>
        /// Pridobi statistiko skladisc
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardWarehouseStatistics GetWarehouseStatistics(SqlCommand command, int locationRootId)
        {
            DashboardWarehouseStatistics dashboardWarehouseStatistics = new DashboardWarehouseStatistics();

            // A root id of 0 or below asks for the busiest warehouse, the root with the most stock
            // rows of positive amount. With no such stock the id stays as passed and the counts
            // below run for it.
            if (locationRootId <= 0)
            {

                command.CommandText = @"SELECT TOP 1
                                            l.id_location_root,
                                            COUNT(*) AS row_count
                                        FROM stock s
                                        JOIN location l ON l.id = s.id_location
                                        WHERE s.amount > 0
                                        GROUP BY l.id_location_root
                                        ORDER BY COUNT(*) DESC";

                command.Parameters.Clear();

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        locationRootId = DbCommHelper.GetIntFromReader(reader, "id_location_root");
                    }
                }
            }

            // The same empty/full split as for a group, but for locations directly under one root.
            command.CommandText =
                @"SELECT COUNT(*) AS emptyWarehouseLocations FROM (
	                                    SELECT DISTINCT location.code FROM location
	                                    WHERE location.id_location_root = @locationRootId
		                                    AND location.id NOT IN 
		                                    (
			                                    SELECT DISTINCT id_location
			                                    FROM stock
				                                    LEFT JOIN location on location.id = id_location
			                                    WHERE amount > @minAmountToCountEmpty
			                                    GROUP BY id_location, location.code
		                                    )
                                        GROUP BY location.code
                                    ) emptyWarehouseLocations";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@locationRootId", locationRootId);
            command.Parameters.AddWithValue("@minAmountToCountEmpty", 0);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardWarehouseStatistics.NumEmptyLocationsWarehouse = DbCommHelper.GetIntFromReader(reader, "emptyWarehouseLocations");
                }
            }

            command.CommandText =
                @"SELECT COUNT(*) AS fullWarehouseLocations FROM (
	                                    SELECT DISTINCT location.code FROM location
	                                    WHERE location.id_location_root = @locationRootId
		                                    AND location.id IN 
		                                    (
			                                    SELECT DISTINCT id_location
			                                    FROM stock
				                                    LEFT JOIN location on location.id = id_location
			                                    WHERE amount > @minAmountToCountEmpty
			                                    GROUP BY id_location, location.code
		                                    )
                                        GROUP BY location.code
                                    ) fullWarehouseLocations";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@locationRootId", locationRootId);
            command.Parameters.AddWithValue("@minAmountToCountEmpty", 0);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardWarehouseStatistics.NumFullLocationsWarehouse = DbCommHelper.GetIntFromReader(reader, "fullWarehouseLocations");
                }
            }

            // The name comes from the root location row itself.
            command.CommandText =
                @"SELECT name FROM location WHERE id=@locationRootId";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@locationRootId", locationRootId);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardWarehouseStatistics.Name = DbCommHelper.GetStringFromReader(reader, "name");
                }
            }


            return dashboardWarehouseStatistics;
        }

        /// <summary>
        /// Pridobi statistiko števila dokumentov
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardDocumentNumberStatistics GetDocumentNumberStatistics(SqlCommand command)
        {
            List<DashboardDocumentsByDate> documentsByDate = new List<DashboardDocumentsByDate>();
            DashboardDocumentNumberStatistics dashboardDocumentNumberStatistics = new DashboardDocumentNumberStatistics();
            // The start date is always the Monday of the previous week. For example, on a
            // Wednesday (3) the date goes back 9 days, and on a Sunday (0) it goes back 13 days.
            DateTime currentDate = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7) - 7);

            command.CommandText =
                @"SELECT CAST(close_date As Date) AS close_date, count(*) AS numOfDocuments FROM document_head
                                    WHERE (close_date > @date_from)
                                    GROUP BY CAST(close_date As Date)";
            // The previous Monday's midnight is a strict lower bound for close_date.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@date_from", currentDate);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    try
                    {
                        documentsByDate.Add(new DashboardDocumentsByDate
                        {
                            CloseDate = DbCommHelper.GetDateTimeFromReader(reader, "close_date"),
                            NumOfDocuments = DbCommHelper.GetIntFromReader(reader, "numOfDocuments"),
                        });
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }

            // Adds one entry per day from that Monday to today, 0 where no document closed.
            // CloseDate comes from CAST AS DATE, so it equals currentDate's midnight value. E.g.
            // on a Wednesday this adds 10 entries.
            while (currentDate <= DateTime.Today.Date)
            {
                bool found = false;
                foreach (DashboardDocumentsByDate document in documentsByDate)
                {
                    if (document.CloseDate == currentDate)
                    {
                        // Each date appears at most once in the grouped result, so each day adds
                        // exactly one entry.
                        dashboardDocumentNumberStatistics.NumsOfDocumentsMade.Add(document.NumOfDocuments);
                        found = true;
                    }
                }
                if (!found)
                    dashboardDocumentNumberStatistics.NumsOfDocumentsMade.Add(0);

                currentDate = currentDate.AddDays(1);
            }

            // Zeros pad the list to a multiple of 7 so it ends on a Sunday; the Wednesday example
            // grows from 10 to 14 entries, two full Monday-to-Sunday weeks.
            while (dashboardDocumentNumberStatistics.NumsOfDocumentsMade.Count % 7 != 0)
            {
                dashboardDocumentNumberStatistics.NumsOfDocumentsMade.Add(0);
            }

            return dashboardDocumentNumberStatistics;
        }

        /// <summary>
        /// Pridobi statistiko števila dokumentov - za primerjalni bar chart
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardDocumentNumberStatisticsNew GetDocumentNumberStatisticsNew(SqlCommand command)
        {
            var statistics = new DashboardDocumentNumberStatisticsNew();

            // Izračunaj začetni in končni datum za oba tedna
            DateTime monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7) - 7);
            // monday and sunday bound the previous week; mondayPast and sundayPast are the Monday
            // and Sunday of the current week. E.g. on a Wednesday monday lies 9 days back and
            // sundayPast 4 days ahead.
            DateTime sunday = monday.AddDays(6);
            DateTime mondayPast = sunday.AddDays(1);
            DateTime sundayPast = mondayPast.AddDays(6);

            // Priprava ene SQL poizvedbe za obe obdobji
            command.CommandText = @"
                SELECT CAST(close_date AS DATE) AS close_date, COUNT(*) AS numOfDocuments
                FROM document_head
                WHERE close_date >= @startDate AND close_date <= @endDate
                GROUP BY CAST(close_date AS DATE);
            ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@startDate", monday);
            // One query covers both weeks, from the previous Monday to midnight of the current
            // Sunday.
            command.Parameters.AddWithValue("@endDate", sundayPast);

            // Tuples hold each date's count until it is sorted into one of the two weeks.
            var allDocumentsByDate = new List<(DateTime closeDate, int count)>();

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    allDocumentsByDate.Add((
                        DbCommHelper.GetDateTimeFromReader(reader, "close_date"),
                        DbCommHelper.GetIntFromReader(reader, "numOfDocuments")
                    ));
                }
            }

            // Razporedi obe obdobji v ločena dictionary-a
            var thisWeekCounts = new Dictionary<int, int>();
            var pastWeekCounts = new Dictionary<int, int>();
            // All seven days start at 0, so a day with no documents still appears in the output.
            for (int i = 1; i <= 7; i++)
            {
                thisWeekCounts[i] = 0;
                pastWeekCounts[i] = 0;
            }

            foreach (var (closeDate, number) in allDocumentsByDate)
            {
                // DayOfWeek gives Sunday as 0, so it moves to 7, giving keys Monday = 1 through
                // Sunday = 7.
                int dayOfWeek = ((int)closeDate.DayOfWeek == 0 ? 7 : (int)closeDate.DayOfWeek); // 1 = Pon, 7 = Ned

                // Dates in the previous week go into thisWeekCounts, dates in the current week
                // into pastWeekCounts.
                if (closeDate >= monday && closeDate <= sunday)
                    thisWeekCounts[dayOfWeek] += number;
                else if (closeDate >= mondayPast && closeDate <= sundayPast)
                    pastWeekCounts[dayOfWeek] += number;
            }

            // Poln rezultat
            var dayNames = new Dictionary<int, string>
            {
                { 1, "Pon" }, { 2, "Tor" }, { 3, "Sre" }, { 4, "Čet" }, { 5, "Pet" }, { 6, "Sob" }, { 7, "Ned" }
            };

            for (int i = 1; i <= 7; i++)
            {
                // The crossed assignment puts the previous week into PastWeek and the current week
                // into ThisWeek, so the output fields match their names; SortIndex keeps Monday
                // first.
                statistics.DocumentsTest.Add(new DashboardDocumentCountByDay
                {
                    DayOfTheWeek = dayNames[i],
                    PastWeek = thisWeekCounts[i],
                    ThisWeek = pastWeekCounts[i],
                    SortIndex = i
                });
            }

            return statistics;
        }

        /// <summary>
        /// Pridobi statistiko razlik med količinami v skladiščih in v nalogah
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardOrderStockDifferenceStatistics GetOrderStockDifferenceStatistics(SqlCommand command)
        {
            List<DashboardOrderStockDifference> orderStockDifferences = new List<DashboardOrderStockDifference>();
            DashboardOrderStockDifferenceStatistics dashboardOrderStockDifferenceStatistics = new DashboardOrderStockDifferenceStatistics();

            // For each product and source location on picking heads with status 101 whose document
            // type requires a source location, this gives stock on hand there minus the summed
            // ordered amount. ISNULL treats missing stock as 0, e.g. 5 on hand and 8 ordered gives
            // -3, and the ascending sort puts the largest shortfalls first.
            command.CommandText =
                @"SELECT product.name AS product_name,
	                                    picking_position.id_product AS product_id,
	                                    location.name AS location_name,
	                                    ISNULL((SELECT SUM(amount) FROM stock WHERE id_location=picking_head.id_location_from AND id_product=picking_position.id_product), 0)
			                                    - SUM(picking_position_detail.ordered_amount) AS amount_difference
	                                    FROM picking_head
		                                    LEFT JOIN picking_position ON id_picking_head = picking_head.id
		                                    LEFT JOIN picking_position_detail ON id_picking_position = picking_position.id
		                                    LEFT JOIN product ON product.id = picking_position.id_product
		                                    LEFT JOIN location ON location.id = picking_head.id_location_from
		                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = id_document_erp_setting
		                                    LEFT JOIN document_type ON document_type.id = document_erp_setting.id_document_type
                                    WHERE (picking_head.id_status=101) AND (document_type.location_from_required = 1)
                                    GROUP BY product.name, picking_position.id_product, location.name, picking_head.id_location_from
                                    ORDER BY amount_difference asc";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    orderStockDifferences.Add(new DashboardOrderStockDifference
                    {
                        ProductName = DbCommHelper.GetStringFromReader(reader, "product_name"),
                        LocationName = DbCommHelper.GetStringFromReader(reader, "location_name"),
                        AmountDifference = DbCommHelper.GetDecimalFromReader(reader, "amount_difference"),
                    });
                }
            }

            dashboardOrderStockDifferenceStatistics.OrderStockDifferences = orderStockDifferences;

            return dashboardOrderStockDifferenceStatistics;
        }

        /// <summary>
        /// Pridobi statistiko po dokumentih po datumih
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardDocumentIntervalStatistics GetDocumentIntervalStatistics(SqlCommand command)
        {
            DashboardDocumentIntervalStatistics dashboardDocumentIntervalStatistics = new DashboardDocumentIntervalStatistics();

            command.Parameters.Clear();
            // Busiest single day in the last three months. With no documents in that window there
            // is no row and the fields keep their defaults.
            command.CommandText =
                @"SELECT TOP 1 COUNT(*) document_per_day, CAST(close_date AS DATE) event_date
                                    FROM document_head
                                    WHERE close_date > DATEADD(M, -3, GETDATE()) 
                                    GROUP BY CAST(close_date AS DATE) 
                                    ORDER BY document_per_day DESC";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardDocumentIntervalStatistics.RecordNumberInOneDay = DbCommHelper.GetIntFromReader(reader, "document_per_day");
                    // The date goes out as yyyy-MM-dd text, or null when the column is NULL.
                    dashboardDocumentIntervalStatistics.DateOfRecord = DbCommHelper.GetDateTimeNullableFromReader(reader, "event_date")?.ToString("yyyy-MM-dd");
                }
            }

            command.Parameters.Clear();
            // AVG over int counts is itself an int, e.g. days with 1, 2 and 2 documents give 1.
            // Days with no documents have no row, so they do not lower the average.
            command.CommandText =
                @"SELECT Avg(documents.document_per_day) average
                                    FROM   (
		                                    select count(*) document_per_day from document_head where close_date > DATEADD(M, -3, GETDATE()) group by cast(close_date as date) 
		                                    ) as documents";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardDocumentIntervalStatistics.NumberAverageDaily = DbCommHelper.GetIntFromReader(reader, "average");
                }
            }

            command.Parameters.Clear();
            command.CommandText =
                @"SELECT COUNT(id) this_day
                                    FROM document_head WHERE CAST(close_date AS DATE) = CAST(GETDATE() AS DATE)";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // CAST to DATE on both sides counts documents closed today at any time of day.
                    dashboardDocumentIntervalStatistics.NumberToday = DbCommHelper.GetIntFromReader(reader, "this_day");
                }
            }

            command.Parameters.Clear();
            // The mode is the daily count that occurs on the most days in the window; ties go to
            // whichever row SQL Server returns first.
            command.CommandText =
                @"SELECT TOP 1 documents.document_per_day modus
                                    FROM   (
		                                    select count(*) document_per_day from document_head 
		                                    where close_date > DATEADD(M, -3, GETDATE()) group by cast(close_date as date)
		                                    ) as documents
                                    GROUP  BY documents.document_per_day
                                    ORDER  BY COUNT(*) DESC";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardDocumentIntervalStatistics.NumberModus = DbCommHelper.GetIntFromReader(reader, "modus");
                }
            }

            command.Parameters.Clear();
            // Current calendar month, matched on both month and year of close_date.
            command.CommandText =
                @"SELECT COUNT(id) this_month
                                    FROM document_head WHERE MONTH(close_date) = MONTH(GETDATE()) AND YEAR(close_date) = YEAR(GETDATE())";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardDocumentIntervalStatistics.NumberThisMonth = DbCommHelper.GetIntFromReader(reader, "this_month");
                }
            }

            command.Parameters.Clear();
            // NumberAverageMonthly receives the total of the previous calendar month; in January
            // DATEADD moves to December, and YEAR moves back with it.
            command.CommandText =
                @"SELECT COUNT(id) average_month
                                    FROM document_head WHERE MONTH(close_date) = MONTH(DATEADD(M, -1, GETDATE())) AND YEAR(close_date) = YEAR(DATEADD(M, -1, GETDATE()))";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardDocumentIntervalStatistics.NumberAverageMonthly = DbCommHelper.GetIntFromReader(reader, "average_month");
                }
            }

            command.Parameters.Clear();
            command.CommandText =
                @"SELECT COUNT(id) this_year
                                    FROM document_head WHERE YEAR(close_date) = YEAR(GETDATE())";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardDocumentIntervalStatistics.NumberThisYear = DbCommHelper.GetIntFromReader(reader, "this_year");
                }
            }

            command.Parameters.Clear();
            // NumberAverageYearly receives the total of the previous calendar year.
            command.CommandText =
                @"SELECT COUNT(id) average_year
                                    FROM document_head WHERE YEAR(close_date) = YEAR(GETDATE()) - 1";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    dashboardDocumentIntervalStatistics.NumberAverageYearly = DbCommHelper.GetIntFromReader(reader, "average_year");
                }
            }

            return dashboardDocumentIntervalStatistics;
        }

        #endregion

        /// <summary>
        /// Called by GetDashboardSettings when dashboard_setting is empty, to create the row that
        /// later reads and updates use.
        /// </summary>
        public bool SetDefaultDashboardSettings(SqlCommand command)
        {
            // Creates row id 0 from the data: the most frequent id_location_from in document_head
            // becomes the warehouse, and that location's group becomes the group. With no
            // documents both subqueries give NULL. The repeated subquery must stay identical to
            // the first so both values refer to the same warehouse.
            command.CommandText =
                @"INSERT INTO dashboard_setting (id, selected_warehouse_id, selected_warehouse_group_id, view_warehouse_warehouse_group, product_expiring_percent) VALUES
                                    (@id,
                                    (SELECT TOP(1) id_location_from AS most_common_warehouse FROM document_head
	                                    GROUP BY id_location_from
	                                    ORDER BY COUNT(id_location_from) DESC),
                                    (SELECT id_location_group AS selected_warehouse_group_id FROM location WHERE id=(SELECT TOP(1) id_location_from AS most_common_warehouse FROM document_head
	                                    GROUP BY id_location_from
	                                    ORDER BY COUNT(id_location_from) DESC)),
                                    @viewWarehouseWarehouseGroup,
                                    @productExpiringPercent)";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", 0);
            command.Parameters.AddWithValue("@viewWarehouseWarehouseGroup", 0);
            // Defaults: view mode 0 and a 30 percent expiry threshold.
            command.Parameters.AddWithValue("@productExpiringPercent", 30);
            command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Pridobi nastavitve za dashboard
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DashboardSetting GetDashboardSettings(SqlCommand command)
        {
            DashboardSetting dashboardSetting = new DashboardSetting();

            command.Parameters.Clear();

            command.CommandText =
                @"SELECT COUNT(*) FROM dashboard_setting";

            // COUNT(*) returns an int, so the direct cast holds.
            int count = (int)command.ExecuteScalar();

            if (count == 0)
            {
                // Seeds the table on first read so that the SELECT below finds a row.
                SetDefaultDashboardSettings(command);
            }

            command.Parameters.Clear();

            command.CommandText =
                @"SELECT * FROM dashboard_setting";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // With several rows the last one read wins.
                while (reader.Read())
                {
                    DashboardSetting ds = new DashboardSetting
                    {
                        SelectedWarehouseId = DbCommHelper.GetIntNullableFromReader(reader, "selected_warehouse_id"),
                        SelectedWarehouseGroupId = DbCommHelper.GetIntNullableFromReader(reader, "selected_warehouse_group_id"),
                        ViewWarehouseWarehouseGroup = DbCommHelper.GetIntNullableFromReader(reader, "view_warehouse_warehouse_group"),
                        ProductExpiringPercent = DbCommHelper.GetIntNullableFromReader(reader, "product_expiring_percent"),
                    };
                    dashboardSetting = ds;
                }
            }
            return dashboardSetting;
        }

        /// <summary>
        /// Shrani nastavitve za dashboard
        /// </summary>
        /// <param name="command"></param>
        /// <param name="dashboardSetting"></param>
        /// <returns></returns>
        public bool UpdateDashboardSettings(SqlCommand command, DashboardSetting dashboardSetting)
        {
            command.CommandText =
                @"UPDATE dashboard_setting
                                    SET selected_warehouse_id = @selectedWarehouseId, selected_warehouse_group_id = @selectedWarehouseGroupId, view_warehouse_warehouse_group = @viewWarehouseWarehouseGroup, product_expiring_percent = @productExpiringPercent
                                    WHERE id = @id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@selectedWarehouseId", dashboardSetting.SelectedWarehouseId ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@selectedWarehouseGroupId", dashboardSetting.SelectedWarehouseGroupId ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@viewWarehouseWarehouseGroup", dashboardSetting.ViewWarehouseWarehouseGroup ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@productExpiringPercent", dashboardSetting.ProductExpiringPercent ?? (object)DBNull.Value);
            // Only row 0, the one SetDefaultDashboardSettings creates, is updated; if it is
            // missing nothing changes and true is still returned.
            command.Parameters.AddWithValue("@id", 0);

            command.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Insert hash into database
        /// </summary>
        /// <param name="hash"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool InsertHash(string hash, SqlCommand command)
        {
            string guid = GetGuid(command);
            // A hash is checked against the company GUID, so without one nothing is stored.
            if (string.IsNullOrWhiteSpace(guid))
            {
                Log.Error("InsertHash - Invalid guid");
                return false;
            }

            // GetLicenseType returns -1 for a hash it cannot accept.
            int type = ActivationFunctions.GetLicenseType(guid, hash, command);

            if (type == -1)
            {
                Log.Error("InsertHash - Invalid License - Hash: " + hash);
                return false;
            }

            // Storage and the one-environment-license rule live in InsertLicense.
            return InsertLicense(command, hash, type);
        }

        /// <summary>
        /// Stores a hash that InsertHash has already checked, under the type it decoded to.
        /// </summary>
        private bool InsertLicense(SqlCommand command, string hash, int type)
        {
            try
            {
                // Environment licenses are kept to one row in hash_table. If exactly one row of
                // type 0 or 1 exists, it is overwritten with the new hash, type and time; two or
                // more make the call return false; none falls through to a normal insert. Other
                // types are always inserted.
                if (type == (int)EnumLicenseType.TEST || type == (int)EnumLicenseType.PRODUCTION)
                {
                    command.CommandText = "SELECT COUNT(*) FROM hash_table WHERE type IN (0, 1)";
                    command.Parameters.Clear();
                    int count = (int)command.ExecuteScalar();

                    if (count > 1)
                    {
                        Log.Error(" InsertHash - there are multiple environment licenses");
                        return false;
                    }
                    else if (count == 1)
                    {
                        command.CommandText = @"
                            UPDATE hash_table SET 
	                            type=@type , 
	                            hash=@hash ,
	                            timestamp=@timestamp 
                            WHERE type IN (0, 1) ";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@type", type);
                        command.Parameters.AddWithValue("@hash", hash);
                        command.Parameters.AddWithValue("@timestamp", DateTime.Now);

                        command.ExecuteNonQuery();

                        Log.Information("Replacing enviromnet hash: " + hash);
                        return true;
                    }
                }
                command.CommandText = "INSERT INTO hash_table (type, hash, timestamp) VALUES (@type, @hash, @timestamp)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@type", type);
                command.Parameters.AddWithValue("@hash", hash);
                command.Parameters.AddWithValue("@timestamp", DateTime.Now);

                command.ExecuteNonQuery();

                Log.Information("Inserting hash: " + hash);

                return true;
            }
            catch (SqlException ex)
            {
                Log.Error("InsertLicense - hash: " + hash + " - " + ex.Message);

                // 2601 and 2627 are SQL Server's duplicate-key errors for a unique index and a
                // unique constraint, so a hash already in hash_table becomes a readable message;
                // other SQL errors are thrown again. Exceptions that are not SqlException are not
                // caught here.
                if (ex.Number == 2601 || ex.Number == 2627)
                {
                    throw new Exception("License has already been activated. (License: " + hash + ")");
                }
                else throw ex;   
            }
        }


        /// <summary>
        /// Delete requested hash
        /// </summary>
        /// <param name="hash"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool DeleteHash(string hash, SqlCommand command)
        {
            try
            {
                // Removes every row with this hash; an unknown hash deletes nothing but is still
                // logged and returns true.
                command.CommandText = "DELETE FROM hash_table WHERE hash = @hash";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@hash", hash);

                command.ExecuteNonQuery();

                Log.Information("Deleted hash: " + hash);
            }
            catch (Exception ex)
            {
                // Failures are logged and reported as false instead of being thrown.
                Log.Error("DeleteHash - hash: " + hash + " - " + ex.Message);
                return false;
            }

            return true;
        }
    }
}
#endregion
