/*
 * Picks a reader for an import file and returns its contents as a DataTable or as a row count. The
 * file type, usually taken from the extension by GetImportFileType, selects the Excel, XML or text
 * path. Text files split again: a width mask selects fixed-width parsing, and without one the file
 * is read as delimited text. Each call builds a new reader object, so no state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WMS.Domain.Manager.Internal;

namespace WMS.Manager.Common.ExcelReader
{
    public class FileReadData
    {
        public FileReadData()
        {
        }

        /// <summary>
        /// Only the text path uses delimiter, mask and encoding, and only the XML path uses
        /// xmlTable. An unknown type yields an empty table with no columns.
        /// </summary>
        public DataTable GetDataTable(string filePath, PickingImportSetting.IMPORT_FILE_TYPES importFileType, int startWithRow, string fixedFieldsMask, string ignoreText, bool isPreview, string delimiter, string xmlTable, PickingImportSetting.IMPORT_FILE_ENCODING encoding)
        {
            switch (importFileType)
            {
                case PickingImportSetting.IMPORT_FILE_TYPES.EXCEL:
                    return new WMS.Manager.Common.ExcelReader.ExcelReadData().GetDataTable(filePath, startWithRow, ignoreText, isPreview);
                case PickingImportSetting.IMPORT_FILE_TYPES.TEXT_FILE:
                    // A non-empty mask takes precedence over the delimiter, so a text file given
                    // both is read as fixed-width.
                    if (!string.IsNullOrEmpty(fixedFieldsMask))
                    {
                        return new FixedFieldReadData().GetDataTable(filePath, startWithRow, ConvertFixedFieldsToIntList(fixedFieldsMask), ignoreText, isPreview, PickingImportSetting.getFileEncoding(encoding));
                    }
                    else
                    {
                        return new CsvReadData().GetDataTable(filePath, startWithRow, delimiter, ignoreText, isPreview, PickingImportSetting.getFileEncoding(encoding));
                    }
                case PickingImportSetting.IMPORT_FILE_TYPES.XML_FILE:
                    return new XmlReadData().GetDataTable(filePath, startWithRow, ignoreText, isPreview, xmlTable);
                default:
                    return new System.Data.DataTable();
            }
        }

        /// <summary>
        /// Returns -1 for an unknown type, which sets it apart from a real count. Text files are
        /// always counted by CsvReadData, because no mask reaches this method.
        /// </summary>
        public int GetFileNumberOfRows(string filePath, Domain.Manager.Internal.PickingImportSetting.IMPORT_FILE_TYPES importFileType, bool isFirstRowColumnNames, string xmlTable)
        {
            switch (importFileType)
            {
                case PickingImportSetting.IMPORT_FILE_TYPES.EXCEL:
                    return new ExcelReadData().CountFileRows(filePath, isFirstRowColumnNames);
                case PickingImportSetting.IMPORT_FILE_TYPES.TEXT_FILE:
                    return new CsvReadData().CountFileRows(filePath, isFirstRowColumnNames);
                case PickingImportSetting.IMPORT_FILE_TYPES.XML_FILE:
                    return new XmlReadData().CountFileRows(filePath, isFirstRowColumnNames, xmlTable);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Turns a comma-separated width list into integers, keeping their order. An entry that
        /// fails to parse becomes 0 instead of being dropped, so "10, 5,x" gives [10, 5, 0] and
        /// later field positions stay in line.
        /// </summary>
        private List<int> ConvertFixedFieldsToIntList(string fixedFieldsMask)
        {
            List<int> result = new List<int>();
            if (fixedFieldsMask == null || string.IsNullOrWhiteSpace(fixedFieldsMask)) return result;

            String[] fixedFieldSizeArray = fixedFieldsMask.Split(',');

            for (int i = 0; i < fixedFieldSizeArray.Length; i++)
            {

                int nr = 0;
                int.TryParse(fixedFieldSizeArray[i], out nr);
                result.Add(nr);

            }
            return result;
        }

        /// <summary>
        /// Matches extensions case-insensitively: "Orders.XLSM" maps to EXCEL and "feed.xml" maps
        /// to XML_FILE. Null, empty or any other name, such as "data.csv", falls back to TEXT_FILE.
        /// </summary>
        public static PickingImportSetting.IMPORT_FILE_TYPES GetImportFileType(string fileName)
        {
            if (string.IsNullOrEmpty( fileName))
            {
                return PickingImportSetting.IMPORT_FILE_TYPES.TEXT_FILE;
            }
            else if (fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) || fileName.ToUpper().EndsWith(".XLS", StringComparison.OrdinalIgnoreCase) || fileName.EndsWith(".xlsm", StringComparison.OrdinalIgnoreCase))
                return PickingImportSetting.IMPORT_FILE_TYPES.EXCEL;
            else if (fileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                return PickingImportSetting.IMPORT_FILE_TYPES.XML_FILE;
            else return PickingImportSetting.IMPORT_FILE_TYPES.TEXT_FILE;

        }

    }
}
