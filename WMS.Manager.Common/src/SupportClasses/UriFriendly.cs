/*
 * Builds a query string from a dictionary: each key is followed directly by its escaped value, the
 * pairs are joined with "&", and the result is prefixed with "?". For example, {"id=": "a b"}
 * gives "?id=a%20b". A null or empty dictionary gives "".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WMS.Manager.Common.SupportClasses
{
    public class UriFriendly
    {

        public static string getParameterString(Dictionary<string, string> parameterList)
        {
            if (parameterList == null) return "";
            List<string> p = new List<string>();
            foreach (KeyValuePair<string, string> pair in parameterList)
            {
                p.Add(pair.Key + Uri.EscapeDataString(pair.Value));
            }
            if (p.Count>0) 
                return "?" + string.Join("&",p) ;
            else return "";
        }
 
    }
}
