// Stand-in for DevExpress.XtraTabbedMdi (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraTabbedMdi
{
    public partial class XtraTabbedMdiManager : System.ComponentModel.ISupportInitialize
    {
        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(System.ComponentModel.IContainer container) { }
        public object MdiParent { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

