/*
 * Wraps a request body as JSON HTTP content. A string is sent as is in UTF-8 StringContent, while
 * any other object is serialized with Json.NET, indented and with null properties omitted.
 */
using Newtonsoft.Json;

using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace TeldeNia.Utils {
    internal class Http {
        public static HttpContent ConvertObjectToHttpContent(object data) {
            if (data is string) {
                return new StringContent((string)data, Encoding.UTF8, "application/json");
            }
            else {
                string serialized = JsonConvert.SerializeObject(data, Formatting.Indented, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });

                HttpContent httpContent = new ByteArrayContent(Encoding.UTF8.GetBytes(serialized));
                // ByteArrayContent carries no content type of its own, so the JSON header is set
                // here by hand.
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                return httpContent;
            }
        }
    }
}
