/*
 * Holds file listings: FlowFiles wraps a list of FlowFile entries, each with a name, hash and
 * GcodeAnalysis. FlowFile.ToString combines the name without its extension and the analysis's
 * EstimatedTime. EstimatedTime is recomputed from estimatedPrintTime on every read through
 * FlowConversions.SecToTimeString.
 */
using TeldeNia.Utils;
using System.Collections.Generic;

namespace TeldeNia.Dtos
{
    public class GcodeFiles
    {
        public class FlowFiles
        {
            public List<FlowFile> files { get; set; }
        }

        public class FlowFile
        {
            public string name { get; set; }
            public string hash { get; set; }
            public GcodeAnalysis gcodeAnalysis { get; set; }

            /// <summary>
            /// Replace removes every ".gcode" anywhere in the name, so "a.gcode.gcode" becomes "a".
            /// A null name or a null gcodeAnalysis throws NullReferenceException.
            /// </summary>
            public override string ToString()
            {
                string gcodeName = name.Replace(".gcode", "");
                return string.Format("{0} - {1}", gcodeName, gcodeAnalysis.EstimatedTime);
            }
        }

        public class GcodeAnalysis
        {
            public double estimatedPrintTime { get; set; }

            string _EstimatedPrintTime;
            /// <summary>
            /// This property has no setter and no cached value; each get converts the current
            /// estimatedPrintTime.
            /// </summary>
            public string EstimatedTime
            {
                get { return FlowConversions.SecToTimeString(estimatedPrintTime); }
            }
        }

        public class GcodePreview
        {
            public string filePath { get; set; }
        }
    }
}
