/*
 * Holds sensor states as text: each SensorsState has main, therm, level and flowrate strings, and
 * SensorsStateArray wraps a list of them.
 */
using System.Collections.Generic;

namespace TeldeNia.Dtos
{
    public class SensorsEsp32
    {
        public class SensorsState
        {
            public string main { get; set; }
            public string therm { get; set; }
            public string level { get; set; }
            public string flowrate { get; set; }
        }

        public class SensorsStateArray
        {
            /// <summary>
            /// The property shares its name with the nested type; inside the property's type,
            /// SensorsState still refers to the class.
            /// </summary>
            public List<SensorsState> SensorsState { get; set; }
        }

    }
}
