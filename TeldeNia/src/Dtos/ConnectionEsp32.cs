/*
 * Holds access-point data: CurrentAp with a single ssid, ApData with ssid, signal and is_protected
 * all kept as strings, and FlowApList wrapping a list of ApData entries.
 */
using System.Collections.Generic;

namespace TeldeNia.Dtos
{
    public class ConnectionEsp32
    {
        public class CurrentAp
        {
            public string ssid { get; set; }
        }
        public class ApData
        {
            public string ssid { get; set; }
            public string signal { get; set; }
            /// <summary>
            /// is_protected is a string, not a bool, so callers compare its text.
            /// </summary>
            public string is_protected { get; set; }
        }

        public class FlowApList
        {
            public List<ApData> ap_list { get; set; }
        }

    }

    
}
