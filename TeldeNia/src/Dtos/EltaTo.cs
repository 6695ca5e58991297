/*
 * Holds connection and position data under EltaTo. ConnectionResponse combines a Current, whose
 * baudrate is a string, with Options listing integer baud rates. Position keeps the raw
 * workPosition strings. FloatCoords derives float x, y and z from those strings, and ToString
 * formats the strings directly, picking the axes shown by Program.EixoRotativo.
 */
using TeldeNia.Utils;
using System.Globalization;

namespace TeldeNia.Dtos
{
    public class EltaTo
    {
        
        public class Current
        {
            public string baudrate { get; set; }
            public string port { get; set; }
            public string state { get; set; }
        }

        public class Options
        {
            public string baudratePreference { get; set; }
            public int[] baudrates { get; set; }
        }

        public class ConnectionResponse
        {
            public Current current { get; set; }
            public Options options { get; set; }
        }

        public class Position
        {
            public float x { get; set; }
            public float y { get; set; }
            public float z { get; set; }
            public string[] workPosition { get; set; }

            /// <summary>
            /// Parses the first three entries with the invariant culture, so "12.5" reads as 12.5
            /// in any locale. A null array leaves x, y and z unchanged. An array with fewer than
            /// three entries throws IndexOutOfRangeException, and non-numeric text makes
            /// float.Parse throw FormatException.
            /// </summary>
            public void FloatCoords()
            {
                if (workPosition != null)
                {
                    x = float.Parse(workPosition[0], CultureInfo.InvariantCulture);
                    y = float.Parse(workPosition[1], CultureInfo.InvariantCulture);
                    z = float.Parse(workPosition[2], CultureInfo.InvariantCulture);
                }
            }



            /// <summary>
            /// Uses the raw strings, not x, y and z, so it works even if FloatCoords never ran. For
            /// {"1.5","2","3"} it returns "x = 1.5, y = 2" when Program.EixoRotativo is false and
            /// "x = 1.5, z = 3" when it is true.
            /// </summary>
            public override string ToString()
            {
                if (workPosition == null)
                {
                    return "x = ?, y = ?, z = ?";
                }
                if (!Program.EixoRotativo)
                {
                    return string.Format("x = {0}, y = {1}", workPosition[0], workPosition[1]);
                }
                else
                {
                    return string.Format("x = {0}, z = {1}", workPosition[0], workPosition[2]);
                }
            }
        }

    }
}
