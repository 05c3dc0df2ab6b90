// Stand-in for the rest of DevExpress.Utils (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.Utils
{
    public partial class SuperToolTip
    {
        public DevExpress.Utils.DefaultBoolean AllowHtmlText { get; set; }
    }
}

