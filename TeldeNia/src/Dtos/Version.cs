/*
 * Holds api and server version strings, plus a nested Printer class with a single build string.
 */
using TeldeNia.Utils;
using System;

namespace TeldeNia.Dtos
{
    public class Version
    {
        public string api { get; set; }
        public string server { get; set; }


        public class Printer
        {
            public string build { get; set; }
        }

    }
}
