/*
 * Has the same two lists as ResponseLocationGroupList, locations and location groups, each null
 * until assigned and kept independently of the other.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Response
{
    public class ResponseLocationList
    {
        private List<ResponseLocation> locationsList;
        private List<ResponseLocationGroup> locationGroupsList;

        public List<ResponseLocation> LocationsList { get => locationsList; set => locationsList = value; }
        public List<ResponseLocationGroup> LocationGroupsList { get => locationGroupsList; set => locationGroupsList = value; }
    }
}
