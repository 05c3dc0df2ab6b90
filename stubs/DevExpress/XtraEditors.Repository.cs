// Stand-in for DevExpress.XtraEditors.Controls, .Repository and .Mask (editor buttons, item lists, event
// arguments and the editors' settings objects of the DevExpress WinForms suite), written from the calls in
// this project's files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public partial class ChangingEventArgs : CancelEventArgs
    {
        internal ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public partial class ButtonPressedEventArgs : EventArgs
    {
        internal ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class EditorButtonImageOptions : ImageOptions { }

    public partial class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
        {
            // The appearances, super tip and tooltip anchor passed in are dropped in this stub.
            // DevExpress keeps them on the button.
            Kind = kind; Caption = string.IsNullOrEmpty(caption) ? null : caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            if (imageOptions != null) ImageOptions = imageOptions;
            Shortcut = shortcut; ToolTip = toolTip; Tag = tag;
        }
        internal int Width { get; set; } = -1;
        internal bool IsLeft { get; set; }
        internal KeyShortcut Shortcut { get; set; }
        public ButtonPredefines Kind { get; set; }
        internal string Caption { get; set; }
        internal bool Visible { get; set; } = true;
        internal bool Enabled { get; set; } = true;
        internal object Tag { get; set; }
        internal string ToolTip { get; set; }
        internal EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
    }

    /// <summary>A list that tells its owner when it changes.</summary>
    public partial class NotifyList<T> : Collection<T>
    {
        internal event Action CollectionChanged;
        int lockCount;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(); }
        void Changed() { if (lockCount == 0) CollectionChanged?.Invoke(); }
        public void AddRange(IEnumerable<T> items) { lockCount++; foreach (var i in items) Add(i); lockCount--; Changed(); }
        public void BeginUpdate() { lockCount++; }
        public void EndUpdate() { lockCount--; Changed(); }
    }

    public partial class EditorButtonCollection : NotifyList<EditorButton> { }

    public partial class ComboBoxItemCollection : NotifyList<object>
    {
        public void AddRange(object[] items) => base.AddRange(items);
        public void AddRange(ICollection items) => base.AddRange(items.Cast<object>());
    }

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        internal LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        internal LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        internal string FieldName { get; set; }
        public string Caption { get; set; }
        internal int Width { get; set; }
        public bool Visible { get; set; } = true;
    }
    public partial class LookUpColumnInfoCollection : NotifyList<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        internal void AddRange(LookUpColumnInfo[] items) => base.AddRange(items);
    }

    public partial class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        internal RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description, enabled) { Tag = tag; }
        internal object Value { get; set; }
        public string Description { get; set; }
        internal bool Enabled { get; set; } = true;
        internal object Tag { get; set; }
    }
    public partial class RadioGroupItemCollection : NotifyList<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) => base.AddRange(items);
    }

    public partial class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        internal CheckedListBoxItem(object value) { Value = value; }
        internal CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        internal CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        internal object Value { get; set; }
        internal string Description { get; set; }
        internal CheckState CheckState { get; set; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }
    public partial class CheckedListBoxItemCollection : NotifyList<CheckedListBoxItem>
    {
        internal void Add(object value) => base.Add(new CheckedListBoxItem(value));
        internal void Add(object value, string description) => base.Add(new CheckedListBoxItem(value, description));
        internal void Add(object value, bool isChecked) => base.Add(new CheckedListBoxItem(value, isChecked));
        public List<object> GetCheckedValues() => this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public partial class MaskProperties
    {
        /// <summary>
        /// Of these settings, only MaskType and EditMask are ever read in this stub. The others are
        /// stored but have no effect, unlike DevExpress, where they change how the mask shows and
        /// takes input.
        /// </summary>
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool BeepOnError { get; set; }
        internal bool SaveLiteral { get; set; } = true;
        public AutoCompleteType AutoComplete { get; set; }
        public char PlaceHolder { get; set; } = '_';
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor (its Properties); a change is put on the owning editor.</summary>
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal BaseEdit OwnerEdit;
        public RepositoryItem() { Appearance.Changed += (s, e) => Changed(); }
        internal void Changed() { OwnerEdit?.ApplyProperties(); }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// AppearanceReadOnly, AppearanceDisabled and AppearanceFocused are never put on the editor
        /// in this stub, which paints with Appearance only. DevExpress switches to them by the
        /// editor's state.
        /// </summary>
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        internal AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        internal AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; }
        internal bool AllowFocused { get; set; } = true;
        internal event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        public void BeginInit() { }
        public void EndInit() { Changed(); }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; char passwordChar; bool useSystemPasswordChar; TextEditStyles textEditStyle;
        public MaskProperties Mask { get; } = new MaskProperties();
        public DevExpress.XtraEditors.Mask.MaskSettings MaskSettings { get; } = new DevExpress.XtraEditors.Mask.MaskSettings();
        public int MaxLength { get { return maxLength; } set { maxLength = value; Changed(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; Changed(); } }
        public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; Changed(); } }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; Changed(); } }
        public bool UseReadOnlyAppearance { get; set; } = true;
        public DefaultBoolean AllowNullInput { get; set; }
        /// <summary>
        /// CharacterCasing is stored but never put on the text box, so typed text keeps its case.
        /// DevExpress converts it.
        /// </summary>
        internal CharacterCasing CharacterCasing { get; set; }
        /// <summary>Whether a text keeps the mask (Mask, or MaskSettings' manager and mask): a RegEx mask's text is
        /// empty or matches it whole, or is the start of a match (one more digit, or a comma and a digit, completes
        /// it); a numeric mask's is digits, with one decimal separator where the mask has decimals (not d, not n0).</summary>
        internal bool MaskAccepts(string text)
        {
            // Only RegEx and Numeric masks are checked here. Any other mask type, DateTime
            // included, accepts every text in this stub, unlike DevExpress, which enforces them
            // all.
            var type = Mask.MaskType; var mask = Mask.EditMask;
            var manager = MaskSettings.Get("MaskManagerType") as Type;
            if (manager != null) { mask = MaskSettings.Get("mask") as string; type = manager == typeof(DevExpress.Data.Mask.RegExpMaskManager) ? MaskType.RegEx : manager == typeof(DevExpress.Data.Mask.NumericMaskManager) ? MaskType.Numeric : MaskType.None; }
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(mask)) return true;
            if (type == MaskType.RegEx) return new[] { "", "0", ",0", "0,0" }.Any(tail => System.Text.RegularExpressions.Regex.IsMatch(text + tail, "^(?:" + mask + ")$"));
            if (type != MaskType.Numeric) return true;
            bool decimals = char.ToLowerInvariant(mask[0]) != 'd' && mask.Substring(1) != "0";
            var separator = System.Text.RegularExpressions.Regex.Escape(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            // A numeric mask here refuses a minus sign and group separators, which the numeric
            // masks of DevExpress can take.
            return System.Text.RegularExpressions.Regex.IsMatch(text, decimals ? "^[0-9]*(" + separator + "[0-9]*)?$" : "^[0-9]*$");
        }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        internal ScrollBars ScrollBars { get; set; }
        /// <summary>
        /// WordWrap and ScrollBars are stored but never applied. MemoEdit always wraps and shows a
        /// vertical scroll bar, whatever they hold, unlike DevExpress.
        /// </summary>
        public bool WordWrap { get; set; } = true;
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += Changed; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public event ButtonPressedEventHandler ButtonClick;
        internal event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); ButtonClick?.Invoke(sender, e); }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; }
        internal Size PopupFormSize { get; set; }
        internal bool ShowPopupShadow { get; set; }
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        /// <summary>
        /// DropDownRows is never read. ComboBoxEdit sizes its list from the item count, up to 200
        /// pixels, where DevExpress shows this many rows.
        /// </summary>
        internal int DropDownRows { get; set; } = 7;
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox { }
    public partial class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase { }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        internal char SeparatorChar { get; set; } = ',';
        object dataSource; string displayMember, valueMember;
        public object DataSource { get { return dataSource; } set { dataSource = value; FillItems(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; FillItems(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; FillItems(); } }
        /// <summary>With a DataSource, the items are its rows: the value is ValueMember's, the text DisplayMember's.</summary>
        void FillItems()
        {
            if (dataSource == null) return;
            Items.BeginUpdate();
            Items.Clear();
            foreach (var r in RepositoryItemLookUpEditBase.RowsOf(dataSource))
                Items.Add(RepositoryItemLookUpEditBase.GetValue(r, valueMember), Convert.ToString(RepositoryItemLookUpEditBase.GetValue(r, displayMember)));
            Items.EndUpdate();
            OwnerEdit?.UpdateDisplay();
        }
        public DefaultBoolean ForceUpdateEditValue { get; set; }
    }

    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean CalendarTimeEditing { get; set; }
        /// <summary>
        /// MinValue and MaxValue are not enforced in this stub: neither the calendar nor typed text
        /// is limited by them, unlike DevExpress.
        /// </summary>
        internal DateTime MinValue { get; set; }
        internal DateTime MaxValue { get; set; }
    }

    public partial class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        internal decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        internal decimal Increment { get; set; } = 1m;
        /// <summary>
        /// IsFloatValue is never read, so a spin editor keeps fractions even when it is false.
        /// DevExpress then takes whole numbers only.
        /// </summary>
        internal bool IsFloatValue { get; set; } = true;
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        internal event Action CaptionChanged;
        public string Caption { get { return caption; } set { caption = value; CaptionChanged?.Invoke(); } }
        public bool AutoWidth { get; set; }
        /// <summary>
        /// CheckEdit never reads ValueChecked or ValueUnchecked, so its EditValue is always a bool.
        /// DevExpress stores these values instead.
        /// </summary>
        internal object ValueChecked { get; set; } = true;
        internal object ValueUnchecked { get; set; } = false;
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        /// <summary>
        /// Columns is never read. The radio buttons flow in one panel, where DevExpress lays them
        /// out in this many columns.
        /// </summary>
        internal int Columns { get; set; }
    }

    /// <summary>Rows, values and display texts of a look-up editor's data source.</summary>
    public partial class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        public object DataSource { get { return dataSource; } set { dataSource = value; OwnerEdit?.UpdateDisplay(); } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool ShowHeader { get; set; } = true;
        internal List<object> Rows() => RowsOf(RowSource);
        internal virtual object RowSource => dataSource;
        internal static List<object> RowsOf(object src)
        {
            if (src is System.Data.DataTable t) src = t.DefaultView;
            if (src is IListSource ls) src = ls.GetList();
            return src is IEnumerable e && !(src is string) ? e.Cast<object>().ToList() : new List<object>();
        }
        internal static object GetValue(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            if (row is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(member) ? drv[member] : null;
            if (row is System.Data.DataRow dr) return dr.Table.Columns.Contains(member) ? dr[member] : null;
            var p = TypeDescriptor.GetProperties(row)[member];
            return p?.GetValue(row);
        }
        internal object GetRowByValue(object value)
        {
            if (value == null) return null;
            foreach (var r in Rows())
            {
                var v = GetValue(r, ValueMember);
                if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString())) return r;
            }
            return null;
        }
        internal object GetDataSourceRowByKeyValue(object keyValue) => GetRowByValue(keyValue);
        public object GetRowByKeyValue(object keyValue) => GetRowByValue(keyValue);
        internal object GetDisplayValueByKeyValue(object keyValue) => GetValue(GetRowByValue(keyValue), DisplayMember);
        /// <summary>
        /// ForceInitialize does nothing in this stub. The rows are read from the data source each
        /// time they are needed.
        /// </summary>
        public void ForceInitialize() { }
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public void PopulateColumns()
        {
            Columns.Clear();
            var rows = Rows();
            if (rows.Count == 0) return;
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(rows[0])) Columns.Add(new LookUpColumnInfo(p.Name, p.DisplayName));
        }
    }

    public partial class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; set; } = new DevExpress.XtraGrid.Views.Grid.GridView();
    }

    public partial class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase
    {
        public DevExpress.XtraTreeList.TreeList TreeList { get; set; } = new DevExpress.XtraTreeList.TreeList();
        /// <summary>Without a DataSource of its own, the rows are the tree's.</summary>
        internal override object RowSource => DataSource ?? TreeList?.DataSource;
    }

    public partial class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }
    public partial class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public event EventHandler ColorChanged;
        internal void RaiseColorChanged(object sender) => ColorChanged?.Invoke(sender, EventArgs.Empty);
    }
    public partial class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }
}
