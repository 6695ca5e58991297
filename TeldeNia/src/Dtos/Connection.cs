
/*
 * Nested data classes under Connection describe network and machine status: a wifi scan entry,
 * connection-type flags, the current wifi link, version strings, sensor and actuator readings, and
 * a connection state. FlowWifiConnection composes FlowWifiConn and FlowWifi, and FlowState wraps
 * the nested Current. These classes only hold values. Global is the exception: it keeps
 * process-wide static fields that any code can read and overwrite.
 */
namespace TeldeNia.Dtos
{
    public class Connection
    {
        public class FlowWifiList
        {
            public bool encrypted { get; set; }
            /// <summary>
            /// quality is a decimal, and nothing in this class limits its range.
            /// </summary>
            public decimal quality { get; set; }
            public string ssid { get; set; }
            public string address { get; set; }
        }

        public class FlowWifiConn
        {
            public bool ap { get; set; }
            public bool wifi { get; set; }
            public bool wired { get; set; }
        }

        public class FlowWifi
        {
            public bool valid_config { get; set; }
            public string current_address { get; set; }
            public bool present { get; set; }
            public string current_ssid { get; set; }
        }

        public class FlowWifiConnection
        {
            public FlowWifiConn connections { get; set; }
            public FlowWifi wifi { get; set; }
        }

        public class FlowVersion
        {
            public string api { get; set; }
            public string server { get; set; }
            public string text { get; set; }
        }

        public class FlowSensors
        {
            public decimal averageWFRperCent { get; set; }
            public decimal multiplierWFR { get; set; }
            public string thermSensor { get; set; }
            public bool waterFlow { get; set; }
            /// <summary>
            /// waterFlowRate is text here, while Sensors.SensorsState holds it as a float and holds
            /// waterFlow and waterLevel as ints rather than bools.
            /// </summary>
            public string waterFlowRate { get; set; }
            public bool waterLevel { get; set; }
        }

        public class FlowActuators
        {
            /// <summary>
            /// These are the same four flags as Actuators.ActuatorsState, declared in a different
            /// order.
            /// </summary>
            public bool exaustorState { get; set; }
            public bool bombaState { get; set; }
            public bool compressorState { get; set; }
            public bool motoresState { get; set; }
        }

        public class FlowState
        {
            public Current current { get; set; }
        }

        /// <summary>
        /// Distinct from EltaTo.Current. Here baudrate is a nullable decimal; there it is a
        /// string.
        /// </summary>
        public class Current
        {
            public decimal? baudrate { get; set; }
            public string port { get; set; }
            public string printerProfile { get; set; }
            public string state { get; set; }
        }

        public class StatusConfigAp
        {
            public string status { get; set; }
            public string machineNumber { get; set; }
        }

        public static class Global
        {
            /// <summary>
            /// This is a public static field, not a property. It starts at 0, keeps whatever value
            /// was last written, and has no locking around reads or writes.
            /// </summary>
            public static int GCodeGenerateProgress = 0;

            /// <summary>
            /// Null until some code assigns a frmToolbar, so any code that dereferences it must run
            /// after that assignment.
            /// </summary>
            public static frmToolbar fToolbar;
        }
    }
}
