// Stand-in for Nancy 2 (Nancy.Hosting.Self.NancyHost): serves NancyModule routes on System.Net.HttpListener.
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace Nancy.Hosting.Self
{
    public class NancyHost : IDisposable
    {
        private readonly Uri baseUri;
        private readonly Type[] moduleTypes;
        private HttpListener listener;

        // A new module is made for each request, as Nancy does.
        public NancyHost(Uri baseUri, params Type[] moduleTypes)
        {
            this.baseUri = baseUri;
            this.moduleTypes = moduleTypes;
        }

        public void Start()
        {
            listener = new HttpListener();
            string prefix = baseUri.ToString();
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            listener.Start();
            var thread = new Thread(Listen) { IsBackground = true, Name = "NancyHost" };
            thread.Start(listener);
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void Listen(object state)
        {
            var httpListener = (HttpListener)state;
            while (httpListener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = httpListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                int status = (int)HttpStatusCode.NotFound;
                string contentType = "text/html";
                string body = "";
                Negotiator negotiator = null;

                string path = context.Request.RawUrl;
                int query = path.IndexOf('?');
                if (query >= 0)
                    path = path.Substring(0, query);
                string[] parts = Route.Split(path).Skip(Route.Split(baseUri.AbsolutePath).Length).Select(Uri.UnescapeDataString).ToArray();

                foreach (Type moduleType in moduleTypes)
                {
                    var module = (NancyModule)Activator.CreateInstance(moduleType);
                    DynamicDictionary captures = null;
                    Route route = module.Routes.FirstOrDefault(r => r.Method == context.Request.HttpMethod && (captures = r.Match(parts)) != null);
                    if (route == null)
                        continue;

                    module.Request = new Request
                    {
                        Method = context.Request.HttpMethod,
                        Path = "/" + string.Join("/", parts),
                        Headers = context.Request.Headers,
                        Body = context.Request.InputStream
                    };
                    object result;
                    try
                    {
                        result = route.Action(captures);
                        status = (int)HttpStatusCode.OK;
                    }
                    catch (Exception)
                    {
                        status = (int)HttpStatusCode.InternalServerError;
                        break;
                    }

                    negotiator = result as Negotiator;
                    if (negotiator != null)
                    {
                        status = (int)negotiator.StatusCode;
                        result = negotiator.Model;
                    }
                    // A string returned as it is, is the body; a model is written as JSON.
                    if (result is string text && negotiator == null)
                    {
                        body = text;
                    }
                    else if (result != null)
                    {
                        body = JsonConvert.SerializeObject(result);
                        contentType = "application/json";
                    }
                    break;
                }

                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType + "; charset=utf-8";
                if (negotiator != null)
                {
                    foreach (var header in negotiator.Headers)
                        context.Response.AddHeader(header.Key, header.Value);
                }
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The client went away; nothing to answer.
            }
        }
    }
}
