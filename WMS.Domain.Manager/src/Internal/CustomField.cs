/*
 * Describes how one custom field behaves. It holds a name and five boolean switches (visible,
 * editable, obligatory, date selection, obligatory date selection), plus six integer *_type
 * properties, one beside the name and one beside each switch. Each property reads and writes its
 * own private field, so the booleans and their type integers are independent and nothing keeps
 * them consistent.
 */
namespace WMS.Domain.Manager.Internal
{
    public class CustomField
    {
        #region Stored fields
        string _name;
        bool _visible;
        bool _editable;
        bool _obligatory;
        bool _date_selection;
        bool _obligatory_date_selection;
        int _name_type;
        int _visible_type;
        int _editable_type;
        int _obligatory_type;
        int _date_selection_type;
        int _obligatory_date_selection_type;
        #endregion

        #region Getters/Setters
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public bool visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        public bool editable
        {
            get { return _editable; }
            set { _editable = value; }
        }
        /// <summary>
        /// obligatory and obligatory_date_selection are separate flags; setting one leaves the
        /// other unchanged.
        /// </summary>
        public bool obligatory
        {
            get { return _obligatory; }
            set { _obligatory = value; }
        }
        /// <summary>
        /// date_selection and its type integer are stored apart, so changing one does not change
        /// the other.
        /// </summary>
        public bool date_selection
        {
            get { return _date_selection; }
            set { _date_selection = value; }
        }
        public int name_type
        {
            get { return _name_type; }
            set { _name_type = value; }
        }
        public int visible_type
        {
            get { return _visible_type; }
            set { _visible_type = value; }
        }
        public int editable_type
        {
            get { return _editable_type; }
            set { _editable_type = value; }
        }
        public int obligatory_type
        {
            get { return _obligatory_type; }
            set { _obligatory_type = value; }
        }
        public int date_selection_type
        {
            get { return _date_selection_type; }
            set { _date_selection_type = value; }
        }
        /// <summary>
        /// Although declared after the *_type properties, this still reads and writes its own field
        /// _obligatory_date_selection, distinct from _obligatory.
        /// </summary>
        public bool obligatory_date_selection
        {
            get { return _obligatory_date_selection; }
            set { _obligatory_date_selection = value; }
        }
        public int obligatory_date_selection_type
        {
            get { return _obligatory_date_selection_type; }
            set { _obligatory_date_selection_type = value; }
        }
        #endregion
    }
}
