// Stand-in for DevExpress.Export.Xl (the spreadsheet exporter of the DevExpress suite), written from the
// calls in this project's files. It writes a plain .xlsx workbook: one sheet, the cells' values as text,
// bold where the formatting says so, and the auto-filter over the data range.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;

namespace DevExpress.Export.Xl
{
    public interface IXlExporter
    {
        IXlDocument CreateDocument(Stream stream);
    }
    public interface IXlDocument : IDisposable
    {
        IXlSheet CreateSheet();
    }
    public interface IXlSheet : IDisposable
    {
        string Name { get; set; }
        IXlColumn CreateColumn();
        IXlRow CreateRow();
        XlCellRange DataRange { get; }
        XlCellRange AutoFilterRange { get; set; }
    }
    public interface IXlColumn : IDisposable
    {
        int WidthInPixels { get; set; }
    }
    public interface IXlRow : IDisposable
    {
        IXlCell CreateCell();
    }
    public interface IXlCell : IDisposable
    {
        object Value { get; set; }
        void ApplyFormatting(XlCellFormatting formatting);
    }

    public partial class XlFont
    {
        public string Name { get; set; }
        public bool Bold { get; set; }
        public XlFontSchemeStyles SchemeStyle { get; set; }
    }

    public partial class XlCellFormatting
    {
        public XlFont Font { get; set; }
        public void CopyFrom(XlCellFormatting other)
        {
            if (other?.Font == null) return;
            Font = new XlFont { Name = other.Font.Name, Bold = other.Font.Bold, SchemeStyle = other.Font.SchemeStyle };
        }
    }

    /// <summary>A rectangle of cells, rows and columns counted from 0.</summary>
    public partial class XlCellRange
    {
        internal XlCellRange(int firstRow, int firstColumn, int lastRow, int lastColumn) { FirstRow = firstRow; FirstColumn = firstColumn; LastRow = lastRow; LastColumn = lastColumn; }
        internal int FirstRow { get; }
        internal int FirstColumn { get; }
        internal int LastRow { get; }
        internal int LastColumn { get; }
        internal static string Col(int c) { var s = ""; c++; while (c > 0) { int m = (c - 1) % 26; s = (char)('A' + m) + s; c = (c - 1) / 26; } return s; }
        public override string ToString() => Col(FirstColumn) + (FirstRow + 1) + ":" + Col(LastColumn) + (LastRow + 1);
    }

    public static partial class XlExport
    {
        /// <summary>
        /// The format argument is ignored here and every exporter writes .xlsx; DevExpress picks
        /// the writer by format.
        /// </summary>
        public static IXlExporter CreateExporter(XlDocumentFormat format) => new XlsxExporter();
    }

    internal class XlsxExporter : IXlExporter
    {
        public IXlDocument CreateDocument(Stream stream) => new XlsxDocument(stream);
    }

    internal class XlsxDocument : IXlDocument
    {
        readonly Stream stream;
        readonly List<XlsxSheet> sheets = new List<XlsxSheet>();
        public XlsxDocument(Stream stream) { this.stream = stream; }
        public IXlSheet CreateSheet() { var s = new XlsxSheet { Name = "Sheet" + (sheets.Count + 1) }; sheets.Add(s); return s; }

        /// <summary>Writes the workbook when the document is closed.</summary>
        public void Dispose()
        {
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                Put(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/>"
                    + string.Concat(sheets.Select((s, i) => "<Override PartName=\"/xl/worksheets/sheet" + (i + 1) + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>")) + "</Types>");
                Put(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Put(zip, "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>"
                    + string.Concat(sheets.Select((s, i) => "<sheet name=\"" + SecurityElement.Escape(s.Name) + "\" sheetId=\"" + (i + 1) + "\" r:id=\"rId" + (i + 1) + "\"/>")) + "</sheets></workbook>");
                Put(zip, "xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + string.Concat(sheets.Select((s, i) => "<Relationship Id=\"rId" + (i + 1) + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet" + (i + 1) + ".xml\"/>"))
                    + "<Relationship Id=\"rIdS\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles\" Target=\"styles.xml\"/></Relationships>");
                Put(zip, "xl/styles.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><styleSheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><fonts count=\"2\"><font><name val=\"Calibri\"/></font><font><b/><name val=\"Calibri\"/></font></fonts><fills count=\"1\"><fill><patternFill patternType=\"none\"/></fill></fills><borders count=\"1\"><border/></borders><cellStyleXfs count=\"1\"><xf/></cellStyleXfs><cellXfs count=\"2\"><xf fontId=\"0\"/><xf fontId=\"1\" applyFont=\"1\"/></cellXfs></styleSheet>");
                for (int i = 0; i < sheets.Count; i++) Put(zip, "xl/worksheets/sheet" + (i + 1) + ".xml", sheets[i].Xml());
            }
        }
        static void Put(ZipArchive zip, string name, string text)
        {
            using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(text);
        }
    }

    internal class XlsxSheet : IXlSheet
    {
        internal readonly List<XlsxColumn> columns = new List<XlsxColumn>();
        internal readonly List<XlsxRow> rows = new List<XlsxRow>();
        public string Name { get; set; }
        public XlCellRange AutoFilterRange { get; set; }
        public XlCellRange DataRange => new XlCellRange(0, 0, Math.Max(0, rows.Count - 1), Math.Max(0, rows.Select(r => r.cells.Count).DefaultIfEmpty(1).Max() - 1));
        public IXlColumn CreateColumn() { var c = new XlsxColumn(); columns.Add(c); return c; }
        public IXlRow CreateRow() { var r = new XlsxRow(); rows.Add(r); return r; }
        public void Dispose() { }
        internal string Xml()
        {
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">");
            if (columns.Count > 0)
                sb.Append("<cols>").Append(string.Concat(columns.Select((c, i) => "<col min=\"" + (i + 1) + "\" max=\"" + (i + 1) + "\" width=\"" + Math.Max(1, c.WidthInPixels / 7) + "\" customWidth=\"1\"/>"))).Append("</cols>");
            sb.Append("<sheetData>");
            for (int r = 0; r < rows.Count; r++)
            {
                sb.Append("<row r=\"" + (r + 1) + "\">");
                for (int c = 0; c < rows[r].cells.Count; c++)
                {
                    var cell = rows[r].cells[c];
                    // Every value is written as inline text through Convert.ToString, so a number
                    // or date becomes a text cell here and a null becomes an empty one, where
                    // DevExpress writes typed numeric, date and boolean cells.
                    sb.Append("<c r=\"" + XlCellRange.Col(c) + (r + 1) + "\" t=\"inlineStr\"" + (cell.Bold ? " s=\"1\"" : "") + "><is><t>" + SecurityElement.Escape(Convert.ToString(cell.Value) ?? "") + "</t></is></c>");
                }
                sb.Append("</row>");
            }
            sb.Append("</sheetData>");
            if (AutoFilterRange != null) sb.Append("<autoFilter ref=\"" + AutoFilterRange + "\"/>");
            return sb.Append("</worksheet>").ToString();
        }
    }

    internal class XlsxColumn : IXlColumn
    {
        public int WidthInPixels { get; set; } = 64;
        public void Dispose() { }
    }

    internal class XlsxRow : IXlRow
    {
        internal readonly List<XlsxCell> cells = new List<XlsxCell>();
        public IXlCell CreateCell() { var c = new XlsxCell(); cells.Add(c); return c; }
        public void Dispose() { }
    }

    internal class XlsxCell : IXlCell
    {
        public object Value { get; set; }
        internal bool Bold;
        /// <summary>
        /// Only the font's bold flag is kept here; font name, scheme style and all other formatting
        /// are dropped, and every cell uses the fixed Calibri fonts of styles.xml, where DevExpress
        /// applies the whole formatting.
        /// </summary>
        public void ApplyFormatting(XlCellFormatting formatting) { Bold = formatting?.Font?.Bold ?? false; }
        public void Dispose() { }
    }
}
