namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Values of the confirmation flag: a document setting value of 1 requires the picking head to
    /// be confirmed, 0 does not.
    /// </summary>
    public class EnumProjectGlobals
    {
        public const int ConfirmIsNotRequired = 0;
        public const int ConfirmIsRequired = 1;
    }
}
