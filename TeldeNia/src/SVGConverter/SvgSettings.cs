using System.Collections.Generic;

namespace TeldeNia.SVGConverter
{
    /// <summary>
    /// Settings of the SVG converter, kept by key while the program runs (e.g.
    /// "Core.LastOpenFile").
    /// </summary>
    public static class SvgSettings
    {
        private static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static void SetObject(string key, object value)
        {
            _values[key] = value;
        }
    }
}
