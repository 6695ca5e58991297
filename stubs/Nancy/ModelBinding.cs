// Stand-in for Nancy 2 (Nancy.ModelBinding): Bind<T>() from a JSON or form request body.
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Nancy.ModelBinding
{
    public static class ModuleExtensions
    {
        public static T Bind<T>(this NancyModule module)
        {
            string body;
            using (var reader = new StreamReader(module.Request.Body, Encoding.UTF8))
                body = reader.ReadToEnd().Trim();

            T model;
            if (body.StartsWith("{") || body.StartsWith("["))
            {
                model = JsonConvert.DeserializeObject<T>(body);
            }
            else
            {
                // name=value&name=value (application/x-www-form-urlencoded)
                var form = new JObject();
                foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] nameValue = pair.Split(new[] { '=' }, 2);
                    form[Unescape(nameValue[0])] = nameValue.Length > 1 ? Unescape(nameValue[1]) : "";
                }
                model = form.ToObject<T>();
            }
            return model != null ? model : Activator.CreateInstance<T>();
        }

        private static string Unescape(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }
    }
}
