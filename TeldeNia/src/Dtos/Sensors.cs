/*
 * Holds sensor data: SensorsState mixes a string thermSensor, integer flow, level and cooler
 * values and float rates, and ToggleSensors holds five independent bool flags.
 */
namespace TeldeNia.Dtos
{
    public class Sensors
    {
        public class SensorsState
        {
            public string thermSensor { get; set; }
            /// <summary>
            /// waterFlow and waterLevel are ints here but bools in Connection.FlowSensors.
            /// </summary>
            public int waterFlow { get; set; }
            public float waterFlowRate { get; set; }
            public int waterLevel { get; set; }
            public float averageWFRperCent { get; set; }
            public int minCoolerIntensity { get; set; }
            public float multiplierWFR { get; set; }
        }

        public class ToggleSensors
        {
            public bool tCH { get; set; }
            public bool tWL { get; set; }
            public bool tWF { get; set; }
            public bool tWFR { get; set; }
            public bool tTS { get; set; }
        }
    }
}
