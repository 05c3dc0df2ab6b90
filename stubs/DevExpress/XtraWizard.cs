// Stand-in for DevExpress.XtraWizard that this project's files use but whose work they do not
// depend on: each keeps what the code sets and gives it back. GENERATED-FROM-CALLERS
#pragma warning disable CS0067

namespace DevExpress.XtraWizard
{
    public partial class BaseWizardPage : System.Windows.Forms.Panel { }

    public partial class CompletionWizardPage : DevExpress.XtraWizard.BaseWizardPage
    {
        public CompletionWizardPage() { }
        public event System.EventHandler PageCommit;
        public event System.EventHandler PageInit;
        public bool AllowBack { get; set; }
        public bool AllowCancel { get; set; }
        public bool AllowNext { get; set; }
        public string ProceedText { get; set; }
    }

    public partial class WizardControl : System.Windows.Forms.Panel
    {
        public WizardControl() { }
        public event System.ComponentModel.CancelEventHandler CancelClick;
        public event System.ComponentModel.CancelEventHandler FinishClick;
        public void SetNextPage() { }
        public string CancelText { get; set; }
        public string FinishText { get; set; }
        public string NextText { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraWizard.BaseWizardPage> Pages { get; } = new System.Collections.Generic.List<DevExpress.XtraWizard.BaseWizardPage>();
        public string PreviousText { get; set; }
        public DevExpress.XtraWizard.WizardPage SelectedPage { get; set; } = new DevExpress.XtraWizard.WizardPage();
        public bool UseAcceptButton { get; set; }
        public DevExpress.XtraWizard.WizardStyle WizardStyle { get; set; }
    }

    public partial class WizardPage : DevExpress.XtraWizard.BaseWizardPage
    {
        public WizardPage() { }
        public event System.EventHandler PageCommit;
        public event System.EventHandler PageInit;
        public bool AllowBack { get; set; }
        public bool AllowFinish { get; set; }
        public bool AllowNext { get; set; }
        public string DescriptionText { get; set; }
    }
}

