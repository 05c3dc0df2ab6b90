/*
 * Reads typed values from a DataRow by column name, treating a missing column, null, DBNull or
 * empty text as absent. Each reader goes through ColumnExists, which throws on a null row, so
 * callers need not check the schema first. Nullable readers return null for absent values, and
 * most non-nullable readers substitute a fixed default.
 */
using System;
using System.Data;

namespace WMS.Manager.Common.SupportClasses
{
    public class DataRowHelper
    {
        //retutn de value or null if column doesn't exists or value is null
        public const int NULL_INT = -1;
        /// <summary>
        /// Trims the text. DBNull turns into empty text and so returns null, as does
        /// whitespace-only text. For example, "  A1 " gives "A1" and "   " gives null.
        /// </summary>
        public static string GetStringFromDataRow(DataRow row, string columnName)
        {
            if (ColumnExists(row, columnName))
                return (row[columnName] == null || string.IsNullOrEmpty(row[columnName].ToString().Trim())) ? null : row[columnName].ToString().Trim();
            else
                return null;
        }


        private static Decimal? GetDecimalNullableFromDataRow(DataRow row, string columnName)
        {
            if (ColumnExists(row, columnName))
                return (row[columnName] == null || row[columnName] == DBNull.Value) ? (Decimal?)null : Convert.ToDecimal(row[columnName]);
            else
                return null;
        }

        private static Decimal GetDecimalFromDataRow(DataRow row, string columnName)
        {
            return GetDecimalNullableFromDataRow(row, columnName) ?? Decimal.Zero;
        }

        /// <summary>
        /// A missing column counts as null. Otherwise null, DBNull or empty text is null, but
        /// whitespace-only text is not, unlike in GetStringFromDataRow.
        /// </summary>
        public static bool IsNull(DataRow row, string columnName)
        {
            if (ColumnExists(row, columnName))
                return (row[columnName] == null || row[columnName] == DBNull.Value || String.IsNullOrEmpty(row[columnName].ToString()));
            return true;

        }


        /// <summary>
        /// Absent values come back as NULL_INT (-1), so a real -1 in the data looks the same as an
        /// absent value. Use the nullable reader where that difference matters.
        /// </summary>
        public static int GetIntFromDataRow(DataRow row, string columnName)
        {
            return GetIntNullableFromDataRow(row, columnName) ?? NULL_INT;
        }

        /// <summary>
        /// Emptiness is tested on the ToString text, which also covers DBNull. Other values go
        /// through Convert.ToInt32, which throws on non-integer text such as "abc".
        /// </summary>
        public static int? GetIntNullableFromDataRow(DataRow row, string columnName)
        {
            if (ColumnExists(row, columnName))
                return (row[columnName] == null || string.IsNullOrEmpty(row[columnName].ToString())) ? (int?)null : Convert.ToInt32(row[columnName]);
            else
                return null;
        }

        private static DateTime? GetDateTimeNullableFromDataRow(DataRow row, string columnName)
        {
            if (ColumnExists(row, columnName))
                return (row[columnName] == null || row[columnName] == DBNull.Value) ? (DateTime?)null : Convert.ToDateTime(row[columnName]);
            else
                return null;
        }

        private static DateTime GetDateTimeFromDataRow(DataRow row, string columnName)
        {
            return GetDateTimeNullableFromDataRow(row, columnName) ?? DateTime.MinValue;
        }

        private static bool ColumnExists(DataRow row, string columnName)
        {
            // Every reader that checks the column starts here, so a null row throws instead of
            // returning a default.
            if (row == null) throw new Exception("row is null");
            return row.Table.Columns.Contains(columnName);
        }

        /// <summary>
        /// Skips the column check, so a missing column throws from the row indexer and DBNull
        /// throws from Convert.ToBoolean.
        /// </summary>
        private static bool GetBooleanFromDataRow(DataRow row, string columnName)
        {
            return Convert.ToBoolean(row[columnName]);
        }
    }
}
