/*
 * Reads stored Wi-Fi signal readings for locations through a caller-supplied SqlCommand that is
 * reused for every query. The two chart queries add one AND-ed condition and one matching
 * parameter for each non-null FilterParameters field. They share a helper for the date bounds and
 * hand the finished command to one reader that maps rows to LocationWifiChart objects. The picker
 * query aggregates per location instead. Every method clears the command's parameters first, and
 * every method returns null rather than an empty list when no row comes back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using WMS.WebService.SupportClasses;
using WMS.Domain.Manager.Internal;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// The Wi-Fi signal readings that scanners store per location (table location_wifi_status,
    /// written by DocumentPositionDetailMethods when a location is searched with an RSSI).
    /// </summary>
    public class DbCommLocationWifiStatus
    {
        /// <summary>
        /// Filter values as text; a null value means the filter is not set.
        /// </summary>
        public class FilterParameters
        {
            /// <summary>
            /// Filters stay as text and are parsed only when a query is built, so a non-numeric Id,
            /// IdLocation, Rssi, MaxRssi, MinRssi, IdDeviceLicence, WarehouseId or RowCount makes
            /// Convert.ToInt32 throw FormatException at that point; FromDate and ToDate are parsed
            /// by DateTime.Parse.
            /// </summary>
            public string Id;
            public string IdLocation;
            public string Barcode;
            public string Rssi;
            public string MaxRssi;
            public string MinRssi;
            public string FromDate;
            public string ToDate;
            public string IdDeviceLicence;
            public string DeviceType;
            public string WarehouseId;
            public string RowCount;
        }

        /// <summary>
        /// One row per reading, newest first. Returns null when no reading matches.
        /// </summary>
        public List<LocationWifiChart> getLocationWifiStatus(SqlCommand command, FilterParameters filterParameters)
        {
            // The command may have carried another query's parameters, so they are dropped before
            // this query adds its own.
            command.Parameters.Clear();

            // Conditions collected here are joined with AND, so every filter that is set must
            // hold; with none set the WHERE clause is left out and every reading is returned.
            List<string> queryConditions = new List<string>();

            if (filterParameters.Id != null)
            {
                queryConditions.Add(" location_wifi_status.id = @id ");
                command.Parameters.AddWithValue("@id", Convert.ToInt32(filterParameters.Id));
            }
            if (filterParameters.IdLocation != null)
            {
                queryConditions.Add(" location_wifi_status.id_location = @id_location ");
                command.Parameters.AddWithValue("@id_location", Convert.ToInt32(filterParameters.IdLocation));
            }
            if (filterParameters.Barcode != null)
            {
                // Barcode is a substring match here: "A1" becomes the pattern %A1% and matches
                // "A10" and "BA1", and % or _ typed in the value act as LIKE wildcards.
                // getPositionLocationWifiStatus compares the barcode exactly instead.
                queryConditions.Add(" location.barcode LIKE @barcode ");
                command.Parameters.AddWithValue("@barcode", string.Format("%{0}%", filterParameters.Barcode));
            }
            if (filterParameters.Rssi != null)
            {
                queryConditions.Add(" location_wifi_status.rssi = @rssi ");
                command.Parameters.AddWithValue("@rssi", Convert.ToInt32(filterParameters.Rssi));
            }
            if (filterParameters.MaxRssi != null)
            {
                // MaxRssi and MinRssi are inclusive and combine with AND: MinRssi "-70" with
                // MaxRssi "-40" keeps readings from -70 through -40, while a MinRssi above MaxRssi
                // matches nothing.
                queryConditions.Add(" location_wifi_status.rssi <= @max_rssi ");
                command.Parameters.AddWithValue("@max_rssi", Convert.ToInt32(filterParameters.MaxRssi));
            }
            if (filterParameters.MinRssi != null)
            {
                queryConditions.Add(" location_wifi_status.rssi >= @min_rssi ");
                command.Parameters.AddWithValue("@min_rssi", Convert.ToInt32(filterParameters.MinRssi));
            }
            if (filterParameters.IdDeviceLicence != null)
            {
                queryConditions.Add(" location_wifi_status.id_device_licence = @id_device_licence ");
                command.Parameters.AddWithValue("@id_device_licence", Convert.ToInt32(filterParameters.IdDeviceLicence));
            }
            if (filterParameters.DeviceType != null)
            {
                // DeviceType is compared with the LEFT JOINed device_licence row, so setting it
                // also drops readings that have no licence row, because their device_type is null.
                queryConditions.Add(" device_licence.device_type = @device_type ");
                command.Parameters.AddWithValue("@device_type", filterParameters.DeviceType);
            }
            if (filterParameters.WarehouseId != null)
            {
                // The warehouse filter is tested on the joined location row's id_location_root,
                // not on a column of location_wifi_status.
                queryConditions.Add(" location.id_location_root = @warehouse_id ");
                command.Parameters.AddWithValue("@warehouse_id", Convert.ToInt32(filterParameters.WarehouseId));
            }
            addDateConditions(command, filterParameters, queryConditions);

            string top = "";
            // TOP is applied after the ORDER BY, so RowCount "5" returns the five newest matching
            // readings rather than any five.
            if (filterParameters.RowCount != null)
            {
                top = " TOP (@row_count) ";
                command.Parameters.AddWithValue("@row_count", Convert.ToInt32(filterParameters.RowCount));
            }

            // The inner JOIN drops readings whose location row no longer exists. The LEFT JOIN
            // keeps readings without a device_licence row, and for those device_type comes back
            // null.
            command.CommandText = "SELECT " + top + " location_wifi_status.id, location.barcode, location_wifi_status.id_location, location_wifi_status.rssi, " +
                                  "location_wifi_status.insert_dt, location_wifi_status.id_device_licence, device_licence.device_type " +
                                  "FROM location_wifi_status " +
                                  "JOIN location ON location.id = location_wifi_status.id_location " +
                                  "LEFT JOIN device_licence ON device_licence.id = location_wifi_status.id_device_licence " +
                                  (queryConditions.Count > 0 ? "WHERE " + string.Join(" AND ", queryConditions) : "") +
                                  " ORDER BY location_wifi_status.insert_dt DESC";

            return readLocationWifiChartList(command);
        }

        /// <summary>
        /// The readings of the locations whose barcode is the given one, in the date range, oldest
        /// first. Returns null when no reading matches.
        /// </summary>
        public List<LocationWifiChart> getPositionLocationWifiStatus(SqlCommand command, FilterParameters filterParameters)
        {
            command.Parameters.Clear();

            List<string> queryConditions = new List<string>();

            // Only Barcode and the date bounds are used here; every other FilterParameters field
            // is ignored, and without a barcode, readings of all locations are returned.
            if (filterParameters.Barcode != null)
            {
                queryConditions.Add(" location.barcode = @barcode ");
                command.Parameters.AddWithValue("@barcode", filterParameters.Barcode);
            }
            addDateConditions(command, filterParameters, queryConditions);

            // The ascending insert_dt order puts readings in time order, oldest first, and with no
            // TOP every reading in the range is returned.
            command.CommandText = "SELECT location_wifi_status.id, location.barcode, location_wifi_status.id_location, location_wifi_status.rssi, " +
                                  "location_wifi_status.insert_dt, location_wifi_status.id_device_licence, device_licence.device_type " +
                                  "FROM location_wifi_status " +
                                  "JOIN location ON location.id = location_wifi_status.id_location " +
                                  "LEFT JOIN device_licence ON device_licence.id = location_wifi_status.id_device_licence " +
                                  (queryConditions.Count > 0 ? "WHERE " + string.Join(" AND ", queryConditions) : "") +
                                  " ORDER BY location_wifi_status.insert_dt";

            return readLocationWifiChartList(command);
        }

        /// <summary>
        /// One row per location that has readings: its weakest and strongest reading and their
        /// average. Returns null when there are no readings.
        /// </summary>
        public List<LocationWifiPicker> getLocationWifiStatusPicker(SqlCommand command)
        {
            // Stays null until the first row is read, so a table with no readings yields null
            // rather than an empty list.
            List<LocationWifiPicker> retVal = null;

            command.Parameters.Clear();
            // Grouping by both barcode and id_location gives one row per location. With an int
            // rssi column, SQL Server's AVG truncates to a whole number, and the CAST keeps the
            // column an int either way.
            command.CommandText = "SELECT location.barcode, location_wifi_status.id_location, CAST(AVG(location_wifi_status.rssi) AS int) AS rssi, " +
                                  "MIN(location_wifi_status.rssi) AS min_rssi, MAX(location_wifi_status.rssi) AS max_rssi " +
                                  "FROM location_wifi_status " +
                                  "JOIN location ON location.id = location_wifi_status.id_location " +
                                  "GROUP BY location.barcode, location_wifi_status.id_location " +
                                  "ORDER BY location.barcode";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (retVal == null) retVal = new List<LocationWifiPicker>();

                    retVal.Add(new LocationWifiPicker
                    {
                        barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                        id_location = DbCommHelper.GetIntFromReader(reader, "id_location"),
                        rssi = DbCommHelper.GetIntFromReader(reader, "rssi"),
                        min_rssi = DbCommHelper.GetIntFromReader(reader, "min_rssi"),
                        max_rssi = DbCommHelper.GetIntFromReader(reader, "max_rssi")
                    });
                }
            }

            return retVal;
        }

        /// <summary>
        /// Adds inclusive insert_dt bounds shared by both chart queries. Either bound may be left
        /// out. DateTime.Parse reads the text with the current culture and throws FormatException
        /// before the query runs if it cannot.
        /// </summary>
        private static void addDateConditions(SqlCommand command, FilterParameters filterParameters, List<string> queryConditions)
        {
            if (filterParameters.FromDate != null)
            {
                queryConditions.Add(" location_wifi_status.insert_dt >= @from_date ");
                command.Parameters.AddWithValue("@from_date", DateTime.Parse(filterParameters.FromDate));
            }
            if (filterParameters.ToDate != null)
            {
                queryConditions.Add(" location_wifi_status.insert_dt <= @to_date ");
                command.Parameters.AddWithValue("@to_date", DateTime.Parse(filterParameters.ToDate));
            }
        }

        /// <summary>
        /// Runs the prepared command and maps each row. The list is created only on the first row,
        /// so zero rows return null. The reader is disposed before returning, which frees the
        /// command for the caller's next statement.
        /// </summary>
        private static List<LocationWifiChart> readLocationWifiChartList(SqlCommand command)
        {
            List<LocationWifiChart> retVal = null;

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (retVal == null) retVal = new List<LocationWifiChart>();

                    retVal.Add(new LocationWifiChart
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                        id_location = DbCommHelper.GetIntFromReader(reader, "id_location"),
                        rssi = DbCommHelper.GetIntFromReader(reader, "rssi"),
                        insert_dt = DbCommHelper.GetDateTimeFromReader(reader, "insert_dt"),
                        id_device_licence = DbCommHelper.GetIntFromReader(reader, "id_device_licence"),
                        device_type = DbCommHelper.GetStringFromReader(reader, "device_type")
                    });
                }
            }

            return retVal;
        }
    }
}
