using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace WMS.WebService.Android.DatabaseClasses
{
    /// <summary>
    /// Label printers (thermal and report printers) of a document, as AutomaticallyConfirmDocumentHead
    /// uses them. The first commit holds neither their tables nor their printing code, so the
    /// members throw NotImplementedException; the caller runs them in a background task.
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

        public static DocumentLabelList GetDocumentLabelList(string labelType, int documentHeadId, bool onlyDefault, SqlCommand command)
        {
            throw new NotImplementedException();
        }

        public static PrintResult PrintThermalLabel(int? idLabelPrinter, int templateId, int? templateHeight, int? templateWidth, Dictionary<string, string> parameters, SqlCommand command)
        {
            throw new NotImplementedException();
        }

        public static PrintResult PrintReport(string fileName, byte[] template, Dictionary<string, string> parameters, bool print)
        {
            throw new NotImplementedException();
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

        public static DocumentHeadItem LoadItem(int documentHeadId, SqlCommand command, bool withPositions)
        {
            throw new NotImplementedException();
        }
    }
}
