// Stand-in for DevExpress (DevExpress.XtraDiagram, DevExpress.Diagram.Core): a read-only, zoomable canvas of images.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.XtraDiagram.Options;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Diagram.Core
{
    public enum CanvasSizeMode { None, Fill }
    public enum DiagramThemes { NoTheme }
    public enum MeasureUnits { Pixels, Millimeters }
    public enum PointerToolDragMode { Select }
    public enum StretchMode { Uniform, Stretch }

    public class StencilCollection : List<string>
    {
        public StencilCollection(params string[] stencils) : base(stencils) { }
    }
}

namespace DevExpress.XtraDiagram.Options
{
    /// <summary>
    /// None of these behaviour settings is read in this stub: the diagram has no pointer tool,
    /// selection or snapping, as DevExpress has.
    /// </summary>
    public class DiagramOptionsBehavior
    {
        public bool AllowEmptySelection { get; set; }
        public PointerToolDragMode PointerToolDragMode { get; set; }
        public StencilCollection SelectedStencils { get; set; }
        public bool SnapToGrid { get; set; }
        public bool SnapToItems { get; set; }
    }

    /// <summary>
    /// No flag here is read. In this stub the user can't add, move, resize, rotate or edit items
    /// whatever the flags say, while DevExpress allows each of these unless its flag forbids it.
    /// </summary>
    public class DiagramOptionsProtection
    {
        public bool AllowAddRemoveItems { get; set; }
        public bool AllowAttachDetachConnectors { get; set; }
        public bool AllowChangeConnectorsRoute { get; set; }
        public bool AllowChangeConnectorsType { get; set; }
        public bool AllowChangeShapesParameter { get; set; }
        public bool AllowCopyItems { get; set; }
        public bool AllowEditItems { get; set; }
        public bool AllowMoveItems { get; set; }
        public bool AllowResizeItems { get; set; }
        public bool AllowRotateItems { get; set; }
    }

    public class DiagramOptionsView
    {
        readonly Action changed;
        SizeF pageSize = new SizeF(850, 1100);

        internal DiagramOptionsView(Action changed) { this.changed = changed; }

        /// <summary>
        /// This stub uses only PageSize. Grid, rulers, theme, paper kind, orientation, margins,
        /// units, canvas mode and the pan-and-zoom flag change nothing on screen, unlike
        /// DevExpress.
        /// </summary>
        public CanvasSizeMode CanvasSizeMode { get; set; }
        public bool Landscape { get; set; }
        public MeasureUnits MeasureUnit { get; set; }
        public Padding PageMargin { get; set; }
        public PaperKind PaperKind { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowPanAndZoomPanel { get; set; }
        public bool ShowRulers { get; set; }
        public DiagramThemes Theme { get; set; }
        public SizeF PageSize { get { return pageSize; } set { pageSize = value; changed(); } }
    }
}

namespace DevExpress.XtraDiagram
{
    /// <summary>
    /// Both argument types are empty in this stub. A handler gets no Graphics and no item, so it
    /// can't draw or replace the default drawing as it can in DevExpress.
    /// </summary>
    public class CustomDrawItemEventArgs : EventArgs { }
    public class CustomDrawBackgroundEventArgs : EventArgs { }

    public abstract class DiagramItem
    {
        PointFloat position;
        SizeF size;

        internal DiagramControl Owner { get; set; }

        public PointFloat Position { get { return position; } set { position = value; Owner?.Invalidate(); } }
        public SizeF Size { get { return size; } set { size = value; Owner?.Invalidate(); } }
        public float Width { get { return size.Width; } set { Size = new SizeF(value, size.Height); } }
        public float Height { get { return size.Height; } set { Size = new SizeF(size.Width, value); } }

        internal RectangleF Bounds { get { return new RectangleF(position.X, position.Y, size.Width, size.Height); } }

        internal abstract void Draw(Graphics graphics);
    }

    public class DiagramImage : DiagramItem
    {
        Image image;

        public Image Image { get { return image; } set { image = value; Owner?.Invalidate(); } }
        public StretchMode StretchMode { get; set; }

        internal override void Draw(Graphics graphics)
        {
            if (image == null) return;
            RectangleF area = Bounds;
            if (StretchMode != StretchMode.Stretch)
            {
                float scale = Math.Min(area.Width / image.Width, area.Height / image.Height);
                area = new RectangleF(area.X + (area.Width - image.Width * scale) / 2, area.Y + (area.Height - image.Height * scale) / 2,
                    image.Width * scale, image.Height * scale);
            }
            graphics.DrawImage(image, area);
        }
    }

    public class DiagramItemCollection : Collection<DiagramItem>
    {
        readonly DiagramControl owner;
        internal DiagramItemCollection(DiagramControl owner) { this.owner = owner; }

        public void AddRange(DiagramItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, DiagramItem item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.Owner = null;
            base.ClearItems();
            owner.Invalidate();
        }
    }

    // Draws the page (PageSize, in diagram units) and its items, scaled by the zoom, with scroll bars when larger
    // than the control. Ctrl + mouse wheel zooms.
    public class DiagramControl : ScrollableControl, ISupportInitialize
    {
        float zoom = 1;
        DiagramPanAndZoomControl panAndZoom;

        public DiagramControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            Items = new DiagramItemCollection(this);
            OptionsView = new DiagramOptionsView(UpdateCanvas);
        }

        public DiagramItemCollection Items { get; }
        public DiagramOptionsBehavior OptionsBehavior { get; } = new DiagramOptionsBehavior();
        public DiagramOptionsProtection OptionsProtection { get; } = new DiagramOptionsProtection();
        public DiagramOptionsView OptionsView { get; }
        public event EventHandler<CustomDrawItemEventArgs> CustomDrawItem;
        public event EventHandler<CustomDrawBackgroundEventArgs> CustomDrawBackground;

        public DiagramPanAndZoomControl PanAndZoom
        {
            get { return panAndZoom; }
            set { panAndZoom = value; if (value != null) value.Diagram = this; }
        }

        public void FitToPage() { FitTo(new RectangleF(PointF.Empty, OptionsView.PageSize)); }
        public void FitToDrawing() { FitToItems(Items); }

        public void FitToItems(IEnumerable<DiagramItem> items)
        {
            RectangleF area = RectangleF.Empty;
            foreach (var item in items) area = area.IsEmpty ? item.Bounds : RectangleF.Union(area, item.Bounds);
            FitTo(area);
        }

        void FitTo(RectangleF area)
        {
            if (area.Width <= 0 || area.Height <= 0 || ClientSize.Width <= 0 || ClientSize.Height <= 0) return;
            zoom = Math.Min(ClientSize.Width / area.Width, ClientSize.Height / area.Height);
            UpdateCanvas();
            var position = new Point((int)(area.X * zoom), (int)(area.Y * zoom));
            // Mono's scroll waits for the window on screen: while a form loads, it scrolls once the form is shown.
            if (IsHandleCreated)
                BeginInvoke((Action)(() => AutoScrollPosition = position));
            else
                AutoScrollPosition = position;
        }

        void UpdateCanvas()
        {
            AutoScrollMinSize = Size.Ceiling(new SizeF(OptionsView.PageSize.Width * zoom, OptionsView.PageSize.Height * zoom));
            Invalidate();
            panAndZoom?.Invalidate();
        }

        // Where the page's origin is on the control: scrolled, and centred while it is smaller than the control.
        PointF PageOrigin
        {
            get
            {
                return new PointF(AutoScrollPosition.X + Math.Max(0, (ClientSize.Width - OptionsView.PageSize.Width * zoom) / 2),
                    AutoScrollPosition.Y + Math.Max(0, (ClientSize.Height - OptionsView.PageSize.Height * zoom) / 2));
            }
        }

        // The part of the page that the control shows, in diagram units.
        internal RectangleF VisibleArea
        {
            get { return new RectangleF(-PageOrigin.X / zoom, -PageOrigin.Y / zoom, ClientSize.Width / zoom, ClientSize.Height / zoom); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            CustomDrawBackground?.Invoke(this, new CustomDrawBackgroundEventArgs());
            e.Graphics.TranslateTransform(PageOrigin.X, PageOrigin.Y);
            e.Graphics.ScaleTransform(zoom, zoom);
            DrawPage(e.Graphics);
        }

        internal void DrawPage(Graphics graphics)
        {
            graphics.FillRectangle(Brushes.White, new RectangleF(PointF.Empty, OptionsView.PageSize));
            foreach (var item in Items)
            {
                CustomDrawItem?.Invoke(this, new CustomDrawItemEventArgs());
                item.Draw(graphics);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (ModifierKeys != Keys.Control)
            {
                base.OnMouseWheel(e);
                return;
            }
            zoom *= e.Delta > 0 ? 1.1f : 1 / 1.1f;
            UpdateCanvas();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
            panAndZoom?.Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A small view of the whole page with the part that the diagram shows outlined.
    public class DiagramPanAndZoomControl : Control, ISupportInitialize
    {
        public DiagramPanAndZoomControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.AppWorkspace;
        }

        internal DiagramControl Diagram { get; set; }
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// This view only paints and takes no mouse input, so the outlined area can't be dragged to
        /// pan as it can in DevExpress. CanUpdateView is ignored.
        /// </summary>
        public bool CanUpdateView { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Diagram == null) return;
            SizeF page = Diagram.OptionsView.PageSize;
            float scale = Math.Min((ClientSize.Width - Padding.Horizontal) / page.Width, (ClientSize.Height - Padding.Vertical) / page.Height);
            if (scale <= 0) return;
            e.Graphics.TranslateTransform(Padding.Left + (ClientSize.Width - Padding.Horizontal - page.Width * scale) / 2,
                Padding.Top + (ClientSize.Height - Padding.Vertical - page.Height * scale) / 2);
            e.Graphics.ScaleTransform(scale, scale);
            Diagram.DrawPage(e.Graphics);
            RectangleF view = RectangleF.Intersect(Diagram.VisibleArea, new RectangleF(PointF.Empty, page));
            using (var pen = new Pen(Color.OrangeRed, 2 / scale))
                e.Graphics.DrawRectangle(pen, view.X, view.Y, view.Width, view.Height);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
