/*
 * Tests the web service's stock, transfer, compare, production, delegation, worker and picking
 * logic directly against one database that WebServiceDatabase builds for the whole class. Each
 * test opens its own connection, drives a single command through Scalar, and inserts rows under
 * codes of its own, so tests sharing the database don't see each other's data. Some methods under
 * test take the command and run on the test's connection. Others take the connection string and
 * open their own, so their setup connection is closed before the call and a new one is opened to
 * check the result.
 */
extern alias webservice;
using System;
using System.Diagnostics;
using System.IO;
using WMS.Domain.Android.Request;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;
using DbCommStock = webservice::WMS.WebService.Android.DatabaseClasses.DbCommStock;
using StockTransferMethods = webservice::WMS.WebService.Android.BusinessLogic.StockTransferMethods;

namespace WMS.Tests.WebService
{
    // Creates the database once with WMS.WebService/Database/create.sh.
    public sealed class WebServiceDatabase
    {
        public const string Name = "wms_webservice_test";
        public readonly string ConnectionString = "Server=127.0.0.1;Database=" + Name + ";Uid=postgres;Pwd=postgres";

        public WebServiceDatabase()
        {
            // Walks up from the test binaries until a parent folder holds WMS.WebService, then
            // runs its create.sh with the database name.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "WMS.WebService"))) dir = Path.GetDirectoryName(dir);
            var p = Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(dir, "WMS.WebService/Database/create.sh") + "\" " + Name) { UseShellExecute = false });
            p.WaitForExit();
            // A failing script fails the fixture, so no test runs on a half-built database.
            Assert.Equal(0, p.ExitCode);
        }
    }

    public class WebServiceTests : IClassFixture<WebServiceDatabase>
    {
        readonly WebServiceDatabase db;
        public WebServiceTests(WebServiceDatabase db) { this.db = db; }

        /// <summary>
        /// Returns an open connection that the caller must dispose, as every test does with using.
        /// </summary>
        SqlConnection Open()
        {
            var c = new SqlConnection(db.ConnectionString);
            c.Open();
            return c;
        }

        static object Scalar(SqlCommand command, string sql, params object[] values)
        {
            command.Parameters.Clear();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command.ExecuteScalar();
        }

        // A product and two locations of their own, so the tests do not see each other's stock.
        static (int product, int from, int to) NewProductAndLocations(SqlCommand command, string code)
        {
            // The one @p0 fills both code and name. No unit of measure is set, which the product
            // lookup test relies on.
            int product = Convert.ToInt32(Scalar(command, "INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES (@p0, @p0, 3, 1, 701)", code));
            // The code plus -A or -B serves as the location's code, name and barcode, so each
            // call's two locations stay distinct as long as the code is unique.
            int from = Convert.ToInt32(Scalar(command, "INSERT INTO location (code, name, barcode, id_location_type, id_status, id_location_root) OUTPUT INSERTED.id VALUES (@p0, @p0, @p0, 1, 801, 1)", code + "-A"));
            int to = Convert.ToInt32(Scalar(command, "INSERT INTO location (code, name, barcode, id_location_type, id_status, id_location_root) OUTPUT INSERTED.id VALUES (@p0, @p0, @p0, 1, 801, 1)", code + "-B"));
            return (product, from, to);
        }

        static decimal StockOn(SqlCommand command, int product, int location)
        {
            // SUM over no rows gives DBNull, which is read as 0, so an emptied or never-stocked
            // location reads 0.
            object sum = Scalar(command, "SELECT SUM(amount) FROM stock WHERE id_product = @p0 AND id_location = @p1", product, location);
            return sum == null || sum == DBNull.Value ? 0m : Convert.ToDecimal(sum);
        }

        [Fact]
        public void StockBookingKeepsOneRowPerSerialAndAddsTheChange()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                // Only the first location is used, and the second is discarded.
                var (product, location, _) = NewProductAndLocations(command, "BOOK");
                var stock = new DbCommStock();

                // No stock id is passed, so this books 5 of serial LOT-1 with the due date below
                // as a new row and returns its id.
                int id = stock.updateOrInsertStock(command, null, product, location, 5m, "LOT-1", new DateTime(2031, 1, 31), null, 3, 1, null, location, false, null, null);
                var found = stock.getStockData(command, product, location, "LOT-1", null, true);
                // Books -2 onto the found row's id, this time with no due date. The row should
                // then hold 5 - 2 = 3 and keep its first due date.
                stock.updateOrInsertStock(command, found.Id, product, location, -2m, "LOT-1", null, null, 3, 2, location, null, false, null, null);

                Assert.Equal(id, found.Id);
                Assert.Equal(3m, stock.getStockData(command, product, location, "LOT-1").Amount);
                Assert.Equal(new DateTime(2031, 1, 31), stock.getStockDueDate(command, id));
                // Another serial on the same product and location finds no row, and Id comes back
                // null rather than an exception being thrown.
                Assert.Null(stock.getStockData(command, product, location, "LOT-2").Id);
            }
        }

        [Fact]
        public void StockLookupWithoutStockFailsUnlessErrorsAreOff()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                var (product, location, _) = NewProductAndLocations(command, "NONE");
                var stock = new DbCommStock();

                // With no stock and the default error setting, the lookup throws the business
                // error. The product id is passed as text.
                var error = Assert.Throws<BusinessLogicException>(() => stock.GetStockForProduct(command, null, location, product.ToString(), null));
                Assert.Equal(EnumErrorMsg.DBCOMMSTOCK_STOCK_DOES_NOT_EXIST, error.Message);
                // The trailing false turns the error off, and the result is an empty stock list
                // instead.
                Assert.Empty(stock.GetStockForProduct(command, null, location, product.ToString(), null, false).stockList);
            }
        }

        [Fact]
        public void StockTransferMovesTheWholeLocationAndEmptiesTheBuffer()
        {
            // Declared outside the using so the ids outlive the setup connection, which closes
            // before the transfer methods open their own connections from the connection string.
            int product, from, to;
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                (product, from, to) = NewProductAndLocations(command, "MOVE");
                new DbCommStock().updateOrInsertStock(command, null, product, from, 4m, "LOT-M", null, null, 3, 1, null, from, false, null, null);
            }

            // Fills worker 7's transfer buffer with everything on the from location, which here is
            // one row of 4 LOT-M.
            StockTransferMethods.FillStockTransferLocationData(from, 7, db.ConnectionString);
            var buffered = StockTransferMethods.GetStockTransferDataForWorker(7, db.ConnectionString).stockTransferList;
            // Moves the buffered rows to the to location. The from location should go from 4 to 0,
            // the to location from 0 to 4, and the buffer should end up empty.
            var moved = StockTransferMethods.ExecuteMove(new RequestStockTransferMoveData { id_worker = 7, id_location_to = to }, db.ConnectionString);

            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                Assert.Single(buffered);
                Assert.Equal("LOT-M", buffered[0].serial);
                Assert.True(moved.boolVal);
                Assert.Equal(0m, StockOn(command, product, from));
                Assert.Equal(4m, StockOn(command, product, to));
                Assert.Empty(StockTransferMethods.GetStockTransferDataForWorker(7, db.ConnectionString).stockTransferList);
            }
        }

        [Fact]
        public void StockTransferOfMoreThanTheStockMovesNothing()
        {
            int product, from, to;
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                (product, from, to) = NewProductAndLocations(command, "OVER");
                // Books two units with no serial on the from location. The returned stock id is
                // what the transfer row below points at.
                int stockId = new DbCommStock().updateOrInsertStock(command, null, product, from, 2m, null, null, null, 1, 1, null, from, false, null, null);
                // Writes worker 8's buffer by hand, asking for 5 of the 2 in stock. Using worker 8
                // keeps it apart from worker 7 in the other transfer test.
                Scalar(command, "INSERT INTO stock_transfer (id_worker, id_stock, id_product, id_location, amount, change_dt, idt) VALUES (8, @p0, @p1, @p2, 5, GETDATE(), 1)", stockId, product, from);
            }

            // The move fails with a business error for the whole buffer.
            var error = Assert.Throws<BusinessLogicException>(() => StockTransferMethods.ExecuteMove(new RequestStockTransferMoveData { id_worker = 8, id_location_to = to }, db.ConnectionString));

            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                Assert.Equal(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT, error.Message);
                // Both locations are unchanged at 2 and 0, so nothing was moved in part before the
                // error.
                Assert.Equal(2m, StockOn(command, product, from));
                Assert.Equal(0m, StockOn(command, product, to));
            }
        }

        // The stock compare screen: WMS stock and the ERP's figure for the same warehouse and product,
        // neither with a serial, come back as one row holding both amounts.
        [Fact]
        public void WmsStockAndErpFigurePairIntoOneRowWhenNeitherHasASerial()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                // Puts five units on location 1 with no serial. The ERP side holds 3 for warehouse
                // W1, matched to the product by its code.
                command.CommandText = "INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) VALUES ('CMP-1', 'CMP-1', 1, 1, 701); " +
                    "INSERT INTO stock (amount, id_location, id_product) SELECT 5, 1, id FROM product WHERE code = 'CMP-1'; " +
                    "INSERT INTO stock_erp_compare (amount, product_code, warehouse_code) VALUES (3, 'CMP-1', 'W1')";
                command.ExecuteNonQuery();

                // The filter is the product code with IgnoreLocations set. The pair must come back
                // as one row carrying both amounts, not as one WMS row and one ERP row.
                var rows = new webservice::WMS.WebService.Manager.DatabaseClasses.DbCommStock().StockCompare(command, new webservice::WMS.WebService.Manager.DatabaseClasses.DbCommStock.StockCompareFilterParameters { ProductCode = "CMP-1", IgnoreLocations = true, RowCount = "100" });

                var row = Assert.Single(rows);
                Assert.Equal(5m, row.Amount_wms);
                Assert.Equal(3m, row.Amount_erp);
            }
        }

        // The simple production screen asks without a date: every simple production document is
        // listed, and a document's links are its own, not those of an id that merely contains its digits.
        [Fact]
        public void SimpleProductionListsItsDocumentsWithoutADateAndOnlyTheirOwnLinks()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                // The list below should return the head made under this setting of document type
                // 50.
                int setting = Convert.ToInt32(Scalar(command, "INSERT INTO document_erp_setting (id_document_type, title) OUTPUT INSERTED.id VALUES (50, 'SP')"));
                int head = Convert.ToInt32(Scalar(command, "INSERT INTO document_head (id_document_erp_setting, wms_head_number) OUTPUT INSERTED.id VALUES (@p0, 'SP-1')", setting));
                // The other head's id is 1,000,000 plus head's id, so its digits contain head's:
                // for head 42 it is 1000042. It has no setting, so it must stay off the list.
                int other = Convert.ToInt32(Scalar(command, "INSERT INTO document_head (id, wms_head_number) OUTPUT INSERTED.id VALUES (@p0, 'SP-OTHER')", 1000000 + head));
                // Each head links to itself, and the link query for head must not also match the
                // row for the larger id.
                Scalar(command, "INSERT INTO document_head_production_link (id_document_head, id_document_head_production_link, id_production_document_type) VALUES (@p0, @p0, 1), (@p1, @p1, 1)", head, other);

                // The nulls and "0" ask without a date, and exactly one document, SP-1, must come
                // back.
                var list = webservice::WMS.WebService.Manager.BusinessLogic.DocumentHeadMethods.GetResponseSimpleProductionList(null, null, "0", db.ConnectionString);
                Assert.Equal("SP-1", Assert.Single(list).wms_head_number);
                // Head's id is passed as text. Exactly one link must come back, and it must be
                // head's own.
                var links = webservice::WMS.WebService.Manager.BusinessLogic.DocumentHeadMethods.GetLinkedDocumentsForSimpleProductionDocument(head.ToString(), "1", db.ConnectionString);
                Assert.Equal(head, Assert.Single(links).document_head_id);
            }
        }

        // The delegation dialog ticks a worker on an order and unticks no one: the worker is linked.
        [Fact]
        public void DelegationThatOnlyAddsAWorkerLinksIt()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                int picking = Convert.ToInt32(Scalar(command, "INSERT INTO picking_head (erp_head) OUTPUT INSERTED.id VALUES ('DLG-1')"));

                // Worker 1 is added and the remove list is empty but not null. The call must
                // return true.
                Assert.True(webservice::WMS.WebService.Manager.BusinessLogic.DocumentHeadMethods.UpdateWorkerDocumentDelegation(new WMS.Domain.Manager.Internal.PickingDocumentsWorkerDelegation
                {
                    DocumentIdList = new System.Collections.Generic.List<int> { picking },
                    AddLinkWorkerList = new System.Collections.Generic.List<int> { 1 },
                    RemoveLinkWorkerList = new System.Collections.Generic.List<int>()
                }, 1, db.ConnectionString));
                // There must be exactly one link row for the order and worker 1.
                Assert.Equal(1, Convert.ToInt32(Scalar(command, "SELECT COUNT(*) FROM picking_worker_link WHERE id_picking_head = @p0 AND id_worker = 1", picking)));
            }
        }

        // The scanner looks up a product that has no unit of measure.
        [Fact]
        public void ProductWithoutAUnitOfMeasureIsFoundById()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                // Only the product is used, and it has no unit of measure.
                int product = NewProductAndLocations(command, "NOUOM").product;

                // The lookup by id must still return the product, carrying the code it was made
                // with.
                var found = webservice::WMS.WebService.Android.DatabaseClasses.MasterData.getProductByProductId(command, product);

                Assert.Equal("NOUOM", found.code);
            }
        }

        // The stock compare screen searched by a product's barcode finds that product's stock.
        [Fact]
        public void StockCompareSearchedByBarcodeFindsTheProductsStock()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                int product = NewProductAndLocations(command, "CMP-BC").product;
                // The barcode row is linked to the new product and marked as default. The compare
                // below searches by barcode only.
                Scalar(command, "INSERT INTO product_barcode (barcode, id_product, id_status, is_default) VALUES ('3830001', @p0, 401, true)", product);
                // Four units on location 1 is the amount the single compare row must show.
                Scalar(command, "INSERT INTO stock (amount, id_location, id_product) VALUES (4, 1, @p0)", product);

                var rows = new webservice::WMS.WebService.Manager.DatabaseClasses.DbCommStock().StockCompare(command, new webservice::WMS.WebService.Manager.DatabaseClasses.DbCommStock.StockCompareFilterParameters { Barcode = "3830001", IgnoreLocations = true, RowCount = "100" });

                Assert.Equal(4m, Assert.Single(rows).Amount_wms);
            }
        }

        // The active workers' list searched by a text that a disabled worker's domain name holds
        // does not show the disabled worker.
        [Fact]
        public void ActiveWorkersSearchLeavesOutADisabledWorker()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                // The domain name holds the search text, and is_disabled is 1.
                Scalar(command, "INSERT INTO worker (full_name, domain_name, pin, id_worker_group, is_disabled) VALUES ('Gone', 'CORP-searchme', '7001', 1, 1)");

                // The search text goes to the active workers' list, where the disabled worker must
                // not match.
                var workers = new webservice::WMS.WebService.Manager.DatabaseClasses.DbCommWorker().GetWorkers("searchme", false, true, command);

                Assert.Empty(workers);
            }
        }

        // An order's line may not take a pallet code (SSCC) that was closed less than the reuse
        // period (30 days) ago.
        [Fact]
        public void OrderLineRefusesAClosedSsccInsideItsReusePeriod()
        {
            using (var connection = Open())
            using (var command = new SqlCommand("", connection))
            {
                int product = NewProductAndLocations(command, "SSCC-P").product;
                int order = Convert.ToInt32(Scalar(command, "INSERT INTO picking_head (erp_head, id_status) OUTPUT INSERTED.id VALUES ('NAR-SSCC', 105)"));
                // The pallet code was recorded 2 days ago with status 1309. With a reuse period of
                // 30 days, 2 < 30, so it is still inside the period.
                Scalar(command, "INSERT INTO sscc (code, id_status, insert_date) VALUES ('00383000000000000017', 1309, @p0)", DateTime.Now.AddDays(-2));
                // The period is a global setting, so finally sets it back to 0 even when the
                // assertion fails, leaving the other tests that share the database unaffected.
                Scalar(command, "UPDATE general_setting SET sscc_reuse_time_period = 30");
                try
                {
                    // One line for the new product, with a single detail row that takes the pallet
                    // code.
                    var head = new WMS.Domain.Manager.Internal.PickingHead
                    {
                        picking_head_id = order,
                        documentPositionList = new System.ComponentModel.BindingList<WMS.Domain.Manager.Internal.PickingPosition>
                        {
                            new WMS.Domain.Manager.Internal.PickingPosition
                            {
                                Product = new WMS.Domain.Manager.Internal.Product { product_id = product, code = "SSCC-P" },
                                PositionDetailsDataList = new System.ComponentModel.BindingList<WMS.Domain.Manager.Internal.PickingPositionDetail>
                                {
                                    new WMS.Domain.Manager.Internal.PickingPositionDetail { Expected_amount = 1, Sscc = "00383000000000000017" }
                                }
                            }
                        }
                    };

                    // The save reports its errors in ErrorList rather than throwing.
                    var result = new webservice::WMS.WebService.Manager.DatabaseClasses.DbCommPickingHead().UpdatePickingDocumentHead_v2(command, 1, head, new WMS.Domain.Manager.Response.ImpExchangeProduct(), 1);

                    // Each entry is an error key and the pallet code, joined by a semicolon.
                    Assert.Contains("DbCommPickingHead_UpdatePickingDocumentPositionDetail_SsccExpirationDateNotOver;00383000000000000017", result.ErrorList);
                }
                finally
                {
                    Scalar(command, "UPDATE general_setting SET sscc_reuse_time_period = 0");
                }
            }
        }
    }
}
