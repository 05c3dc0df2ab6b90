/*
 * Works on the connectionStrings section of the site root web config.
 * GetMasterRoutingDBConnectionString scans the section for an entry named CloudEntryPoint,
 * ignoring case, returns its connection string and throws when none is found or the result is
 * empty. ProtectConnString and DecryptConnString encrypt or decrypt that whole section with the
 * RSA provider. Each saves the file only when the state actually changes, and each returns false
 * on any exception. Each method reopens the configuration itself, so no state is shared between
 * calls.
 */
using System;
using System.Configuration;

namespace WMS.Domain
{
    public class Routing
    {

        public static string GetMasterRoutingDBConnectionString()
        {
            System.Configuration.Configuration rootWebConfig =
                System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~/");

            System.Configuration.ConnectionStringsSection connStringsSection =
                (System.Configuration.ConnectionStringsSection)rootWebConfig.GetSection("connectionStrings");

            string retVal_ConnectionString = "";

            bool blnFoundCloudEntryPoint = false;
            for (int i = 0; i < connStringsSection.ConnectionStrings.Count; i++)
            {
                // ToUpper makes the name match case-insensitive, so an entry named cloudentrypoint
                // also counts as found.
                if (connStringsSection.ConnectionStrings[i].Name.ToUpper() == "CLOUDENTRYPOINT")
                {
                    blnFoundCloudEntryPoint = true;
                    break;
                }
            }

            if (blnFoundCloudEntryPoint)
            {
                if (connStringsSection.SectionInformation.IsProtected)
                {
                    // UnprotectSection only changes the section in memory; nothing is saved here,
                    // so the file on disk keeps its protection.
                    connStringsSection.SectionInformation.UnprotectSection();
                    retVal_ConnectionString = connStringsSection.ConnectionStrings["CloudEntryPoint"]
                        .ConnectionString;
                }
                else
                {
                    retVal_ConnectionString = connStringsSection.ConnectionStrings["CloudEntryPoint"].ConnectionString;
                }
            }

            // The empty check covers both a missing entry and an entry whose connection string is
            // empty; either one throws.
            if (retVal_ConnectionString != "")
            {
                return retVal_ConnectionString;
            }
            else
            {
                throw new Exception("Routing table connection string not found in Web.Config!");
            }
        }

        public static bool ProtectConnString()
        {
            try
            {
                System.Configuration.Configuration rootWebConfig =
                    System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~/");

                System.Configuration.ConnectionStringsSection connStringsSection =
                    (System.Configuration.ConnectionStringsSection)rootWebConfig.GetSection("connectionStrings");

                if (!(connStringsSection.SectionInformation.IsProtected))
                {
                    // Already protected sections are skipped so they are not encrypted twice; the
                    // method returns true in both cases.
                    connStringsSection.SectionInformation.ProtectSection("RsaProtectedConfigurationProvider");
                    // ForceSave makes Save write the section even though only its protection, not
                    // its entries, changed.
                    connStringsSection.SectionInformation.ForceSave = true;
                    // Saving rewrites web.config on disk, which in ASP.NET normally restarts the
                    // application.
                    rootWebConfig.Save(ConfigurationSaveMode.Modified);
                }

                return true;
            }
            catch
            {
                // Any failure, such as no write access to the file or an unusable RSA key
                // container, comes back as false and the exception is discarded.
                return false;
            }
        }

        public static bool DecryptConnString()
        {
            try
            {
                System.Configuration.Configuration rootWebConfig =
                    System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~/");

                System.Configuration.ConnectionStringsSection connStringsSection =
                    (System.Configuration.ConnectionStringsSection)rootWebConfig.GetSection("connectionStrings");

                // Mirrors ProtectConnString: it acts only when the section is protected, then
                // forces a save of the decrypted section.
                if (connStringsSection.SectionInformation.IsProtected)
                {
                    connStringsSection.SectionInformation.UnprotectSection();
                    connStringsSection.SectionInformation.ForceSave = true;
                    rootWebConfig.Save(ConfigurationSaveMode.Modified);
                }

                return true;
            }
            catch
            {
                // As in ProtectConnString, every exception is swallowed and reported only as
                // false.
                return false;
            }
        }
    }
}
