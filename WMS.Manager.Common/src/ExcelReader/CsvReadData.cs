/*
 * Reads delimited text files into DataTables whose columns all hold strings. CountFileRows counts
 * lines to size an import. GetDataTable parses the lines, takes either a header line or numbered
 * column names, strips an optional text from each cell, and can stop after ten rows for a preview.
 * Both methods open the file with shared read-write access and return 0 or an empty table instead
 * of throwing on any exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;


namespace WMS.Manager.Common.ExcelReader
{
    public class CsvReadData
    {
        /// <summary>
        /// Counts every line, blank ones included, and subtracts one when the first line holds
        /// headers. An empty file with that flag gives -1, and any read failure gives 0. The
        /// encoding is the system default unless a byte-order mark says otherwise.
        /// </summary>
        public int CountFileRows(string filePath, bool isFirstRowColumnNames)
        {
            try
            {
                int count = 0;
                using (StreamReader sr = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default, true))
                {
                    while (sr.ReadLine() != null)
                    {
                        count++;
                    }

                    if (isFirstRowColumnNames)
                    {
                        count--;
                    }
                }
                return count;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// startWithRow is 1-based: data begins at that line, and when it is above 1 the line just
        /// before it supplies the column names. The delimiter is matched as a whole string, not as
        /// a set of single characters.
        /// </summary>
        public DataTable GetDataTable(string filePath, int startWithRow, string delimiter, string ignoreText, bool isPreview, Encoding encoding)
        {
            try
            {
                using (StreamReader sr = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), encoding, true))
                {
                    string readLine;
                    List<string> rows = new List<string>();
                    // Widest split among the kept data lines; every row is filled up to this many
                    // cells. For example, "a;b;c" with ";" gives 3.
                    int maxColumns = 0;
                    int currrentRow = 1;
                    DataTable tableData = new DataTable();

                    while ((readLine = sr.ReadLine()) != null)
                    {
                        // Keeps lines from startWithRow on, skipping blank or whitespace-only
                        // lines; a value of 1 or less keeps every non-blank line.
                        if ((startWithRow <= 1 || startWithRow <= currrentRow))
                        {
                            if (!string.IsNullOrEmpty(readLine.Trim()))
                            {
                                if (readLine.Split(new string[] { delimiter }, StringSplitOptions.None).Length > maxColumns)
                                {
                                    maxColumns = readLine.Split(new string[] { delimiter }, StringSplitOptions.None).Length;
                                }
                                rows.Add(readLine);
                            }
                        }
                        
                        if (startWithRow > 1 && startWithRow == currrentRow + 1)
                        {
                            string[] columns = readLine.Split(new string[] { delimiter }, StringSplitOptions.None);
                            for (int i = 0; i < columns.Length; i++)
                            {  
                                tableData.Columns.Add(columns[i], typeof(string));
                            }
                            currrentRow++;
                        }
                        else
                            currrentRow++;
                    }

                    // Without a header line, the columns are named "1" to maxColumns.
                    if (!(startWithRow > 1))
                    {
                        for (int i = 1; i <= maxColumns; i++)
                        {
                            tableData.Columns.Add(i.ToString(), typeof(string));
                        }
                    }

                    string[] rowValues = rows.ToArray();
                    for (int i = 0; i < rowValues.Length; i++)
                    {
                        string rowDataValue = rowValues[i];
                        string[] columnValues = rowDataValue.Split(new string[] { delimiter }, StringSplitOptions.None);
                        DataRow row = tableData.NewRow();
                        for (int j = 0; j < maxColumns; j++)
                        {
                            // Cells beyond the header's column count are dropped.
                            if (j < tableData.Columns.Count)
                            {
                                if (!string.IsNullOrEmpty(ignoreText) && j < columnValues.Length && !string.IsNullOrEmpty(columnValues[j]))
                                {
                                    columnValues[j] = columnValues[j].Replace(ignoreText, "");
                                }
                                // In short rows the trailing cells stay null, which is stored as
                                // DBNull.
                                row[j] = columnValues.Length <= j ? null : columnValues[j];
                            }
                        }

                        tableData.Rows.Add(row);

                        // Preview returns as soon as the tenth row is added.
                        if (isPreview && tableData.Rows.Count >= 10)
                        {
                            return tableData;
                        }
                    }

                    return tableData;
                }
            }
            catch
            {
                return new DataTable();
            }
        }
    }
}
