/*
 * Loads an XML file into a DataSet and works with one of its inferred tables: it counts that
 * table's rows, returns the table with an optional text stripped from string cells and an optional
 * ten-row preview, or lists the table names so a caller can pick xmlTable. Each call reads the
 * file again. The count and data methods return 0 or an empty table on any failure, while
 * GetXmlTableNames lets exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace WMS.Manager.Common.ExcelReader
{
    public class XmlReadData
    {
        public int CountFileRows(string filePath, bool isFirstRowColumnNames, string xmlTable)
        {
            try
            {
                using (DataSet ds = new DataSet())
                {
                    ds.ReadXml(filePath);
                    
                    // A missing table name counts as zero rows, not as an error.
                    if (ds.Tables != null && ds.Tables.Contains(xmlTable))
                    {
                        return ds.Tables[xmlTable].Rows.Count;
                    }
                    
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        public DataTable GetDataTable(string filePath, int startWithRow, string ignoreText, bool isPreview, string xmlTable)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(filePath);

                if (ds.Tables != null && ds.Tables.Contains(xmlTable))
                {
                    // Outside preview this is the DataSet's own table, so the ignoreText edits
                    // below change it in place.
                    DataTable tableData = ds.Tables[xmlTable];

                    if (isPreview)
                    {
                        // CopyToDataTable throws when there are no rows, so an empty table in
                        // preview mode ends in the catch and comes back as a new empty DataTable.
                        tableData = tableData.Rows
                            .Cast<DataRow>().Take(10).CopyToDataTable();
                    }

                    if (!string.IsNullOrEmpty(ignoreText))
                    {
                        // For every row, ignoreText is removed from each string-typed column. Null
                        // cells are written back unchanged, and columns of other types are left
                        // alone.
                        tableData.AsEnumerable().ToList().ForEach(r =>
                            tableData.Columns.OfType<DataColumn>()
                                .Where(c => c.DataType == typeof(string)).Select(c => c.ColumnName).ToList()
                                .ForEach(c => r.SetField(c, r.Field<string>(c) != null ? r.Field<string>(c).Replace(ignoreText,"") : r.Field<string>(c))));
                    }

                    return tableData; 
                }

                return new DataTable();
            }
            catch
            {
                return new DataTable();
            }
        }
        
        /// <summary>
        /// Returns the names in DataSet order; a file with no inferable tables yields an empty
        /// list.
        /// </summary>
        public List<string> GetXmlTableNames(string filePath)
        {
            List<string> tablesList = new List<string>();

            using (DataSet ds = new DataSet())
            {
                ds.ReadXml(filePath);
                    
                if (ds.Tables != null)
                {
                    for (int i = 0; i < ds.Tables.Count; i++)
                    {
                        tablesList.Add(ds.Tables[i].TableName);
                    }
                }
            }
            
            return tablesList;
        }
    }
}
