// Stand-in for Nancy 2 (NancyModule, Request, Negotiator, HttpStatusCode): only what DSServiceModule uses.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;

namespace Nancy
{
    public enum HttpStatusCode
    {
        OK = 200,
        NotFound = 404,
        InternalServerError = 500
    }

    public class Request
    {
        public string Method { get; set; }
        public string Path { get; set; }
        public NameValueCollection Headers { get; set; }
        public Stream Body { get; set; }
    }

    // What Negotiate builds: a model (written as JSON), a status code and extra headers.
    public class Negotiator
    {
        public object Model { get; private set; }
        public HttpStatusCode StatusCode { get; private set; } = HttpStatusCode.OK;
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        public Negotiator WithHeader(string name, string value)
        {
            Headers[name] = value;
            return this;
        }

        public Negotiator WithStatusCode(HttpStatusCode statusCode)
        {
            StatusCode = statusCode;
            return this;
        }

        public Negotiator WithModel(object model)
        {
            Model = model;
            return this;
        }
    }

    public abstract class NancyModule
    {
        internal readonly List<Route> Routes = new List<Route>();

        public Request Request { get; internal set; }

        public Negotiator Negotiate
        {
            get { return new Negotiator(); }
        }

        public void Get(string path, Func<dynamic, object> action)
        {
            Routes.Add(new Route("GET", path, action));
        }

        public void Post(string path, Func<dynamic, object> action)
        {
            Routes.Add(new Route("POST", path, action));
        }
    }

    // A route template: literal segments, {name} (any one segment) and {name:int}.
    internal class Route
    {
        public readonly string Method;
        public readonly Func<dynamic, object> Action;
        private readonly string[] segments;

        public Route(string method, string path, Func<dynamic, object> action)
        {
            Method = method;
            Action = action;
            segments = Split(path);
        }

        public static string[] Split(string path)
        {
            return path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
        }

        // The captures when the (unescaped) path segments fit the template, otherwise null.
        public DynamicDictionary Match(string[] parts)
        {
            if (parts.Length != segments.Length)
                return null;

            var captures = new DynamicDictionary();
            for (int i = 0; i < parts.Length; i++)
            {
                string segment = segments[i];
                if (segment.StartsWith("{") && segment.EndsWith("}"))
                {
                    string name = segment.Substring(1, segment.Length - 2);
                    int colon = name.IndexOf(':');
                    if (colon >= 0)
                    {
                        if (name.Substring(colon + 1) == "int" && !int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
                            return null;
                        name = name.Substring(0, colon);
                    }
                    captures[name] = parts[i];
                }
                else if (!string.Equals(segment, parts[i], StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }
            }
            return captures;
        }
    }
}
