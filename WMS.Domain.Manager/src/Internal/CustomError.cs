using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Error returned to the Manager: a code, a message and its parameters.
    /// </summary>
    public class CustomError
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public List<ParamItem> Params { get; set; }
    }
}
