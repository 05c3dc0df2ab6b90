/*
 * Turns spreadsheet files into ADO.NET tables for preview and import. GetDataTable is the main
 * entry point. It sends .xml files (Excel XML spreadsheets) through the nested XMLtoDataTable
 * parser, which skips leading rows itself and types columns from the start row. It sends .xlsx,
 * .xlsm and .xls files through ExcelDataReader via AsDataSet, then copies the first table from the
 * start row on. CountFileRows and ReturnData use AsDataSet directly, for a row count and for all
 * sheets with header names; no state is kept between calls, and each call opens the file anew.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ExcelDataReader;
using WMS.Domain.Manager.Internal;
using System.Diagnostics;

namespace WMS.Manager.Common.ExcelReader
{
    public class ExcelReadData
    {
        /// <summary>
        /// Parses the XML spreadsheet format with XPath over an XmlDocument; each worksheet becomes
        /// one table in the returned set, with rows before startWithRow dropped.
        /// </summary>
        public static class XMLtoDataTable
        {
            /// <summary>
            /// Public entry by file name; the stream goes to the private overload, and both using
            /// blocks release the file once the set is built.
            /// </summary>
            public static DataSet ImportExcelXML(string fileName, int startWithRow, bool autoDetectColumnType)
            {
                using (StreamReader reader = new System.IO.StreamReader(fileName))
                {

                    using (Stream stream = reader.BaseStream)
                    {
                        return ImportExcelXML(stream, startWithRow, autoDetectColumnType);
                    }


                }
            }
            /// <summary>
            /// ref : http://stackoverflow.com/questions/3436711/excel-xml-to-dataset-usable-in-c-sharp
            /// </summary>
            private static DataSet ImportExcelXML(Stream inputFileStream, int startWithRow, bool autoDetectColumnType)
            {
                // The resolver is cleared and DTDs are ignored, so loading neither fetches
                // external resources nor processes a document type declaration.
                XmlDocument d = new XmlDocument();
                d.XmlResolver = null;
                d.Load(new XmlTextReader(inputFileStream) { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
                // The ss prefix must map to the spreadsheet namespace, because every XPath query
                // below selects ss: elements.
                XmlNamespaceManager ns = new XmlNamespaceManager(d.NameTable);
                ns.AddNamespace("o", "urn:schemas-microsoft-com:office:office");
                ns.AddNamespace("x", "urn:schemas-microsoft-com:office:excel");
                ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");

                DataSet output = new DataSet();
                foreach (XmlNode worksheet in d.DocumentElement.SelectNodes("//ss:Worksheet", ns))
                {
                    // The sheet's ss:Name attribute names the table, and the table is added before
                    // its rows are read.
                    DataTable dt = new DataTable(worksheet.Attributes["ss:Name"].Value);
                    output.Tables.Add(dt);
                    XmlNodeList rows = worksheet.SelectNodes("ss:Table/ss:Row", ns);
                    if (rows.Count > 0)
                    {
                        List<ColumnType> columnTypes = new List<ColumnType>();
                        int rowIndex = 0;
                        // startWithRow is 1-based: 3 gives rowIndex 2, so the first two rows are
                        // neither typed nor read, while 0 and 1 both start at the first row.
                        if (startWithRow > 1)
                        {
                            //Ignore nr of rows nextil query start row.
                            rowIndex = startWithRow - 1;
                        }

                        // Column types come from the start row only, so if that row is a text
                        // header declared as String, every column it covers is typed string.
                        if (autoDetectColumnType && rows.Count > 0)
                        {
                            //Columns are defined in the first row with data.
                            XmlNodeList cells = rows[rowIndex].SelectNodes("ss:Cell", ns);
                            // ss:Index is 1-based and marks a jump over empty cells; without it a
                            // cell sits right after the previous one, e.g. a first cell with no
                            // index and a second with ss:Index="4" give cell_index 0 and 3.
                            int cell_index = 0;
                            for (int i = 0; i < cells.Count; i++)
                            {
                                XmlNode cell = cells[i];
                                if (cell.Attributes["ss:Index"] != null)
                                    cell_index = int.Parse(cell.Attributes["ss:Index"].Value) - 1;
                                ColumnType type = getType(cell.SelectSingleNode("ss:Data", ns));
                                if (cell_index >= dt.Columns.Count)
                                {
                                    // Skipped positions get string columns so that column
                                    // positions keep matching cell_index: in that example Column1
                                    // and Column2 are added as string before Column3 takes the
                                    // detected type.
                                    for (int newcell_index = dt.Columns.Count; newcell_index < cell_index; newcell_index++)
                                    {
                                        dt.Columns.Add("Column" + newcell_index, typeof(string));
                                        columnTypes.Add(getDefaultType());
                                    }
                                    dt.Columns.Add("Column" + cell_index, type.type);
                                    columnTypes.Add(type);
                                }
                                else
                                {
                                    // An existing column takes the new type; a DataColumn's type
                                    // can only change while its table has no rows, which holds
                                    // here because rows are added only afterwards.
                                    dt.Columns[cell_index].DataType = type.type;
                                    columnTypes[cell_index] = type;
                                }
                                cell_index++;
                            }
                        }

                        // Data is read from the same start row that typed the columns, so that row
                        // is also kept as data.
                        for (int i = rowIndex; i < rows.Count; i++)
                        {
                            DataRow row = dt.NewRow();
                            XmlNodeList cells = rows[i].SelectNodes("ss:Cell", ns);
                            int cell_index = 0;
                            for (int c = 0; c < cells.Count; c++)
                            {
                                XmlNode cell = cells[c];
                                if (cell.Attributes["ss:Index"] != null)
                                    cell_index = int.Parse(cell.Attributes["ss:Index"].Value) - 1;
                                XmlNode val = cell.SelectSingleNode("ss:Data", ns);

                                // A row wider than the typed row grows the table, and such extra
                                // columns are always string, whatever getType reports for the
                                // cell.
                                if (cell_index >= dt.Columns.Count)
                                {
                                    for (int newcell_index = dt.Columns.Count; newcell_index < cell_index; newcell_index++)
                                    {
                                        dt.Columns.Add("Column" + newcell_index, typeof(string));
                                        columnTypes.Add(getDefaultType());
                                    }
                                    ColumnType type = getType(cell.SelectSingleNode("ss:Data", ns));
                                    dt.Columns.Add("Column" + cell_index, typeof(string));
                                    columnTypes.Add(type);
                                }
                                // A cell without ss:Data leaves the field DBNull; otherwise its
                                // text is assigned and the DataTable converts it to the column's
                                // type.
                                if (val != null)
                                    row[cell_index] = val.InnerText;
                                cell_index++;
                            }
                            dt.Rows.Add(row);
                        }
                    }
                }
                return output;
            }

            static ColumnType getDefaultType()
            {
                return new ColumnType(typeof(string));
            }
            /// <summary>
            /// Maps a cell's ss:Type to a column type: DateTime, Boolean and Number give DateTime,
            /// Boolean and decimal, and any other declared type, such as String, gives string.
            /// </summary>
            static ColumnType getType(XmlNode data)
            {
                string typeAttr = null;
                if (data != null && data.Attributes["ss:Type"] != null && data.Attributes["ss:Type"].Value != null)
                    typeAttr = data.Attributes["ss:Type"].Value;
                else
                    typeAttr = "";
                switch (typeAttr)
                {

                    case "DateTime":
                        return new ColumnType(typeof(DateTime));
                    case "Boolean":
                        return new ColumnType(typeof(Boolean));
                    case "Number":
                        return new ColumnType(typeof(decimal));
                    // With no type declared, text that parses as a decimal in the current culture
                    // gives decimal and other text gives string, while a missing ss:Data node or
                    // empty text falls to decimal.
                    case "":
                        if (data != null && !string.IsNullOrEmpty(data.InnerText))
                        {
                            decimal outputNr;
                            //check if it is a number.
                            if (decimal.TryParse(data.InnerText, out outputNr))
                            {
                                return new ColumnType(typeof(decimal));
                            }
                            return new ColumnType(typeof(string));
                        }
                        return new ColumnType(typeof(decimal));
                    default:
                        return new ColumnType(typeof(string));
                }
            }
            /// <summary>
            /// Pairs a CLR type with its lower-cased full name, e.g. typeof(decimal) gives
            /// "system.decimal".
            /// </summary>
            struct ColumnType
            {
                public Type type;
                string name;

                public
                ColumnType(Type type)
                {
                    this.type = type;
                    this.name = type.ToString().ToLower();
                }
                public object ParseString(string input)
                {
                    // Empty or null input maps to DBNull.Value before any parsing is tried.
                    if (string.IsNullOrEmpty(input)) return DBNull.Value;
                    switch (type.ToString())
                    {
                        case "system.datetime":
                            return DateTime.Parse(input);
                        case "system.decimal":
                            return decimal.Parse(input);
                        case "system.boolean":
                            return Boolean.Parse(input);
                        default:
                            return input;
                    }
                }
            }
        }

        public ExcelReadData()
        {
        }

        /// <summary>
        /// Returns the first sheet from startwithRow on, capped at ten rows when isPreview; an
        /// empty path, a sheet shorter than the start row or a set with no tables gives an empty
        /// table with no columns.
        /// </summary>
        public System.Data.DataTable GetDataTable(string filePath, int startwithRow, string ignoreText, bool isPreview)
        {
            try
            {
                if (string.IsNullOrEmpty(filePath)) return new System.Data.DataTable();

                DataSet ds = null;

                //Read from xml
                if (filePath.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    // Auto-detection is always on here, so XML columns come back typed, while the
                    // Excel path below gives object columns.
                    ds = XMLtoDataTable.ImportExcelXML(filePath, startwithRow, true);
                    //Rows before the start row are already skipped by the import
                    startwithRow = 1;
                }
                else
                {
                    // The reader is chosen by extension; any other extension leaves excelReader
                    // null, the AsDataSet call then throws, and control lands in the catch below.
                    FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read);

                    IExcelDataReader excelReader = null;
                    //OpenXml Excel file (*.xlsx, *.xlsm) or binary Excel file ('97-2003 format; *.xls)
                    if (filePath.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) || filePath.EndsWith(".xlsm", StringComparison.OrdinalIgnoreCase))
                        excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                    else if (filePath.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                        excelReader = ExcelReaderFactory.CreateBinaryReader(stream);

                    // false keeps the first row as data, so the start row counts from the very top
                    // of the sheet, header included.
                    ds = AsDataSet(excelReader, false);
                    excelReader.Close();
                }

                //DataSet - Copy the rows from startWithRow on

                if (ds != null && ds.Tables.Count > 0)
                {
                    // E.g. 5 rows with start row 5 copy only the last row, and start row 6 returns
                    // an empty table.
                    if (ds.Tables[0].Rows.Count >= startwithRow)
                    {
                        // Clone copies the column schema without rows, so the result keeps the
                        // source column names and types.
                        var initTable = ds.Tables[0].Clone();

                        // A start row of 0, like 1, skips no rows, as the XML import above and
                        // the text files take it.
                        for (int x = Math.Max(startwithRow - 1, 0); x < ds.Tables[0].Rows.Count; x++)
                        {
                            initTable.Rows.Add(ds.Tables[0].Rows[x].ItemArray);
                            // The preview stops after ten copied rows, counted from the start row
                            // rather than from the top of the sheet.
                            if (isPreview && initTable.Rows.Count >= 10) { return initTable; }
                        }
                        return initTable;

                    }
                    else { return new DataTable(); }


                }
                else
                    return new DataTable();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                // The preview, reloaded on every change of its settings, shows an unreadable file
                // as an empty table; an import gets the error, which its caller shows, instead of
                // importing an empty list.
                if (!isPreview) throw;
                return new DataTable();
            }
        }

        /// <summary>
        /// Counts the rows of the first sheet only; with isFirstRowColumnNames the header row is
        /// used for names and not counted, so a header plus 20 rows gives 20, or 21 without the
        /// flag.
        /// </summary>
        public int CountFileRows(string filePath, bool isFirstRowColumnNames)
        {
            FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read);

            IExcelDataReader excelReader = null;
            //OpenXml Excel file (*.xlsx, *.xlsm) or binary Excel file ('97-2003 format; *.xls)
            if (filePath.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) || filePath.EndsWith(".xlsm", StringComparison.OrdinalIgnoreCase))
                excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
            else if (filePath.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                excelReader = ExcelReaderFactory.CreateBinaryReader(stream);

            int nrOfRows = -1;
            DataSet ds = AsDataSet(excelReader, isFirstRowColumnNames);
            excelReader.Close();

            if (ds.Tables.Count > 0)
            {
                nrOfRows = ds.Tables[0].Rows.Count;
                return nrOfRows;
            }
            else
                return nrOfRows;
        }

        /// <summary>
        /// Returns every sheet, each with its first row used as column names; the file is opened
        /// only through the Excel readers.
        /// </summary>
        public DataSet ReturnData(string filePath)
        {
            FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read);

            IExcelDataReader excelReader = null;
            //OpenXml Excel file (*.xlsx, *.xlsm) or binary Excel file ('97-2003 format; *.xls)
            if (filePath.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) || filePath.EndsWith(".xlsm", StringComparison.OrdinalIgnoreCase))
                excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
            else if (filePath.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                excelReader = ExcelReaderFactory.CreateBinaryReader(stream);
            //DataSet - Create column names from first row

            DataSet ds = AsDataSet(excelReader, true);

            //Free resources (IExcelDataReader is IDisposable)
            excelReader.Close();
            return ds;
        }

        /// <summary>
        /// Reads every sheet into a table of its own, named after the sheet. With
        /// isFirstRowAsColumnNames the first row names the columns; otherwise, and for an empty or
        /// repeated name, the table names them Column1, Column2, ...
        /// </summary>
        private static DataSet AsDataSet(IExcelDataReader excelReader, bool isFirstRowAsColumnNames)
        {
            DataSet ds = new DataSet();
            // The body runs once before NextResult is called, so the first sheet is read without a
            // move, and each later NextResult call moves on to the next sheet.
            do
            {
                DataTable table = new DataTable(excelReader.Name);
                bool firstRow = true;
                while (excelReader.Read())
                {
                    if (firstRow)
                    {
                        // Columns are created from the first row read, one per FieldCount cell; a
                        // sheet with no rows gets no columns but is still added to the set.
                        for (int i = 0; i < excelReader.FieldCount; i++)
                        {
                            string name = isFirstRowAsColumnNames ? Convert.ToString(excelReader.GetValue(i)) : null;
                            // Columns are typeof(object), so each value keeps whatever type the
                            // reader returns for its cell.
                            table.Columns.Add(string.IsNullOrEmpty(name) || table.Columns.Contains(name) ? null : name, typeof(object));
                        }
                        firstRow = false;
                        // The header row only names the columns and is not added as data.
                        if (isFirstRowAsColumnNames) continue;
                    }
                    object[] values = new object[excelReader.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = excelReader.GetValue(i);
                    table.Rows.Add(values);
                }
                ds.Tables.Add(table);
            }
            while (excelReader.NextResult());
            return ds;
        }
    }
}
