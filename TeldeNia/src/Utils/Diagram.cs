/*
 * Shows a bitmap on a DevExpress diagram and crops transparent margins off a bitmap.
 * ViewImageInDiagram replaces every diagram item with one image at the origin, sized in pixels.
 * TrimBitmap copies the locked pixels into a managed buffer, finds the furthest opaque pixel and
 * draws that region onto a new bitmap.
 */
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace TeldeNia.Utils
{
    public class Diagram
    {
        public static void ViewImageInDiagram(Bitmap bitmap, ref DiagramControl diagramControl, bool FitOnPage = false)
        {

            DiagramImage diagramImage = new DiagramImage();
            diagramImage.Size = new System.Drawing.SizeF(bitmap.Width, bitmap.Height);
            diagramImage.Position = new DevExpress.Utils.PointFloat(0, 0);
            diagramImage.Image = bitmap;
            // Clearing first makes the image the only item, so FitToItems zooms to it alone.
            diagramControl.Items.Clear();
            diagramControl.Items.Add(diagramImage);
            if (FitOnPage)
            {
                diagramControl.FitToItems(diagramControl.Items);
            }
        }
        public static Bitmap TrimBitmap(Bitmap source)
        {
            Rectangle srcRect = default(Rectangle);
            BitmapData data = null;

            try
            {
                // Locking as 32bpp ARGB gives four bytes per pixel in blue, green, red, alpha
                // order, whatever the source format.
                data = source.LockBits(new Rectangle(0, 0, source.Width, source.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] scan0 = new byte[data.Height * data.Stride];
                Marshal.Copy(data.Scan0, scan0, 0, scan0.Length);

                int minX = 0;
                int maxX = 0;
                int minY = 0;
                int maxY = 0;

                for (int y = 0; y < data.Height; y++)
                {
                    for (int x = 0; x < data.Width; x++)
                    {
                        // Stride is the byte length of a row, padding included, while x steps four
                        // bytes, so offset 3 is alpha.
                        int index = y * data.Stride + 4 * x;

                        // if pixel is not transparent,adjust bounding box
                        if (scan0[index + 3] != 0)
                        {
                            if (x > maxX) maxX = x;
                            if (y > maxY) maxY = y;
                        }
                    }
                }

                // Entire bitmap is transparent
                if (maxX < minX || maxY < minY)
                    return null;

                // Add ten pixels padding to the right and bottom
                maxX = maxX + 10;
                // Example: if the last opaque pixel is at (49, 29), the rectangle runs from (0,0)
                // to (59,39) and is 59 by 39 pixels.
                maxY = maxY + 10;

                // Form cropping rectangle
                srcRect = Rectangle.FromLTRB(minX, minY, maxX, maxY);
            }
            finally
            {
                // The unlock sits in finally so the lock is released even if the copy or scan
                // throws.
                if (data != null)
                    source.UnlockBits(data);
            }

            // Create and return cropped image
            Bitmap dest = new Bitmap(srcRect.Width, srcRect.Height);
            Rectangle destRect = new Rectangle(0, 0, srcRect.Width, srcRect.Height);

            using (Graphics graphics = Graphics.FromImage(dest))
            {
                graphics.DrawImage(source, destRect, srcRect, GraphicsUnit.Pixel);
            }

            return dest;
        }
    }
}
