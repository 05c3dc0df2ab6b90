/*
 * Builds small spreadsheets on disk and checks how ExcelReadData reads them: an .xlsx zip
 * assembled from inline XML parts, and an Excel 2003 XML spreadsheet. The tests cover the start
 * row, header-named columns, import versus preview on an unreadable file, and sparse cells landing
 * in the right columns. Each test writes its own GUID-named temp file, so tests share no files.
 * The files are left in the temp folder afterwards.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Data;
using WMS.Manager.Common.ExcelReader;
using Xunit;

namespace WMS.Tests.ManagerCommon
{
    public class ExcelReadDataTests
    {
        /// <summary>
        /// These are the parts a reader needs to reach one sheet: the content types, the root
        /// relationship to the workbook, the workbook naming Sheet1 as rId1, its relationship to
        /// sheet1.xml, and the sheet itself. Text cells are inline strings and numbers are plain
        /// values, so no shared-strings part is needed. Row 1 holds the header (code, amount), and
        /// rows 2 and 3 hold the data.
        /// </summary>
        private static readonly string[][] Parts =
        {
            new[] { "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>" },
            new[] { "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
            new[] { "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>" },
            new[] { "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
            new[] { "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>"
                + "<row r=\"1\"><c r=\"A1\" t=\"inlineStr\"><is><t>code</t></is></c><c r=\"B1\" t=\"inlineStr\"><is><t>amount</t></is></c></row>"
                + "<row r=\"2\"><c r=\"A2\" t=\"inlineStr\"><is><t>P1</t></is></c><c r=\"B2\"><v>5</v></c></row>"
                + "<row r=\"3\"><c r=\"A3\" t=\"inlineStr\"><is><t>P2</t></is></c><c r=\"B3\"><v>7</v></c></row></sheetData></worksheet>" },
        };

        private static string NewWorkbook()
        {
            // The "N" format gives 32 hex digits with no dashes, so each call gets a fresh file
            // name.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            // The archive is written in full only when it is disposed at the end of this using.
            // Each entry's writer is disposed before the next entry is created, because Create
            // mode allows one open entry stream at a time.
            using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
                foreach (string[] part in Parts)
                    using (var writer = new StreamWriter(zip.CreateEntry(part[0]).Open()))
                        writer.Write(part[1]);
            // The path is returned only after the zip is closed, so readers see a complete
            // workbook.
            return path;
        }

        [Fact]
        public void ImportReadsTheSheetFromTheStartRowAndNamesColumnsFromTheFirstRow()
        {
            string path = NewWorkbook();

            // Start row 2 skips the header, leaving rows 2 and 3. The last argument is false here,
            // which is import mode; true gives the preview (see the unreadable-file test).
            DataTable rows = new ExcelReadData().GetDataTable(path, 2, null, false);
            // ReturnData names the columns from row 1 instead of reading it as data.
            DataTable named = new ExcelReadData().ReturnData(path).Tables[0];

            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("P1", rows.Rows[0][0]);
            Assert.Equal(7d, Convert.ToDouble(rows.Rows[1][1]));
            Assert.Equal(new[] { "code", "amount" }, new[] { named.Columns[0].ColumnName, named.Columns[1].ColumnName });
            // The header is used for column names, so only the two data rows remain.
            Assert.Equal(2, named.Rows.Count);
        }

        // A start row of 0 in the import settings, as for text files, skips no rows.
        [Fact]
        public void ImportFromStartRowZeroReadsEveryRow()
        {
            // With start row 0 the header is read as data: three rows, with "code" as the first
            // cell.
            DataTable rows = new ExcelReadData().GetDataTable(NewWorkbook(), 0, null, false);

            Assert.Equal(3, rows.Rows.Count);
            Assert.Equal("code", rows.Rows[0][0]);
        }

        // A file that is not a workbook: the import gets the read error instead of an empty table,
        // the preview an empty table.
        [Fact]
        public void UnreadableWorkbookFailsTheImportAndPreviewsEmpty()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            // The file has the .xlsx extension but is plain text, not a zip.
            File.WriteAllText(path, "not a workbook");

            // In import mode (false) the read error propagates to the caller.
            Assert.ThrowsAny<Exception>(() => new ExcelReadData().GetDataTable(path, 1, null, false));
            // In preview mode (true) the same failure gives an empty table instead.
            Assert.Equal(0, new ExcelReadData().GetDataTable(path, 1, null, true).Rows.Count);
        }

        private static string NewXmlSpreadsheet(params string[] rows)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            // Wraps the given rows, in the order given, in one SpreadsheetML 2003 worksheet named
            // Sheet1.
            File.WriteAllText(path, "<?xml version=\"1.0\"?><Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">"
                + "<Worksheet ss:Name=\"Sheet1\"><Table>" + string.Concat(rows) + "</Table></Worksheet></Workbook>");
            return path;
        }

        // An XML spreadsheet (Excel 2003) with its header in row 1, read from row 2: both data rows.
        [Fact]
        public void XmlSpreadsheetReadFromTheStartRowKeepsItsFirstDataRow()
        {
            string path = NewXmlSpreadsheet(
                "<Row><Cell><Data ss:Type=\"String\">code</Data></Cell><Cell><Data ss:Type=\"String\">amount</Data></Cell></Row>",
                "<Row><Cell><Data ss:Type=\"String\">P1</Data></Cell><Cell><Data ss:Type=\"Number\">5</Data></Cell></Row>",
                "<Row><Cell><Data ss:Type=\"String\">P2</Data></Cell><Cell><Data ss:Type=\"Number\">7</Data></Cell></Row>");

            // Start row 2 skips the header row, so the rows kept are P1 and P2.
            DataTable rows = new ExcelReadData().GetDataTable(path, 2, null, false);

            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("P1", rows.Rows[0][0]);
            Assert.Equal(7m, Convert.ToDecimal(rows.Rows[1][1]));
        }

        // Excel writes an empty cell with a style as a Cell without Data, and leaves an empty cell out
        // with the next cell's ss:Index: the rows are read with their values in their own columns.
        [Fact]
        public void XmlSpreadsheetWithEmptyCellsIsReadIntoItsColumns()
        {
            // First row: A is a string, B is a styled Cell with no Data, and ss:Index="4" puts 5
            // in column D, leaving C out. Second row: A, then D directly.
            string path = NewXmlSpreadsheet(
                "<Row><Cell><Data ss:Type=\"String\">P1</Data></Cell><Cell ss:StyleID=\"s1\"/><Cell ss:Index=\"4\"><Data ss:Type=\"Number\">5</Data></Cell></Row>",
                "<Row><Cell><Data ss:Type=\"String\">P2</Data></Cell><Cell ss:Index=\"4\"><Data ss:Type=\"Number\">7</Data></Cell></Row>");

            DataTable rows = new ExcelReadData().GetDataTable(path, 1, null, false);

            Assert.Equal(2, rows.Rows.Count);
            // The highest 1-based ss:Index is 4, so the table has four columns.
            Assert.Equal(4, rows.Columns.Count);
            Assert.Equal("P2", rows.Rows[1][0]);
            // The 1-based ss:Index 4 maps to zero-based column 3 in both rows.
            Assert.Equal(5m, Convert.ToDecimal(rows.Rows[0][3]));
            Assert.Equal(7m, Convert.ToDecimal(rows.Rows[1][3]));
        }
    }
}
