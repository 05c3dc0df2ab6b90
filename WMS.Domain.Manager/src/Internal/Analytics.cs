/*
 * Holds one record of four values (an integer id, a code, a name and an integer active flag). Each
 * value is kept in a private field and exposed unchanged through a matching lower-case property.
 */
namespace WMS.Domain.Manager.Internal
{
    public class Analytics
    {
        #region Stored fields
        private int _id;
        private string _code;
        private string _name;
        private int _active;
        #endregion
        #region Getters/Setters
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Stored as an int rather than a bool, and no range is enforced, so values other than 0
        /// and 1 are accepted.
        /// </summary>
        public int active
        {
            get { return _active; }
            set { _active = value; }
        }
        #endregion

    }

}
