/*
 * Carries a procedure name and its parameters as an ordered list of strings; both start null and
 * nothing here checks their count or content.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

namespace WMS.Domain.Manager.Request
{
    public class RequestExecuteProcedure
    {
        private List<string> _paramsList;

        private string _procedureName;

        public List<string> ParamsList { get => _paramsList; set => _paramsList = value; }

        public string ProcedureName { get => _procedureName; set => _procedureName = value; }
    }
}
