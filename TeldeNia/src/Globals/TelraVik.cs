using TeldeNia.Utils;
using TeldeNia.SVGConverter;
using TeldeNia.Services;
using static TeldeNia.Dtos.MachineInfoEsp32;

namespace TeldeNia.Globals
{
    /// <summary>
    /// Global state of the application, shared by forms and services. DueConfiguration is created
    /// in Program.Main, after the EltaToFiles folder exists.
    /// </summary>
    public static class TelraVik
    {
        public static DueConfiguration DueConfiguration;

        public static MachineInfo MachineInfo = new MachineInfo();

        public static bool MotorsLocked = false;

        public static EltaToApiEsp32.CoolerPointerMode CoolerMode;
        public static EltaToApiEsp32.CoolerPointerMode CoolerModeStandby;

        /// <summary>
        /// -1 = unknown; the other values come from the machine's status report.
        /// </summary>
        public static int RotaryAxisState = -1;
        public static int DriverXErrorState = -1;
        public static int DriverYErrorState = -1;
        public static int SoftlimitErrorState = -1;

        public static SvgParser.SvgArea LastSvgArea = new SvgParser.SvgArea();

        public static frmCamera fCamera;
    }
}
