/*
 * Reads the API connection settings from the first row of connector_setting through a
 * caller-supplied SqlCommand. AreSettingsValid then reports whether all four values are present.
 * Load logs and swallows its errors, so AreSettingsValid is the check callers have to rely on.
 */
using System;
using System.Data.SqlClient;
using Serilog;
using WMS.WebService.SupportClasses;

public class OpalConnectionSettings
{
    public string ApiUrl { get; private set; }
    public string ApiUsername { get; private set; }
    public string ApiPassword { get; private set; }
    public string ApiOrganisationId { get; private set; }

    public void Load(SqlCommand command)
    {
        try
        {
            command.CommandText = @"SELECT api_url, api_username, api_password, api_organisation_id
                                    FROM connector_setting";
            // The caller's command is reused: its text is replaced and its parameters cleared, so
            // anything set on it before is lost.
            command.Parameters.Clear();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // A NULL column comes back as DBNull, whose ToString gives an empty string
                    // that AreSettingsValid rejects; when there is no row, the properties keep
                    // their previous values.
                    ApiUrl = reader["api_url"]?.ToString();
                    ApiUsername = reader["api_username"]?.ToString();
                    ApiPassword = reader["api_password"]?.ToString();
                    ApiOrganisationId = reader["api_organisation_id"]?.ToString();
                }
            }
        }
        catch (Exception e)
        {
            var allexceptionString =
                CommonFunctions.getAllExceptions(e);
            Log.Error("OpalConnectionSettings -> Load - Error: " + allexceptionString);
        }
    }

    public bool AreSettingsValid()
    {
        return !string.IsNullOrEmpty(ApiUrl) &&
               !string.IsNullOrEmpty(ApiUsername) &&
               !string.IsNullOrEmpty(ApiOrganisationId) &&
               !string.IsNullOrEmpty(ApiPassword);
    }
}
