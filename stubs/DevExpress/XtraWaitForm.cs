// Stand-in for DevExpress.XtraWaitForm that this project's files use but whose work they do not
// depend on: each keeps what the code sets and gives it back. GENERATED-FROM-CALLERS
#pragma warning disable CS0067

namespace DevExpress.XtraWaitForm
{
    public partial class ProgressPanel : System.Windows.Forms.Control
    {
        public ProgressPanel() { }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public int BarAnimationElementThickness { get; set; }
        public string Caption { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowDescription { get; set; }
    }
}

