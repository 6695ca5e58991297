// Stand-in for the laser machine (customised Grbl_Esp32 + WebUI firmware): its Wi-Fi side.
// HTTP: GET /command?commandText=…, POST /upload (multipart), GET /upload?path=/, and the stand-in's own
// control route /_stub/state and /_stub/file. WebSocket: one line per frame, on the port after HTTP's (81).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using WebSocketSharp.Server;

namespace MachineStandIn
{
    class WsClient : WebSocketBehavior
    {
        static int count;

        protected override void OnOpen()
        {
            int id = Interlocked.Increment(ref count);
            Send("CURRENT_ID:" + id);
            Send("ACTIVE_ID:" + id);
        }
    }

    class Network
    {
        readonly Machine machine;
        readonly HttpListener http = new HttpListener();
        readonly WebSocketServer ws;

        public Network(Machine machine, string prefix, int wsPort)
        {
            this.machine = machine;
            http.Prefixes.Add(prefix);
            ws = new WebSocketServer(IPAddress.Parse(new Uri(prefix).Host), wsPort);
            ws.AddWebSocketService<WsClient>("/");
        }

        public void Start()
        {
            http.Start();
            ws.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var context = http.GetContext();
                    // Each request runs on the thread pool, so several can be handled at once,
                    // unlike the firmware's web server, which serves one request at a time.
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();
            // keep-alive, as the WebUI sends it
            new Timer(_ => Broadcast("PING:5000"), null, 5000, 5000);
        }

        public void Broadcast(string line)
        {
            ws.WebSocketServices["/"].Sessions.Broadcast(line);
        }

        /// <summary>A restart drops every WebSocket client.</summary>
        public void DropClients()
        {
            var sessions = ws.WebSocketServices["/"].Sessions;
            foreach (var id in sessions.IDs.ToList())
                sessions.CloseSession(id);
        }

        void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var query = ParseQuery(request.RawUrl);
            string body = "";
            int status = 200;
            try
            {
                switch (request.Url.AbsolutePath)
                {
                    case "/command":
                        string cmd = query.ContainsKey("commandText") ? query["commandText"] : "";
                        var output = machine.Execute(cmd);
                        // the [ESP…] queries answer in the body; everything else goes out on the WebSocket
                        if (Machine.AnswersInBody(cmd))
                            body = string.Join("\n", output.Take(output.Count - 1));
                        else
                            foreach (var line in output)
                                Broadcast(line);
                        break;
                    case "/upload":
                        if (request.HttpMethod == "POST")
                            Upload(request);
                        body = machine.FileListJson();
                        break;
                    case "/_stub/state":
                        foreach (var kv in query)
                        {
                            string error = machine.Control(kv.Key, kv.Value);
                            if (error != null)
                                throw new ArgumentException(error);
                        }
                        body = machine.Snapshot();
                        break;
                    case "/_stub/file":
                        lock (machine.Sync)
                        {
                            string name = query.ContainsKey("name") ? query["name"].TrimStart('/') : "";
                            if (!machine.Sd.ContainsKey(name))
                                throw new FileNotFoundException(name);
                            Reply(context, 200, machine.Sd[name].Data);
                        }
                        return;
                    default:
                        // Any other path, the root included, gives 404 here, unlike the firmware,
                        // which serves its WebUI page at "/".
                        status = 404;
                        break;
                }
            }
            catch (Exception e)
            {
                status = 400;
                body = e.Message;
            }
            Reply(context, status, Encoding.UTF8.GetBytes(body));
        }

        static void Reply(HttpListenerContext context, int status, byte[] data)
        {
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        /// <summary>Form-decodes the query: '+' is a space, %XX are UTF-8 bytes ("%c2%a2" is ¢, "%18" is 0x18).</summary>
        static Dictionary<string, string> ParseQuery(string rawUrl)
        {
            var result = new Dictionary<string, string>();
            int q = rawUrl.IndexOf('?');
            if (q < 0)
                return result;
            foreach (var pair in rawUrl.Substring(q + 1).Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    result[Decode(pair.Substring(0, eq))] = Decode(pair.Substring(eq + 1));
            }
            return result;
        }

        static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        /// <summary>multipart/form-data; the boundary may be quoted. The part named "file" is stored under its file name.</summary>
        void Upload(HttpListenerRequest request)
        {
            var m = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)\"?");
            if (!m.Success)
                throw new ArgumentException("no multipart boundary");
            byte[] data;
            using (var ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                data = ms.ToArray();
            }
            var latin = Encoding.GetEncoding(28591);
            string text = latin.GetString(data);
            string delimiter = "--" + m.Groups[1].Value;
            int at = text.IndexOf(delimiter);
            bool stored = false;
            while (at >= 0)
            {
                int headersStart = at + delimiter.Length + 2;
                int headersEnd = text.IndexOf("\r\n\r\n", headersStart);
                if (headersEnd < 0)
                    break;
                int next = text.IndexOf("\r\n" + delimiter, headersEnd);
                if (next < 0)
                    break;
                string headers = text.Substring(headersStart, headersEnd - headersStart);
                var name = Regex.Match(headers, "\\bname=\"?([^\";\r\n]*)\"?", RegexOptions.IgnoreCase);
                var filename = Regex.Match(headers, "filename=\"?([^\";\r\n]*)\"?", RegexOptions.IgnoreCase);
                if (name.Success && name.Groups[1].Value == "file" && filename.Success)
                {
                    int start = headersEnd + 4;
                    var content = new byte[next - start];
                    Array.Copy(data, start, content, 0, content.Length);
                    machine.PutFile(filename.Groups[1].Value, content);
                    stored = true;
                }
                at = next + 2;
            }
            if (!stored)
                throw new ArgumentException("no file part");
        }
    }
}
