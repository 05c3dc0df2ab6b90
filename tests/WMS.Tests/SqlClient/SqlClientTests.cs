extern alias webservice;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using WMS.Domain.Manager.Internal;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;
using CommonFunctions = webservice::WMS.WebService.SupportClasses.CommonFunctions;
using DatabaseAccess = webservice::WMS.WebService.Android.BusinessLogic.DocumentHeadMethods.DatabaseAccess;
using DbCommPickingHead = webservice::WMS.WebService.Manager.DatabaseClasses.DbCommPickingHead;
using DbCommPosition = webservice::WMS.WebService.Android.DatabaseClasses.DbCommPosition;
using DbCommStock = webservice::WMS.WebService.Android.DatabaseClasses.DbCommStock;

namespace WMS.Tests.SqlClient
{
    // Creates the database once with 002_WMSWebService/Database/create.sh.
    public sealed class SqlClientDatabase
    {
        public const string Name = "wms_sqlclient_test";
        public readonly string ConnectionString = "Server=127.0.0.1;Database=" + Name + ";Uid=postgres;Pwd=postgres";

        public SqlClientDatabase()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "002_WMSWebService"))) dir = Path.GetDirectoryName(dir);
            var p = Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(dir, "002_WMSWebService/Database/create.sh") + "\" " + Name) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }
    }

    public class SqlClientTests : IClassFixture<SqlClientDatabase>
    {
        readonly SqlClientDatabase db;
        public SqlClientTests(SqlClientDatabase db) { this.db = db; }

        SqlConnection Open()
        {
            var c = new SqlConnection(db.ConnectionString);
            c.Open();
            return c;
        }

        static int Insert(SqlCommand command, string sql)
        {
            command.Parameters.Clear();
            command.CommandText = sql + " SELECT SCOPE_IDENTITY()";
            return Convert.ToInt32(command.ExecuteScalar());
        }

        [Fact]
        public void TransactionIdComesFromTheStoredProcedure()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                long first = CommonFunctions.GetTransactionId(1, command);
                long second = CommonFunctions.GetTransactionId(1, command);

                Assert.True(second > first);
                Assert.Equal(CommandType.Text, command.CommandType);
            }
        }

        [Fact]
        public void DocumentNoteMergeInsertsThenUpdatesTheSameRow()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                var inserted = DatabaseAccess.mergeDocumentNote(command, 501, 1, "late");
                var updated = DatabaseAccess.mergeDocumentNote(command, 501, 1, "box damaged");

                Assert.Equal(inserted.id, updated.id);
                Assert.Equal("box damaged", updated.message);
            }
        }

        [Fact]
        public void NewSerialIdComesFromInsertOutput()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                int id = new DbCommStock().getOrInsertSerial(command, 7, "LOT-7", null, null, 1, false);

                command.CommandText = "SELECT serial FROM product_serial WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", id);
                Assert.Equal("LOT-7", command.ExecuteScalar());
                Assert.Equal(id, new DbCommStock().getOrInsertSerial(command, 7, "LOT-7", null, null, 1, false));
            }
        }

        [Fact]
        public void DocumentWithAPalletIsFoundThroughTopAndNolock()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                int sscc = Insert(command, "INSERT INTO sscc (code) VALUES ('00012345');");
                int stock = Insert(command, "INSERT INTO stock (amount, id_sscc) VALUES (1, " + sscc + ");");
                int head = Insert(command, "INSERT INTO document_head (wms_head_number) VALUES ('T-1');");
                int position = Insert(command, "INSERT INTO document_position (id_document_head) VALUES (" + head + ");");
                Insert(command, "INSERT INTO document_position_detail (id_document_position, id_stock_to) VALUES (" + position + ", " + stock + ");");

                Assert.True(DatabaseAccess.checkIfDocumentHasSscc(head, command));
                Assert.False(DatabaseAccess.checkIfDocumentHasSscc(head + 1000, command));
            }
        }

        [Fact]
        public void PositionsCarryTheirLastDetailThroughOuterApply()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                int head = Insert(command, "INSERT INTO document_head (wms_head_number) VALUES ('T-2');");
                int scanned = Insert(command, "INSERT INTO document_position (id_document_head, id_product) VALUES (" + head + ", 3);");
                int empty = Insert(command, "INSERT INTO document_position (id_document_head, id_product) VALUES (" + head + ", 4);");
                Insert(command, "INSERT INTO document_position_detail (id_document_position, idt) VALUES (" + scanned + ", 5), (" + scanned + ", 9);");

                var positions = new DbCommPosition().getPositionListByProductId(command, head, null);

                Assert.Equal(new int?[] { scanned, empty }, positions.ConvertAll(p => p.id));
                Assert.Equal(9, positions[0].document_position_detail_idt);
                Assert.Null(positions[1].document_position_detail_idt);
            }
        }

        [Fact]
        public void PickingOrderIsWrittenThroughATempTable()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                int a = Insert(command, "INSERT INTO picking_head (erp_head, sort_order) VALUES ('A', 1);");
                int b = Insert(command, "INSERT INTO picking_head (erp_head, sort_order) VALUES ('B', 2);");
                var order = new ObjectSortOrderList { objectList = new List<ObjectSortOrder> {
                    new ObjectSortOrder { objectId = a, sortOrder = 20 }, new ObjectSortOrder { objectId = b, sortOrder = 10 } } };

                Assert.True(new DbCommPickingHead().SetPickingDocumentsOrder(order, connection, command));

                command.CommandText = "SELECT sort_order FROM picking_head WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", b);
                Assert.Equal(10, Convert.ToInt32(command.ExecuteScalar()));
            }
        }
    }
}
