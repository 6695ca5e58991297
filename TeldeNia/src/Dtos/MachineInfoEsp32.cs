/*
 * Holds one machine's reported configuration plus MachineInfoArray, which wraps a list of them.
 * Several features arrive as integers through write-only properties such as therm or level. Each
 * of those setters stores true only for the value 1, and a matching read-only bool property
 * exposes the result. dynamicAcceleration works the other way: its setter stores the number and
 * also derives dynamicAccelerationEnabled from it. Travel limits and cooler PWM values are plain
 * integers, and version, mode, addresses and wfrMultiplier are strings.
 */
using System.Collections.Generic;

namespace TeldeNia.Dtos
{
    public class MachineInfoEsp32
    {
        public class MachineInfo
        {
            public string version { get; set; }
            public string mode { get; set; }
            public string ip { get; set; }
            public string ssid { get; set; }
            public string apSsid { get; set; }


            bool _sensorsEnabled;
            /// <summary>
            /// Write-only: only 1 gives true, while 0, 2 or any other value gives false.
            /// sensorsEnabled shares the same backing field, so whichever of the two is assigned
            /// last decides the value.
            /// </summary>
            public int sensors
            {
                set { _sensorsEnabled = value == 1; }
            }
            public bool sensorsEnabled
            {
                get { return _sensorsEnabled; }
                set { _sensorsEnabled = value; }
            }

            bool _thermEnabled;
            /// <summary>
            /// This setter and the others down to automaticHoming follow one pattern. Each is
            /// write-only, turns 1 into true and anything else into false, and stores into a field
            /// read only through the matching bool property.
            /// </summary>
            public int therm
            {
                set { _thermEnabled = (value == 1); }
            }

            bool _levelEnabled;
            public int level
            {
                set { _levelEnabled = (value == 1); }
            }

            bool _flowrateEnabled;
            public int flowrate
            {
                set { _flowrateEnabled = (value == 1); }
            }

            bool _softLimitsEnabled;
            public int softLimits
            {
                set { _softLimitsEnabled = (value == 1); }
            }

            bool _frontDoorEnabled;
            public int frontDoor
            {
                set { _frontDoorEnabled = (value == 1); }
            }

            bool _automaticHomingEnabled;
            public int automaticHoming
            {
                set { _automaticHomingEnabled = (value == 1); }
            }

            /// <summary>
            /// These read-only flags stay false until their integer setter receives exactly 1. They
            /// have no setters, so the integer properties are their only source.
            /// </summary>
            public bool thermEnabled { get { return _thermEnabled; } }
            public bool levelEnabled { get { return _levelEnabled; } }
            public bool flowrateEnabled { get { return _flowrateEnabled; } }
            public bool softLimitsEnabled { get { return _softLimitsEnabled; } }
            public bool frontDoorEnabled { get { return _frontDoorEnabled; } }
            public bool automaticHomingEnabled { get { return _automaticHomingEnabled; } }

            /// <summary>
            /// wfrMultiplier is kept as text, unlike the decimal multiplierWFR in
            /// Connection.FlowSensors and the float in Sensors.SensorsState.
            /// </summary>
            public string wfrMultiplier { get; set; }

            public int coolerPointerPwmJob { get; set; }
            public int coolerPointerPwmIdle { get; set; }

            int _maxTravelX;
            /// <summary>
            /// An explicit backing field with a plain getter and setter, so it behaves like an
            /// auto-property; maxTravelY is the same.
            /// </summary>
            public int maxTravelX
            {
                get { return _maxTravelX; }
                set { _maxTravelX = value; }
            }

            int _maxTravelY;
            public int maxTravelY
            {
                get {  return _maxTravelY; }
                set { _maxTravelY = value; }
            }

            float _dynamicAcceleration;
            public float dynamicAcceleration
            {
                get { return _dynamicAcceleration; }
                // The enabled flag follows every assignment and is true only when the value is
                // above 0. For example, 0.5 enables it, while 0 or -1 disables it.
                set 
                { 
                    _dynamicAcceleration = value;
                    _dynamicAccelerationEnabled = value > 0 ? true : false;
                }
            }

            bool _dynamicAccelerationEnabled;
            /// <summary>
            /// No setter, so it can only change by assigning dynamicAcceleration.
            /// </summary>
            public bool dynamicAccelerationEnabled { get { return _dynamicAccelerationEnabled; } }

        }

        public class MachineInfoArray
        {
            public List<MachineInfo> machine_info { get; set; }
        }
    }
}
