namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Data type of a custom procedure parameter, from the procedure's DATA_TYPE. str is the name
    /// the Manager uses for the text type.
    /// </summary>
    public enum ParameterDataType
    {
        VARCHAR = 0,
        INT = 1,
        DATETIME = 2,
        str = VARCHAR
    }
}
