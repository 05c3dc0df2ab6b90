/*
 * Static helpers for forms: finding the current user's name through fallbacks, and building a
 * window title that can optionally name a company.
 */
using System;

namespace WMS.Manager.Common.SupportClasses
{
    public class CommonFunctions
    {
        /// <summary>
        /// Tries the Windows identity first, which is usually domain-qualified, then the process
        /// user name. An exception in either step is swallowed and the next source is tried. If
        /// both fail, the result is an empty string.
        /// </summary>
        public static string getWindowsUser()
        {
            try
            {
                System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                if (identity != null && !String.IsNullOrEmpty(identity.Name))
                {
                    return identity.Name;
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!String.IsNullOrEmpty(System.Environment.UserName))
                {
                    return System.Environment.UserName;
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// For example, ("Stock", "North") gives "Stock (North)". A null, empty or whitespace-only
        /// company leaves the title unchanged.
        /// </summary>
        public static string SetFormName(string DefaultFormTitle, string companyName)
        {
            if (!string.IsNullOrWhiteSpace(companyName))
                return string.Format("{0} ({1})", DefaultFormTitle, companyName);
            else
                return DefaultFormTitle;
        }
    }
}
