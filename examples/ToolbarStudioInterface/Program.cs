using System;
using ToolbarStudioInterface;

namespace ToolbarStudioInterfaceExample
{
    /// <summary>
    /// Does what the Studio's toolbar does: asks TeldeNia (127.0.0.1:3777) whether the camera photo
    /// is downloaded and what its size is.
    /// </summary>
    class Program
    {
        static void Main()
        {
            bool downloaded = Interface._getPhotoDownloaded();
            bool dimensions = Interface._getPhotoDimensions();
            Console.WriteLine("_getPhotoDownloaded: " + downloaded);
            Console.WriteLine("_getPhotoDimensions: " + dimensions);
            Console.WriteLine("photo: " + Interface._getPhotoWidth() + " x " + Interface._getPhotoHeight());
        }
    }
}
