/*
 * Carries job progress: CurrentJob holds one Progress with a double completion value and integer
 * file position, print time and time-left values.
 */
using System;

namespace TeldeNia.Dtos
{
    public class CurrentJob
    {
        public Progress progress { get; set; }

        public class Progress
        {
            public double completion { get; set; }
            public int filepos { get; set; }
            public int printTime { get; set; }
            public int printTimeLeft { get; set; }
        }
    }
}
