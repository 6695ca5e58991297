using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TeldeNia;
using TeldeNia.Globals;
using TeldeNia.Interfaces;
using TeldeNia.Services;
using TeldeNia.Utils;
using Xunit;
using static Tests.Stands;

namespace Tests
{
    /// <summary>
    /// The machine over Wi-Fi, against the machine stand-in on 127.0.0.1 (HTTP :80, WebSocket :81).
    /// </summary>
    public class WifiTests
    {
        const string MachineIp = "127.0.0.1";
        /// <summary>
        /// Static so the forms are built on the first Windows call and reused by every later test.
        /// </summary>
        static frmToolbar _toolbar;
        static frmConfig _config;

        /// <summary>
        /// The toolbar and the settings window on a UI thread of their own, as Program.Main has them:
        /// the WebSocket hands the machine's state over through them.
        /// </summary>
        static void Windows()
        {
            // Only the first call creates the forms, but the Program fields and SearchUsb below
            // are set again on every call.
            if (_toolbar == null)
            {
                Stands.UiThread(() =>
                {
                    // CreateDirectory does nothing if the folder already exists, so a repeated run
                    // does not fail here.
                    Directory.CreateDirectory(Path.GetTempPath() + "EltaToFiles");
                    TelraVik.DueConfiguration = new DueConfiguration();
                    _toolbar = new frmToolbar();
                    _config = new frmConfig();
                    // Reading Handle creates each window handle on this UI thread, which later
                    // _toolbar.Invoke calls need in order to marshal onto it.
                    var handles = new[] { _toolbar.Handle, _config.Handle };
                });
            }
            Program.fMain = _toolbar;
            Program.fConfig = _config;
            // As with the "Habilitar busca pela USB" box cleared: Wi-Fi does not wait for a USB scan.
            TelraVik.DueConfiguration.Values.SearchUsb = false;
        }

        [Fact]
        public async Task ConnectsShowsTheMachinesStateAndDisconnects()
        {
            Stands.Machine();
            Windows();
            string build = (string)MachineState("firmware=1.3a_flow_2_0&therm=31.5&rotary=1")["build"];
            try
            {
                // [ESP800]: the firmware id gives the machine type, build and target version
                Assert.True(await EltaToApiEsp32.TestConnection(MachineIp));
                // The id "1.3a_flow_2_0" must yield the flow_2_0 machine type and a target version
                // of 3.0.
                Assert.Equal(EltaToApiEsp32.DueMachine.flow_2_0, EltaToApiEsp32._currentMachineWifi);
                Assert.Equal(build, EltaToApiEsp32.FW_Build);
                Assert.Equal("3.0", EltaToApiEsp32.FW_TargetTelraVikVersion);

                // The reports arrive asynchronously after SetConnected, so the checks below poll
                // instead of asserting at once.
                EltaToApiEsp32.SetConnected(MachineIp);
                Assert.True(EltaToApiEsp32.Connected);

                // status reports on the WebSocket: state, work position, sensors and inputs
                Until(() =>
                {
                    var wpos = MachineState()["wpos"].Select(v => (float)v).ToArray();
                    return Program.FlowState == "Operacional"
                        && Math.Abs(Program.FlowPosition.x - wpos[0]) < 0.01 && Math.Abs(Program.FlowPosition.y - wpos[1]) < 0.01
                        && Program.FlowSensors.therm == 31.5f && Program.FlowSensors.level == 1 && TelraVik.RotaryAxisState == 1;
                });
                // $$ on the WebSocket: $130/$131 bound the frame (Flow 2.0 keeps 2 mm inside 600 x 300)
                Until(() => EltaToApiEsp32.Frame(new[] { 0f, 0f, 599f, 10f }, true) == null);
                // The limits come from $$, so Until first waits for a 599 mm wide frame to be
                // rejected (599 is over 600 - 2 = 598). A 100 x 100 frame then has to pass.
                Assert.NotNull(EltaToApiEsp32.Frame(new[] { 0f, 0f, 100f, 100f }, true));
                // [ESP571]: the machine info
                Until(() => TelraVik.MachineInfo.maxTravelX == 600 && TelraVik.MachineInfo.frontDoorEnabled && TelraVik.MachineInfo.ip == MachineIp);
            }
            finally
            {
                // Disconnects first, then resets the temperature and rotary state so the next test
                // starts from default values.
                EltaToApiEsp32.SetDisconnected();
                MachineState("therm=25&rotary=0");
            }
            // After the disconnect, the loop still has to clear Program's state fields; the Until
            // below waits for that.
            Assert.False(EltaToApiEsp32.Connected);
            // the connection loop ends and clears the state
            Until(() => Program.FlowState == "Fechado" && Program.FlowSensors.therm == 0);
        }

        [Fact]
        public void AnOpenLidShowsTheWarningUntilItCloses()
        {
            Stands.Machine();
            Windows();
            // The warning counts as shown only while a frmAvisoTampa instance is visible.
            Func<bool> warning = () => Application.OpenForms.OfType<frmAvisoTampa>().Any(f => f.Visible);
            try
            {
                EltaToApiEsp32.SetConnected(MachineIp);
                Until(() => Program.FlowState == "Operacional");
                MachineState("lid=open");
                Until(() => Program.FlowState == "Tampa de segurança aberta" && warning());
                MachineState("lid=closed");
                Until(() => Program.FlowState == "Operacional" && !warning());
            }
            finally
            {
                // Closes the lid even when an assertion fails, so later tests do not start in the
                // lid-open state.
                MachineState("lid=closed");
                EltaToApiEsp32.SetDisconnected();
            }
        }

        /// <summary>Closes the open windows of a kind, as the user's close button (they only hide).</summary>
        static void Close<T>() where T : Form
        {
            // Runs on the toolbar's UI thread, which owns the forms; ToList takes a copy of
            // OpenForms before any Close runs.
            _toolbar.Invoke((Action)(() => { foreach (T form in Application.OpenForms.OfType<T>().ToList()) form.Close(); }));
        }

        [Fact]
        public void EveryRotaryAxisDisconnectTurnsTheAxisOff()
        {
            Stands.Machine();
            Windows();
            try
            {
                EltaToApiEsp32.SetConnected(MachineIp);
                // Two rounds, so the test proves that the second disconnect also turns the axis
                // off, not only the first.
                for (int i = 0; i < 2; i++)
                {
                    MachineState("rotary=1");
                    Until(() => Application.OpenForms.OfType<frmRotaryAxisConnected>().Any(f => f.Visible));
                    // Closing both windows means the next Until waits for a window shown again in
                    // this round, not one left from the previous round.
                    Close<frmRotaryAxisConnected>();
                    Close<frmRotaryAxisDisconnected>();
                    // "Ativar eixo" confirmed in the connected window
                    Program.EixoRotativo = true;
                    // Removing the axis must show the disconnected window and clear EixoRotativo,
                    // which was set to true just above.
                    MachineState("rotary=0");
                    Until(() => Application.OpenForms.OfType<frmRotaryAxisDisconnected>().Any(f => f.Visible) && !Program.EixoRotativo);
                }
            }
            finally
            {
                MachineState("rotary=0");
                EltaToApiEsp32.SetDisconnected();
            }
        }

        [Fact]
        public async Task AnUnknownFirmwareOrNoAnswerIsNotConnected()
        {
            Stands.Machine();
            Windows();
            try
            {
                // An unrecognised firmware id must make TestConnection report false.
                MachineState("firmware=1.2b_other");
                Assert.False(await EltaToApiEsp32.TestConnection(MachineIp));
            }
            finally
            {
                MachineState("firmware=1.3a_flow_2_0");
            }

            // a host that takes the connection and never answers
            var silent = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port. The listener accepts connections but never
            // replies, so TestConnection has to give up and return false.
            silent.Start();
            try
            {
                Assert.False(await EltaToApiEsp32.TestConnection(MachineIp + ":" + ((IPEndPoint)silent.LocalEndpoint).Port));
            }
            finally
            {
                silent.Stop();
            }

            // a connection to an address where nothing answers drops by itself
            EltaToApiEsp32.SetConnected("127.0.0.2");
            Until(() => !EltaToApiEsp32.Connected);
        }

        /// <summary>
        /// Collects the addresses reported by discovery. Both the add and the polling read lock the
        /// list, because discovery reports while the test thread reads.
        /// </summary>
        class Found : IConnectionListener
        {
            public readonly List<string> Ips = new List<string>();
            public void OnDeviceFound(string deviceIp) { lock (Ips) Ips.Add(deviceIp); }
        }

        [Fact]
        public void DiscoveryFindsTheMachineAtTheDefaultAddress()
        {
            Stands.Machine();
            Windows();
            var found = new Found();
            var handler = new ConnectionHandler(new DataSet(), found);
            handler.SearchDevicesCableAP();
            handler.SearchDevicesRecursevly();
            try
            {
                Until(() => { lock (found.Ips) return found.Ips.Contains(MachineIp); });
            }
            finally
            {
                // Stops the searches even when the Until times out.
                handler.CancelTokens();
            }
        }

        [Fact]
        public void ConnectsTheChosenDeviceAndAsksBeforeAnother()
        {
            Stands.Machine();
            Windows();
            // A fresh MachineInfo keeps an apSsid or ip left by earlier tests out of this one.
            TelraVik.MachineInfo = new TeldeNia.Dtos.MachineInfoEsp32.MachineInfo();
            var form = _toolbar.Connections;
            // The form's grid data and controls are private, so they are read through
            // AdminTests.Field.
            var table = AdminTests.Field<DataSet>(form, "ds").Tables[0];
            var grid = AdminTests.Field<DevExpress.XtraGrid.GridControl>(form, "gridConnections");
            try
            {
                // "Conexões": the list sorted by name, the machine (second in the table) chosen
                _toolbar.Invoke((Action)(() =>
                {
                    form.Show();
                    table.Rows.Clear();
                    table.Rows.Add("Oficina", "127.0.0.2", "", false);
                    table.Rows.Add("Flow", MachineIp, "", false);
                    table.AcceptChanges();
                    grid.Sort(grid.Columns["nameColumn"], System.ComponentModel.ListSortDirection.Ascending);
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    AdminTests.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnConnect").PerformClick();
                }));
                Until(() => EltaToApiEsp32.Connected && EltaToApiEsp32.Ip == MachineIp);

                // the connection is lost; a device found asks first, and one found while it asks
                // is not connected (its row is named after the machine when its check ends)
                EltaToApiEsp32.SetDisconnected();
                // The first device found after losing the connection opens a modal question
                // instead of connecting.
                form.OnDeviceFound(MachineIp + ":80");
                // Finds the last visible modal form, querying OpenForms on the UI thread.
                Func<Form> box = () => (Form)_toolbar.Invoke(new Func<Form>(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible)));
                Until(() => box() != null);
                EltaToApiEsp32.Ip = MachineIp + ":080";
                TelraVik.MachineInfo.apSsid = "Flow-080";
                form.OnDeviceFound(MachineIp + ":080");
                Until(() => (string)_toolbar.Invoke(new Func<string>(() => table.Select("Ip = '127.0.0.1:080'").Single()["Name"].ToString())) == "Flow-080");
                // No connection is made while the question is unanswered.
                Assert.False(EltaToApiEsp32.Connected);
                // Answering Yes connects the device that opened the question (port 80), not the
                // one found later.
                _toolbar.Invoke((Action)(() => box().DialogResult = DialogResult.Yes));
                Until(() => EltaToApiEsp32.Connected && EltaToApiEsp32.Ip == MachineIp + ":80");
            }
            finally
            {
                // Answers No to any modal left open, so that the UI thread is not blocked for the
                // next test, and then clears the sort and hides the form.
                _toolbar.Invoke((Action)(() => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.No; }));
                EltaToApiEsp32.SetDisconnected();
                _toolbar.Invoke((Action)(() => { table.DefaultView.Sort = ""; form.Hide(); }));
            }
        }
    }
}
