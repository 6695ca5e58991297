// Stand-in for DevExpress (DevExpress.XtraBars, .Navigation, DevExpress.XtraTab, DevExpress.XtraWaitForm) on WinForms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Animation;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// The SVG image and its colourization are stored but never drawn in this stub: the menu item
    /// built from a bar item shows only its caption, while DevExpress draws the glyph.
    /// </summary>
    public class BarItemImageOptions
    {
        public SvgImage SvgImage { get; set; }
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }
    }

    // A bar item is shown as a menu item of the popup menus that link it.
    public abstract class BarItem : Component
    {
        internal readonly ToolStripMenuItem MenuItem = new ToolStripMenuItem();

        protected BarItem() { MenuItem.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

        public string Name { get; set; }
        public int Id { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public string Caption { get { return MenuItem.Text; } set { MenuItem.Text = value; } }
        public string Hint { get { return MenuItem.ToolTipText; } set { MenuItem.ToolTipText = value; } }
        public bool Enabled { get { return MenuItem.Enabled; } set { MenuItem.Enabled = value; } }
        public event ItemClickEventHandler ItemClick;
    }

    public class BarButtonItem : BarItem { }

    public class BarItems : List<BarItem> { }
    public class BarDockControls : List<BarDockControl> { }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container.Add(this); }

        /// <summary>
        /// Form, MaxItemId and DockControls are stored and not used, because this stub builds no
        /// bars or toolbars; DevExpress docks its bars onto the form.
        /// </summary>
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public BarItems Items { get; } = new BarItems();
        public BarDockControls DockControls { get; } = new BarDockControls();

        /// <summary>
        /// A DevExpress PopupMenu is not a WinForms ContextMenuStrip, but here it is one, so this
        /// call only sets the control's ContextMenuStrip.
        /// </summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu) { control.ContextMenuStrip = menu; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class LinksInfo
    {
        readonly PopupMenu menu;
        internal LinksInfo(PopupMenu menu) { this.menu = menu; }

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (var link in links) menu.Items.Add(link.Item.MenuItem);
        }
    }

    public class PopupMenu : ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu() { LinksPersistInfo = new LinksInfo(this); }
        public PopupMenu(IContainer container) : base(container) { LinksPersistInfo = new LinksInfo(this); }

        public LinksInfo LinksPersistInfo { get; }
        public BarManager Manager { get; set; }

        public void ShowPopup(Point screenPoint) { Show(screenPoint); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>
    /// These arguments carry no data in this stub, unlike DevExpress, where they name the new page
    /// and the previous one; a handler has to read SelectedPage instead.
    /// </summary>
    public class SelectedPageChangedEventArgs : EventArgs { }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public abstract class NavigationPageBase : TabPage
    {
        bool pageVisible = true;
        internal TabPane Pane { get; set; }

        public string Caption { get { return Text; } set { Text = value; } }

        public bool PageVisible
        {
            get { return pageVisible; }
            set { pageVisible = value; Pane?.ShowPages(); }
        }
    }

    public class TabNavigationPage : NavigationPageBase { }

    public class NavigationPageCollection : Collection<NavigationPageBase>
    {
        readonly TabPane pane;
        internal NavigationPageCollection(TabPane pane) { this.pane = pane; }

        public void AddRange(NavigationPageBase[] pages)
        {
            foreach (var page in pages) Add(page);
        }

        protected override void InsertItem(int index, NavigationPageBase item)
        {
            item.Pane = pane;
            base.InsertItem(index, item);
            pane.ShowPages();
        }
    }

    // A TabControl whose tabs are its visible pages, in the order of Pages.
    public class TabPane : TabControl, ISupportInitialize
    {
        bool showingPages;

        public TabPane() { Pages = new NavigationPageCollection(this); }

        public NavigationPageCollection Pages { get; }
        public Size RegularSize { get; set; }
        public event SelectedPageChangedEventHandler SelectedPageChanged;

        public NavigationPageBase SelectedPage
        {
            get { return SelectedTab as NavigationPageBase; }
            set { SelectedTab = value; }
        }

        internal void ShowPages()
        {
            showingPages = true;
            TabPage selected = SelectedTab;
            TabPages.Clear();
            foreach (var page in Pages)
                if (page.PageVisible) TabPages.Add(page);
            if (selected != null && TabPages.Contains(selected)) SelectedTab = selected;
            showingPages = false;
        }

        // Taking out the pages moves the focus into the control while its selected index is stale; Mono's
        // TabControl then fails reading the selected tab on Enter.
        protected override void OnEnter(EventArgs e)
        {
            if (!showingPages) base.OnEnter(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!showingPages) SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    public class TabPageEventArgs : EventArgs
    {
        public TabPageEventArgs(XtraTabPage page, int pageIndex) { Page = page; PageIndex = pageIndex; }
        public XtraTabPage Page { get; }
        public int PageIndex { get; }
    }

    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);

    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            Appearance = new PageAppearance();
            Appearance.PageClient.Changed += () => Appearance.PageClient.ApplyTo(this);
        }

        public PageAppearance Appearance { get; }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }

        public new AppearanceObject Appearance { get; }
        public new event TabPageEventHandler Selected;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        protected override void OnSelected(TabControlEventArgs e)
        {
            base.OnSelected(e);
            Selected?.Invoke(this, new TabPageEventArgs(e.TabPage as XtraTabPage, e.TabPageIndex));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraWaitForm
{
    // A wait indicator: caption and description over a running marquee bar.
    public class ProgressPanel : Control
    {
        readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom, Height = 6 };
        string caption = "Please Wait", description = "Loading ...";
        bool showCaption = true, showDescription = true;

        public ProgressPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            Controls.Add(bar);
            Appearance = new AppearanceObject();
            Appearance.Changed += () => { Appearance.ApplyTo(this); Invalidate(); };
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += Invalidate;
        }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceCaption { get; }
        /// <summary>
        /// The animation settings, BorderStyle and ContentAlignment are stored and ignored. This
        /// stub always draws a marquee bar along the bottom with the text centred above it, while
        /// DevExpress draws the chosen wait animation.
        /// </summary>
        public float AnimationAcceleration { get; set; }
        public float AnimationSpeed { get; set; }
        public int AnimationToTextDistance { get; set; }
        public MotionType BarAnimationMotionType { get; set; }
        public WaitingAnimatorType WaitAnimationType { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public string Caption { get { return caption; } set { caption = value; Invalidate(); } }
        public string Description { get { return description; } set { description = value; Invalidate(); } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; Invalidate(); } }
        public bool ShowDescription { get { return showDescription; } set { showDescription = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var text = new List<string>();
            if (showCaption) text.Add(caption);
            if (showDescription) text.Add(description);
            var area = new Rectangle(0, 0, Width, Height - bar.Height);
            var format = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
            TextRenderer.DrawText(e.Graphics, string.Join("\n", text), AppearanceCaption.Font ?? Font, area, ForeColor, format);
        }
    }
}
