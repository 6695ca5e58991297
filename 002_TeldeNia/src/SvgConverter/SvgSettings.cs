using System.Collections.Generic;

namespace TeldeNia.SvgConverter
{
    /// <summary>
    /// Configurações do conversor de SVG guardadas por chave durante a execução (ex.: "Core.LastOpenFile").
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
