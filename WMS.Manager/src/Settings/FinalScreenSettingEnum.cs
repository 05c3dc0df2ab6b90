using WMS.Domain;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// The final-screen settings EditDocument names (final_screen_setting.id), each the id of
    /// IFC.FINAL_SCREEN it stands for. CC is the group name, the one entry besides the signature
    /// that stays offered after it is linked (it is linked as a copy, and the service lists it again).
    /// </summary>
    public enum FinalScreenSettingEnum
    {
        CC = IFC.FINAL_SCREEN.GROUP_NAME,
        SIGNATURE = IFC.FINAL_SCREEN.SIGNATURE
    }
}
