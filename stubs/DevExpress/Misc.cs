// Stand-in for the smaller parts of the DevExpress WinForms suite that this project's files name, written
// from their calls: DevExpress.LookAndFeel (the chosen skin, kept by name: controls keep the WinForms look),
// DevExpress.Skins and DevExpress.UserSkins (skin registration), DevExpress.Utils.Svg and DevExpress.Images
// (resource images), DevExpress.Data.Mask, the editors' mask settings and close-up arguments,
// DevExpress.XtraPrinting.ExportOptions and the scheduler's appointment custom fields.
using System;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    /// <summary>The skin name and style the program chose; kept and given back.</summary>
    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; }
        public bool UseWindowsXPTheme { get; set; }
        internal bool UseDefaultLookAndFeel { get; set; } = true;
        internal Color SkinMaskColor { get; set; }
        internal Color SkinMaskColor2 { get; set; }
        internal string ActiveSkinName => SkinName;
        internal event EventHandler StyleChanged;
        public void SetSkinStyle(string skinName) { SkinName = skinName; Style = LookAndFeelStyle.Skin; StyleChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.Skins
{
    public static partial class SkinManager
    {
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static partial class BonusSkins
    {
        public static void Register() { }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image from a form's resources.</summary>
    [Serializable]
    public partial class SvgImage { }
}

namespace DevExpress.Images
{
    /// <summary>Built-in images by path; none are shipped, so each is empty.</summary>
    public partial class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();
        public Image GetImage(string path) => null;
    }
}

namespace DevExpress.Data.Mask
{
    public partial class RegExpMaskManager { }
    public partial class NumericMaskManager { }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class CloseUpEventArgs : EventArgs
    {
        internal CloseUpEventArgs(object value) { Value = value; }
        internal object Value { get; set; }
        internal bool AcceptValue { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Named mask settings; Set keeps a value under its name.</summary>
    public partial class MaskSettings
    {
        readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
        public void Set(string name, object value) { values[name] = value; }
        internal object Get(string name) { object v; return values.TryGetValue(name, out v) ? v : null; }
    }
}

namespace DevExpress.XtraPrinting
{
    public partial class ExportOptions { }
}

namespace DevExpress.XtraScheduler
{
    /// <summary>An appointment's custom field values, by name or by position.</summary>
    public partial class AppointmentCustomFieldCollection
    {
        readonly System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
        readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
        public int Count => names.Count;
        public object this[string name]
        {
            get { object v; return values.TryGetValue(name, out v) ? v : null; }
            set { if (!values.ContainsKey(name)) names.Add(name); values[name] = value; }
        }
        public object this[int index] { get { return values[names[index]]; } set { values[names[index]] = value; } }
    }
}
