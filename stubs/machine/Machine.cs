// Stand-in for the laser machine (customised Grbl_Esp32 + WebUI firmware): its state and the commands it runs.
// Both the Wi-Fi side (Network.cs) and the serial side (SerialLine.cs) drive this one machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;

namespace MachineStandIn
{
    class Move
    {
        public float[] Target;
        public float Feed;
        public float Power;
        public bool Jog;
        public bool Homing;
        /// <summary>For a job's move: how far into the file its line ends.</summary>
        public long JobAt;
    }

    class SdFile
    {
        public byte[] Data;
        public DateTime Time;
    }

    class Machine
    {
        public const string Banner = "Grbl 1.3a ['$' for help]";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const int PlannerSize = 16;
        const float PullOff = 1;

        public readonly object Sync = new object();
        /// <summary>Lines the machine sends on its own (WebSocket and serial line).</summary>
        public Action<string> Announce = s => { };
        /// <summary>Called after [ESP444]RESTART: the links drop or print the banner again.</summary>
        public Action Restarted = () => { };

        // identity
        public string Firmware = "1.3a_flow_2_0", Build = "20240101", TelraVikVersion = "3.0", Ip = "127.0.0.1";
        public int WsPort = 81;
        // position and state
        public float[] MPos = { PullOff, -PullOff, 0 }, Wco = new float[3];
        public bool LidOpen, Rotary, DriverXError, DriverYError, Alarm, Hold;
        public double Speed = 1;
        // sensors: readings and what is enabled
        public float Therm = 25, FlowRate = 100;
        public int Level = 1;
        public bool SensorsOn = true, ThermOn = true, LevelOn = true, FlowOn = true;
        // actuators
        public bool Mist, Flood, Pump, Laser;
        public float Power;
        public int PwmJob = 100, PwmIdle = 40, MistFade;
        public float DynamicAcceleration;
        public readonly SortedDictionary<int, string> Settings = new SortedDictionary<int, string>
        {
            {0, "10"}, {1, "250"}, {20, "1"}, {21, "0"}, {22, "1"}, {27, "1"}, {50, "1"}, {51, "0"},
            {100, "80"}, {101, "80"}, {102, "80"}, {110, "6000"}, {111, "6000"}, {112, "3000"},
            {120, "500"}, {121, "500"}, {122, "500"}, {130, "600"}, {131, "300"}, {132, "100"}
        };
        // Wi-Fi: what is set, and what runs since the last restart
        public string StaSsid = "", StaPsk = "", WifiMode = "AP", ApName = "Due-Flow-2.0-0001";
        public string ActiveMode = "AP", ActiveSsid = "", ActiveApName = "Due-Flow-2.0-0001";
        public readonly List<string[]> Networks = new List<string[]>
        {
            new[] {"Oficina", "86", "1"}, new[] {"Visitantes", "54", "0"}, new[] {"Escritorio", "31", "1"}
        };
        // SD card
        public readonly SortedDictionary<string, SdFile> Sd = new SortedDictionary<string, SdFile>();
        readonly string sdFolder;

        // planner and G-code modal state
        readonly Queue<Move> queue = new Queue<Move>();
        Move current;
        bool absolute = true;
        int motion;
        float feed = 1000;
        // running SD job
        string jobName;
        string[] jobLines;
        int jobIndex;
        long jobRead, jobDone, jobTotal;
        // [ESP776]..[ESP778] text upload
        StringBuilder textUpload;
        // soft resets so far: a streamed line waiting for the planner is dropped by one
        int resets;

        public Machine(string folder)
        {
            sdFolder = folder;
            if (folder == null)
                return;
            Directory.CreateDirectory(folder);
            foreach (var path in Directory.GetFiles(folder))
                Sd[Path.GetFileName(path)] = new SdFile { Data = File.ReadAllBytes(path), Time = File.GetLastWriteTime(path) };
        }

        public void PutFile(string name, byte[] data)
        {
            name = name.TrimStart('/');
            lock (Sync)
            {
                Sd[name] = new SdFile { Data = data, Time = DateTime.Now };
                if (sdFolder != null)
                    File.WriteAllBytes(Path.Combine(sdFolder, name), data);
            }
        }

        /// <summary>What the board prints when it starts: the banner, and the door message with the lid open.</summary>
        public List<string> BannerLines()
        {
            lock (Sync)
                return DoorOpen() ? new List<string> { Banner, "[MSG:Check door]" } : new List<string> { Banner };
        }

        static bool IsRealtime(string cmd)
        {
            return cmd == "?" || cmd == "!" || cmd == "~" || cmd == "\x18" || cmd == "\u00a2";
        }

        public static bool AnswersInBody(string cmd)
        {
            return cmd.StartsWith("[ESP800]") || cmd.StartsWith("[ESP571]") || cmd.StartsWith("[ESP410]") || cmd.StartsWith("[ESP580]");
        }

        /// <summary>Realtime commands act at once, with no "ok": ?, !, ~, 0x18 (reset) and 0xA2 (sensors on/off).</summary>
        public List<string> Realtime(char c)
        {
            var output = new List<string>();
            lock (Sync)
            {
                switch (c)
                {
                    case '?':
                        output.Add(StatusReport());
                        break;
                    case '!':
                        if (current != null && current.Jog)
                        {
                            // a hold cancels a jog
                            queue.Clear();
                            current = null;
                        }
                        else if (Moving())
                            Hold = true;
                        break;
                    case '~':
                        Hold = false;
                        break;
                    case '\x18':
                        // A reset while moving leaves no alarm here; Grbl raises an alarm because
                        // the position may be lost.
                        Stop();
                        output.AddRange(BannerLines());
                        break;
                    case '\u00a2':
                        SensorsOn = !SensorsOn;
                        break;
                }
            }
            return output;
        }

        /// <summary>Runs one command line and returns what the machine answers, ending in "ok" or "error:N".</summary>
        public List<string> Execute(string line)
        {
            var output = new List<string>();
            if (line.Length == 1 && IsRealtime(line))
                return Realtime(line[0]);
            int error;
            lock (Sync)
            {
                if (line.StartsWith("[ESP777]"))
                    error = TextUploadChunk(line.Substring(8));
                else
                {
                    line = line.Trim();
                    if (line.StartsWith("[ESP") && line.IndexOf(']') > 4)
                        error = Esp(line.Substring(4, line.IndexOf(']') - 4), line.Substring(line.IndexOf(']') + 1), output);
                    else if (line.StartsWith("$"))
                        error = Dollar(line, output);
                    else
                        error = Gcode(line, false);
                }
            }
            output.Add(error == 0 ? "ok" : "error:" + error);
            return output;
        }

        int Esp(string code, string arg, List<string> output)
        {
            switch (code)
            {
                case "800":
                    output.Add("FW version:" + Firmware + " (" + Build + ") # FW target:grbl-embedded # FW HW:Direct SD # primary sd:/sd # webcommunication: Sync: " + WsPort + " # hostname:due # axis:3 # TelraVik version: " + TelraVikVersion);
                    return 0;
                case "571":
                    output.Add(MachineInfoJson());
                    return 0;
                case "410":
                    output.Add(JsonConvert.SerializeObject(new { ap_list = Networks.Select(n => new { ssid = n[0], signal = n[1], is_protected = n[2] }) }));
                    return 0;
                case "580":
                    output.Add(JsonConvert.SerializeObject(new { SensorsState = new[] { new { main = SensorsOn ? "1" : "0", therm = Therm.ToString("0.0", Inv), level = Level.ToString(), flowrate = FlowRate.ToString("0.0", Inv) } } }));
                    return 0;
                case "100":
                    StaSsid = arg;
                    return 0;
                case "101":
                    StaPsk = arg;
                    return 0;
                case "110":
                    if (arg != "STA" && arg != "AP")
                        return 3;
                    WifiMode = arg;
                    return 0;
                case "105":
                    if (arg == "")
                        output.Add("$ESP105=" + ApName);
                    else
                        ApName = arg;
                    return 0;
                case "444":
                    if (arg != "RESTART")
                        return 3;
                    ThreadPool.QueueUserWorkItem(_ => Restart());
                    return 0;
                case "567":
                    // quick shot of the pointer at the given power: nothing to move
                    return float.TryParse(arg, NumberStyles.Float, Inv, out _) ? 0 : 3;
                case "568":
                    Wco = (float[])MPos.Clone();
                    return 0;
                case "569":
                    if (jobName != null || Hold)
                        return 8;
                    return Plan(new[] { Wco[0], Wco[1], Planned()[2] }, 5000, true);
                case "570":
                    return Frame(arg);
                case "572":
                    Pump = true;
                    return 0;
                case "573":
                    Pump = false;
                    return 0;
                case "582":
                    return Home();
                case "220":
                    return RunFile(arg.TrimStart('/'));
                case "776":
                    textUpload = new StringBuilder();
                    return 0;
                case "778":
                    if (textUpload == null)
                        return 3;
                    // the client sent the job as one text with CR/LF runs turned into '_' and ' escaped
                    string text = textUpload.ToString().Replace("\\'", "'").Replace('_', '\n');
                    textUpload = null;
                    PutFile("_ultimo.g", Encoding.ASCII.GetBytes(text));
                    return 0;
            }
            return 20;
        }

        int TextUploadChunk(string data)
        {
            if (textUpload == null)
                return 3;
            textUpload.Append(data.Replace("\0", ""));
            return 0;
        }

        int Dollar(string line, List<string> output)
        {
            if (line == "$$")
            {
                foreach (var s in Settings)
                    output.Add("$" + s.Key + "=" + s.Value);
                return 0;
            }
            if (line == "$X" || line == "$x")
            {
                Alarm = false;
                return 0;
            }
            if (line == "$H" || line == "$h")
                return Home();
            if (line.StartsWith("$J="))
                return Jog(line.Substring(3));
            int eq = line.IndexOf('=');
            if (eq < 0)
                return 3;
            string key = line.Substring(1, eq - 1), value = line.Substring(eq + 1).Trim();
            bool on = value == "On";
            if (!on && value != "Off" && key.StartsWith("Sensors/"))
                return 3;
            switch (key)
            {
                case "Sensors/EnableTherm": ThermOn = on; return 0;
                case "Sensors/EnableWaterLevel": LevelOn = on; return 0;
                case "Sensors/EnableWaterFlowRate": FlowOn = on; return 0;
                case "Actuators/CoolerPointerPwmJob": return int.TryParse(value, out PwmJob) ? 0 : 3;
                case "Actuators/CoolerPointerPwmIdle": return int.TryParse(value, out PwmIdle) ? 0 : 3;
                case "Actuators/MistPwmFadeDuration": return int.TryParse(value, out MistFade) ? 0 : 3;
            }
            if (!int.TryParse(key, out int n) || !Settings.ContainsKey(n))
                return 3;
            if (!float.TryParse(value, NumberStyles.Float, Inv, out _))
                return 2;
            Settings[n] = value;
            return 0;
        }

        /// <summary>One line of G-code: G0/G1 (G2/G3 go straight to their end point), G90/G91, G92, M3-M9, F, S.</summary>
        int Gcode(string line, bool fromJob)
        {
            line = Regex.Replace(line.Split(';')[0], @"\(.*?\)", "").ToUpperInvariant();
            var words = Regex.Matches(line, @"([A-Z])\s*([-+]?[0-9]*\.?[0-9]+)");
            if (Regex.Replace(line, @"([A-Z])\s*([-+]?[0-9]*\.?[0-9]+)|\s|%", "") != "")
                return 1;
            var target = new float?[3];
            bool setOffset = false;
            foreach (Match w in words)
            {
                float v = float.Parse(w.Groups[2].Value, Inv);
                switch (w.Groups[1].Value[0])
                {
                    case 'G':
                        if (v == 0 || v == 1 || v == 2 || v == 3) motion = (int)v;
                        else if (v == 90) absolute = true;
                        else if (v == 91) absolute = false;
                        else if (v == 92) setOffset = true;
                        else if (v != 4 && v != 17 && v != 20 && v != 21 && v != 54 && v != 94) return 20;
                        break;
                    // M codes other than 3, 4, 5, 7, 8 and 9 are ignored here; Grbl answers them
                    // with error:20.
                    case 'M':
                        // M4 switches the laser on just as M3 does here, while Grbl's M4 in laser
                        // mode scales the power with the actual speed.
                        if (v == 3 || v == 4) Laser = true;
                        else if (v == 5) Laser = false;
                        else if (v == 7) Mist = true;
                        else if (v == 8) Flood = true;
                        else if (v == 9) Mist = Flood = false;
                        break;
                    case 'X': target[0] = v; break;
                    case 'Y': target[1] = v; break;
                    case 'Z': target[2] = v; break;
                    case 'F': feed = v; break;
                    case 'S': Power = v; break;
                }
            }
            if (target.All(t => t == null))
                return 0;
            if (setOffset)
            {
                for (int a = 0; a < 3; a++)
                    if (target[a] != null)
                        Wco[a] = MPos[a] - target[a].Value;
                return 0;
            }
            if (!fromJob)
            {
                if (jobName != null)
                    return 8;
                // a streamed line waits for room in the planner, as Grbl holds back its "ok"; a reset meanwhile drops it
                int reset = resets;
                while (queue.Count >= PlannerSize - 1 && !Alarm)
                    Monitor.Wait(Sync, 50);
                if (resets != reset)
                    return 0;
            }
            // A rapid runs at the X rate $110 whichever axes it moves; Grbl limits each axis by
            // its own rate.
            return Plan(Resolve(target, absolute), motion == 0 ? float.Parse(Settings[110], Inv) : feed, false);
        }

        /// <summary>$J=G90|G91 G21 F… X… Y… Z…: a jog, absolute in work coordinates or relative to where the planner ends.</summary>
        int Jog(string args)
        {
            var target = new float?[3];
            bool abs = absolute;
            float? jogFeed = null;
            foreach (Match w in Regex.Matches(args.ToUpperInvariant(), @"([A-Z])\s*([-+]?[0-9]*\.?[0-9]+)"))
            {
                float v = float.Parse(w.Groups[2].Value, Inv);
                switch (w.Groups[1].Value[0])
                {
                    case 'G':
                        if (v == 90) abs = true;
                        else if (v == 91) abs = false;
                        else if (v != 20 && v != 21) return 20;
                        break;
                    case 'X': target[0] = v; break;
                    case 'Y': target[1] = v; break;
                    case 'Z': target[2] = v; break;
                    case 'F': jogFeed = v; break;
                    default: return 20;
                }
            }
            if (jogFeed == null)
                return 22;
            // a jog is taken only while the machine is idle or jogging
            if (jobName != null || Hold || queue.Any(m => !m.Jog) || (current != null && !current.Jog))
                return 8;
            return Plan(Resolve(target, abs), jogFeed.Value, true);
        }

        /// <summary>[ESP570]X0=… Y0=… X1=… Y1=…[ S=…] (Z0/Z1 instead of Y with the rotary axis): traces the rectangle and comes back.</summary>
        int Frame(string args)
        {
            var v = new Dictionary<string, float>();
            foreach (var pair in args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = pair.Split('=');
                if (kv.Length != 2 || !float.TryParse(kv[1].Replace(',', '.'), NumberStyles.Float, Inv, out float f))
                    return 3;
                v[kv[0].ToUpperInvariant()] = f;
            }
            int axis = v.ContainsKey("Z0") ? 2 : 1;
            string a = axis == 2 ? "Z" : "Y";
            if (!v.ContainsKey("X0") || !v.ContainsKey("X1") || !v.ContainsKey(a + "0") || !v.ContainsKey(a + "1"))
                return 3;
            if (Moving())
                return 8;
            var start = (float[])MPos.Clone();
            var corners = new[] { new[] { "X0", a + "0" }, new[] { "X1", a + "0" }, new[] { "X1", a + "1" }, new[] { "X0", a + "1" }, new[] { "X0", a + "0" } };
            var path = new List<float[]>();
            foreach (var c in corners)
            {
                var p = (float[])start.Clone();
                p[0] = Wco[0] + v[c[0]];
                p[axis] = Wco[axis] + v[c[1]];
                int error = Check(p);
                if (error != 0)
                    return error;
                path.Add(p);
            }
            path.Add(start);
            foreach (var p in path)
                queue.Enqueue(new Move { Target = p, Feed = 3000, Jog = true });
            return 0;
        }

        int Home()
        {
            if (DoorOpen())
                return 13;
            if (Moving())
                return 8;
            // Homing here is one straight move to the pull-off position with no switch search,
            // unlike Grbl, which seeks the limit switches first.
            queue.Enqueue(new Move { Target = new[] { PullOff, -PullOff, MPos[2] }, Feed = 3000, Homing = true });
            Alarm = false;
            return 0;
        }

        int RunFile(string name)
        {
            if (DoorOpen())
                return 13;
            if (Moving())
                return 8;
            if (!Sd.ContainsKey(name))
                return 61;
            jobName = name;
            jobLines = Encoding.UTF8.GetString(Sd[name].Data).Split('\n');
            jobIndex = 0;
            jobRead = jobDone = 0;
            jobTotal = Math.Max(1, Sd[name].Data.Length);
            Hold = false;
            return 0;
        }

        float[] Planned()
        {
            if (queue.Count > 0)
                return (float[])queue.Last().Target.Clone();
            return (float[])(current != null ? current.Target : MPos).Clone();
        }

        float[] Resolve(float?[] target, bool abs)
        {
            var p = Planned();
            for (int a = 0; a < 3; a++)
                if (target[a] != null)
                    p[a] = abs ? Wco[a] + target[a].Value : p[a] + target[a].Value;
            return p;
        }

        /// <summary>With soft limits on ($20=1), X stays in 0..$130 and Y in -$131..0 (machine coordinates).</summary>
        int Check(float[] p)
        {
            if (DoorOpen())
                return 13;
            if (Settings[20] != "1")
                return 0;
            float maxX = float.Parse(Settings[130], Inv), maxY = float.Parse(Settings[131], Inv);
            // Z is never checked against soft limits here, while Grbl checks every axis.
            if (p[0] < 0 || p[0] > maxX || p[1] < -maxY || p[1] > 0)
                return 10;
            return 0;
        }

        int Plan(float[] target, float moveFeed, bool jog)
        {
            int error = Check(target);
            if (error != 0)
                return error;
            queue.Enqueue(new Move { Target = target, Feed = moveFeed, Power = Power, Jog = jog, JobAt = jobName != null ? jobRead : 0 });
            return 0;
        }

        bool Moving()
        {
            return current != null || queue.Count > 0 || jobName != null;
        }

        bool DoorOpen()
        {
            return LidOpen && Settings[50] == "1";
        }

        string SensorAlarm()
        {
            if (!SensorsOn)
                return "";
            return (ThermOn && Therm > 38 ? "1" : "") + (LevelOn && Level == 0 ? "2" : "") + (FlowOn && FlowRate < 70 ? "3" : "");
        }

        public string State()
        {
            if (Alarm) return "Alarm";
            if (current != null && current.Homing) return "Home";
            if (DoorOpen()) return "Door:1";
            string sensors = SensorAlarm();
            if (sensors != "") return "Sen:" + sensors;
            if (!Moving()) return "Idle";
            if (Hold) return "Hold:0";
            var next = current ?? (queue.Count > 0 ? queue.Peek() : null);
            if (next != null && next.Homing) return "Home";
            return next != null && next.Jog ? "Jog" : "Run";
        }

        string StatusReport()
        {
            // WCO goes into every report here; Grbl sends it only every few reports.
            var s = new StringBuilder("<" + State() + "|MPos:" + Coords(MPos) + "|FS:" + (current != null ? current.Feed : 0).ToString("0", Inv) + "," + (current != null ? current.Power : 0).ToString("0", Inv) + "|WCO:" + Coords(Wco));
            if (jobName != null)
                s.Append("|SD:" + (100.0 * jobDone / jobTotal).ToString("0.00", Inv) + ",/" + jobName);
            if (SensorsOn)
                s.Append("|Sen:" + Therm.ToString("0.0", Inv) + "," + Level + "," + FlowRate.ToString("0.0", Inv));
            s.Append("|In:" + (Rotary ? 1 : 0) + "," + (DriverXError ? 1 : 0) + "," + (DriverYError ? 1 : 0) + ">");
            return s.ToString();
        }

        static string Coords(float[] p)
        {
            return string.Join(",", p.Select(v => v.ToString("0.000", Inv)));
        }

        string MachineInfoJson()
        {
            var info = new
            {
                version = Firmware + " (" + Build + ")",
                mode = ActiveMode,
                ip = Ip,
                ssid = ActiveSsid,
                apSsid = ActiveApName,
                sensors = SensorsOn ? 1 : 0,
                therm = ThermOn ? 1 : 0,
                level = LevelOn ? 1 : 0,
                flowrate = FlowOn ? 1 : 0,
                softLimits = Settings[20] == "1" ? 1 : 0,
                frontDoor = Settings[50] == "1" ? 1 : 0,
                automaticHoming = Settings[51] == "1" ? 1 : 0,
                wfrMultiplier = "1.00",
                coolerPointerPwmJob = PwmJob,
                coolerPointerPwmIdle = PwmIdle,
                maxTravelX = (int)float.Parse(Settings[130], Inv),
                maxTravelY = (int)float.Parse(Settings[131], Inv),
                dynamicAcceleration = DynamicAcceleration
            };
            return JsonConvert.SerializeObject(new { machine_info = new[] { info } });
        }

        public string FileListJson()
        {
            lock (Sync)
            {
                var files = Sd.Select(f => new { name = f.Key, shortname = f.Key, size = f.Value.Data.Length.ToString(), datetime = f.Value.Time.ToString("yyyy-MM-dd HH:mm:ss") });
                return JsonConvert.SerializeObject(new { files, path = "/", status = "Ok" });
            }
        }

        /// <summary>Soft reset: the planner, the job and the hold are dropped; laser and air go off.</summary>
        void Stop()
        {
            resets++;
            queue.Clear();
            current = null;
            jobName = null;
            Hold = false;
            Laser = Mist = Flood = false;
            Monitor.PulseAll(Sync);
        }

        void Restart()
        {
            Thread.Sleep(200);
            lock (Sync)
            {
                Stop();
                Alarm = false;
                ActiveApName = ApName;
                // station mode needs the network in range and, when protected, a WPA key of 8 to 63 characters
                var net = Networks.FirstOrDefault(n => n[0] == StaSsid);
                bool joins = WifiMode == "STA" && net != null && (net[2] == "0" || (StaPsk.Length >= 8 && StaPsk.Length <= 63));
                ActiveMode = joins ? "STA" : "AP";
                ActiveSsid = joins ? StaSsid : "";
                if (Settings[51] == "1")
                    Home();
            }
            Restarted();
        }

        /// <summary>Moves the head along the planner for dt seconds and feeds the running job into the planner.</summary>
        public void Tick(double dt)
        {
            string error = null;
            lock (Sync)
            {
                string state = State();
                bool paused = state == "Alarm" || state == "Hold:0" || state.StartsWith("Door") || state.StartsWith("Sen:");
                while (!paused && jobName != null && jobIndex < jobLines.Length && queue.Count < PlannerSize)
                {
                    string line = jobLines[jobIndex++];
                    jobRead = Math.Min(jobTotal, jobRead + Encoding.UTF8.GetByteCount(line) + 1);
                    int e = Gcode(line.TrimEnd('\r'), true);
                    if (e != 0)
                    {
                        error = "error:" + e;
                        Stop();
                    }
                }
                double budget = paused ? 0 : dt * Speed;
                while (budget > 0)
                {
                    if (current == null)
                    {
                        if (queue.Count == 0)
                            break;
                        current = queue.Dequeue();
                    }
                    double dist = Math.Sqrt(Enumerable.Range(0, 3).Sum(a => Math.Pow(current.Target[a] - MPos[a], 2)));
                    // Every move runs at its full feed from start to end, and $120..$122 are never
                    // read, while Grbl ramps the speed up and down.
                    double rate = Math.Max(current.Feed, 1) / 60.0;
                    if (dist <= rate * budget)
                    {
                        budget -= dist / rate;
                        MPos = (float[])current.Target.Clone();
                        // the SD progress counts the file up to the last move done
                        jobDone = Math.Max(jobDone, current.JobAt);
                        current = null;
                    }
                    else
                    {
                        double k = rate * budget / dist;
                        for (int a = 0; a < 3; a++)
                            MPos[a] += (float)((current.Target[a] - MPos[a]) * k);
                        budget = 0;
                    }
                }
                if (jobName != null && jobIndex >= jobLines.Length && current == null && queue.Count == 0)
                    jobName = null;
                if (!Moving())
                    Hold = false;
                Monitor.PulseAll(Sync);
            }
            if (error != null)
                Announce(error);
        }

        /// <summary>Changes the machine from outside (tests, by hand): key=value, see README.md.</summary>
        public string Control(string key, string value)
        {
            bool on = value == "1" || value == "on" || value == "open" || value == "true";
            bool announceDoor = false;
            lock (Sync)
            {
                switch (key)
                {
                    case "lid":
                        announceDoor = on && !LidOpen && Settings[50] == "1";
                        LidOpen = on;
                        break;
                    case "therm": Therm = float.Parse(value, Inv); break;
                    case "level": Level = int.Parse(value); break;
                    case "flowrate": FlowRate = float.Parse(value, Inv); break;
                    case "rotary": Rotary = on; break;
                    case "drvx": DriverXError = on; break;
                    case "drvy": DriverYError = on; break;
                    case "alarm": Alarm = on; if (on) Stop(); break;
                    case "firmware": Firmware = value; break;
                    case "build": Build = value; break;
                    case "ip": Ip = value; break;
                    case "speed": Speed = double.Parse(value, Inv); break;
                    case "dynaccel": DynamicAcceleration = float.Parse(value, Inv); break;
                    case "mpos":
                        var p = value.Split(',').Select(v => float.Parse(v, Inv)).ToArray();
                        if (p.Length != 3) return "mpos needs x,y,z";
                        if (Moving()) return "machine is moving";
                        MPos = p;
                        break;
                    default: return "unknown key " + key;
                }
            }
            if (announceDoor)
                Announce("[MSG:Check door]");
            return null;
        }

        public string Snapshot()
        {
            lock (Sync)
            {
                return JsonConvert.SerializeObject(new
                {
                    state = State(),
                    mpos = MPos,
                    wco = Wco,
                    wpos = MPos.Select((v, a) => v - Wco[a]),
                    job = jobName == null ? null : new { file = jobName, percent = 100.0 * jobDone / jobTotal },
                    lid = LidOpen ? "open" : "closed",
                    alarm = Alarm,
                    hold = Hold,
                    speed = Speed,
                    sensors = new { on = SensorsOn, therm = Therm, level = Level, flowrate = FlowRate, thermOn = ThermOn, levelOn = LevelOn, flowOn = FlowOn },
                    inputs = new { rotary = Rotary, drvx = DriverXError, drvy = DriverYError },
                    actuators = new { mist = Mist, flood = Flood, pump = Pump, laser = Laser, power = Power, coolerPwmJob = PwmJob, coolerPwmIdle = PwmIdle, mistFade = MistFade },
                    settings = Settings.ToDictionary(s => "$" + s.Key, s => s.Value),
                    wifi = new { mode = WifiMode, staSsid = StaSsid, staPsk = StaPsk, apName = ApName, activeMode = ActiveMode, activeSsid = ActiveSsid, activeApName = ActiveApName },
                    firmware = Firmware,
                    build = Build,
                    files = Sd.Select(f => new { name = f.Key, size = f.Value.Data.Length })
                });
            }
        }
    }
}
