// Stand-in for the rest of DevExpress.Utils that this project's files use but whose work they do not
// depend on: each keeps what the code sets and gives it back. GENERATED-FROM-CALLERS
#pragma warning disable CS0067

namespace DevExpress.Utils
{
    public partial class SuperToolTip
    {
        public DevExpress.Utils.DefaultBoolean AllowHtmlText { get; set; }
    }
}

