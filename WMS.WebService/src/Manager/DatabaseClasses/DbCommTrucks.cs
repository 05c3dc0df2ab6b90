/*
 * Searches, inserts, updates and deletes rows of the truck table on a SqlCommand from the caller.
 * The search combines up to three substring filters with AND and maps the rows to Truck objects.
 * The three write methods do not throw: on failure they log the exception message at Fatal level
 * and return it, and on success they return an empty string. Each method clears the command's
 * parameters and replaces its text before use.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System;

using WMS.WebService.SupportClasses;
using WMS.Domain.Manager.Internal;
//using WMS.Domain.Android.Enumerators;

using System.Web.UI;
using System.Runtime.Remoting;
using System.Web.Security;
using System.Numerics;
using Serilog;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public class DbCommTrucks
    {
        /// <summary>
        /// Null or empty arguments are ignored, so when all three are empty every truck is
        /// returned. Returns null instead of an empty list when nothing matches.
        /// </summary>
        public List<Truck> getFilteredTruckList(SqlCommand command, string truckName, string registryNumber, string searchText)
        {
            List<Truck> retVal = null;

            string queryWhere = "";
            List<string> queryConditions = new List<string>();

            command.Parameters.Clear();

            if (!string.IsNullOrEmpty(registryNumber))
            {
                queryConditions.Add(" registry_number LIKE @registry_number ");
                command.Parameters.AddWithValue("@registry_number", string.Format("%{0}%", registryNumber));
            }

            if (!string.IsNullOrEmpty(truckName))
            {
                queryConditions.Add(" name LIKE @name ");
                command.Parameters.AddWithValue("@name", string.Format("%{0}%", truckName));
            }

            if (!string.IsNullOrEmpty(searchText))
            {
                // searchText matches either column, and one parameter serves both LIKE tests: "AB"
                // finds a truck named "TAB1" or one registered as "LJ AB-12". It is combined with
                // the other two filters by AND.
                queryConditions.Add(" (name LIKE @search_text OR registry_number LIKE @search_text) ");
                command.Parameters.AddWithValue("@search_text", string.Format("%{0}%", searchText));
            }

            if (queryConditions.Count > 0)
                queryWhere = " WHERE " + string.Join(" AND ", queryConditions);

            command.CommandText = @"SELECT id, name, registry_number, description, maximal_weight, maximal_volume
                                    FROM truck " + queryWhere
                                    ;
            using (SqlDataReader DbReader = command.ExecuteReader())
            {
                while (DbReader.Read())
                {
                    if (retVal == null)
                        retVal = new List<Truck>();

                    Truck T = new Truck()
                    {
                        id                  = DbCommHelper.GetIntFromReader(DbReader, "id"),
                        name                = DbCommHelper.GetStringFromReader(DbReader, "name"),
                        registry_number     = DbCommHelper.GetStringFromReader(DbReader, "registry_number"),
                        description         = DbCommHelper.GetStringFromReader(DbReader, "description"),
                        maximal_weight      = DbCommHelper.GetDecimalNullableFromReader(DbReader, "maximal_weight"),
                        maximal_volume      = DbCommHelper.GetDecimalNullableFromReader(DbReader, "maximal_volume")
                    };
                    retVal.Add(T);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Callers must treat a non-empty return value as the error message. The id of the new row
        /// is not read back.
        /// </summary>
        public string insertToTruck(Truck truck, SqlCommand command)
        {
            try
            {
                command.CommandText = @"INSERT INTO truck (name, registry_number, description, maximal_weight, maximal_volume)
                                        VALUES (@name, @registry_number, @description, @maximal_weight, @maximal_volume) ";

                command.Parameters.Clear();

                command.Parameters.AddWithValue("@name", truck.name);
                command.Parameters.AddWithValue("@registry_number", truck.registry_number);
                command.Parameters.AddWithValue("@description", truck.description ?? (object)DBNull.Value);
                // A missing weight or volume is sent as NULL. name and registry_number are passed
                // as given.
                command.Parameters.AddWithValue("@maximal_weight", truck.maximal_weight.HasValue ? (object)truck.maximal_weight : DBNull.Value);
                command.Parameters.AddWithValue("@maximal_volume", truck.maximal_volume.HasValue ? (object)truck.maximal_volume : DBNull.Value);

                // ExecuteNonQuery runs the statement without leaving a reader open on the
                // connection.
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Log.Fatal("insertToTruck - exception: " + e.Message);
                return e.Message;
            }

            return "";
        }

        /// <summary>
        /// Overwrites every editable column of the row whose id equals truck.id. An id that matches
        /// no row changes nothing and still returns an empty string.
        /// </summary>
        public string editTruck(Truck truck, SqlCommand command)
        {
            try
            {
                command.CommandText = @"UPDATE truck SET name = @name, registry_number = @registry_number, description = @description, maximal_weight = @maximal_weight, 
                                        maximal_volume = @maximal_volume
                                        WHERE id = @id ";

                command.Parameters.Clear();

                command.Parameters.AddWithValue("@name", truck.name);
                command.Parameters.AddWithValue("@registry_number", truck.registry_number);
                command.Parameters.AddWithValue("@description", truck.description ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@maximal_weight", truck.maximal_weight.HasValue ? (object)truck.maximal_weight : DBNull.Value);
                command.Parameters.AddWithValue("@maximal_volume", truck.maximal_volume.HasValue ? (object)truck.maximal_volume : DBNull.Value);
                command.Parameters.AddWithValue("@id", truck.id);

                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Log.Fatal("editTruck - exception: " + e.Message);
                return e.Message;
            }

            return "";
        }

        /// <summary>
        /// Only truck.id is used; the other fields of the Truck are ignored. Deleting an id that
        /// does not exist is not reported.
        /// </summary>
        public string deleteTruck(Truck truck, SqlCommand command)
        {
            try
            {
                command.CommandText = @"DELETE FROM truck
                                        WHERE id = @id ";

                command.Parameters.Clear();

                command.Parameters.AddWithValue("@id", truck.id);

                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Log.Fatal("deleteTruck - exception: " + e.Message);
                return e.Message;
            }

            return "";
        }
    }
}
