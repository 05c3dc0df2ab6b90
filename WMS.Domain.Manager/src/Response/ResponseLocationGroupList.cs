/*
 * Holds a list of locations and a list of location groups side by side; both start null, and
 * nothing here links entries of one list to the other.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Response
{
    public class ResponseLocationGroupList
    {
        private List<ResponseLocation> locationsList;
        private List<ResponseLocationGroup> locationGroupsList;

        public List<ResponseLocation> LocationsList { get => locationsList; set => locationsList = value; }
        public List<ResponseLocationGroup> LocationGroupsList { get => locationGroupsList; set => locationGroupsList = value; }
    }
}
