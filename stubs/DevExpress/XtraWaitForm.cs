// Stand-in for DevExpress.XtraWaitForm (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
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

