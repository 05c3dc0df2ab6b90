/*
 * Holds a track id and a result string. The backing members are themselves private auto-properties
 * rather than fields, and the public TrackID and result read and write them.
 */
namespace WMS.Domain.Manager.Internal
{
    public class GLSAvstrijaCancelParcelResponse
    {
        #region Stored fields
        private string _trackID { get; set; }

        private string _result { get; set; }
        #endregion

        #region Getters/Setters
        public string TrackID { get => _trackID; set => _trackID = value; }

        public string result { get => _result; set => _result = value; }
        #endregion
    }
}
