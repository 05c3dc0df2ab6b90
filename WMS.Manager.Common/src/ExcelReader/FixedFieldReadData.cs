/*
 * Reads fixed-width text files into DataTables by cutting each line into consecutive slices whose
 * lengths come from a mask list. GetDataTable drives the read: it first sets up header names or
 * numbered column names, then passes each non-blank line through splitLine. CountFileRows counts
 * lines on its own. Both methods catch every exception and return an empty result instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace WMS.Manager.Common.ExcelReader
{
    public class FixedFieldReadData
    {
        public FixedFieldReadData()
        {
        }

        /// <summary>
        /// Counts every line, blank ones included, and subtracts one for a header. An empty file
        /// with the header flag set therefore returns -1, and a read failure returns 0.
        /// </summary>
        public int CountFileRows(string filePath, bool isFirstRowColumnNames)
        {
            try
            {
                int nrOfRows = 0;
                using (StreamReader sr = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default, true))
                {

                    while (sr.ReadLine() != null)
                    {
                        nrOfRows++;
                    }
                    if (isFirstRowColumnNames)
                    {
                        nrOfRows--;
                    }
                    return nrOfRows;
                }
            }
            catch { return 0; }
        }

        public DataTable GetDataTable(string filePath, int startWithRow, List<int> fixedFieldsSizeList, string ignoreText, bool isPreview, System.Text.Encoding encoding)
        {
            try
            {

                // Byte-order-mark detection is on, so a BOM in the file overrides the passed
                // encoding.
                using (StreamReader sr = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), encoding, true))
                {

                    string s = null;
                    DataTable csvData = new DataTable();
                    // Any value above 1 takes only the first line as column names. Otherwise the
                    // columns are named "1", "2" and so on, one per mask entry. Duplicate header
                    // names make Columns.Add throw, and the result is then an empty table.
                    if (startWithRow > 1)
                    {
                        s = sr.ReadLine();
                        List<string> splitLineList = splitLine(s, fixedFieldsSizeList);

                        for (int i = 0; i < splitLineList.Count; i++)
                        {
                            csvData.Columns.Add(splitLineList[i], typeof(string));
                        }

                    }
                    else
                    {
                        for (int i = 0; i < fixedFieldsSizeList.Count; i++)
                        {
                            csvData.Columns.Add((i + 1).ToString(), typeof(string));
                        }
                    }
                    while ((s = sr.ReadLine()) != null)
                    {
                        // Whitespace-only lines are skipped and do not count toward the preview
                        // limit.
                        if (string.IsNullOrEmpty(s.Trim())) continue;
                        List<string> splitLineList = splitLine(s, fixedFieldsSizeList);
                        // Text past the last mask width comes back as an extra field, so columns
                        // are added as needed, each named with the next number.
                        while (splitLineList.Count > csvData.Columns.Count)
                        {
                            csvData.Columns.Add((csvData.Columns.Count + 1).ToString(), typeof(string));
                        }
                        DataRow dr = csvData.NewRow();
                        for (int i = 0; i < splitLineList.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(ignoreText) && !string.IsNullOrEmpty(splitLineList[i]))
                            {
                                splitLineList[i] = splitLineList[i].Replace(ignoreText, "");
                            }
                            dr[i] = splitLineList[i];
                        }
                        csvData.Rows.Add(dr);
                        // Preview mode stops after ten data rows.
                        if(isPreview && csvData.Rows.Count >= 10) return csvData;
                    }
                    return csvData;
                }
            }
            catch { return new System.Data.DataTable(); }
        }

        /// <summary>
        /// Slices the line from left to right by each width. A short line gives its remainder and
        /// then empty strings, and any leftover text becomes one extra field. With widths [3, 2],
        /// "ABCDEFG" gives "ABC", "DE", "FG", and "AB" gives "AB", "". Values are not trimmed.
        /// </summary>
        private List<string> splitLine(string line, List<int> fixedFieldsSizeList)
        {
            List<string> result = new List<string>();

            for (int i = 0; i < fixedFieldsSizeList.Count; i++)
            {
                if (line.Length >= fixedFieldsSizeList[i])
                {
                    result.Add(line.Substring(0, fixedFieldsSizeList[i]));
                    line = line.Remove(0, fixedFieldsSizeList[i]);
                }
                else
                {
                    if (line.Length > 0)
                    {
                        result.Add(line);
                        line = "";
                    }
                    else
                        result.Add("");
                }
            }
            if (line.Length > 0)
                result.Add(line);
            return result;
        }
    }
}
