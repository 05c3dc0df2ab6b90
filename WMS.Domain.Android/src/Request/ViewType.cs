namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// Uses the same numbers as ProductEditViewType, and the two enums must stay aligned if values
    /// are exchanged between them.
    /// </summary>
    public enum ViewType
    {
        /// <summary>
        /// NONE is -1, so default(ViewType) is GROUP_HEADER rather than NONE.
        /// </summary>
        NONE = -1,
        GROUP_HEADER = 0,
        NUMERIC_EDIT = 1,
        TEXT_EDIT = 2,
        CHECK_BOX_EDIT = 3,
        RADIO_BUTTON_EDIT = 4,
        DATE_EDIT = 5,
        ACQUIRE_EDIT = 6, //Ni v uporabi pri inventuri
        SIGNATURE_EDIT = 7,
        SPINNER_EDIT = 8,
        SPINNER_CHECKBOX_EDIT = 9,
        INFO_READONLY = 10, //read-only vrstica za prikaz skrajšane/truncated vrednosti (npr. stevilka). Kliknes nanjo, da odpres non-editable popup dialog z vsebino (PopupDialogViewActivity).
    }
}
