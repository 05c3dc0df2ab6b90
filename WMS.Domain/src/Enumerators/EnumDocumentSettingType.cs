namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Document setting type ids under the names some callers use; the ids are those of
    /// IFC.DOCUMENT_SETTING.
    /// </summary>
    public class EnumDocumentSettingType
    {
        public const int ReceiptPickListConfirmationRequired = IFC.DOCUMENT_SETTING.USE_CONFIRMED_COLUMN;
        public const int Id_Location_Usage_Type_Automatic_Document = IFC.DOCUMENT_SETTING.LOCATION_USAGE_TYPE;
    }
}
