// Stand-in for DevExpress (DevExpress.XtraEditors controls): each is the WinForms control it stands for.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftCenter, RightCenter }
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, TopLeft }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum SvgImageSizeMode { Zoom, Squeeze }

    public class FormIconOptions
    {
        internal event Action Changed;
        Image image;
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(); } }
    }

    public class LabelControlImageOptions
    {
        public ContentAlignment Alignment { get; set; }
        public SvgImage SvgImage { get; set; }
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class SimpleButtonImageOptions
    {
        internal event Action Changed;
        Image image;
        ImageLocation location;
        /// <summary>
        /// Only Image and Location reach the button. In this stub the SVG image, glyph skinning,
        /// ImageList and ImageIndex are stored and ignored, while DevExpress shows an SVG or list
        /// image as well.
        /// </summary>
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(); } }
        public ImageLocation Location { get { return location; } set { location = value; Changed?.Invoke(); } }
        public int ImageIndex { get; set; }
        public object ImageList { get; set; }
        public SvgImage SvgImage { get; set; }
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += () => Appearance.ApplyTo(this);
            IconOptions = new FormIconOptions();
            IconOptions.Changed += ApplyIcon;
        }

        public AppearanceObject Appearance { get; }
        public FormIconOptions IconOptions { get; }

        // Mono's WinForms has no Control.DeviceDpi: the screen's DPI, as the form sees it.
        public new int DeviceDpi
        {
            get { using (var g = CreateGraphics()) return (int)g.DpiX; }
        }

        void ApplyIcon()
        {
            try { Icon = Icon.FromHandle(((Bitmap)IconOptions.Image).GetHicon()); }
            catch (Exception) { } // an image that cannot become an icon leaves the default one
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }
    }

    public class SimpleButton : Button
    {
        bool allowFocus = true;
        string toolTip, toolTipTitle;

        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += () => Appearance.ApplyTo(this);
            ImageOptions = new SimpleButtonImageOptions();
            ImageOptions.Changed += ApplyImage;
            LookAndFeel = new UserLookAndFeel();
            // The look-and-feel comes down to two flat styles and no skin is ever painted: a skin
            // style gives the standard WinForms button, and any other style gives a flat one.
            LookAndFeel.Changed += () => FlatStyle = LookAndFeel.Style == LookAndFeelStyle.Skin ? FlatStyle.Standard : FlatStyle.Flat;
        }

        // DevExpress paints a colour named "@Name" (Color.FromName("@Critical")) in the skin's colour of that name.
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            // Only these two skin colour names are translated. Any other "@" name is passed on
            // unchanged as a named colour, while DevExpress resolves its other skin colour names
            // too.
            set { base.ForeColor = value.Name == "@Question" ? DXSkinColors.ForeColors.Question : value.Name == "@Critical" ? DXSkinColors.ForeColors.Critical : value; }
        }

        public AppearanceObject Appearance { get; }
        public SimpleButtonImageOptions ImageOptions { get; }
        public UserLookAndFeel LookAndFeel { get; }
        /// <summary>
        /// ShowFocusRectangle is stored and ignored in this stub; the focus cue is whatever the
        /// WinForms button draws.
        /// </summary>
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public ToolTipController ToolTipController { get; set; }

        public bool AllowFocus
        {
            get { return allowFocus; }
            set { allowFocus = value; SetStyle(ControlStyles.Selectable, value); }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; (ToolTipController ?? ToolTipController.DefaultController).SetToolTip(this, value); }
        }

        public string ToolTipTitle
        {
            get { return toolTipTitle; }
            set { toolTipTitle = value; (ToolTipController ?? ToolTipController.DefaultController).SetTitle(this, value); }
        }

        void ApplyImage()
        {
            Image = ImageOptions.Image;
            switch (ImageOptions.Location)
            {
                case ImageLocation.MiddleCenter:
                    ImageAlign = ContentAlignment.MiddleCenter;
                    TextImageRelation = TextImageRelation.Overlay;
                    break;
                case ImageLocation.TopLeft:
                    ImageAlign = ContentAlignment.TopLeft;
                    TextImageRelation = TextImageRelation.Overlay;
                    break;
                default:
                    ImageAlign = ContentAlignment.MiddleLeft;
                    TextImageRelation = TextImageRelation.ImageBeforeText;
                    break;
            }
        }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        bool allowHtmlString, stripping;
        string htmlText, toolTip;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += ApplyAppearance;
        }

        public AppearanceObject Appearance { get; }
        /// <summary>
        /// ImageOptions, ImageAlignToText and IndentBetweenImageAndText are kept but not drawn. The
        /// label shows text only, while DevExpress draws the SVG image beside the text.
        /// </summary>
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        public ImageAlignToText ImageAlignToText { get; set; }
        public int IndentBetweenImageAndText { get; set; }
        public event EventHandler<HyperlinkClickEventArgs> HyperlinkClick;

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }

        // With AllowHtmlString the tags are left out of the text shown; an href tag makes a click raise HyperlinkClick.
        public bool AllowHtmlString
        {
            get { return allowHtmlString; }
            set { allowHtmlString = value; OnTextChanged(EventArgs.Empty); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Formatting tags such as bold or colour are removed along with all other tags instead
            // of being rendered as in DevExpress; the text between them stays.
            if (allowHtmlString && !stripping && Regex.IsMatch(Text, "<[^>]*>"))
            {
                htmlText = Text;
                stripping = true;
                Text = Regex.Replace(htmlText, "<[^>]*>", "");
                stripping = false;
                return;
            }
            if (!stripping) htmlText = null;
            base.OnTextChanged(e);
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ToolTipController.DefaultController.SetToolTip(this, value); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Match link = htmlText == null ? Match.Empty : Regex.Match(htmlText, "<href=([^>]*)>");
            if (link.Success) HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = link.Groups[1].Value });
        }

        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.TextOptions.HAlignment != HorzAlignment.Default || Appearance.TextOptions.VAlignment != VertAlignment.Default)
                TextAlign = Appearance.TextOptions.ToContentAlignment();
        }
    }

    public class TextBoxMaskBox
    {
        readonly TextBox box;
        internal TextBoxMaskBox(TextBox box) { this.box = box; }
        public void MaskBoxScrollToCaret() { box.ScrollToCaret(); }
    }

    public class TextEdit : TextBox
    {
        object editValue;
        string toolTip, toolTipTitle;

        public TextEdit()
        {
            Properties = CreateProperties();
            Properties.Changed += ApplyProperties;
            MaskBox = new TextBoxMaskBox(this);
            ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get; }
        public TextBoxMaskBox MaskBox { get; }
        public event EventHandler EditValueChanged;

        internal virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        // Takes strings and numbers; typing makes it the text.
        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ToolTipController.DefaultController.SetToolTip(this, value); }
        }

        public string ToolTipTitle
        {
            get { return toolTipTitle; }
            set { toolTipTitle = value; ToolTipController.DefaultController.SetTitle(this, value); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Convert.ToString(editValue, CultureInfo.CurrentCulture) != Text) editValue = Text;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Only the numeric mask is enforced, and only by filtering typed keys. Digits, comma,
            // dot and minus pass in any order and number, and pasted text is not checked. Other
            // mask types are not applied at all, unlike DevExpress masks, which keep the text in
            // the mask's format.
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && ",.-".IndexOf(e.KeyChar) < 0)
                e.Handled = true;
        }

        internal virtual void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            ReadOnly = Properties.ReadOnly;
            TabStop = Properties.AllowFocused;
            UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            if (Properties.MaxLength > 0) MaxLength = Properties.MaxLength;
            base.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ApplyProperties();
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemMemoEdit(); }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            WordWrap = Properties.WordWrap;
            ScrollBars = WordWrap ? ScrollBars.Vertical : ScrollBars.Both;
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Changed += ApplyProperties;
        }

        public RepositoryItemCheckEdit Properties { get; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
        }

        void ApplyProperties()
        {
            if (Properties.Caption != null) Text = Properties.Caption;
            Properties.Appearance.ApplyTo(this);
            TabStop = Properties.AllowFocused;
            AutoCheck = !Properties.ReadOnly;
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        object editValue;

        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
            Properties.Changed += ApplyProperties;
        }

        public RepositoryItemComboBox Properties { get; }
        public bool IsPopupOpen { get { return DroppedDown; } }

        // A value set before the items are added is selected once they are there.
        public object EditValue
        {
            get { return SelectedItem ?? Text; }
            set { editValue = value; ShowEditValue(); }
        }

        // As in DevExpress, a value that is not among the items is still the editor's value.
        public new object SelectedItem
        {
            get { return editValue ?? base.SelectedItem; }
            set { EditValue = value; }
        }

        internal void ShowEditValue()
        {
            if (editValue == null) { SelectedIndex = -1; return; }
            int index = Items.IndexOf(editValue);
            if (index >= 0) SelectedIndex = index;
            else if (DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(editValue, CultureInfo.CurrentCulture);
        }

        // Mono raises SelectedValueChanged before SelectedIndexChanged, so the new item becomes the
        // value here, before the handlers of either event run.
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            if (SelectedIndex >= 0) editValue = base.SelectedItem;
            base.OnSelectedValueChanged(e);
        }

        void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            DropDownStyle = Properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            MaxDropDownItems = Math.Max(1, Math.Min(100, Properties.DropDownRows));
            ShowEditValue();
        }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
            Properties = new RepositoryItemSpinEdit();
            Properties.Changed += ApplyProperties;
        }

        public RepositoryItemSpinEdit Properties { get; }

        public object EditValue
        {
            get { return Value; }
            set
            {
                decimal number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                DecimalPlaces = Math.Max(DecimalPlaces, Scale(number));
                Value = Math.Max(Minimum, Math.Min(Maximum, number));
            }
        }

        static int Scale(decimal number) { return Math.Min(4, (decimal.GetBits(number)[3] >> 16) & 0xFF); }

        // Mono's NumericUpDown takes typed text only on Enter; DevExpress takes it as it is typed.
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (ContainsFocus) UserEdit = true;
        }

        // As in DevExpress, MinValue and MaxValue both 0 mean no limits.
        void ApplyProperties()
        {
            if (Properties.MaxValue != 0 || Properties.MinValue != 0)
            {
                Maximum = Properties.MaxValue;
                Minimum = Properties.MinValue;
            }
            Increment = Properties.Increment;
            DecimalPlaces = Math.Max(DecimalPlaces, Scale(Properties.Increment));
            Properties.Appearance.ApplyTo(this);
        }
    }

    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
            Properties = new RepositoryItemDateEdit();
            Properties.Changed += () => Properties.Appearance.ApplyTo(this);
        }

        public RepositoryItemDateEdit Properties { get; }

        public DateTime DateTime
        {
            get { return Value; }
            // A date outside MinDate to MaxDate is pinned to the nearer end, so DateTime.MinValue
            // shows as the earliest date the picker allows. The editor can never be empty, unlike
            // a DevExpress DateEdit.
            set { Value = value < MinDate ? MinDate : value > MaxDate ? MaxDate : value; }
        }
    }

    public class TrackBarControl : TrackBar
    {
        int? pending;

        public TrackBarControl()
        {
            Properties = new RepositoryItemTrackBar();
            Properties.Changed += ApplyProperties;
            // Mono's TrackBar raises ValueChanged without calling OnValueChanged.
            ValueChanged += (sender, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public RepositoryItemTrackBar Properties { get; }
        public event EventHandler EditValueChanged;

        // Takes numbers and numeric strings; a value outside the range waits until the range is set.
        public object EditValue
        {
            get { return Value; }
            set
            {
                int number;
                if (value is string text) { if (!int.TryParse(text, out number)) return; }
                else number = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                pending = number < Minimum || number > Maximum ? number : (int?)null;
                Value = Math.Max(Minimum, Math.Min(Maximum, number));
            }
        }

        protected override void OnScroll(EventArgs e)
        {
            pending = null;
            base.OnScroll(e);
        }

        void ApplyProperties()
        {
            SetRange(Properties.Minimum, Properties.Maximum);
            SmallChange = Properties.SmallChange;
            LargeChange = Properties.LargeChange;
            TickFrequency = Properties.TickFrequency;
            if (pending >= Minimum && pending <= Maximum)
            {
                Value = pending.Value;
                pending = null;
            }
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar();
            Properties.Changed += () => { Minimum = Properties.Minimum; Maximum = Properties.Maximum; };
        }

        public RepositoryItemProgressBar Properties { get; }

        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value, CultureInfo.InvariantCulture))); }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance = new AppearanceObject();
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }
        public bool AllowTouchScroll { get; set; }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A thin line across the middle of the control.
    public class SeparatorControl : Control, ISupportInitialize
    {
        Orientation lineOrientation;
        int lineThickness = 1;

        public SeparatorControl() { SetStyle(ControlStyles.ResizeRedraw, true); }

        public Orientation LineOrientation { get { return lineOrientation; } set { lineOrientation = value; Invalidate(); } }
        public int LineThickness { get { return lineThickness; } set { lineThickness = value; Invalidate(); } }

        /// <summary>
        /// The line is always gray in this stub, while DevExpress takes its colour from the skin.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            using (var brush = new SolidBrush(Color.Gray))
            {
                if (lineOrientation == Orientation.Horizontal)
                    e.Graphics.FillRectangle(brush, area.Left, area.Top + (area.Height - lineThickness) / 2, area.Width, lineThickness);
                else
                    e.Graphics.FillRectangle(brush, area.Left + (area.Width - lineThickness) / 2, area.Top, lineThickness, area.Height);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A PictureBox for an SVG image, which is not rendered (it shows as nothing).
    public class SvgImageBox : PictureBox
    {
        public new SvgImageSizeMode SizeMode { get; set; }
        public SvgImage SvgImage { get; set; }
    }

    public class XtraOpenFileDialog : Component
    {
        readonly OpenFileDialog dialog = new OpenFileDialog();

        public string FileName { get { return dialog.FileName; } set { dialog.FileName = value; } }
        public string Filter { get { return dialog.Filter; } set { dialog.Filter = value; } }
        public string InitialDirectory { get { return dialog.InitialDirectory; } set { dialog.InitialDirectory = value; } }
        public bool RestoreDirectory { get { return dialog.RestoreDirectory; } set { dialog.RestoreDirectory = value; } }

        public DialogResult ShowDialog() { return dialog.ShowDialog(); }
        public System.IO.Stream OpenFile() { return dialog.OpenFile(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dialog.Dispose();
            base.Dispose(disposing);
        }
    }

    public class XtraMessageBoxArgs
    {
        public string Caption { get; set; }
        public string Text { get; set; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        /// <summary>
        /// Only Text and Caption are used, so this overload always shows a box with a single OK
        /// button.
        /// </summary>
        public static DialogResult Show(XtraMessageBoxArgs args) { return MessageBox.Show(args.Text, args.Caption); }
    }

    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(XtraForm form) { Form = form; }
        public XtraForm Form { get; }
    }

    public class XtraInputBoxArgs
    {
        public string Caption { get; set; }
        public string Prompt { get; set; }
        public object DefaultResponse { get; set; }
        public int DefaultButtonIndex { get; set; }
        public event EventHandler<XtraMessageShowingArgs> Showing;

        internal void OnShowing(XtraForm form) { Showing?.Invoke(this, new XtraMessageShowingArgs(form)); }
    }

    public static class XtraInputBox
    {
        // Asks for a text; returns it, or null when the box is cancelled.
        public static object Show(XtraInputBoxArgs args)
        {
            using (var form = new XtraForm())
            {
                // Layout, sizes and the button captions are fixed, and the response is always
                // typed into a plain text box. DevExpress localizes its captions.
                var prompt = new Label { Text = args.Prompt, AutoSize = true, Location = new Point(12, 12) };
                var input = new TextBox { Text = Convert.ToString(args.DefaultResponse, CultureInfo.CurrentCulture), Location = new Point(12, 36), Width = 320 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(176, 68) };
                var cancel = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(257, 68) };
                form.Text = args.Caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(344, 104);
                form.Controls.AddRange(new Control[] { prompt, input, ok, cancel });
                form.AcceptButton = args.DefaultButtonIndex == 1 ? cancel : ok;
                form.CancelButton = cancel;
                args.OnShowing(form);
                return form.ShowDialog() == DialogResult.OK ? input.Text : null;
            }
        }
    }

    public enum FilterPanelLocalizerStringId { AndText, CommaText, NoFilterApplied, OfText, PlusText, ToText }

    public class FilterPanelLocalizer
    {
        public static FilterPanelLocalizer Active { get; set; } = new FilterPanelLocalizer();
        public virtual string Language { get { return "English"; } }
        /// <summary>
        /// This returns the identifier's own name, for example "AndText" for AndText, and not the
        /// display phrase that DevExpress's localizer returns.
        /// </summary>
        public virtual string GetLocalizedString(FilterPanelLocalizerStringId id) { return id.ToString(); }
    }
}
