/*
 * Tests two parts of the web service directly, without the host, against a database built once for
 * the class. LabelAndUpdateDatabase runs the schema script for wms_labels_test before any test
 * runs. The tests open their own connections and drive one command through the Scalar helper. One
 * test checks that the schema update registers each permission type once, even when run twice. The
 * other checks which print templates count as a document's labels.
 */
extern alias webservice;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using WMS.Domain;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;
using DbCommLabelPrinter = webservice::WMS.WebService.Android.DatabaseClasses.DbCommLabelPrinter;
using UpdateMethods = webservice::WMS.WebService.Manager.BusinessLogic.UpdateMethods;

namespace WMS.Tests.WebService
{
    // A database of its own, created once with WMS.WebService/Database/create.sh.
    public sealed class LabelAndUpdateDatabase
    {
        public readonly string ConnectionString = "Server=127.0.0.1;Database=wms_labels_test;Uid=postgres;Pwd=postgres";

        public LabelAndUpdateDatabase()
        {
            // Walks up from the test binaries' folder until a parent holds the WMS.WebService
            // folder, where the script lives.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "WMS.WebService"))) dir = Path.GetDirectoryName(dir);
            var p = Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(dir, "WMS.WebService/Database/create.sh") + "\" wms_labels_test") { UseShellExecute = false });
            p.WaitForExit();
            // A non-zero exit fails the fixture, so no test runs on a half-built database.
            Assert.Equal(0, p.ExitCode);
        }
    }

    public class LabelAndUpdateTests : IClassFixture<LabelAndUpdateDatabase>
    {
        readonly LabelAndUpdateDatabase db;
        public LabelAndUpdateTests(LabelAndUpdateDatabase db) { this.db = db; }

        static object Scalar(SqlCommand command, string sql, params object[] values)
        {
            command.Parameters.Clear();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command.ExecuteScalar();
        }

        [Fact]
        public void UpdateDatabaseRegistersEveryPermissionTypeOnce()
        {
            // The expected set is every public static field of IFC.PERMISSION_TYPE, read as an
            // int.
            int[] ids = typeof(IFC.PERMISSION_TYPE).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (int)f.GetValue(null)).ToArray();

            Assert.True(new UpdateMethods().UpdateDatabase(db.ConnectionString).success);
            // The second run checks that the update can repeat. The row count below must still
            // equal the field count, with no duplicates.
            Assert.True(new UpdateMethods().UpdateDatabase(db.ConnectionString).success);

            using (var connection = new SqlConnection(db.ConnectionString))
            using (var command = new SqlCommand("", connection))
            {
                connection.Open();
                Assert.Equal(ids.Length, Convert.ToInt32(Scalar(command, "SELECT COUNT(*) FROM permission_type")));
                // The row for ALLOW_SSCC_BREAKDOWN must have allow_bit 1 and carry the field's
                // name as its description.
                Assert.Equal("ALLOW_SSCC_BREAKDOWN", Scalar(command, "SELECT description FROM permission_type WHERE id = @p0 AND allow_bit = 1", IFC.PERMISSION_TYPE.ALLOW_SSCC_BREAKDOWN));
            }
        }

        [Fact]
        public void DocumentLabelsAreTheTemplatesLinkedToTheDocumentType()
        {
            using (var connection = new SqlConnection(db.ConnectionString))
            using (var command = new SqlCommand("", connection))
            {
                connection.Open();
                // 9901 is the type id used by both the head and the links. No document_erp_setting
                // row is inserted for it.
                int head = Convert.ToInt32(Scalar(command, "INSERT INTO document_head (id_document_erp_setting, wms_head_number) OUTPUT INSERTED.id VALUES (@p0, @p1)", 9901, "LBL-1"));
                int[] templates = new int[3];
                for (int i = 0; i < 3; i++)
                    templates[i] = Convert.ToInt32(Scalar(command, "INSERT INTO print_template (name, report_layout, print_template_type_id) OUTPUT INSERTED.id VALUES (@p0, @p1, 4)", "T" + i, "layout" + i));
                // default, optional, and linked with neither flag
                Scalar(command, "INSERT INTO print_template_link (id_document_erp_setting, id_print_template, default_print_template, optional_print_template) VALUES (@p0, @p1, 1, 0), (@p0, @p2, 0, 1), (@p0, @p3, 0, 0)", 9901, templates[0], templates[1], templates[2]);

                // With false, the list holds the default and the optional template in link order
                // and leaves out the one linked with neither flag. A label's file name is the
                // template's name, and its template file is the report_layout.
                var all = DbCommLabelPrinter.GetDocumentLabelList("all", head, false, command).list_of_values;
                Assert.Equal(new[] { templates[0], templates[1] }, all.Select(l => l.template_id));
                Assert.Equal(new[] { "T0", "layout0" }, new[] { all[0].print_template_file_name, all[0].template_file });
                // With true, only the default-linked template comes back.
                Assert.Equal(new[] { templates[0] }, DbCommLabelPrinter.GetDocumentLabelList("all", head, true, command).list_of_values.Select(l => l.template_id));
            }
        }
    }
}
