using System;
using System.Collections;
using System.Drawing;

namespace DueLaser
{
    /// <summary>
    /// Contornos de um bitmap preto e branco como caminhos SVG.
    /// </summary>
    public static class Trace
    {
        public static void Clear()
        {
            throw new NotImplementedException("[Camera]");
        }

        public static void DueLaser_Trace(Bitmap bitmap, ArrayList listOfPathes)
        {
            throw new NotImplementedException("[Camera]");
        }

        public static string getSVG(string name, int width, int height)
        {
            throw new NotImplementedException("[Camera]");
        }
    }
}
