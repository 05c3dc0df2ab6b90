// Stand-in for DevExpress.XtraEditors (forms, labels, buttons, panels and data editors of the DevExpress
// WinForms suite), written from the calls in this project's files. The editors are WinForms controls that
// hold EditValue and Text and raise EditValueChanging, EditValueChanged and ButtonClick; a text editor refuses
// a keystroke or paste that breaks its RegEx or numeric mask, and ErrorText shows as a red mark. A ButtonEdit
// with no buttons of its own has an ellipsis button; a ComboBoxEdit raises QueryPopUp before its list opens.
// A CheckedComboBoxEdit's items come from Properties.DataSource where it has one; a TreeListLookUpEdit's
// drop-down is its Properties.TreeList. Also the group header's check buttons (DevExpress.XtraEditors.ButtonPanel
// and .ButtonsPanelControl).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions.Changed = () => { if (IconOptions.Icon != null) Icon = IconOptions.Icon; ShowIcon = IconOptions.ShowIcon; };
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public XtraFormIconOptions IconOptions { get; } = new XtraFormIconOptions();
    }

    /// <summary>The form's icon; a change is put on the form.</summary>
    public partial class XtraFormIconOptions
    {
        Icon icon; bool showIcon = true;
        internal Action Changed;
        public Icon Icon { get { return icon; } set { icon = value; Changed?.Invoke(); } }
        public Image Image { get; set; }
        public bool ShowIcon { get { return showIcon; } set { showIcon = value; Changed?.Invoke(); } }
    }

    public partial class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { }
        public string Caption { get; set; }
        public string Text { get; set; }
        public DialogResult[] Buttons { get; set; }
        internal MessageBoxIcon Icon { get; set; }
        internal IWin32Window Owner { get; set; }
    }

    /// <summary>Shows a WinForms message box and returns the answer.</summary>
    public static partial class XtraMessageBox
    {
        /// <summary>
        /// These overloads show a plain WinForms MessageBox, not a DevExpress skinned one.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        /// <summary>One button for each answer the caller offers; answers with the button pressed.</summary>
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using (var form = new Form { Text = args.Caption, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
            {
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
                var buttons = new FlowLayoutPanel { AutoSize = true };
                // Each button shows its DialogResult name as text, and args.Icon is never shown.
                // DevExpress gives localized captions and draws the icon.
                foreach (DialogResult answer in args.Buttons ?? new[] { DialogResult.OK })
                    buttons.Controls.Add(new Button { Text = answer.ToString(), DialogResult = answer });
                panel.Controls.Add(new Label { Text = args.Text, AutoSize = true, MaximumSize = new Size(600, 0), Margin = new Padding(3, 3, 3, 12) });
                panel.Controls.Add(buttons);
                form.Controls.Add(panel);
                return form.ShowDialog(args.Owner);
            }
        }
    }

    /// <summary>A text label; Appearance is put on the label's font and colours.</summary>
    public partial class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); TextAlign = Appearance.ContentAlignment; };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            // Vertical turns AutoSize off here, so the label neither wraps nor grows in height.
            // DevExpress wraps the text to the width and fits the height.
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        LabelAutoSizeMode autoSizeMode;
        public object StyleController { get; set; }
        /// <summary>
        /// ToolTip is only stored, so no tooltip appears on hover in this stub, unlike DevExpress.
        /// </summary>
        public string ToolTip { get; set; }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this); TextAlign = Appearance.ContentAlignment; }
    }

    public partial class HyperlinkLabelControl : LabelControl
    {
        /// <summary>
        /// The whole text is drawn blue with a hand cursor. No link tags in the text are parsed,
        /// unlike DevExpress.
        /// </summary>
        public HyperlinkLabelControl() { ForeColor = Color.Blue; Cursor = Cursors.Hand; }
    }

    public partial class ImageOptions
    {
        public Image Image { get; set; }
        internal Image LargeImage { get; set; }
        public object SvgImage { get; set; }
        public ImageLocation Location { get; set; }
        internal object ImageList { get; set; }
        internal int ImageIndex { get; set; } = -1;
        internal Size SvgImageSize { get; set; }
    }

    public partial class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            ImageOptions.Changed += () => { Image = ImageOptions.Image; ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = ImageOptions.Image != null ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay; };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ButtonImageOptions ImageOptions { get; } = new ButtonImageOptions();
        public object StyleController { get; set; }
        public string ToolTip { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        // Mono's button leaves out a text taller than its inner box (a 9pt text on a 22px button), which this
        // button draws in its whole face.
        bool painting;
        public override string Text { get { return painting ? "" : base.Text; } set { base.Text = value; } }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Image != null) { base.OnPaint(e); return; }
            painting = true;
            try { base.OnPaint(e); } finally { painting = false; }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }

    public partial class ButtonImageOptions : ImageOptions
    {
        internal event Action Changed;
        public new Image Image { get { return base.Image; } set { base.Image = value; Changed?.Invoke(); } }
    }

    public partial class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public void ShowDropDown()
        {
            if (DropDownControl is DevExpress.Utils.Menu.DXPopupMenu m) m.ShowPopup(this, new Point(0, Height));
            else if (DropDownControl is DevExpress.XtraBars.PopupMenu p) p.ShowPopup(PointToScreen(new Point(0, Height)));
        }
        /// <summary>
        /// Any click opens the drop-down here. In DevExpress, a click on the button's main part
        /// raises Click only and the arrow part opens the menu, unless ActAsDropDown is set.
        /// </summary>
        protected override void OnClick(EventArgs e) { base.OnClick(e); if (DropDownControl != null) ShowDropDown(); }
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// BorderStyle hides the Panel's own and is only stored, so no border is drawn from it.
        /// ContentImageAlignment is never applied to the background image either, unlike
        /// DevExpress.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public Image ContentImage { get { return BackgroundImage; } set { BackgroundImage = value; } }
        public ContentAlignment ContentImageAlignment { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class GroupControl : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// AppearanceCaption and Appearance are only stored, so the caption keeps the GroupBox's
        /// own font and colours, unlike DevExpress.
        /// </summary>
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        internal AppearanceObject Appearance { get; } = new AppearanceObject();
        bool showCaption = true; string caption;
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; base.Text = value ? caption : ""; } }
        public override string Text { get { return caption ?? ""; } set { caption = value; base.Text = showCaption ? value : ""; } }
        public void BeginInit() { }
        public void EndInit() { }
        public HeaderButtonCollection CustomHeaderButtons { get; } = new HeaderButtonCollection();
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonChecked;
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonUnchecked;
        /// <summary>Check buttons of the header are shown as check boxes at its right.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            int x = Width - 8;
            foreach (var b in CustomHeaderButtons.OfType<DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton>())
            {
                var btn = b;
                // Header check buttons become WinForms check boxes placed from the right at the
                // top of the box, not buttons drawn in the caption bar as in DevExpress. Only the
                // buttons present when the control is created are shown.
                var cb = new CheckBox { Text = b.Properties.Caption, AutoSize = true, Checked = b.Checked, Anchor = AnchorStyles.Top | AnchorStyles.Right, BackColor = BackColor };
                cb.Location = new Point(x - cb.PreferredSize.Width, 0);
                x = cb.Left - 4;
                b.Properties.CaptionChanged += () => cb.Text = btn.Properties.Caption;
                cb.CheckedChanged += (s, e) =>
                {
                    btn.Checked = cb.Checked;
                    var a = new DevExpress.XtraBars.Docking2010.BaseButtonEventArgs(btn);
                    if (cb.Checked) CustomButtonChecked?.Invoke(this, a); else CustomButtonUnchecked?.Invoke(this, a);
                };
                Controls.Add(cb);
                cb.BringToFront();
            }
        }
    }

    public partial class HeaderButtonCollection : List<DevExpress.XtraEditors.ButtonPanel.IBaseButton>
    {
        public void AddRange(DevExpress.XtraEditors.ButtonPanel.IBaseButton[] buttons) => base.AddRange(buttons);
    }

    public partial class SplitGroupPanel : PanelControl { }

    /// <summary>Two panels with a splitter between them (a WinForms SplitContainer inside).</summary>
    public partial class SplitContainerControl : Control, ISupportInitialize
    {
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
        int splitterPosition = -1;
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(Panel1);
            split.Panel2.Controls.Add(Panel2);
            Controls.Add(split);
            split.SizeChanged += (s, e) => ApplySplitter();
        }
        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        internal bool Horizontal { get { return split.Orientation == Orientation.Vertical; } set { split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; } }
        public bool IsSplitterFixed { get { return split.IsSplitterFixed; } set { split.IsSplitterFixed = value; } }
        public SplitFixedPanel FixedPanel { get; set; } = SplitFixedPanel.Panel1;
        public DefaultBoolean ShowSplitGlyph { get; set; }
        public int SplitterPosition
        {
            get { return split.SplitterDistance; }
            set { splitterPosition = value; pending = true; ApplySplitter(); }
        }
        bool pending;
        /// <summary>Puts the wanted splitter position once the control is wide (or high) enough for it.</summary>
        void ApplySplitter()
        {
            int total = split.Orientation == Orientation.Vertical ? split.Width : split.Height;
            if (!pending || splitterPosition < 0 || total <= splitterPosition + split.SplitterWidth + split.Panel2MinSize) return;
            int pos = FixedPanel == SplitFixedPanel.Panel2 ? total - splitterPosition - split.SplitterWidth : splitterPosition;
            try { split.SplitterDistance = Math.Max(split.Panel1MinSize, pos); pending = false; } catch (Exception) { }
        }
        protected override void OnLayout(LayoutEventArgs levent) { base.OnLayout(levent); ApplySplitter(); }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            split.FixedPanel = FixedPanel == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : FixedPanel == SplitFixedPanel.None ? System.Windows.Forms.FixedPanel.None : System.Windows.Forms.FixedPanel.Panel1;
            ApplySplitter();
        }
        public void BeginInit() { }
        public void EndInit() { ApplySplitter(); }
    }

    public partial class SeparatorControl : Control, ISupportInitialize
    {
        /// <summary>
        /// SeparatorControl draws nothing here, where DevExpress draws a separator line.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Base of the data editors: holds EditValue, raises EditValueChanging and EditValueChanged.</summary>
    public partial class BaseEdit : Control, ISupportInitialize
    {
        object editValue;
        internal bool updating;
        readonly RepositoryItem properties;
        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.Appearance.Changed += (s, e) => ApplyAppearance();
            Size = new Size(100, 20);
        }
        internal virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        public RepositoryItem Properties => properties;
        internal RepositoryItem PropertiesBase => properties;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public object StyleController { get; set; }
        string errorText; Label errorMark; ToolTip errorTip;
        /// <summary>A text here shows a red error mark at the editor's right, whose tooltip is the text.</summary>
        public string ErrorText
        {
            get { return errorText; }
            set
            {
                errorText = value;
                if (errorMark == null)
                {
                    if (string.IsNullOrEmpty(value)) return;
                    errorMark = new Label { Text = "!", ForeColor = Color.White, BackColor = Color.Red, Width = 16, Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleCenter };
                    errorTip = new ToolTip();
                    Controls.Add(errorMark);
                }
                errorMark.Visible = !string.IsNullOrEmpty(value);
                errorTip.SetToolTip(errorMark, value);
            }
        }
        /// <summary>
        /// ToolTip and SuperTip are only stored, so no tooltip shows on hover in this stub, unlike
        /// DevExpress.
        /// </summary>
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public object MenuManager { get; set; }
        internal bool IsModified { get; set; }
        public object OldEditValue { get; private set; }
        public virtual bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
        public virtual object EditValue { get { return editValue; } set { SetEditValue(value); } }
        internal void SetEditValue(object value)
        {
            if (Equals(editValue, value)) { UpdateDisplay(); return; }
            var e = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, e);
            if (e.Cancel) { UpdateDisplay(); return; }
            OldEditValue = editValue;
            editValue = e.NewValue;
            IsModified = true;
            UpdateDisplay();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }
        internal virtual void UpdateDisplay() { }
        internal virtual void ApplyProperties() { ApplyAppearance(); }
        internal virtual void ApplyAppearance() { properties.Appearance.ApplyTo(this); }
        public bool DoValidate() { var e = new CancelEventArgs(); OnValidating(e); if (!e.Cancel) OnValidated(EventArgs.Empty); return !e.Cancel; }
        public virtual void SelectAll() { }
        public void BeginInit() { }
        public void EndInit() { ApplyProperties(); UpdateDisplay(); }
        /// <summary>Passes the keyboard and mouse events of an inner WinForms control on as this editor's.</summary>
        internal void Forward(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
        }
    }

    /// <summary>A one-line text editor (a WinForms TextBox inside).</summary>
    public partial class TextEdit : BaseEdit
    {
        internal readonly TextBox box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        string kept = "";
        public TextEdit()
        {
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
            Forward(box);
            // A keystroke or paste that breaks the mask is refused: the text goes back to what it was.
            box.TextChanged += (s, e) =>
            {
                if (!updating && !Properties.MaskAccepts(box.Text)) { int at = Math.Max(0, box.SelectionStart - (box.Text.Length - kept.Length)); updating = true; try { box.Text = kept; box.SelectionStart = Math.Min(at, kept.Length); } finally { updating = false; } return; }
                kept = box.Text;
                if (!updating) { updating = true; try { SetEditValue(ParseText(box.Text)); } finally { updating = false; } OnTextChanged(EventArgs.Empty); }
            };
            box.Enter += (s, e) => OnEnter(e);
        }
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)PropertiesBase;
        internal virtual object ParseText(string text) => text;
        internal virtual string FormatValue(object value)
        {
            var p = (RepositoryItemTextEdit)PropertiesBase;
            if (value == null || value is DBNull) return "";
            if (p.DisplayFormat != null && !string.IsNullOrEmpty(p.DisplayFormat.FormatString)) return p.DisplayFormat.Format(value);
            return Convert.ToString(value);
        }
        internal override void UpdateDisplay()
        {
            if (updating) return;
            updating = true;
            try { box.Text = FormatValue(EditValue); } finally { updating = false; }
            OnTextChanged(EventArgs.Empty);
        }
        public override string Text { get { return box.Text; } set { SetEditValue(ParseText(value ?? "")); box.Text = value ?? ""; } }
        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = (RepositoryItemTextEdit)PropertiesBase;
            box.ReadOnly = p.ReadOnly || p.TextEditStyle == TextEditStyles.DisableTextEditor;
            box.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
            // A MaxLength of 0 gives the TextBox's 32767-character limit here, where DevExpress
            // takes 0 as no limit.
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            box.UseSystemPasswordChar = p.UseSystemPasswordChar;
            box.PasswordChar = p.PasswordChar;
        }
        internal override void ApplyAppearance() { PropertiesBase.Appearance.ApplyTo(box); }
        public override void SelectAll() => box.SelectAll();
        public new bool Focus() => box.Focus();
        internal int SelectionStart { get { return box.SelectionStart; } set { box.SelectionStart = value; } }
        internal int SelectionLength { get { return box.SelectionLength; } set { box.SelectionLength = value; } }
        public override Color BackColor { get { return box.BackColor; } set { box.BackColor = value; } }
        internal void DeselectAll() => box.DeselectAll();
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() { box.Multiline = true; box.ScrollBars = ScrollBars.Vertical; box.AcceptsReturn = true; }
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)PropertiesBase;
        public string[] Lines { get { return box.Lines; } set { Text = string.Join(Environment.NewLine, value ?? new string[0]); } }
    }

    /// <summary>A text editor with buttons beside it; a click raises ButtonClick and ButtonPressed.</summary>
    public partial class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Padding = Padding.Empty, Margin = Padding.Empty };
        public ButtonEdit()
        {
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            ((RepositoryItemButtonEdit)PropertiesBase).Buttons.CollectionChanged += RebuildButtons;
        }
        protected override void OnCreateControl() { base.OnCreateControl(); RebuildButtons(); }
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)PropertiesBase;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>The buttons shown when Properties.Buttons is empty: one ellipsis button, as the real control's.</summary>
        internal virtual EditorButton[] DefaultButtons() => new[] { new EditorButton(ButtonPredefines.Ellipsis) };
        void RebuildButtons()
        {
            buttonPanel.Controls.Clear();
            var buttons = ((RepositoryItemButtonEdit)PropertiesBase).Buttons;
            foreach (EditorButton b in buttons.Count > 0 ? buttons.ToArray() : DefaultButtons())
            {
                if (!b.Visible) continue;
                var eb = b;
                // Each button is 22 by 20 pixels at the right, and its Width, IsLeft, Shortcut and
                // ToolTip are ignored. DevExpress places IsLeft buttons at the left and sizes
                // buttons by Width.
                var btn = new Button { Width = 22, Height = 20, Margin = Padding.Empty, Enabled = b.Enabled, Text = b.Caption ?? GlyphOf(b.Kind), Image = b.ImageOptions.Image, FlatStyle = FlatStyle.Flat };
                // Mono draws no text taller than a 20px button's inner box: a glyph is drawn small.
                if (b.Caption == null) btn.Font = new Font(btn.Font.FontFamily, 6f);
                btn.Click += (s, e) => PerformClick(eb);
                buttonPanel.Controls.Add(btn);
            }
        }
        static string GlyphOf(ButtonPredefines k)
        {
            switch (k.ToString())
            {
                case "Combo": case "DropDown": return "\u25BE";
                case "Ellipsis": return "...";
                case "Plus": return "+";
                case "Minus": return "-";
                case "Delete": case "Clear": case "Close": return "x";
                case "Search": return "?";
                case "OK": return "ok";
                case "Right": return ">";
                case "Left": return "<";
                case "Up": return "^";
                case "Down": return "v";
                default: return "";
            }
        }
        /// <summary>What a click on a button does: the editors with a drop-down open it.</summary>
        internal virtual void PerformClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            ((RepositoryItemButtonEdit)PropertiesBase).RaiseButtonClick(this, e);
        }
    }

    /// <summary>An editor that opens a drop-down (a ToolStripDropDown holding a WinForms control).</summary>
    public partial class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;
        internal event EventHandler Popup;
        internal event EventHandler Closed;
        internal override void PerformClick(EditorButton button)
        {
            string k = button.Kind.ToString();
            if ((k == "Combo" || k == "DropDown") && !ReadOnly) ShowPopup();
            else base.PerformClick(button);
        }
        internal virtual Control CreatePopupControl() => null;
        internal bool IsPopupOpen => dropDown != null && dropDown.Visible;
        internal override EditorButton[] DefaultButtons() => new[] { new EditorButton(ButtonPredefines.Combo) };
        /// <summary>Asked before the drop-down opens; false keeps it shut.</summary>
        internal virtual bool QueryPopup() => true;
        public void ShowPopup()
        {
            if (!QueryPopup()) return;
            var c = CreatePopupControl();
            if (c == null) return;
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(c) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false, Size = c.Size });
            dropDown.Closed += (s, e) => Closed?.Invoke(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
            dropDown.Show(this, new Point(0, Height));
            c.Focus();
        }
        internal void ClosePopup() { dropDown?.Close(); }
    }

    public partial class ComboBoxEdit : PopupBaseEdit
    {
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)PropertiesBase;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event CancelEventHandler QueryPopUp;
        internal override bool QueryPopup() { var e = new CancelEventArgs(); QueryPopUp?.Invoke(this, e); return !e.Cancel; }
        public int SelectedIndex
        {
            get
            {
                var items = Properties.Items;
                for (int i = 0; i < items.Count; i++) if (Equals(items[i], EditValue)) return i;
                if (EditValue is string t) for (int i = 0; i < items.Count; i++) if (items[i] != null && items[i].ToString() == t) return i;
                return -1;
            }
            set { var items = Properties.Items; EditValue = value >= 0 && value < items.Count ? items[value] : null; }
        }
        public object SelectedItem { get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : EditValue; } set { EditValue = value; } }
        internal override object ParseText(string text)
        {
            foreach (var i in Properties.Items) if (i != null && i.ToString() == text) return i;
            return text;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); }
        internal override void UpdateDisplay() { base.UpdateDisplay(); if (!updating) { SelectedIndexChanged?.Invoke(this, EventArgs.Empty); SelectedValueChanged?.Invoke(this, EventArgs.Empty); } }
        internal override Control CreatePopupControl()
        {
            var lb = new ListBox { Width = Math.Max(Width, 120), Height = Math.Min(200, 16 * Math.Max(1, Properties.Items.Count) + 6), IntegralHeight = false };
            foreach (var i in Properties.Items) lb.Items.Add(i ?? "");
            lb.SelectedIndex = SelectedIndex < lb.Items.Count ? SelectedIndex : -1;
            lb.Click += (s, e) => { if (lb.SelectedIndex >= 0) { SelectedIndex = lb.SelectedIndex; ClosePopup(); } };
            lb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && lb.SelectedIndex >= 0) { SelectedIndex = lb.SelectedIndex; ClosePopup(); } };
            return lb;
        }
    }

    public partial class CheckedComboBoxEdit : PopupBaseEdit
    {
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)PropertiesBase;
        internal override Control CreatePopupControl()
        {
            var lb = new CheckedListBox { Width = Math.Max(Width, 150), Height = 200, CheckOnClick = true };
            var set = (Convert.ToString(EditValue) ?? "").Split(new[] { Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
            foreach (CheckedListBoxItem i in Properties.Items) lb.Items.Add(i, set.Contains(Convert.ToString(i.Value)));
            lb.ItemCheck += (s, e) => BeginInvoke(new Action(() =>
                EditValue = string.Join(Properties.SeparatorChar + " ", lb.CheckedItems.Cast<CheckedListBoxItem>().Select(i => Convert.ToString(i.Value)))));
            return lb;
        }
        /// <summary>The items whose value is in EditValue are the checked ones.</summary>
        internal override void UpdateDisplay()
        {
            var set = (Convert.ToString(EditValue) ?? "").Split(new[] { Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
            foreach (CheckedListBoxItem i in Properties.Items) i.CheckState = set.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
            base.UpdateDisplay();
        }
        /// <summary>The text is the checked items' texts.</summary>
        internal override string FormatValue(object value) => Properties.Items.Count == 0 ? base.FormatValue(value) : string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked));
    }

    /// <summary>A date editor; the drop-down is a MonthCalendar.</summary>
    public partial class DateEdit : PopupBaseEdit
    {
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)PropertiesBase;
        public DateTime DateTime { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }
        internal override object ParseText(string text) { DateTime d; return string.IsNullOrWhiteSpace(text) ? null : DateTime.TryParse(text, out d) ? d : EditValue; }
        internal override string FormatValue(object value)
        {
            if (!(value is DateTime d)) return value == null ? "" : value.ToString();
            var f = Properties.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(f)) f = Properties.Mask.EditMask;
            if (string.IsNullOrEmpty(f)) f = Properties.MaskSettings.Get("mask") as string;
            try { return string.IsNullOrEmpty(f) ? d.ToShortDateString() : (f.Contains("{") ? string.Format(f, d) : d.ToString(f)); } catch (FormatException) { return d.ToString(); }
        }
        internal override Control CreatePopupControl()
        {
            // The calendar offers no time part, because CalendarTimeEditing and
            // CalendarTimeProperties are never read, unlike DevExpress.
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d && d > cal.MinDate && d < cal.MaxDate) cal.SetDate(d);
            cal.DateSelected += (s, e) => { var old = EditValue is DateTime o ? o : DateTime.Today; EditValue = e.Start.Date + old.TimeOfDay; ClosePopup(); };
            return cal;
        }
    }

    public partial class TimeEdit : ButtonEdit
    {
        /// <summary>
        /// TimeEdit keeps ButtonEdit's ellipsis button and has no spinning. The TimeEdit of
        /// DevExpress has spin buttons that step the time.
        /// </summary>
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)PropertiesBase;
        public DateTime Time { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }
        internal override object ParseText(string text) { DateTime d; return DateTime.TryParse(text, out d) ? d : EditValue; }
        internal override string FormatValue(object value) => value is DateTime d ? d.ToString(string.IsNullOrEmpty(Properties.Mask.EditMask) ? "HH:mm" : Properties.Mask.EditMask) : Convert.ToString(value);
    }

    public partial class SpinEdit : ButtonEdit
    {
        public SpinEdit() { EditValue = 0m; }
        internal override EditorButton[] DefaultButtons() => new[] { new EditorButton(ButtonPredefines.Up), new EditorButton(ButtonPredefines.Down) };
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)PropertiesBase;
        internal decimal Value { get { try { return Convert.ToDecimal(EditValue); } catch (Exception) { return 0m; } } set { EditValue = value; } }
        internal override object ParseText(string text) { decimal d; return decimal.TryParse(text, out d) ? d : EditValue; }
        /// <summary>A text that is no number leaves the value as it was; the control shows its value.</summary>
        public override string Text { get { return base.Text; } set { base.Text = value; UpdateDisplay(); } }
        internal override void PerformClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Up || button.Kind == ButtonPredefines.Down)
            {
                if (ReadOnly) return;
                var v = Value + (button.Kind == ButtonPredefines.Up ? Properties.Increment : -Properties.Increment);
                if (Properties.MaxValue != Properties.MinValue) v = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, v));
                Value = v;
            }
            else base.PerformClick(button);
        }
    }

    /// <summary>A check box editor; EditValue is the checked state.</summary>
    public partial class CheckEdit : BaseEdit
    {
        readonly CheckBox check = new CheckBox { Dock = DockStyle.Fill, AutoSize = false };
        public CheckEdit()
        {
            Controls.Add(check);
            Forward(check);
            base.EditValue = false;
            check.CheckedChanged += (s, e) => { if (!updating) { updating = true; try { SetEditValue(check.Checked); } finally { updating = false; } CheckedChanged?.Invoke(this, EventArgs.Empty); } };
            ((RepositoryItemCheckEdit)PropertiesBase).CaptionChanged += () => check.Text = Properties.Caption;
        }
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)PropertiesBase;
        public event EventHandler CheckedChanged;
        public bool Checked { get { return EditValue is bool b && b; } set { EditValue = value; } }
        internal CheckState CheckState { get { return check.CheckState; } set { EditValue = value == CheckState.Checked; } }
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
        internal override void UpdateDisplay()
        {
            bool was = updating; updating = true;
            try { bool b = EditValue is bool v && v; if (check.Checked != b) { check.Checked = b; if (!was) CheckedChanged?.Invoke(this, EventArgs.Empty); } } finally { updating = was; }
        }
        internal override void ApplyProperties() { base.ApplyProperties(); check.AutoCheck = !Properties.ReadOnly; check.Text = Properties.Caption; }
        internal override void ApplyAppearance() { PropertiesBase.Appearance.ApplyTo(check); }
    }

    /// <summary>Radio buttons, one per item; EditValue is the chosen item's value.</summary>
    public partial class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
        public RadioGroup()
        {
            Controls.Add(panel);
            Properties.Items.CollectionChanged += Rebuild;
        }
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)PropertiesBase;
        public event EventHandler SelectedIndexChanged;
        void Rebuild()
        {
            panel.Controls.Clear();
            foreach (RadioGroupItem i in Properties.Items)
            {
                var item = i;
                var rb = new RadioButton { Text = i.Description, AutoSize = true, Enabled = i.Enabled, Tag = i };
                rb.CheckedChanged += (s, e) => { if (rb.Checked && !updating) EditValue = item.Value; };
                panel.Controls.Add(rb);
            }
            UpdateDisplay();
        }
        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }
        internal override void UpdateDisplay()
        {
            bool was = updating; updating = true;
            try { foreach (RadioButton rb in panel.Controls) rb.Checked = Equals(((RadioGroupItem)rb.Tag).Value, EditValue); } finally { updating = was; }
            if (!was) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
        internal override void ApplyProperties() { base.ApplyProperties(); panel.Enabled = !Properties.ReadOnly; }
    }

    /// <summary>Picks one row of Properties.DataSource; EditValue is its ValueMember, the text its DisplayMember.</summary>
    public partial class LookUpEditBase : PopupBaseEdit
    {
        internal RepositoryItemLookUpEditBase LookUpProperties => (RepositoryItemLookUpEditBase)PropertiesBase;
        /// <summary>
        /// Typed text never picks a row here, whereas the look-up editors of DevExpress can search
        /// or auto-complete from it.
        /// </summary>
        internal override object ParseText(string text) => EditValue;
        internal override string FormatValue(object value)
        {
            var row = LookUpProperties.GetRowByValue(value);
            if (row == null) return value == null ? (LookUpProperties.NullText ?? "") : Convert.ToString(value);
            return Convert.ToString(RepositoryItemLookUpEditBase.GetValue(row, LookUpProperties.DisplayMember));
        }
        public object GetSelectedDataRow() => LookUpProperties.GetRowByValue(EditValue);
        public object GetColumnValue(string fieldName) { var r = GetSelectedDataRow(); return r == null ? null : RepositoryItemLookUpEditBase.GetValue(r, fieldName); }
        public int ItemIndex
        {
            get { var rows = LookUpProperties.Rows(); var r = GetSelectedDataRow(); return r == null ? -1 : rows.IndexOf(r); }
            set { var rows = LookUpProperties.Rows(); EditValue = value >= 0 && value < rows.Count ? RepositoryItemLookUpEditBase.GetValue(rows[value], LookUpProperties.ValueMember) : null; }
        }
        /// <summary>
        /// The drop-down lists only each row's DisplayMember text, one per line. Columns and
        /// ShowHeader are never read, unlike DevExpress, which shows the columns under a header.
        /// </summary>
        internal override Control CreatePopupControl()
        {
            var rows = LookUpProperties.Rows();
            var lb = new ListBox { Width = Math.Max(Width, 200), Height = Math.Min(300, 16 * Math.Max(1, rows.Count) + 6), IntegralHeight = false };
            foreach (var r in rows) lb.Items.Add(Convert.ToString(RepositoryItemLookUpEditBase.GetValue(r, LookUpProperties.DisplayMember)));
            Action pick = () => { if (lb.SelectedIndex >= 0) { ItemIndex = lb.SelectedIndex; ClosePopup(); } };
            lb.Click += (s, e) => pick();
            lb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) pick(); };
            return lb;
        }
    }

    public partial class LookUpEdit : LookUpEditBase
    {
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)PropertiesBase;
    }

    public partial class GridLookUpEdit : LookUpEditBase
    {
        /// <summary>
        /// The drop-down is LookUpEditBase's list, not Properties.View, so the grid view set on
        /// this editor is never shown, unlike DevExpress.
        /// </summary>
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)PropertiesBase;
    }

    /// <summary>Picks a node of Properties.TreeList, which the drop-down shows; a click on a node picks its row.</summary>
    public partial class TreeListLookUpEdit : LookUpEditBase
    {
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemTreeListLookUpEdit();
        public new RepositoryItemTreeListLookUpEdit Properties => (RepositoryItemTreeListLookUpEdit)PropertiesBase;
        DevExpress.XtraTreeList.TreeList picking;
        internal override string FormatValue(object value)
        {
            var node = string.IsNullOrEmpty(Properties.DisplayMember) ? Properties.TreeList?.FindNode(GetSelectedDataRow()) : null;
            return node != null ? node.node.Text : base.FormatValue(value);
        }
        internal override Control CreatePopupControl()
        {
            var tl = Properties.TreeList;
            if (tl == null) return base.CreatePopupControl();
            if (picking != tl)
            {
                picking = tl;
                Action<DevExpress.XtraTreeList.Nodes.TreeListNode> pick = n => { if (n != null) { EditValue = RepositoryItemLookUpEditBase.GetValue(n.row, Properties.ValueMember); ClosePopup(); } };
                tl.tree.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Left && tl.tree.HitTest(e.Location).Location != TreeViewHitTestLocations.PlusMinus) pick(e.Node.Tag as DevExpress.XtraTreeList.Nodes.TreeListNode); };
                tl.tree.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) pick(tl.FocusedNode); };
            }
            tl.FocusedNode = tl.FindNode(GetSelectedDataRow());
            tl.Size = new Size(Math.Max(Width, tl.Width), tl.Height);
            return tl;
        }
    }

    /// <summary>A colour editor, its box in the colour (made opaque); the drop-down is a ColorDialog.</summary>
    public partial class ColorEdit : PopupBaseEdit
    {
        internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();
        public Color Color { get { return EditValue is Color c ? c : Color.Empty; } set { EditValue = value; } }
        internal override object ParseText(string text) => EditValue;
        internal override void UpdateDisplay() { base.UpdateDisplay(); box.BackColor = Color.A == 0 ? Color.Empty : Color.FromArgb(255, Color); }
        internal override Control CreatePopupControl()
        {
            // A modal ColorDialog opens instead of a drop-down palette, and null is returned so
            // that no drop-down shows. DevExpress opens a popup with colour tabs.
            using (var d = new ColorDialog { Color = Color }) if (d.ShowDialog(this) == DialogResult.OK) { Color = d.Color; ((RepositoryItemColorEdit)PropertiesBase).RaiseColorChanged(this); }
            return null;
        }
    }

    public partial class MarqueeProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee };
        public MarqueeProgressBarControl() { Controls.Add(bar); }
    }

    public partial class PictureEdit : BaseEdit
    {
        readonly PictureBox pic = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        public PictureEdit() { Controls.Add(pic); Forward(pic); }
        public Image Image { get { return pic.Image; } set { EditValue = value; } }
        internal override void UpdateDisplay() { pic.Image = EditValue as Image ?? (EditValue is byte[] b ? Image.FromStream(new System.IO.MemoryStream(b)) : null); }
    }

    /// <summary>A bar code: keeps its text and settings and shows the text.</summary>
    public partial class BarCodeControl : Control
    {
        public BarCodeControl() { SetStyle(ControlStyles.ResizeRedraw, true); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object Symbology { get; set; }
        public double Module { get; set; }
        public bool ShowText { get; set; } = true;
        public bool AutoModule { get; set; }
        public HorzAlignment HorizontalAlignment { get; set; }
        public VertAlignment VerticalAlignment { get; set; }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        /// <summary>
        /// Only the text is drawn, with no bars, and Symbology, Module, AutoModule and the
        /// alignments are never read. DevExpress draws the bar code itself.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowText) TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
        }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public partial class IBaseButtonProperties
    {
        string caption;
        internal event Action CaptionChanged;
        public string Caption { get { return caption; } set { caption = value; CaptionChanged?.Invoke(); } }
    }

    /// <summary>A button in a panel header.</summary>
    public partial class IBaseButton
    {
        public IBaseButtonProperties Properties { get; } = new IBaseButtonProperties();
    }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public partial class ButtonImageOptions : DevExpress.XtraEditors.ImageOptions { }

    public partial class GroupBoxButton : DevExpress.XtraEditors.ButtonPanel.IBaseButton
    {
        public GroupBoxButton(string caption, bool useCaption, ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip,
            int width, bool enabled, object tag, bool visible, bool isChecked, bool useImage, object groupIndex, int visibleIndex)
        { Properties.Caption = caption; Style = style; Checked = isChecked; }
        internal DevExpress.XtraBars.Docking2010.ButtonStyle Style { get; }
        internal bool Checked { get; set; }
    }
}
