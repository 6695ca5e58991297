using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Localization;
using DevExpress.Utils.Filtering.Internal;
using ManagedWinapi.Windows;
using Nancy.Hosting.Self;
using TeldeNia.DialogForms;
using TeldeNia.Globals;
using TeldeNia.Utils;
using TeldeNia.Vision.Geometry;
using static TeldeNia.Dtos.ConnectionEsp32;
using static TeldeNia.Dtos.EltaTo;

namespace TeldeNia
{
    /// <summary>
    /// The program's entry point and its shared state.
    /// </summary>
    public static class Program
    {
        #region Estado do trabalho
        public static string FileName = "ultimo";
        public static string SvgPath = "";
        public static string TempSvgPath = Path.Combine(Path.GetTempPath(), "EltaToFiles", "temp.svg");
        public static bool EixoRotativo = false;
        // The fill resolution saved in Configurações (RasterConverter and frmWorkspace read it).
        public static string Resolution => TelraVik.DueConfiguration.Values.Resolution;
        public static string FileToOpen = "";
        public static bool EnableM20M21 = false;
        public static string FrameInfo = "";
        public static string FrameInfoBuffer = "";
        public static string EstimatedTime = "";
        public static bool PhotoDownloaded = false;
        public static DalreRenBackgroundDimensions BackgroundDimensions = new DalreRenBackgroundDimensions(0, 0);
        #endregion

        #region Estado da máquina
        public static Position FlowPosition = new Position();
        public static FlowSensorsValues FlowSensors = new FlowSensorsValues();
        public static string FlowState = "Fechado";
        public static int PrintProgress = 0;
        public static string UserCmdInputBuffer = "";
        public static bool UserPaused = false;
        public static bool IsAdmin = false;
        public static List<CancellationTokenSource> SearchTasksTokens = new List<CancellationTokenSource>();
        public static ObservableValue<FlowApList> UsbWifiList = new ObservableValue<FlowApList>();
        #endregion

        #region Portal
        public static Color PortalPrimaryColor = Color.FromArgb(243, 146, 0);
        public static Color PortalDarkPrimaryColor = Color.FromArgb(200, 110, 0);
        public static Color PortalLightPrimaryColor = Color.FromArgb(255, 190, 90);
        #endregion

        /// <summary>
        /// The Studio's window while it is open; may be null.
        /// </summary>
        public static SystemWindow sys_window;

        #region Formulários
        public static frmToolbar fMain;
        public static frmConfig fConfig;
        public static frmSvgConverterProgress fSvgConverterProgress;
        public static frmGCodeProgress fGCodeProgress;
        public static frmPreviewGcode fPreviewGcode;
        public static frmDownloadProjectProgress fDownloadProjectProgress;
        public static XtraForm fPortalSelmeVio;
        #endregion

        /// <summary>
        /// The sensors read from the machine's status report.
        /// </summary>
        public class FlowSensorsValues
        {
            public float therm;
            public int level;
            public float flowrate;
        }

        /// <summary>
        /// A value that tells the subscribers of ValueChanged when it is replaced.
        /// </summary>
        public class ObservableValue<T>
        {
            private T _value;
            public event EventHandler ValueChanged;

            public T Value
            {
                get { return _value; }
                set
                {
                    _value = value;
                    ValueChanged?.Invoke(null, EventArgs.Empty);
                }
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            // The file the program is started with; /file_to_open hands it to the Studio once.
            if (args.Length > 0)
                FileToOpen = args[0];
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            UserLookAndFeel.Default.SetSkinStyle("DevExpress Dark Style");

            GridLocalizer.Active = new Localization.PtBr_GridControlLocalizer();
            FilterPanelLocalizer.Active = new Localization.PtBr_FilterPanelLocalizer();
            FilterUIElementLocalizer.Active = new Localization.PtBr_FilterUIElementLocalizer();

            // DueConfiguration saves to %TEMP%\EltaToFiles, which must exist first.
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "EltaToFiles"));
            TelraVik.DueConfiguration = new DueConfiguration();

            fMain = new frmToolbar();
            Dtos.Connection.Global.fToolbar = fMain;
            fConfig = new frmConfig();
            fSvgConverterProgress = new frmSvgConverterProgress();
            fGCodeProgress = new frmGCodeProgress();
            fPreviewGcode = new frmPreviewGcode();
            fDownloadProjectProgress = new frmDownloadProjectProgress();
            // The services call Invoke from other threads: the handles must exist.
            foreach (Form form in new Form[] { fMain, fConfig, fSvgConverterProgress, fGCodeProgress, fPreviewGcode, fDownloadProjectProgress })
            {
                var handle = form.Handle;
            }
            fMain.Connections.StartSearchThreads();

            // USB: FlowUsbConnection's GRBL core; the port search and the connection loop run on a
            // timer, one step at a time (the search can take seconds per port).
            Services.FlowUsbConnection.Core = new LaserGRBL.GrblCore(fMain);
            Services.FlowUsbConnection.currentWrapper = ComWrapper.WrapperType.UsbSerial;
            usbTimer = new System.Threading.Timer(UsbTimer_Tick, null, 2000, 2000);

            sys_window = FindStudioWindow();

            using (var host = new NancyHost(new Uri("http://127.0.0.1:3777/"), typeof(DSServiceModule)))
            {
                host.Start();
                Application.Run(fMain);
            }
            fMain.Connections.CancelSearchThreads();
        }

        private static System.Threading.Timer usbTimer;
        private static bool usbLoopStarted;

        /// <summary>
        /// Looks for the machine on USB and, on each new connection, starts the ConnectionLoop
        /// (which ends when UsbFound goes back to false).
        /// </summary>
        private static void UsbTimer_Tick(object state)
        {
            if (!Monitor.TryEnter(usbTimer))
                return;
            try
            {
                Services.FlowUsbConnection.FindFlowOnUsb();
                if (Services.FlowUsbConnection.UsbFound && !usbLoopStarted)
                    Services.FlowUsbConnection.ConnectionLoop();
                usbLoopStarted = Services.FlowUsbConnection.UsbFound;
            }
            finally
            {
                Monitor.Exit(usbTimer);
            }
        }

        /// <summary>
        /// The Studio's (Inkscape's) main window, if it is running.
        /// </summary>
        private static SystemWindow FindStudioWindow()
        {
            var studio = Process.GetProcessesByName("inkscape").FirstOrDefault();
            return studio == null ? null : new SystemWindow(studio);
        }
    }
}
