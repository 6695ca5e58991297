// Stand-in for DevExpress (DevExpress.Utils*, DevExpress.LookAndFeel): only what TeldeNia uses, on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric }
    public enum HorzAlignment { Default, Center, Far }
    public enum VertAlignment { Default, Top }
    public enum SvgImageColorizationMode { Default, None, CommonPalette }
    public enum ToolTipType { Default, SuperTip }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        HorzAlignment hAlignment;
        VertAlignment vAlignment;
        internal event Action Changed;
        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; Changed?.Invoke(); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; Changed?.Invoke(); } }

        internal ContentAlignment ToContentAlignment()
        {
            int column = hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : 0;
            int row = vAlignment == VertAlignment.Top ? 0 : 1;
            return (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    // Holds the colours and font that a designer sets; ApplyTo gives them to the WinForms control.
    public class AppearanceObject
    {
        Color backColor, borderColor, foreColor;
        Font font;
        internal event Action Changed;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
            TextOptions.Changed += () => Changed?.Invoke();
        }

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Changed?.Invoke(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(); } }
        public Font Font { get { return font; } set { font = value; Changed?.Invoke(); } }

        /// <summary>
        /// ApplyTo ignores Options and BorderColor: it applies any colour that is not empty and any
        /// font that is set. In DevExpress, a UseBackColor, UseForeColor or UseFont flag set to
        /// false keeps the matching setting from being used.
        /// </summary>
        internal void ApplyTo(Control control)
        {
            if (!backColor.IsEmpty)
            {
                try { control.BackColor = backColor; }
                catch (ArgumentException) { } // a control that cannot be transparent keeps its colour
            }
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (font != null) control.Font = font;
        }
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
    }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
    }
    public class ToolTipItem : BaseToolTipItem { }
    public class ToolTipTitleItem : BaseToolTipItem { }

    public class ToolTipItemCollection : List<BaseToolTipItem> { }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
    }

    // A WinForms ToolTip; a title is shown as the first line of the tip.
    public class ToolTipController : ToolTip
    {
        static ToolTipController defaultController;
        readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();

        public ToolTipController() { ShowAlways = true; }
        public ToolTipController(IContainer container) : base(container) { ShowAlways = true; }

        internal static ToolTipController DefaultController
        {
            get { return defaultController ?? (defaultController = new ToolTipController()); }
        }

        public ToolTipType ToolTipType { get; set; }

        public new void SetToolTip(Control control, string text)
        {
            texts[control] = text;
            Update(control);
        }

        public void SetTitle(Control control, string title)
        {
            titles[control] = title;
            Update(control);
        }

        /// <summary>
        /// A title item becomes an ordinary line here, without the title formatting DevExpress
        /// gives. A tip with the title Save and the item Writes the file shows as Save, a line
        /// break, then Writes the file. Any title set earlier by SetTitle is dropped.
        /// </summary>
        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            var lines = new List<string>();
            foreach (var item in superTip.Items) lines.Add(item.Text);
            texts[control] = string.Join("\n", lines);
            titles.Remove(control);
            Update(control);
        }

        /// <summary>
        /// Empty in this stub: WinForms ToolTip text is plain, so markup tags show as typed instead
        /// of being formatted as in DevExpress.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean allow) { }

        void Update(Control control)
        {
            string title, text;
            titles.TryGetValue(control, out title);
            texts.TryGetValue(control, out text);
            base.SetToolTip(control, string.IsNullOrEmpty(title) ? text : title + "\n" + text);
        }
    }

    public class SvgImageCollection : Component, ISupportInitialize
    {
        readonly List<KeyValuePair<string, Svg.SvgImage>> images = new List<KeyValuePair<string, Svg.SvgImage>>();

        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) { container.Add(this); }

        public void Add(string name, Svg.SvgImage image)
        {
            images.Add(new KeyValuePair<string, Svg.SvgImage>(name, image));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Svg
{
    // Holds the SVG document's bytes; nothing renders it, so an SVG image shows as nothing.
    [TypeConverter(typeof(SvgImageConverter))]
    public class SvgImage
    {
        internal readonly byte[] Bytes;

        internal SvgImage(byte[] bytes) { Bytes = bytes; }

        public static SvgImage FromStream(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            return new SvgImage(memory.ToArray());
        }
    }

    // Lets a .resx entry give an SvgImage as the SVG file's bytes or as SVG text.
    public class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]) || sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is byte[] bytes) return new SvgImage(bytes);
            if (value is string text) return new SvgImage(Encoding.UTF8.GetBytes(text));
            return base.ConvertFrom(context, culture, value);
        }
    }
}

namespace DevExpress.Utils.Animation
{
    public enum MotionType { Default, Linear }
    public enum WaitingAnimatorType { Default, Line, Ring }
}

namespace DevExpress.Utils.Behaviors
{
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager() { }
        public BehaviorManager(IContainer container) { container.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Layout
{
    public enum TablePanelEntityStyle { Absolute, Relative }

    public class TablePanelColumn
    {
        public TablePanelColumn(TablePanelEntityStyle style, float width) { Style = style; Width = width; }
        public TablePanelEntityStyle Style { get; }
        public float Width { get; }
    }

    public class TablePanelRow
    {
        public TablePanelRow(TablePanelEntityStyle style, float height) { Style = style; Height = height; }
        public TablePanelEntityStyle Style { get; }
        public float Height { get; }
    }

    public class TablePanelColumnCollection
    {
        readonly TablePanel owner;
        internal TablePanelColumnCollection(TablePanel owner) { this.owner = owner; }

        public void AddRange(TablePanelColumn[] columns)
        {
            foreach (var column in columns)
                owner.ColumnStyles.Add(new ColumnStyle(TablePanel.SizeTypeOf(column.Style), column.Width));
            owner.ColumnCount = owner.ColumnStyles.Count;
        }
    }

    public class TablePanelRowCollection
    {
        readonly TablePanel owner;
        internal TablePanelRowCollection(TablePanel owner) { this.owner = owner; }

        public void AddRange(TablePanelRow[] rows)
        {
            foreach (var row in rows)
                owner.RowStyles.Add(new RowStyle(TablePanel.SizeTypeOf(row.Style), row.Height));
            owner.RowCount = owner.RowStyles.Count;
        }
    }

    // A TableLayoutPanel; relative sizes become percentages, which WinForms shares out in proportion.
    public class TablePanel : TableLayoutPanel, ISupportInitialize
    {
        public TablePanel()
        {
            Columns = new TablePanelColumnCollection(this);
            Rows = new TablePanelRowCollection(this);
        }

        public TablePanelColumnCollection Columns { get; }
        public TablePanelRowCollection Rows { get; }

        internal static SizeType SizeTypeOf(TablePanelEntityStyle style)
        {
            return style == TablePanelEntityStyle.Absolute ? SizeType.Absolute : SizeType.Percent;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Filtering.Internal
{
    public enum FilterUIElementLocalizerStringId
    {
        ClearFilters, CloseDropDown, FilterTextBoxConditionEditVisibleNullValuePrompt,
        FilterTextBoxFilterBuilderNullValuePrompt, TextFilterLabel, ValuesLabel
    }

    public class FilterUIElementLocalizer
    {
        public static FilterUIElementLocalizer Active { get; set; } = new FilterUIElementLocalizer();
        public virtual string Language { get { return "English"; } }
        /// <summary>
        /// Gives the identifier's name, such as ClearFilters, where DevExpress gives the display
        /// text for the active language.
        /// </summary>
        public virtual string GetLocalizedString(FilterUIElementLocalizerStringId id) { return id.ToString(); }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Skin, Flat, UltraFlat }

    // Keeps the skin name and style; no skins are drawn.
    public class UserLookAndFeel
    {
        LookAndFeelStyle style;
        internal event Action Changed;

        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; private set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public LookAndFeelStyle Style { get { return style; } set { style = value; Changed?.Invoke(); } }

        /// <summary>
        /// Only stores the name and raises no Changed, unlike the Style setter. In DevExpress this
        /// switches the skin of controls that use the default look and feel.
        /// </summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }

    public static class DXSkinColors
    {
        public static class ForeColors
        {
            /// <summary>
            /// These colours are fixed here, where DevExpress takes them from the active skin.
            /// </summary>
            public static Color ControlText { get { return SystemColors.ControlText; } }
            public static Color Question { get { return Color.RoyalBlue; } }
            public static Color Critical { get { return Color.Firebrick; } }
        }
    }
}
