using System;

namespace TeldeNia.Services
{
    /// <summary>
    /// Decodifica as respostas da máquina pela USB, como o FlowWebSocket faz pelo Wi-Fi.
    /// </summary>
    public static class SerialMsgInterpreter
    {
        public static bool InterpretMsg(string msg)
        {
            throw new NotImplementedException("[USB]");
        }

        public static void HandleSoftLimitError()
        {
            throw new NotImplementedException("[USB]");
        }

        public static void DecodeMachineInfoMessage(string msg)
        {
            throw new NotImplementedException("[USB]");
        }
    }
}
