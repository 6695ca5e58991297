/*
 * Gathers small helpers: number parsing that keeps the old value on failure, a picture box clipped
 * to an ellipse, file routing to a USB-connected machine or a network device, file writes that
 * report failure as false, and serial port discovery for a shared GrblCore. The routing methods
 * prefer USB whenever FlowUsbConnection.UsbFound is true and use EltaToApiEsp32 only when it
 * reports Connected; with neither, they do nothing. FlowUsb keeps its state in static fields, so
 * Core and currentWrapper must be assigned before its methods are used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Windows.Forms;
using TeldeNia.Services;

namespace TeldeNia.Utils
{
    internal static class ConvertHelper
    {
        /// <summary>
        /// Leaves number untouched when value is not an integer; otherwise clamps to the optional
        /// bounds, checking min first, e.g. "150" with max 100 stores 100 and "-3" with min 0
        /// stores 0.
        /// </summary>
        public static void String2IntCheck(string value, ref int number, int? min = null, int? max = null)
        {
            if (int.TryParse(value, out int parsed))
            {
                if (min.HasValue && parsed < min.GetValueOrDefault())
                {
                    number = (int)min;
                    return;
                }
                if (max.HasValue && parsed > max.GetValueOrDefault())
                {
                    number = (int)max;
                    return;
                }
                number = parsed;
            }
        }

        /// <summary>
        /// Same as above without bounds; parsing follows the current culture, so the decimal
        /// separator depends on system settings.
        /// </summary>
        public static void String2DoubleCheck(string value, ref double number)
        {
            if (double.TryParse(value, out double parsed))
            {
                number = parsed;
            }
        }
    }

    internal class EllipsePictureBox : PictureBox
    {
        public EllipsePictureBox()
        {
            this.BackColor = Color.FromArgb(64, 64, 64);
        }

        /// <summary>
        /// Rebuilding the Region on every resize keeps the elliptical clip matched to the new size;
        /// the -1 keeps the ellipse inside the client area.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                this.Region = new Region(path);
            }
        }
    }

    public class File
    {
        /// <summary>
        /// With USB present, UsbRun chooses between starting the file directly, which first
        /// requires CheckPosition to pass, and uploading it by XModem. Without USB the upload runs
        /// on a pool thread and this method returns before it finishes.
        /// </summary>
        public static void UploadAndRunFileUsbOrWebAsync(string gcodePath, bool UsbRun = false, string filename = "")
        {
            if (FlowUsbConnection.UsbFound)
            {
                if (UsbRun)
                {
                    // Checagem de posicionamento para rodar pela usb ou pela wifi
                    if (!EltaToApiEsp32.CheckPosition(gcodePath)) return;

                    FlowUsbConnection.RunProgram(gcodePath);
                }
                else FlowUsbConnection.UploadFileXModem(gcodePath, true);
            }
            else
            {
                // The continuation runs only when the upload task faulted and shows the message of
                // the first inner exception.
                if (EltaToApiEsp32.Connected)
                    Task.Run(async () => await EltaToApiEsp32.UploadFileToRemoteUrlAsync(gcodePath, filename, true)).ContinueWith(t => MessageBox.Show(t.Exception.InnerException.Message), TaskContinuationOptions.OnlyOnFaulted);
            }
        }

        public static void UploadFileUsbOrWebAsync(string gcodePath, string filename = "")
        {
            if (FlowUsbConnection.UsbFound)
            {
                FlowUsbConnection.UploadFileXModem(gcodePath);
            }
            else
            {
                if (EltaToApiEsp32.Connected)
                    Task.Run(async () => await EltaToApiEsp32.UploadFileToRemoteUrlAsync(gcodePath, filename, false)).ContinueWith(t => MessageBox.Show(t.Exception.InnerException.Message), TaskContinuationOptions.OnlyOnFaulted);
            }
        }

        /// <summary>
        /// Copies from the stream's current position to its end, so a stream already read partway
        /// yields only the remaining bytes.
        /// </summary>
        public static byte[] ConvertStreamToArrayByte(Stream stream)
        {
            MemoryStream memoryStream = new MemoryStream();
            stream.CopyTo(memoryStream);
            return memoryStream.ToArray();
        }

        /// <summary>
        /// Returns true when the folder exists or was created; any exception from CreateDirectory
        /// becomes false.
        /// </summary>
        public static bool CreateDirIfNone(string dirPath)
        {
            // Verifica existência do diretório
            if (Directory.Exists(dirPath)) return true;
            try
            {
                // Tenta criar
                Directory.CreateDirectory(dirPath);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool SaveBytesToFile(string fullPath, byte[] data)
        {
            // Tenta criar a pasta se ela não existir
            if (!CreateDirIfNone(Path.GetDirectoryName(fullPath)))
                return false;

            try
            {
                // create the file.  if it currently exists, this will overwrite the file.
                System.IO.File.WriteAllBytes(fullPath, data);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool SaveStringToFile(string fullPath, string data)
        {
            // Tenta criar a pasta se ela não existir
            if (!CreateDirIfNone(Path.GetDirectoryName(fullPath)))
                return false;
            try
            {
                // create the file.  if it currently exists, this will overwrite the file.
                System.IO.File.WriteAllText(fullPath, data);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
    }

    public static class FlowUsb
    {
        /// <summary>
        /// Passed to Core.Configure for every port tried; set it before calling FindFlowOnUsb.
        /// </summary>
        public static ComWrapper.WrapperType currentWrapper;
        public static TeldeNia.LaserGRBL.GrblCore Core;

        /// <summary>
        /// Scans only while disconnected, trying each port at 230400 baud and stopping at the first
        /// one OpenComDue accepts. The Alarm check runs afterwards whether or not a scan happened.
        /// </summary>
        public static void FindFlowOnUsb()
        {
            if (Core == null) return;
            if (Core.MachineStatus == LaserGRBL.GrblCore.MacStatus.NotConnected)
            {
                foreach (var portName in SerialPort.GetPortNames())
                {
                    object[] parms = new object[] { portName, 230400 };
                    try
                    {
                        Core.Configure(currentWrapper, parms);
                        // Throwing sends a refused port through the same catch as a configuration
                        // error, so the loop moves on.
                        if (!Core.OpenComDue()) throw new Exception("Não foi possível conversar");
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    break;
                }
            }
            if (Core.MachineStatus == LaserGRBL.GrblCore.MacStatus.Alarm)
            {
                Core.GrblUnlock();
            }
        }

        /// <summary>
        /// Core must be assigned before this is called.
        /// </summary>
        public static bool ReadyToRun()
        {
            return Core.MachineStatus == LaserGRBL.GrblCore.MacStatus.Idle || Core.MachineStatus == LaserGRBL.GrblCore.MacStatus.Cooling;
        }


        public static void RunProgram()
        {
            if (ReadyToRun())
            {
				// Always loads the fixed file ultimo.g from the temp EltaToFiles folder, then
				// unlocks, pauses one second and starts; the sleep blocks the calling thread. When
				// the machine is not ready nothing happens.
				Core.OpenFile(Program.fMain, Path.Combine(Path.GetTempPath() + "EltaToFiles", "ultimo.g"));
                Core.GrblUnlock();
                System.Threading.Thread.Sleep(1000);
                Core.RunProgram(Program.fMain);
            }
        }

        static object[] baudRates = new object[] { 9600, 115200, 230400, 921600 };

    }

}
