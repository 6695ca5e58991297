using System;
using System.Windows.Forms;

namespace TeldeNia.LaserGRBL
{
    /// <summary>
    /// Núcleo GRBL pela porta serial (USB).
    /// </summary>
    public class GrblCore
    {
        public enum MacStatus
        {
            NotConnected,
            Connecting,
            Idle,
            Run,
            Hold,
            Door,
            Home,
            Alarm,
            Check,
            Jog,
            Queue,
            Cooling
        }

        public static GPoint WorkingOffset = new GPoint();

        public GPoint WorkPosition = new GPoint();
        public bool WaterLevel;
        public float WaterFlow;
        public float Temperature;

        public MacStatus MachineStatus { get; private set; } = MacStatus.NotConnected;

        public GrblCore(Form parent)
        {
        }

        public void Configure(ComWrapper.WrapperType wrapper, params object[] conf)
        {
            throw new NotImplementedException("[USB]");
        }

        public bool OpenComDue()
        {
            throw new NotImplementedException("[USB]");
        }

        public void CloseCom(bool user)
        {
            throw new NotImplementedException("[USB]");
        }

        public void GrblUnlock()
        {
            throw new NotImplementedException("[USB]");
        }

        public void GrblReset()
        {
            throw new NotImplementedException("[USB]");
        }

        public void SendImmediate(byte b)
        {
            throw new NotImplementedException("[USB]");
        }

        public void EnqueueCommand(GrblCommand command)
        {
            throw new NotImplementedException("[USB]");
        }

        public void OpenFile(Form parent, string path, bool append = false)
        {
            throw new NotImplementedException("[USB]");
        }

        public void RunProgram(Form parent)
        {
            throw new NotImplementedException("[USB]");
        }
    }

    public class GrblCommand
    {
        public string Command;

        public GrblCommand(string line, int repeat = 0, bool immediate = false)
        {
            Command = line;
        }
    }

    public class GPoint
    {
        public float X;
        public float Y;
        public float Z;
    }
}
