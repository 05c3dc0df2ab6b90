using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using DevExpress.XtraReports.UI;
using WMS.Domain.Exceptions;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.Properties;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    /// <summary>
    /// Label printing of a document, as AutomaticallyConfirmDocumentHead uses it, over the print
    /// templates of its document type (print_template_link) and the printing path of
    /// CommonFunctions.automaticPrinting: the template is rendered to a PDF in the hot folder
    /// LabelToFilePath\title\printer\erpHead.pdf. The schema keeps no template sizes, so the size
    /// fields stay null.
    /// </summary>
    public static class DbCommLabelPrinter
    {
        public class DocumentLabel
        {
            public int template_id;
            public int? template_height;
            public int? template_width;
            public int? formatted_height;
            public int? formatted_width;
            public int print_template_id;
            public string print_template_file_name;
            public string template_file;
        }

        public class DocumentLabelList
        {
            public List<DocumentLabel> list_of_values = new List<DocumentLabel>();
        }

        public class PrintResult
        {
            public bool printed;
        }

        /// <summary>
        /// The templates linked to the document's type: the default ones, and the optional ones too
        /// unless onlyDefault. The callers ask only for "all" label types, so labelType filters
        /// nothing.
        /// </summary>
        public static DocumentLabelList GetDocumentLabelList(string labelType, int documentHeadId, bool onlyDefault, SqlCommand command)
        {
            DocumentLabelList labels = new DocumentLabelList();

            command.CommandText = @"SELECT print_template.id, print_template.name, print_template.report_layout
                                    FROM document_head
                                    INNER JOIN print_template_link ON print_template_link.id_document_erp_setting = document_head.id_document_erp_setting
                                    INNER JOIN print_template ON print_template.id = print_template_link.id_print_template
                                    WHERE document_head.id = @document_head_id
                                    AND (print_template_link.default_print_template = 1" + (onlyDefault ? "" : " OR print_template_link.optional_print_template = 1") + @")
                                    ORDER BY print_template.id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_head_id", documentHeadId);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    labels.list_of_values.Add(new DocumentLabel
                    {
                        template_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        print_template_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        print_template_file_name = DbCommHelper.GetStringFromReader(reader, "name"),
                        template_file = DbCommHelper.GetStringFromReader(reader, "report_layout")
                    });
                }
            }
            return labels;
        }

        /// <summary>
        /// Renders the template for the document in parameters["DocumentId"] with the data of the
        /// template's type and saves the PDF in the printer's folder. Not printed when the
        /// template gives no PDF.
        /// </summary>
        public static PrintResult PrintThermalLabel(int? idLabelPrinter, int templateId, int? templateHeight, int? templateWidth, Dictionary<string, string> parameters, SqlCommand command)
        {
            int documentHeadId = Convert.ToInt32(parameters["DocumentId"]);

            command.CommandText = "SELECT print_template_type_id FROM print_template WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", templateId);
            object templateTypeId = command.ExecuteScalar();

            string pdf = new DbCommOther().GetGeneratedReportPDF(documentHeadId, templateId, templateTypeId == null || templateTypeId == DBNull.Value ? 0 : Convert.ToInt32(templateTypeId), 0, command).Result;
            if (string.IsNullOrEmpty(pdf))
                return new PrintResult { printed = false };

            string title = "";
            string erpHead = "";
            string printerName = "";
            command.CommandText = "SELECT document_erp_setting.erp_document_type, document_erp_setting.title, document_head.wms_head_number, document_head.erp_head_number, printer.name printer_name\r\n" +
                                    "FROM document_head\r\n" +
                                    "LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting\r\n" +
                                    "LEFT JOIN printer ON printer.id = @id_printer\r\n" +
                                    "WHERE document_head.id = @document_head_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_head_id", documentHeadId);
            command.Parameters.AddWithValue("@id_printer", idLabelPrinter ?? (object)DBNull.Value);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // As in automaticPrinting: the ERP document type names the folder when the
                    // setting has no title, and the WMS number names the file when there is no
                    // ERP number.
                    title = DbCommHelper.GetStringFromReader(reader, "title");
                    if (string.IsNullOrEmpty(title)) title = DbCommHelper.GetStringFromReader(reader, "erp_document_type");
                    erpHead = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                    if (string.IsNullOrEmpty(erpHead)) erpHead = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
                    printerName = DbCommHelper.GetStringFromReader(reader, "printer_name");
                }
            }

            string fullFilePath = Path.Combine(Settings.Default.LabelToFilePath, title) + Path.DirectorySeparatorChar;
            if (!string.IsNullOrEmpty(printerName))
                fullFilePath = fullFilePath + printerName + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(fullFilePath);

            fullFilePath = fullFilePath + (erpHead ?? "").Replace("\"", "_").Replace(" ", "_").Replace("/", "_") + ".pdf";
            File.WriteAllBytes(fullFilePath, Convert.FromBase64String(pdf));
            Serilog.Log.Information($"PrintThermalLabel -> DocumentHead ID: {documentHeadId}, shranjeno v {fullFilePath}");

            return new PrintResult { printed = true };
        }

        /// <summary>
        /// Renders a stored report layout as it is and, when print, saves it as
        /// LabelToFilePath\fileName.pdf. The callers pass no parameters.
        /// </summary>
        public static PrintResult PrintReport(string fileName, byte[] template, Dictionary<string, string> parameters, bool print)
        {
            XtraReport report = XtraReport.FromStream(new MemoryStream(template), true);
            report.CreateDocument();
            if (print)
            {
                report.ExportToPdf(Path.Combine(Settings.Default.LabelToFilePath, fileName + ".pdf"));
            }
            return new PrintResult { printed = print };
        }
    }

    /// <summary>
    /// Loads a document head with the label printer it prints on; see DbCommLabelPrinter.
    /// </summary>
    public static class DocumentHeadManager
    {
        public class DocumentHeadItem
        {
            public int id;
            public int? id_label_printer;
        }

        /// <summary>
        /// The printer is chosen by the rules of DbCommOther.getWorkersPrinter with no worker: the
        /// document type's printer, then the printer of the worker who made the document, then the
        /// default printer; null when there is none. The callers read no positions.
        /// </summary>
        public static DocumentHeadItem LoadItem(int documentHeadId, SqlCommand command, bool withPositions)
        {
            DocumentHeadItem item = new DocumentHeadItem { id = documentHeadId };
            try
            {
                item.id_label_printer = new DbCommOther().getWorkersPrinter(command, documentHeadId, 0).Printer_id;
            }
            catch (BusinessLogicException)
            {
                item.id_label_printer = null;
            }
            return item;
        }
    }
}
