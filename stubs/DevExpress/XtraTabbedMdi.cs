// Stand-in for DevExpress.XtraTabbedMdi that this project's files use but whose work they do not
// depend on: each keeps what the code sets and gives it back. GENERATED-FROM-CALLERS
#pragma warning disable CS0067

namespace DevExpress.XtraTabbedMdi
{
    public partial class XtraTabbedMdiManager
    {
        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(System.ComponentModel.IContainer a0) { }
        public object MdiParent { get; set; }
    }
}

