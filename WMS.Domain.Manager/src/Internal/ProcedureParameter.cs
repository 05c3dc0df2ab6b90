/*
 * One parameter of a ProcedureData: its position, two name strings, a ParameterDataType value and
 * an int maximum length that reads 0 until set.
 */
namespace WMS.Domain.Manager.Internal
{
    public class ProcedureParameter
    {
        private int _position;
        private string _name;
        private string _paramName;
        private ParameterDataType _dataType;
        private int _maxLength;

        public int Position { get => _position; set => _position = value; }
        public string Name { get => _name; set => _name = value; }
        public string ParamName { get => _paramName; set => _paramName = value; }
        public ParameterDataType DataType { get => _dataType; set => _dataType = value; }
        public int MaxLength { get => _maxLength; set => _maxLength = value; }
    }
}
