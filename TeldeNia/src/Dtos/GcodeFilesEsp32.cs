/*
 * Holds a file listing: FlowFilesEsp32 wraps a list of FlowFileEsp32 entries whose name,
 * shortname, size and datetime are all strings.
 */
using System.Collections.Generic;

namespace TeldeNia.Dtos
{
    public class GcodeFilesEsp32
    {
        public class FlowFilesEsp32
        {
            public List<FlowFileEsp32> files { get; set; }
        }

        public class FlowFileEsp32
        {
            public string name { get; set; }
            public string shortname { get; set; }
            public string size { get; set; }
            public string datetime { get; set; }
            
            public override string ToString()
            {
                // Shows only the name. string.Format turns a null name into an empty string
                // instead of throwing.
                return string.Format("{0}", name);
            }
        }
    }
}
