/*
 * Carries a list of document counts that starts empty, so it reads null only if null is assigned.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    public class DashboardDocumentNumberStatistics
    {
        private List<int> _numsOfDocumentsMade = new List<int>();

        public List<int> NumsOfDocumentsMade { get => _numsOfDocumentsMade; set => _numsOfDocumentsMade = value; }
    }
}
