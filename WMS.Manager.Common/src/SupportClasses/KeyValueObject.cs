/*
 * Pairs any key with a display value. ToString returns the value's text, so list and combo
 * controls that show items through ToString display the value while the key stays reachable.
 */
namespace WMS.Manager.Common.SupportClasses
{
    public class KeyValueObject
    {
        private object _key;
        private object _value;


        public KeyValueObject(object key, object value)
        {
            _key = key;
            _value = value;
        }

        public object Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override string ToString()
        {
            return _value.ToString();
        }
    }
}
