namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Sort direction by id: ASC takes the lowest id, DESC the highest.
    /// </summary>
    public class EnumSortOrder
    {
        public const int ASC = 0;
        public const int DESC = 1;
    }
}
