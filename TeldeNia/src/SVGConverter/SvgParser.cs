/*
 * Loads an SVG file's root element and turns its width and height into pixels at 96 per inch. When
 * an attribute is missing or a percentage, it uses the viewBox's third or fourth number instead.
 * The float sizes are rounded to whole pixels, and the result is both returned and stored in
 * TelraVik.LastSvgArea.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using TeldeNia.Globals;

namespace TeldeNia.SVGConverter
{
    /// <summary>
    /// Reads the size of the SVG drawing (width/height or viewBox) in pixels at 96 dpi.
    /// </summary>
    public class SvgParser
    {
        public class SvgArea
        {
            public int WidthPx;
            public int HeightPx;
            public float WidthPxF;
            public float HeightPxF;
        }

        public SvgArea getSvgAreaAndSaveToGlobals(string svgPath)
        {
            var root = XDocument.Load(svgPath).Root;
            // A viewBox that does not split into exactly four numbers gives no fallback, so a
            // missing width or height then becomes 0.
            string[] viewBox = ((string)root.Attribute("viewBox") ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            var area = new SvgArea
            {
                WidthPxF = ToPx((string)root.Attribute("width"), viewBox.Length == 4 ? viewBox[2] : null),
                HeightPxF = ToPx((string)root.Attribute("height"), viewBox.Length == 4 ? viewBox[3] : null)
            };
            area.WidthPx = (int)Math.Round(area.WidthPxF);
            area.HeightPx = (int)Math.Round(area.HeightPxF);
            TelraVik.LastSvgArea = area;
            return area;
        }

        /// <summary>
        /// Converts "210mm", "8.5in", "300" (px) etc. to px; without a unit it uses the viewBox
        /// value.
        /// </summary>
        internal static float ToPx(string length, string viewBoxValue)
        {
            if (string.IsNullOrEmpty(length) || length.EndsWith("%"))
                length = viewBoxValue;
            if (string.IsNullOrEmpty(length))
                return 0;
            // Only lowercase unit letters match, so "210MM" fails here and gives 0.
            var m = Regex.Match(length.Trim(), @"^([-+0-9.eE]+)\s*([a-z]*)$");
            if (!m.Success)
                return 0;
            float value = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (m.Groups[2].Value)
            {
                // For example, "210mm" gives 210 * 96 / 25.4 ≈ 793.7 px, which is later rounded to
                // 794.
                case "mm": return value * 96f / 25.4f;
                case "cm": return value * 96f / 2.54f;
                case "in": return value * 96f;
                case "pt": return value * 96f / 72f;
                case "pc": return value * 16f;
                // "px", no unit or any unlisted unit keeps the number unchanged.
                default: return value;
            }
        }
    }
}
