/*
 * Carries a parser's integer id, name and enabled flag as plain get/set properties with no
 * validation, so any value, including a null name, is kept as given.
 */
namespace WMS.Domain.Manager.Internal
{
    public class BarcodeParser
    {
        #region Stored fields
        int _id;
        string _parser_name;
        bool _enabled;
        #endregion

        #region Getters/Setters
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Parser_name
        {
            get { return _parser_name; }
            set { _parser_name = value; }
        }
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        #endregion
    }
}
