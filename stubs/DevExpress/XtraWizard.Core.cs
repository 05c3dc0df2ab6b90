// Stand-in for DevExpress.XtraWizard (the wizard control of the DevExpress WinForms suite), written from the
// calls in this project's files. The wizard shows its selected page over a row of Back, Next, Finish and
// Cancel buttons; Next commits the page and initialises the next one.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public partial class BaseWizardPage : Panel
    {
        bool allowBack = true, allowNext = true, allowCancel = true, allowFinish;
        internal WizardControl owner;
        public bool AllowBack { get { return allowBack; } set { allowBack = value; owner?.UpdateButtons(); } }
        public bool AllowNext { get { return allowNext; } set { allowNext = value; owner?.UpdateButtons(); } }
        public bool AllowCancel { get { return allowCancel; } set { allowCancel = value; owner?.UpdateButtons(); } }
        public bool AllowFinish { get { return allowFinish; } set { allowFinish = value; owner?.UpdateButtons(); } }
        /// <summary>
        /// DescriptionText and ProceedText are only stored in this stub and never drawn, unlike
        /// DevExpress, which shows them on the page.
        /// </summary>
        public string DescriptionText { get; set; }
        public string ProceedText { get; set; }
        public event EventHandler PageInit;
        public event EventHandler PageCommit;
        internal void RaisePageInit() => PageInit?.Invoke(this, EventArgs.Empty);
        internal void RaisePageCommit() => PageCommit?.Invoke(this, EventArgs.Empty);
    }

    public partial class WizardPage : BaseWizardPage { }
    public partial class CompletionWizardPage : BaseWizardPage { }

    public partial class WizardPageCollection : Collection<BaseWizardPage>
    {
        readonly WizardControl owner;
        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, BaseWizardPage item) { item.owner = owner; base.InsertItem(index, item); owner.ShowPage(); }
    }

    public partial class WizardControl : Panel, ISupportInitialize
    {
        readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
        readonly Button back = new Button { Text = "< Back" }, next = new Button { Text = "Next >" }, finish = new Button { Text = "Finish" }, cancel = new Button { Text = "Cancel" };
        BaseWizardPage selected;
        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            bar.Controls.AddRange(new Control[] { cancel, finish, next, back });
            Controls.Add(bar);
            back.Click += (s, e) => { int i = Pages.IndexOf(selected); if (i > 0) SelectedPage = Pages[i - 1]; };
            next.Click += (s, e) => SetNextPage();
            finish.Click += (s, e) => { var c = new CancelEventArgs(); selected?.RaisePageCommit(); FinishClick?.Invoke(this, c); if (!c.Cancel) FindForm()?.Close(); };
            cancel.Click += (s, e) => { var c = new CancelEventArgs(); CancelClick?.Invoke(this, c); if (!c.Cancel) FindForm()?.Close(); };
        }
        public WizardPageCollection Pages { get; }
        public string NextText { get { return next.Text; } set { next.Text = value; } }
        public string PreviousText { get { return back.Text; } set { back.Text = value; } }
        public string FinishText { get { return finish.Text; } set { finish.Text = value; } }
        public string CancelText { get { return cancel.Text; } set { cancel.Text = value; } }
        public bool UseAcceptButton { get; set; }
        /// <summary>
        /// WizardStyle is only stored here and changes nothing on screen, unlike DevExpress, where
        /// it sets the wizard's layout and look.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public event CancelEventHandler CancelClick;
        public event CancelEventHandler FinishClick;
        public BaseWizardPage SelectedPage
        {
            get { return selected ?? Pages.FirstOrDefault(); }
            set { if (value == null || value == selected) return; selected = value; value.RaisePageInit(); ShowPage(); }
        }
        /// <summary>Commits the selected page and goes to the one after it, unless the commit chose a page.</summary>
        public void SetNextPage()
        {
            var page = SelectedPage;
            int i = Pages.IndexOf(page);
            if (i < 0 || i + 1 >= Pages.Count) return;
            page.RaisePageCommit();
            if (SelectedPage == page) SelectedPage = Pages[i + 1];
        }
        internal void ShowPage()
        {
            var sel = SelectedPage;
            foreach (var p in Pages) { if (p.Parent != this) Controls.Add(p); p.Dock = DockStyle.Fill; p.Visible = p == sel; }
            bar.SendToBack();
            sel?.BringToFront();
            UpdateButtons();
        }
        internal void UpdateButtons()
        {
            var sel = SelectedPage;
            int i = sel == null ? -1 : Pages.IndexOf(sel);
            back.Enabled = sel != null && sel.AllowBack && i > 0;
            next.Enabled = sel != null && sel.AllowNext && i + 1 < Pages.Count;
            finish.Visible = sel is CompletionWizardPage || (sel?.AllowFinish ?? false);
            cancel.Enabled = sel?.AllowCancel ?? true;
        }
        public void BeginInit() { }
        public void EndInit() { ShowPage(); }
    }
}
