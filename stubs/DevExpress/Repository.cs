// Stand-in for DevExpress (editor properties: DevExpress.XtraEditors.Controls/.Mask/.Repository): only what TeldeNia uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum ButtonPredefines { Ellipsis, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    // The items of a ComboBoxEdit: the WinForms ComboBox's own item list.
    public class ComboBoxItemCollection
    {
        readonly ComboBoxEdit owner;
        internal ComboBoxItemCollection(ComboBoxEdit owner) { this.owner = owner; }

        public void Add(object item)
        {
            owner.Items.Add(item);
            owner.ShowEditValue();
        }

        public void AddRange(object[] items)
        {
            owner.Items.AddRange(items);
            owner.ShowEditValue();
        }

        public void Clear() { owner.Items.Clear(); }
        public void BeginUpdate() { owner.BeginUpdate(); }
        public void EndUpdate() { owner.EndUpdate(); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Simple, Numeric }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, DisplayText }

    // Holds what a designer sets on an editor's Properties; the editor applies it when Changed is raised.
    public class RepositoryItem : ISupportInitialize
    {
        bool readOnly, allowFocused = true;
        BorderStyles borderStyle;
        internal event Action Changed;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += OnChanged;
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get { return allowFocused; } set { allowFocused = value; OnChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnChanged(); } }

        protected void OnChanged() { Changed?.Invoke(); }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each property set during designer
        /// initialization raises Changed at once. In DevExpress they hold change notifications back
        /// until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        bool useSystemPasswordChar;

        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; }
        public string NullValuePrompt { get; set; }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; OnChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        bool wordWrap = true;
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        int dropDownRows = 7;
        TextEditStyles textEditStyle;

        /// <summary>
        /// Here the constructor needs the ComboBoxEdit, and Items writes straight into that
        /// editor's own list. DevExpress instead gives RepositoryItemComboBox a public
        /// parameterless constructor and an item collection of its own.
        /// </summary>
        internal RepositoryItemComboBox(ComboBoxEdit owner) { Items = new ComboBoxItemCollection(owner); }

        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get { return dropDownRows; } set { dropDownRows = value; OnChanged(); } }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal increment = 1, maxValue, minValue;
        public decimal Increment { get { return increment; } set { increment = value; OnChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
    }

    public class CheckBoxOptions
    {
        public Color SvgColorChecked { get; set; }
        public Color SvgColorGrayed { get; set; }
        public Color SvgColorUnchecked { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public ExportMode ExportMode { get; set; }
    }

    public class RepositoryItemImageEdit : RepositoryItem { }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int largeChange = 5, maximum = 10, minimum, smallChange = 1, tickFrequency = 1;
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
        public bool ShowLabels { get; set; }
        public int LargeChange { get { return largeChange; } set { largeChange = value; OnChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnChanged(); } }
        public int Minimum { get { return minimum; } set { minimum = value; OnChanged(); } }
        public int SmallChange { get { return smallChange; } set { smallChange = value; OnChanged(); } }
        public int TickFrequency { get { return tickFrequency; } set { tickFrequency = value; OnChanged(); } }
    }

    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int maximum = 100, minimum;
        public int Maximum { get { return maximum; } set { maximum = value; OnChanged(); } }
        public int Minimum { get { return minimum; } set { minimum = value; OnChanged(); } }
    }
}
