using System;
using System.Data.SqlClient;

namespace WMS.WebService
{
    /// <summary>
    /// A licence as a valid hash describes it: its type (EnumLicenseType), the number of
    /// terminals or devices it allows, and its expiry (DateTime.MinValue when it has none).
    /// </summary>
    public class License
    {
        public int type;
        public int amount;
        public string hash;
        public DateTime expirationDate;
    }

    /// <summary>
    /// Checks the licence hashes stored in hash_table against this database's company_id. The
    /// check stays in force; this build holds no key to validate a hash with, so no hash passes:
    /// every hash counts as invalid. The terminal count is general_setting.licence_count only
    /// where no terminal licence hash is stored; with one stored, no terminal is counted.
    /// </summary>
    public static class ActivationFunctions
    {
        /// <summary>
        /// Returns the licence that the hash describes for the company, or null when the hash is
        /// not valid for it.
        /// </summary>
        public static License CheckLicense(string guid, string hash, SqlCommand command)
        {
            return null;
        }

        /// <summary>
        /// Returns the licence type of a valid hash, or -1 when the hash is not valid.
        /// </summary>
        public static int GetLicenseType(string guid, string hash, SqlCommand command)
        {
            License license = CheckLicense(guid, hash, command);
            return license == null ? -1 : license.type;
        }
    }
}
