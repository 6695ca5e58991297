/*
 * Tests for the camera windows frmSmartCam and frmCamera, plus the vision routines in DalreRenV2
 * and DueLaser.Trace called directly on drawn images. Window tests run on UI threads from
 * ProgramTests.OnUiThread or AdminTests.OnUi, pump messages with PumpUntil, and click buttons by
 * calling the protected OnClick. Static state is changed by the tests and cleared or restored
 * afterwards, because it is shared across the process: DalreRenV2's filters, configuration and
 * calibration, and the camera directory variable. The smart-cut test reads the machine's job
 * G-code over HTTP, then hosts DSServiceModule on port 3777 to answer Interface queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Nancy.Hosting.Self;
using TeldeNia;
using TeldeNia.Globals;
using TeldeNia.Utils;
using TeldeNia.Vision;
using ToolbarStudioInterface;
using File = System.IO.File;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Smart Câmera: the camera (the Emgu.CV stand-in's photo of four dark shapes), the filters,
    /// the contours, the trace to SVG and the photo for the Studio.
    /// </summary>
    public class CameraTests
    {
        /// <summary>
        /// Makes sure the EltaToFiles folder under the temp path exists, since EdgesToGCode's
        /// output is read from there, and that a DueConfiguration is set.
        /// </summary>
        public CameraTests()
        {
            Directory.CreateDirectory(Path.GetTempPath() + "EltaToFiles");
            if (TelraVik.DueConfiguration == null)
                TelraVik.DueConfiguration = new DueConfiguration();
        }

        private static void PumpUntil(Func<bool> done, int seconds)
        {
            // Runs seconds times 20 rounds of 50 ms, handling pending messages each round. It
            // returns quietly on timeout, so callers check the state themselves.
            for (int i = 0; i < seconds * 20 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static T Control<T>(Form form, string name) where T : System.Windows.Forms.Control
        {
            // Searches all nested controls; Single throws unless exactly one control has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        // A click as the user's: the buttons take no focus, so PerformClick would not click them.
        private static void Click(Form form, string name)
        {
            var button = Control<Button>(form, name);
            // The protected OnClick is called by reflection, which raises Click the way a real
            // click would.
            typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void SmartCutCutsThePiecesOfThePhotoAndTheStudioIsToldOfIt()
        {
            // The default filters and widths, with the stand-in camera's calibration
            DalreRenV2.Filter.Clear();
            DalreRenV2.Configuration.Values.MinWidth = 0;
            DalreRenV2.Configuration.Values.MaxWidth = 0;
            Program.PhotoDownloaded = false;
            // The machine connection is released in the finally block even when an assert fails.
            ActionsTests.Connect();
            bool scanned = false;
            string gcode;
            try
            {
                ProgramTests.OnUiThread(() =>
                {
                    var form = new frmSmartCam();
                    form.Show();
                    var panWait = Control<DevExpress.XtraWaitForm.ProgressPanel>(form, "panWait");
                    // Waits up to 10 s for the camera to be found and the wait panel to hide
                    // before clicking.
                    PumpUntil(() => CameraApi.CameraFound && !panWait.Visible, 10);
                    Click(form, "btnSmartCut");
                    PumpUntil(() => !panWait.Visible, 60);
                    // PumpUntil does not report a timeout, so the panel's state after up to 60 s
                    // decides whether the scan finished.
                    scanned = !panWait.Visible;
                    form.Close();
                });
                Assert.True(scanned, "the scan did not finish");
                // Waits until the machine state has a job, then downloads that job's file by its
                // name.
                Stands.Until(() => Stands.MachineState()["job"].Type != Newtonsoft.Json.Linq.JTokenType.Null);
                gcode = new WebClient().DownloadString("http://127.0.0.1/_stub/file?name=" + (string)Stands.MachineState()["job"]["file"]);
            }
            finally
            {
                ActionsTests.Release();
            }

            // The four pieces, each begun with a rapid move, 28 to 488 mm across the bed: no frame round
            // the 550 mm photo
            Assert.Equal(4, frmCamera.ListOfPathes.Count);
            // Counts lines beginning with "G0 ", one rapid move for each piece.
            Assert.Equal(4, Regex.Matches(gcode, "^G0 ", RegexOptions.Multiline).Count);
            Assert.Matches(@"^; Frame: X0=2\d\.\d+ Y0=-\d+\.\d+ X1=48\d\.\d+ ", gcode);

            // The Studio asks through the library of 001, as its toolbar does.
            for (int i = 0; ; i++)
            {
                var host = new NancyHost(new Uri("http://127.0.0.1:3777/"), typeof(DSServiceModule));
                try { host.Start(); }
                catch (Exception) when (i < 600) { host.Dispose(); Thread.Sleep(100); continue; }
                using (host)
                {
                    // The downloaded flag reports true once and false on the next query, so
                    // reading it clears it.
                    Assert.True(Interface._getPhotoDownloaded());
                    Assert.False(Interface._getPhotoDownloaded());
                    Assert.True(Interface._getPhotoDimensions());
                    // The photo dimensions come back as 550 by 250.
                    Assert.Equal(550, Interface._getPhotoWidth());
                    Assert.Equal(250, Interface._getPhotoHeight());
                }
                break;
            }
        }

        [Fact]
        public void ClosingTheWindowDuringTheScanSaysTheScanStopped()
        {
            // Clears the filters so the scan runs with the default chain.
            DalreRenV2.Filter.Clear();
            string shown = null;
            AdminTests.OnUi(async () =>
            {
                var form = new frmSmartCam();
                form.Show();
                await AdminTests.Until(() => CameraApi.CameraFound);
                Click(form, "btnSmartCut");
                // The form is closed right after the click, while the scan is still running.
                form.Close();
                // The error box opens after the form closes, so Answer is awaited after the close.
                shown = await AdminTests.Answer();
            });
            Assert.StartsWith("Erro ao escanear", shown);
        }

        [Fact]
        public void WithNoCameraTheWindowSaysItIsSearchingAndNoOldPhotoIsUsed()
        {
            // A photo is taken first, so the next check shows that the old file is removed rather
            // than never having existed.
            CameraApi.GetPhotoHigh();
            Assert.True(File.Exists(CameraApi.CamPhotoFullPath));
            string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "nocamera")).FullName;
            // Pointing the camera directory at an empty folder makes the camera unavailable until
            // the finally block clears the variable.
            Environment.SetEnvironmentVariable("TELDENIA_CAMERA_DIR", empty);
            try
            {
                // With no camera, no image is returned and the photo file from before is deleted.
                Assert.Null(DalreRenV2.GetImageDone());
                Assert.False(File.Exists(CameraApi.CamPhotoFullPath));

                CameraApi.CameraFound = false;
                ProgramTests.OnUiThread(() =>
                {
                    var form = new frmSmartCam();
                    form.Show();
                    // Gives the form time to try the camera before the tick is raised.
                    Thread.Sleep(1500);
                    // Mono's WinForms timers tick only on the first UI thread of a process, so the
                    // tick is raised here.
                    typeof(frmSmartCam).GetMethod("timCameraFound_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    var panWait = Control<DevExpress.XtraWaitForm.ProgressPanel>(form, "panWait");
                    Assert.False(CameraApi.CameraFound);
                    Assert.True(panWait.Visible);
                    Assert.Equal("Procurando câmera!", panWait.Caption);
                    form.Close();
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("TELDENIA_CAMERA_DIR", null);
            }
            // The search goes on and finds the camera once it is back.
            for (int i = 0; i < 50 && !CameraApi.CameraFound; i++)
                Thread.Sleep(100);
            Assert.True(CameraApi.CameraFound);
        }

        [Fact]
        public void TheFiltersChangeThePhotoShownAndSalvarKeepsThem()
        {
            // Requires that a photo is available for the window to show.
            Assert.NotNull(DalreRenV2.GetImageDone());
            DalreRenV2.Filter.FilterTemplates = new List<DalreRenV2FilterTemplate> { new DalreRenV2FilterTemplate(DalreRenFilterType.Blur, 7, 7) };
            ProgramTests.OnUiThread(() =>
            {
                var form = new frmCamera();
                form.Show();
                Application.DoEvents();
                var picture = Control<PictureBox>(form, "picPhoto");
                // The centre pixel is compared before and after switching on the threshold.
                var middle = new Point(picture.Image.Width / 2, picture.Image.Height / 2);
                Color blurred = ((Bitmap)picture.Image).GetPixel(middle.X, middle.Y);

                Control<DevExpress.XtraEditors.SpinEdit>(form, "spinLimiar").Value = 100;
                Control<CheckBox>(form, "chkLimiar").Checked = true;
                // Checking the box re-filters the shown photo at once, so the centre pixel
                // changes.
                Assert.NotEqual(blurred, ((Bitmap)picture.Image).GetPixel(middle.X, middle.Y));
                Control<DevExpress.XtraEditors.SpinEdit>(form, "spinLarguraMax").Value = 300;
                Click(form, "btnSalvar");
                form.Close();
            });

            // A fresh DalreRenV2Filter reads back what btnSalvar saved: the blur followed by the
            // threshold the checkbox appended.
            var saved = new DalreRenV2Filter().FilterTemplates;
            Assert.Equal(new[] { DalreRenFilterType.Blur, DalreRenFilterType.Thresshold }, saved.Select(t => t.FilterType).ToArray());
            Assert.Equal(100, saved[1].Value1);
            Assert.Equal(300, new DalreRenV2Configuration().Values.MaxWidth);
            // Clears the saved filters so later tests start without them.
            DalreRenV2.Filter.Clear();
        }

        [Fact]
        public void TraceGivesAPathPerOutlineAndHoleAndKeepsDiagonalNeighboursApart()
        {
            var bitmap = new Bitmap(40, 30);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // The drawing holds a 10 by 6 block, a 16 by 16 square with a 7 by 7 hole at
                // (19,6), and two pixels that touch only at a corner.
                g.FillRectangle(Brushes.Black, 2, 2, 10, 6);
                g.FillRectangle(Brushes.Black, 15, 2, 16, 16);
                g.FillRectangle(Brushes.White, 19, 6, 7, 7);
            }
            bitmap.SetPixel(2, 20, Color.Black);
            bitmap.SetPixel(3, 21, Color.Black);

            DueLaser.Trace.Clear();
            var paths = new ArrayList();
            DueLaser.Trace.DueLaser_Trace(bitmap, paths);
            string svg = DueLaser.Trace.getSVG("DalreRen", 1, 100);

            // Five paths: the block, the square's outline, its hole, and each diagonal pixel on
            // its own.
            Assert.Equal(5, paths.Count);
            // The third path is the hole, running from (19,6) to (26,13), the hole's far corner.
            Assert.Equal(new[] { new PointF(19, 6), new PointF(19, 13), new PointF(26, 13), new PointF(26, 6) }, (PointF[])paths[2]);
            Assert.Contains("width=\"40\" height=\"30\"", svg);
            // The block's path runs from its corner (2,2) to (12,8), which is 10 wide and 6 high.
            Assert.Contains("d=\"M 2,2 L 12,2 12,8 2,8 Z\"", svg);
            Assert.Equal(5, svg.Split(new[] { "<path " }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ContoursAreFilteredByTheirWidthInMillimetresAndInnerOnesDropped()
        {
            var image = new Image<Bgr, byte>(200, 100);
            CvInvoke.Rectangle(image, new Rectangle(5, 10, 20, 20), new MCvScalar(255, 255, 255), -1);
            CvInvoke.Rectangle(image, new Rectangle(40, 10, 60, 80), new MCvScalar(255, 255, 255), -1);
            // The black 44 by 60 rectangle cuts a hole in the 60 by 80 one, and the white 36 by 40
            // rectangle is an island inside that hole.
            CvInvoke.Rectangle(image, new Rectangle(48, 20, 44, 60), new MCvScalar(0, 0, 0), -1);
            CvInvoke.Rectangle(image, new Rectangle(52, 30, 36, 40), new MCvScalar(255, 255, 255), -1);
            CvInvoke.Rectangle(image, new Rectangle(105, 5, 90, 90), new MCvScalar(255, 255, 255), -1);
            double ratio = DalreRenV2.Calibration.Values.PixelRatioCM;
            // At 10 px per cm one pixel is one millimetre, so the widths in mm are 20, 60, 44, 36
            // and 90.
            DalreRenV2.Calibration.Values.PixelRatioCM = 10;
            try
            {
                // With no width limits all five contours are kept: two outer rectangles, the hole,
                // the island and the 90 px square.
                Assert.Equal(5, DalreRenV2.GetContourFromImage(image.Copy(), false).Size);
                // Limits of 30 to 80 mm keep widths 60, 44 and 36, which gives three contours.
                Assert.Equal(3, DalreRenV2.GetContourFromImage(image.Copy(), false, 30, 80, false).Size);
                var kept = DalreRenV2.GetContourFromImage(image.Copy(), false, 30, 80, true);
                // Dropping inner contours leaves only the 60 by 80 outline, checked by its
                // bounding box.
                Assert.Equal(1, kept.Size);
                Assert.Equal(new Rectangle(40, 10, 60, 80), CvInvoke.BoundingRectangle(kept[0]));
            }
            finally
            {
                // Restores the calibration ratio, which is shared with the other tests.
                DalreRenV2.Calibration.Values.PixelRatioCM = ratio;
            }
        }

        [Fact]
        public void EdgesToGCodeCutsEachShapeInsideTheStencilOnce()
        {
            // Outlines drawn as white rings: the workspace, the stencil in it and two shapes in that
            var image = new Image<Bgr, byte>(200, 100);
            // Each ring is a filled rectangle with a copy shrunk by 3 px painted black inside it,
            // leaving a 3 px outline.
            foreach (var ring in new[] { new Rectangle(2, 2, 196, 96), new Rectangle(10, 10, 180, 80), new Rectangle(20, 20, 30, 30), new Rectangle(120, 30, 40, 40) })
            {
                CvInvoke.Rectangle(image, ring, new MCvScalar(255, 255, 255), -1);
                CvInvoke.Rectangle(image, Rectangle.Inflate(ring, -3, -3), new MCvScalar(0, 0, 0), -1);
            }
            DalreRenV2.EdgesToGCode(image, 1, 10, 0, 0);

            // At 20 px/cm each shape begins with the laser off at its top left corner.
            var gcode = File.ReadAllText(Path.Combine(Path.GetTempPath() + "EltaToFiles", Program.FileName + ".g"));
            // Two S0 lines, one for each shape inside the stencil. For example, 20 px at 20 px per
            // cm is 10 mm, and (120,30) px becomes X60 and Y-15 with Y negated.
            Assert.Equal(2, Regex.Matches(gcode, "^S0\r?$", RegexOptions.Multiline).Count);
            Assert.Contains("G1X10.00Y-10.00F5050", gcode);
            Assert.Contains("G1X60.00Y-15.00F5050", gcode);
        }

        [Fact]
        public void FilterChainRunsInListOrderOnTheGrayPhoto()
        {
            // A 9 by 9 gray image of value 200 with a 3 by 3 square of value 50 at (3,3).
            var image = new Image<Bgr, byte>(9, 9);
            CvInvoke.Rectangle(image, new Rectangle(0, 0, 9, 9), new MCvScalar(200, 200, 200), -1);
            CvInvoke.Rectangle(image, new Rectangle(3, 3, 3, 3), new MCvScalar(50, 50, 50), -1);
            var saved = DalreRenV2.Filter.FilterTemplates;
            DalreRenV2.Filter.FilterTemplates = new List<DalreRenV2FilterTemplate>
            {
                new DalreRenV2FilterTemplate(DalreRenFilterType.Brightness, -1, 255),
                new DalreRenV2FilterTemplate(DalreRenFilterType.Thresshold, 100, 255),
                new DalreRenV2FilterTemplate(DalreRenFilterType.Dilate, 1, 0),
                new DalreRenV2FilterTemplate(DalreRenFilterType.Erode, 2, 0)
            };
            try
            {
                Bitmap result = DalreRenV2.ApplyFilter(image).ToBitmap();
                var white = new List<Point>();
                for (int y = 0; y < 9; y++)
                    for (int x = 0; x < 9; x++)
                        if (result.GetPixel(x, y).R == 255) white.Add(new Point(x, y));
                // Only the centre of the dark square, (4,4), ends up white.
                Assert.Equal(new[] { new Point(4, 4) }, white);
            }
            finally
            {
                // Restores the filter list the test replaced.
                DalreRenV2.Filter.FilterTemplates = saved;
            }
        }
    }
}
