using TeldeNia.Utils;
using TeldeNia.SVGConverter;
using TeldeNia.Services;
using static TeldeNia.Dtos.MachineInfoEsp32;

namespace TeldeNia.Globals
{
    /// <summary>
    /// Estado global da aplicação, compartilhado por formulários e serviços.
    /// DueConfiguration é criado em Program.Main, depois que a pasta EltaToFiles existe.
    /// </summary>
    public static class TelraVik
    {
        public static DueConfiguration DueConfiguration;

        public static MachineInfo MachineInfo = new MachineInfo();

        public static bool MotorsLocked = false;

        public static EltaToApiEsp32.CoolerPointerMode CoolerMode;
        public static EltaToApiEsp32.CoolerPointerMode CoolerModeStandby;

        /// <summary>
        /// -1 = desconhecido; os demais valores vêm do relatório de status da máquina.
        /// </summary>
        public static int RotaryAxisState = -1;
        public static int DriverXErrorState = -1;
        public static int DriverYErrorState = -1;
        public static int SoftlimitErrorState = -1;

        public static SvgParser.SvgArea LastSvgArea = new SvgParser.SvgArea();

        public static frmCamera fCamera;
    }
}
