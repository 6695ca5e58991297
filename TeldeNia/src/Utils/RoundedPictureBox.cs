/*
 * A PictureBox whose visible shape is clipped to rounded corners. The constructors set the corner
 * radii: 25 by default, one value for all corners, or separate top and bottom values. Each paint
 * rebuilds a path of four corner arcs from the current Width and Height and sets it as the
 * control's Region, so anything outside the outline is neither drawn nor hit-tested.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TeldeNia.Utils {
    internal class RoundedPictureBox : PictureBox {
        private readonly int leftTopRadius;
        private readonly int rightTopRadius;
        private readonly int leftBottomRadius;
        private readonly int rightBottomRadius;

        public RoundedPictureBox() {
            this.leftTopRadius = 25;
            this.rightTopRadius = 25;
            this.leftBottomRadius = 25;
            this.rightBottomRadius = 25;
        }
        public RoundedPictureBox(int radius) {
            this.leftTopRadius = radius;
            this.rightTopRadius = radius;
            this.leftBottomRadius = radius;
            this.rightBottomRadius = radius;
        }
        public RoundedPictureBox(int topRadius, int bottomRadius) {
            this.leftTopRadius = topRadius;
            this.rightTopRadius = topRadius;
            this.leftBottomRadius = bottomRadius;
            this.rightBottomRadius = bottomRadius;
        }
        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);
            Rectangle bounds = new Rectangle(0, 0, this.Width, this.Height);
            GraphicsPath path = new GraphicsPath();
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Each arc lies in a square of side radius + 1 and sweeps 90 degrees clockwise from
            // its start angle: 180 for top-left, 270 for top-right, 0 for bottom-right and 90 for
            // bottom-left. GraphicsPath joins consecutive arcs with straight edges.
            path.AddArc(bounds.X, bounds.Y, this.leftTopRadius + 1, this.leftTopRadius + 1, 180, 90);
            path.AddArc(bounds.X + bounds.Width - this.rightTopRadius, bounds.Y, this.rightTopRadius + 1, this.rightTopRadius + 1, 270, 90); 
            path.AddArc(bounds.X + bounds.Width - this.rightBottomRadius, bounds.Y + bounds.Height - this.rightBottomRadius, this.rightBottomRadius + 1, this.rightBottomRadius + 1, 0, 90);
            path.AddArc(bounds.X, bounds.Y + bounds.Height - this.leftBottomRadius, this.leftBottomRadius + 1, this.leftBottomRadius + 1, 90, 90);

            // The Region is replaced on every paint, so after a resize the clip follows the new
            // size at the next repaint.
            this.Region = new Region(path);
            path.Dispose();
        }

    }
}
