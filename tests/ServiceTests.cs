using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Nancy.Hosting.Self;
using Newtonsoft.Json.Linq;
using TeldeNia;
using TeldeNia.DialogForms;
using TeldeNia.Globals;
using TeldeNia.Services;
using Xunit;
using static Tests.Stands;

namespace Tests
{
    /// <summary>
    /// The program's service as Program.Main hosts it (NancyHost on 127.0.0.1:3777), with the forms its
    /// routes drive made on a UI thread of their own that runs a message loop for the whole run.
    /// </summary>
    public static class Service
    {
        /// <summary>
        /// Static so that every Host call after the first reuses the same forms and the same UI
        /// thread.
        /// </summary>
        static frmToolbar _main;
        static frmSvgConverterProgress _svg;
        static frmGCodeProgress _gcode;
        static frmPreviewGcode _preview;
        static frmDownloadProjectProgress _download;

        // The forms are made on the UI thread; the first Host() starts it.
        static void StartUi()
        {
            // UiThread returns only after this delegate has run, so the fields are set when
            // StartUi returns.
            Stands.UiThread(() =>
            {
                _main = new frmToolbar();
                _svg = new frmSvgConverterProgress();
                _gcode = new frmGCodeProgress();
                _preview = new frmPreviewGcode();
                _download = new frmDownloadProjectProgress();
                foreach (Form form in new Form[] { _main, _svg, _gcode, _preview, _download })
                {
                    // Reading Handle forces each window handle to exist on the UI thread; Invoke
                    // and the routes' marshalling need a handle bound to that thread.
                    var handle = form.Handle;
                }
            });
        }

        /// <summary>Starts the host; another program on the port is waited for (up to a minute).</summary>
        public static NancyHost Host()
        {
            // Only the first call starts the UI thread; _main stays set for the rest of the run.
            if (_main == null)
                StartUi();
            // Assigned on every call, because other tests put their own forms into these same
            // Program fields.
            Program.fMain = _main;
            Program.fSvgConverterProgress = _svg;
            Program.fGCodeProgress = _gcode;
            Program.fPreviewGcode = _preview;
            Program.fDownloadProjectProgress = _download;
            // Retries a failing Start every 100 ms; the filter is false at i = 600, about 60 s in,
            // and the last exception then escapes to the test.
            for (int i = 0; ; i++)
            {
                var host = new NancyHost(new Uri("http://127.0.0.1:3777/"), typeof(DSServiceModule));
                // A host whose Start threw is disposed before the next try, so its partial
                // listener does not hold the port.
                try { host.Start(); return host; }
                catch (Exception) when (i < 600) { host.Dispose(); Thread.Sleep(100); }
            }
        }

        public static T OnUi<T>(Func<T> read)
        {
            // Control.Invoke runs the delegate on the thread that owns _main, blocks until it
            // finishes, and returns the result as object, hence the cast.
            return (T)_main.Invoke(read);
        }
    }

    public class ServiceTests
    {
        static readonly HttpClient Client = new HttpClient();

        static ServiceTests()
        {
            // Each request closes its connection, so no kept-alive connection carries over to the
            // next host started on the same port.
            Client.DefaultRequestHeaders.ConnectionClose = true;
        }

        static HttpResponseMessage Send(HttpMethod method, string url, HttpContent content = null, string token = null)
        {
            // Relative routes get the service's base address; full URLs such as the stubs' are
            // sent unchanged.
            var request = new HttpRequestMessage(method, url.StartsWith("http") ? url : "http://127.0.0.1:3777/" + url) { Content = content };
            if (token != null)
                request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
            // Blocks on Result; the tests are synchronous and run one at a time.
            return Client.SendAsync(request).Result;
        }

        static string Get(string url, string token = null)
        {
            HttpResponseMessage response = Send(HttpMethod.Get, url, null, token);
            // Get fails the test on any status other than 200 before it reads the body.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        static string Text(Form form, string control)
        {
            // Searches child controls at every depth; Single fails unless exactly one control has
            // that name.
            return Service.OnUi(() => form.Controls.Find(control, true).Single().Text);
        }

        [Fact]
        public void StateRoutesAnswerFromTheProgram()
        {
            // A non-zero dynamic acceleration makes the route answer true; it is set back to 0
            // after the host closes.
            TelraVik.MachineInfo.dynamicAcceleration = 500;
            using (Service.Host())
            {
                Assert.Equal("TeldeNia is working...", Get(""));
                HttpResponseMessage version = Send(HttpMethod.Get, "version");
                // The version body is a JSON string, so the quotes are part of the text.
                Assert.Equal("\"v3.0\"", version.Content.ReadAsStringAsync().Result);
                Assert.Equal("*", version.Headers.GetValues("Access-Control-Allow-Origin").Single());
                Assert.Equal("true", Get("get_dynamic_acceleration_enabled"));
            }
            TelraVik.MachineInfo.dynamicAcceleration = 0;
        }

        [Fact]
        public void SvgPathIsDecodedAndBadBase64Gives500()
        {
            using (Service.Host())
            {
                // The path travels Base64-encoded in the URL; the echo is JSON, so each backslash
                // comes back doubled.
                Assert.Equal("\"C:\\\\temp\\\\caixa.svg\"", Get("set_svg_path/" + Convert.ToBase64String(Encoding.ASCII.GetBytes(@"C:\temp\caixa.svg"))));
                Assert.Equal(@"C:\temp\caixa.svg", Get("get_svg_path"));
                // Each route gets a segment that is not valid Base64 and must answer 500.
                foreach (string route in new[] { "set_svg_path", "preview_svg", "selmevio_svg" })
                    Assert.Equal(HttpStatusCode.InternalServerError, Send(HttpMethod.Get, route + "/n%C3%A3o-base64").StatusCode);
                // The failed calls left the stored path as it was.
                Assert.Equal(@"C:\temp\caixa.svg", Get("get_svg_path"));

                // The Studio sends the UTF-8 bytes of a path under an accented folder; the converter
                // (missing file here) is started on that path and tells so.
                const string accented = @"C:\Usuários\joão\caixa.svg";
                // EscapeDataString keeps '+', '/' and '=' of the Base64 text from changing the URL
                // path.
                string encoded = Uri.EscapeDataString(Convert.ToBase64String(Encoding.UTF8.GetBytes(accented)));
                foreach (string route in new[] { "set_svg_path", "preview_svg", "selmevio_svg" })
                {
                    Get(route + "/" + encoded);
                    Assert.Equal(accented, Get("get_svg_path"));
                    // set_svg_path only stores the path; the other two routes also start the
                    // converter, which reports the missing file in a box.
                    if (route == "set_svg_path") continue;
                    Form box = null;
                    // Polls the open forms on the UI thread until a window titled "Aviso" appears,
                    // for up to 30 s.
                    Until(() => (box = Service.OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Aviso"))) != null);
                    // Closing the box here means the next route's box is a new one and not this
                    // leftover.
                    Service.OnUi(() => { box.Close(); return 0; });
                }
            }
        }

        [Fact]
        public void FrameInfoKeepsTheLastNonZeroFrame()
        {
            using (Service.Host())
            {
                // A non-zero frame is echoed and stored.
                Assert.Equal("\"10.5;20;30;40\"", Get("set_frame_info/10.5;20;30;40"));
                // An all-zero frame is echoed but not stored, so the read below still returns the
                // first frame.
                Assert.Equal("\"0.000000;0.000000;0.000000;0.000000\"", Get("set_frame_info/0.000000;0.000000;0.000000;0.000000"));
                Assert.Equal("10.5;20;30;40", Get("get_frame_info/"));
            }
        }

        [Fact]
        public void M20M21FollowsTheMachineBuild()
        {
            // Starts the machine stub once per run on loopback port 80.
            Stands.Machine();
            // The program as connected over Wi-Fi to the machine stand-in.
            EltaToApiEsp32.Ip = "127.0.0.1";
            FlowUsbConnection.UsbFound = false;
            using (Service.Host())
            {
                // The stub reports the build it is given; a high build number turns M20/M21 on and
                // a lower one turns it off.
                Get("http://127.0.0.1/_stub/state?build=100000000");
                Assert.Equal("true", Get("get_m20m21enabled"));
                Get("http://127.0.0.1/_stub/state?build=20240101");
                Assert.Equal("false", Get("get_m20m21enabled"));
            }
        }

        [Fact]
        public void GCodeProgressShowsMovesAndHidesOnPronto()
        {
            using (Service.Host())
            {
                frmGCodeProgress form = Program.fGCodeProgress;
                // The route is update_gcode_progress/current/total/status and answers with the
                // current value.
                Assert.Equal("3", Get("update_gcode_progress/3/10/Gerando%20G-code"));
                Assert.True(Service.OnUi(() => form.Visible));
                Assert.Equal("Gerando G-code", Service.OnUi(() => form.lblStatus.Text));
                Assert.Equal(10, Service.OnUi(() => form.progressGCode.Properties.Maximum));
                Assert.Equal(3, Convert.ToInt32(Service.OnUi(() => form.progressGCode.EditValue)));
                // The progress also lands in the shared connection global, not only on the form.
                Assert.Equal(3, TeldeNia.Dtos.Connection.Global.GCodeGenerateProgress);

                // Closed by the user, it is only hidden and the next update shows it again.
                Service.OnUi(() => { form.Close(); return 0; });
                Assert.Equal("5", Get("update_gcode_progress/5/10/Gerando"));
                Assert.True(Service.OnUi(() => form.Visible));

                // The status "Pronto" hides the form even though the progress reaches its maximum.
                Assert.Equal("10", Get("update_gcode_progress/10/10/Pronto"));
                Assert.False(Service.OnUi(() => form.Visible));
            }
        }

        [Fact]
        public void EstimateGcodeShowsTheTimeOrTheErrorForAMissingFile()
        {
            string gcode = Path.Combine(Path.GetTempPath(), "service-estimate.gcode");
            // 12 s agrees with two 100 mm G1 moves at F1000 mm/min, 6 s each; the G0 from 0,0 to
            // 0,0 adds nothing.
            File.WriteAllText(gcode, "G21\nG90\nG0 X0 Y0\nG1 X100 Y0 F1000\nG1 X100 Y100\nM5\n");
            Program.EixoRotativo = false;
            using (Service.Host())
            {
                // The route reads filePath from a JSON body here and from a form-encoded body
                // further down.
                var json = new StringContent(new JObject { ["filePath"] = gcode }.ToString(), Encoding.UTF8, "application/json");
                Assert.Equal(HttpStatusCode.OK, Send(HttpMethod.Post, "estimate_gcode", json).StatusCode);
                Assert.Equal("00:00:12", Program.EstimatedTime);
                Assert.Equal("Tempo estimado: 00:00:12", Text(Program.fPreviewGcode, "lblEstimatedTime"));

                // Decimal coordinates read the same where the culture writes a decimal comma.
                File.WriteAllText(gcode, "G21\nG90\nG0 X0 Y0\nG1 X100.0 Y0 F1000\nG1 X100.0 Y100.0\nM5\n");
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // pt-BR writes a decimal comma. The estimator is called directly on this thread
                // because the culture is per thread and the service's threads would not see it.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
                try { Assert.Equal("00:00:12", TeldeNia.Utils.Gcode.LocalEstimateTime(gcode)); }
                finally { Thread.CurrentThread.CurrentCulture = culture; }

                // Closed by the user, it is only hidden and the next estimate shows it again.
                frmPreviewGcode form = Program.fPreviewGcode;
                Service.OnUi(() => { form.Close(); return 0; });
                // A file name that does not exist, sent form-encoded, must still answer 200 and
                // report the error on the form.
                var missing = new FormUrlEncodedContent(new[] { new System.Collections.Generic.KeyValuePair<string, string>("filePath", gcode + ".nao-existe") });
                Assert.Equal(HttpStatusCode.OK, Send(HttpMethod.Post, "estimate_gcode", missing).StatusCode);
                Assert.Equal("Erro encontrado", Program.EstimatedTime);
                Assert.True(Service.OnUi(() => form.Visible));
                Assert.Equal("Tempo estimado: Erro encontrado", Text(form, "lblEstimatedTime"));
                // Hidden so the shared form starts hidden in the next test.
                Service.OnUi(() => { form.Hide(); return 0; });
            }
        }

        [Fact]
        public void DownloadFetchesTheBoughtProjectAndStudioReadyHidesTheProgress()
        {
            Stands.Portal();
            const string portal = "http://127.0.0.1:5080/";
            var auth = new StringContent("{\"email\":\"cutter@example.com\",\"password\":\"cutter123\"}", Encoding.UTF8, "application/json");
            // Logs in to the portal stub and keeps the bearer token used for the portal calls and
            // the download route.
            string token = (string)JObject.Parse(Send(HttpMethod.Post, portal + "auth", auth).Content.ReadAsStringAsync().Result)["token"];
            JToken project = JArray.Parse(Get(portal + "projects", token)).First(p => (string)p["name"] == "Porta-retrato");
            string id = (string)project["id"];
            // The project may already be bought from an earlier run. If not, the balance is topped
            // up first so the purchase can succeed.
            if (!(bool)project["bought"])
            {
                Send(HttpMethod.Post, portal + "_stub/balance", new StringContent("{\"email\":\"cutter@example.com\",\"amount\":100}", Encoding.UTF8, "application/json"));
                Assert.Equal(HttpStatusCode.OK, Send(HttpMethod.Post, portal + "buy_project/" + id, new StringContent("{}", Encoding.UTF8, "application/json"), token).StatusCode);
            }
            // The file content straight from the portal, compared below with what the program
            // saved.
            string expected = Get(portal + "projects/" + id + "/file", token);
            string path = Path.Combine(Path.GetTempPath(), "EltaToFiles", "downloaded_project.svg");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Old content in the target file, so the later comparison proves the download
            // overwrote it.
            File.WriteAllText(path, "antigo");

            using (Service.Host())
            {
                frmDownloadProjectProgress form = Program.fDownloadProjectProgress;
                // The route takes the project id and the token as path segments and answers at
                // once, before the download ends.
                HttpResponseMessage started = Send(HttpMethod.Get, "download/" + id + "/" + token);
                Assert.Equal("\"Download iniciado.\"", started.Content.ReadAsStringAsync().Result);
                Assert.Equal("*", started.Headers.GetValues("Access-Control-Allow-Origin").Single());

                // No Studio runs here: after the download the error callback hides the progress and tells so.
                Form box = null;
                // Once the file is saved, the program tries to open it and fails with no Studio
                // running; the error box marks the end of the whole sequence.
                Until(() => (box = Service.OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Erro ao baixar o projeto"))) != null);
                // The label keeps the last status written before the failed open.
                Assert.Equal("Download concluído. Abrindo no TelraVik...", Text(form, "lblStatus"));
                Assert.False(Service.OnUi(() => form.Visible));
                Assert.Equal(expected, File.ReadAllText(path));
                Service.OnUi(() => { box.Close(); return 0; });

                // Shown again so the studio_ready call has something to hide.
                Service.OnUi(() => { form.Show(); return 0; });
                Assert.Equal(HttpStatusCode.OK, Send(HttpMethod.Get, "studio_ready").StatusCode);
                Assert.False(Service.OnUi(() => form.Visible));
            }
        }
    }
}
