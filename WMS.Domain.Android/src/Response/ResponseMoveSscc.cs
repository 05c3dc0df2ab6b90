/*
 * Pairs the boolval flag with a list of document position ids.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    public class ResponseMoveSscc
    {
        public bool boolval;
        public List<int> idDocumentPositions;
    }
}
