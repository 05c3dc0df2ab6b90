/*
 * Reads one typed value from the current row of a SqlDataReader by column name. Every getter goes
 * through GetValue, which finds the column by scanning the reader's column names and turns both a
 * missing column and a database NULL into a C# null. Each getter then either converts that value
 * or returns its fallback. The reader must already be on a row before any read of a selected
 * column. DbCommHelperExtensions only forwards to these methods, so a change in behaviour belongs
 * in DbCommHelper.
 */
using System;
using System.Data.SqlClient;

namespace WMS.WebService.SupportClasses
{
    /// <summary>
    /// Typed reads of one column of the current reader row, by column name. The name is matched
    /// without regard to case. A NULL value, or a column the query does not select, gives the
    /// default: null for strings and nullable types, -1 for int (or the given default), 0 for
    /// decimal, false for bool and DateTime.MinValue for dates.
    /// </summary>
    public static class DbCommHelper
    {
        /// <summary>
        /// Scans every column on each call, so the cost grows with the width of the query. If two
        /// columns differ only in case, the first one wins. Unlike SqlDataReader.GetOrdinal, this
        /// gives -1 for an unknown name instead of throwing.
        /// </summary>
        private static int GetOrdinal(SqlDataReader reader, string column)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (string.Equals(reader.GetName(i), column, StringComparison.OrdinalIgnoreCase))
                    return i;
            }

            return -1;
        }

        private static object GetValue(SqlDataReader reader, string column)
        {
            int ordinal = GetOrdinal(reader, column);
            // The ordinal is checked before IsDBNull because IsDBNull with -1 would throw.
            if (ordinal < 0 || reader.IsDBNull(ordinal))
                return null;

            return reader.GetValue(ordinal);
        }

        /// <summary>
        /// Gives true both for a NULL and for a column the query does not select, so the two cases
        /// cannot be told apart here.
        /// </summary>
        public static bool IsNull(SqlDataReader reader, string column)
        {
            return GetValue(reader, column) == null;
        }

        public static string GetStringFromReader(SqlDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            // ToString uses the current culture, so a decimal 1.5 can come back as "1,5" under a
            // culture with a decimal comma.
            return value == null ? null : value.ToString();
        }

        public static int GetIntFromReader(SqlDataReader reader, string column, int defaultValue = -1)
        {
            object value = GetValue(reader, column);
            // Convert.ToInt32 rounds to even, so 2.5 gives 2 and 3.5 gives 4. A bigint outside the
            // int range throws OverflowException. A stored -1 cannot be told from the default.
            return value == null ? defaultValue : Convert.ToInt32(value);
        }

        public static int? GetIntNullableFromReader(SqlDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            return value == null ? (int?)null : Convert.ToInt32(value);
        }

        public static decimal GetDecimalFromReader(SqlDataReader reader, string column, decimal defaultValue = 0)
        {
            object value = GetValue(reader, column);
            return value == null ? defaultValue : Convert.ToDecimal(value);
        }

        public static decimal? GetDecimalNullableFromReader(SqlDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            return value == null ? (decimal?)null : Convert.ToDecimal(value);
        }

        public static bool GetBooleanFromReader(SqlDataReader reader, string column)
        {
            // Passing false as the default means the nullable result always has a value, so .Value
            // cannot throw.
            return GetBooleanFromReader(reader, column, false).Value;
        }

        /// <summary>
        /// With a default, the result is nullable, so that null can be given as the default.
        /// </summary>
        public static bool? GetBooleanFromReader(SqlDataReader reader, string column, bool? defaultValue)
        {
            object value = GetValue(reader, column);
            if (value == null)
                return defaultValue;
            // Text counts as true only for "1" or "true" in any case; "yes", " 1" and "0" give
            // false rather than throwing. Convert.ToBoolean would reject "1". Numbers go to
            // Convert.ToBoolean, where any non-zero value such as a tinyint 2 is true.
            if (value is string text)
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);

            return Convert.ToBoolean(value);
        }

        public static DateTime GetDateTimeFromReader(SqlDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            // DateTime.MinValue stands for no value, so callers must compare against it rather
            // than test for null.
            return value == null ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        public static DateTime? GetDateTimeNullableFromReader(SqlDataReader reader, string column)
        {
            object value = GetValue(reader, column);
            return value == null ? (DateTime?)null : Convert.ToDateTime(value);
        }

        public static TimeSpan GetTimeSpanFromReader(SqlDataReader reader, string column, TimeSpan defaultValue)
        {
            object value = GetValue(reader, column);
            if (value == null)
                return defaultValue;
            // A datetime keeps only its time of day, so 14:30 on any day gives 14:30:00.
            if (value is DateTime dateTime)
                return dateTime.TimeOfDay;

            // A time column comes back as a TimeSpan. Any other type, such as text, throws
            // InvalidCastException on this unboxing.
            return (TimeSpan)value;
        }

        /// <summary>
        /// Parses a whole number given as text; empty or unparsable text gives -1.
        /// </summary>
        public static int getIntValueFromString(string value)
        {
            int result;
            // "42" and " 42 " give 42, while null, "" and "4.2" give -1. A real "-1" gives the
            // same -1.
            return int.TryParse(value, out result) ? result : -1;
        }
    }

    /// <summary>
    /// The getters of DbCommHelper called on the reader itself, as reader.GetIntFromReader("id").
    /// </summary>
    public static class DbCommHelperExtensions
    {
        /// <summary>
        /// Extensions exist for every getter except the TimeSpan read and the bool read that takes
        /// a default. Those two can only be called through DbCommHelper.
        /// </summary>
        public static bool IsNull(this SqlDataReader reader, string column) => DbCommHelper.IsNull(reader, column);

        public static string GetStringFromReader(this SqlDataReader reader, string column) => DbCommHelper.GetStringFromReader(reader, column);

        public static int GetIntFromReader(this SqlDataReader reader, string column, int defaultValue = -1) => DbCommHelper.GetIntFromReader(reader, column, defaultValue);

        public static int? GetIntNullableFromReader(this SqlDataReader reader, string column) => DbCommHelper.GetIntNullableFromReader(reader, column);

        public static decimal GetDecimalFromReader(this SqlDataReader reader, string column, decimal defaultValue = 0) => DbCommHelper.GetDecimalFromReader(reader, column, defaultValue);

        public static decimal? GetDecimalNullableFromReader(this SqlDataReader reader, string column) => DbCommHelper.GetDecimalNullableFromReader(reader, column);

        public static bool GetBooleanFromReader(this SqlDataReader reader, string column) => DbCommHelper.GetBooleanFromReader(reader, column);

        public static DateTime GetDateTimeFromReader(this SqlDataReader reader, string column) => DbCommHelper.GetDateTimeFromReader(reader, column);

        public static DateTime? GetDateTimeNullableFromReader(this SqlDataReader reader, string column) => DbCommHelper.GetDateTimeNullableFromReader(reader, column);
    }
}
