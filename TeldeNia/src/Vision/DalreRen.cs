/*
 * Turns a photo of a marked rectangular work area into laser G-code. ProcessImage rotates and
 * shrinks the photo and thresholds it. It looks for a contour that simplifies to four corners,
 * then warps the full-size photo to that quadrilateral, resizes it to the given millimetre size in
 * pixels and overwrites the input file. EdgesToGCode runs that step first, reloads the warped file
 * and keeps only nested edge contours. SmoothEdges averages and thins their points,
 * WriteShapesGCode turns them into G-code, and the result is saved and can be uploaded through
 * UploadFileAsync, which reads the shared static _gcodePath set just before it starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TeldeNia.Utils;
using TeldeNia.SVGConverter;
using TeldeNia.Services;
using System.Threading.Tasks;
using System.Globalization;
using System.Threading;
using Emgu.CV;
using System.Drawing;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using System.Drawing.Drawing2D;
using ScaleAttr = TeldeNia.Vision.Geometry.DalreRenScaleAttr;
using BackgroundDimensions = TeldeNia.Vision.Geometry.DalreRenBackgroundDimensions;
using AreaPoint = TeldeNia.Vision.Geometry.DalreRenAreaPoint;

namespace TeldeNia.Vision
{
    /// <summary>
    /// Stateless apart from the static fields below; every method is static and each pipeline step
    /// returns a new image rather than keeping one between calls.
    /// </summary>
    class DalreRen
    {
        /// <summary>
        /// Set by EdgesToGCode right before the upload task starts and read by UploadFileAsync when
        /// that task runs.
        /// </summary>
        private static string _gcodePath;
        /// <summary>
        /// When true, ProcessImage and ConfigAndPreviewImage open an OpenCV window for each
        /// intermediate image.
        /// </summary>
        private static bool _debug = false;
        /// <summary>
        /// When true, EdgesToGCode opens a window for each stage of its edge pipeline.
        /// </summary>
        private static bool _debugEdges = false;

        /// <summary>
        /// When true, SmoothEdges drops a smoothed point that lies within _gcodeReduceVal of the
        /// point computed before it.
        /// </summary>
        private static bool _gcodeReduce = true;
        /// <summary>
        /// Minimum distance in millimetres between consecutive smoothed points for the later one to
        /// be kept.
        /// </summary>
        private static float _gcodeReduceVal = 0.4f;

        /// <summary>
        /// Returns false only when no four-cornered contour is found; in that case the file is left
        /// untouched. On success the warped image replaces the file at filePath.
        /// </summary>
        public static bool ProcessImage(string filePath, int widthMm, int heightMm, bool insideRec = false)
        {
            //Load image and scale size
            Image<Bgr, Byte> origin = LoadOriginalImageRotate(filePath);
            // ScaleAttr is built from the full-size dimensions and a target height in pixels;
            // ResizeImage uses its scaled width and height, and WarpImage later uses its Ratio to
            // map corners found on the small image back onto the full-size one.
            ScaleAttr scale = new ScaleAttr(origin.Width, origin.Height, DalreRenUtils.MmToPx(heightMm));
            BackgroundDimensions dim = new BackgroundDimensions(widthMm, heightMm);
            // Contour search runs on this reduced copy, while the final warp samples the unreduced
            // origin, so detail is not lost to the resize.
            Image<Bgr, Byte> origResized = ResizeImage(origin, scale);
            Image<Gray, Byte> gray = ImageToGrayscale(origResized);
            Image<Gray, Byte> adjusted = AdjustBrightness(gray);
            double thresValue;
            // Otsu picks the cut between dark and light from the image histogram, so no fixed
            // level is needed; the level it chose comes back through thresValue.
            Image<Gray, Byte> thres = ApplyOtsuThreshold(adjusted, out thresValue); ;
            // One erosion then one dilation removes isolated specks before contours are traced,
            // while larger regions keep roughly their size.
            Image<Gray, Byte> dilate = ErodeDilate(thres);

            //Find contours
            Image<Bgr, Byte> countours;
            Mat screenCntMat;
            // With insideRec the largest contour is never a candidate, so the search settles on a
            // rectangle drawn inside the outer one.
            if (insideRec)
            {
                countours = FindRectangleContoursInside(dilate, origResized, out screenCntMat);
            }
            else
            {
                countours = FindRectangleContours(dilate, origResized, out screenCntMat);
            }

            // Check if a rectangle was found
            if (screenCntMat.GetData(true) == null)
            {
                // screenCntMat stays the empty Mat each finder starts with unless a four-point
                // approximation was found, and that empty case is tested just above.
                return false;
            }

            //Warp image
            Image<Bgr, Byte> warp = WarpImage(origin, screenCntMat, scale, dim);

            //Save image to disk
            warp.Save(filePath);
            // By this point the warped, upright crop has overwritten the photo at filePath, so any
            // later load of that path sees the processed image.
            Program.PhotoDownloaded = true;

            if (_debug)
            {
                CvInvoke.Imshow("Original", origResized);
                CvInvoke.Imshow("Gray", gray);
                CvInvoke.Imshow("Adjusted", adjusted);
                CvInvoke.Imshow("Thres", thres);
                CvInvoke.Imshow("Dilate", dilate);
                CvInvoke.Imshow("Contours", countours);
            }
            return true;
        }

        /// <summary>
        /// Preview path for tuning: it repeats the grayscale and brightness steps of ProcessImage
        /// without rotation, then applies a fixed threshold and a chosen number of dilations
        /// instead of Otsu and opening, and returns the result as a Bitmap without saving anything.
        /// </summary>
        public static Bitmap ConfigAndPreviewImage(string filePath, int widthMm, int heightMm, int thresValue = 120, int dilateValue = 1)
        {
            //Load image and scale size
            Image<Bgr, Byte> origin = LoadOriginalImage(filePath);
            // Same scaling as ProcessImage, so the preview has the size the contour search would
            // work on.
            ScaleAttr scale = new ScaleAttr(origin.Width, origin.Height, DalreRenUtils.MmToPx(heightMm));
            Image<Bgr, Byte> origResized = ResizeImage(origin, scale);
            Image<Gray, Byte> gray = ImageToGrayscale(origResized);
            Image<Gray, Byte> adjusted = AdjustBrightness(gray);
            Image<Gray, Byte> thres = ApplyThreshold(adjusted, thresValue);
            Image<Gray, Byte> dilate = ApplyDilate(thres, dilateValue);

            if (_debug)
            {
                CvInvoke.Imshow("Original", origResized);
                CvInvoke.Imshow("Gray", gray);
                CvInvoke.Imshow("Adjusted", adjusted);
                CvInvoke.Imshow("Thres", thres);
                CvInvoke.Imshow("Dilate", dilate);
            }

            // The dilated binary image is what the caller gets, so a change to thresValue or
            // dilateValue shows up directly in the returned picture.
            return dilate.ToBitmap();
        }

        /// <summary>
        /// Finds chessboard inner corners in a set of calibration photos, shows each image with its
        /// corners drawn and prints the refined corner coordinates to the console.
        /// </summary>
        public static void CamChessboardCorners(string filePath)
        {
            // Chessboard inner corners: 7 by 6
            Size patternSize = new Size(7, 6);
            // Create the OpenCV's VectorOfPoint2f to store corners for each
            // chessboard image
            List<VectorOfPointF> ApcCorners = new List<VectorOfPointF>();
            // Each loaded image and its corner vector are kept in these lists in file order,
            // whether or not corners were found.
            List<Image<Gray, Byte>> grayImages = new List<Image<Gray, Byte>>();
            // Every .jpg in a fixed directory is processed.
            string[] AstrCalibImgs = Directory.GetFiles("C:\\Users\\User\\Documents\\Workshop\\Projetos\\PythonProjects\\CalibrateCam\\images", "*.jpg");

            // For each image in the file list
            // Let's find the corners in all of the chessboard images
            // Let's find the corners, if found, the function returns true
            foreach (var item in AstrCalibImgs)
            {
                Image<Gray, Byte> image = new Image<Gray, Byte>(item);
                grayImages.Add(image);
                VectorOfPointF ApCorners = new VectorOfPointF();
                ApcCorners.Add(ApCorners);
                // Find corners
                bool bCorners = CvInvoke.FindChessboardCorners(image, patternSize, ApCorners, CalibCbType.Accuracy);
                if (bCorners)
                {
                    // Refines corners to sub-pixel precision, stopping after 30 iterations or when
                    // a corner moves less than 0.001; the Size(-1, -1) dead zone means none is
                    // excluded.
                    CvInvoke.CornerSubPix(image, ApCorners, patternSize, new Size(-1, -1),
                        new MCvTermCriteria(30, 0.001));
                    CvInvoke.DrawChessboardCorners(image, patternSize, ApCorners, bCorners);
                    CvInvoke.Imshow("Corners " + item, image);
                    // Print corners
                    foreach (PointF corner in ApCorners.ToArray())
                    {
                        Console.WriteLine(corner.X.ToString() + ", " + corner.Y.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Undistorts the image at filePath with a fixed camera model and crops a fixed region of
        /// the result.
        /// </summary>
        public static Bitmap CalibrateCam(string filePath)
        {
            // Camera matrix, passed as the first matrix to InitUndistortRectifyMap.
            Matrix<double> mat_Intrinsic = new Matrix<double>(3, 3);
            mat_Intrinsic[0, 0] = 973.31033569;
            mat_Intrinsic[0, 1] = 0;
            mat_Intrinsic[0, 2] = 426.18460256;
            mat_Intrinsic[1, 0] = 0;
            mat_Intrinsic[1, 1] = 974.78625956;
            mat_Intrinsic[1, 2] = 241.39691204;
            mat_Intrinsic[2, 0] = 0;
            mat_Intrinsic[2, 1] = 0;
            mat_Intrinsic[2, 2] = 1;

            // Five distortion coefficients in OpenCV's order k1, k2, p1, p2, k3.
            Matrix<double> mat_Distortion = new Matrix<double>(1, 5);
            mat_Distortion[0, 0] = -0.64057887;
            mat_Distortion[0, 1] = 0.24285086;
            mat_Distortion[0, 2] = 0.00738006;
            mat_Distortion[0, 3] = -0.00537872;
            mat_Distortion[0, 4] = 1.24567388;

            // New camera matrix used for the undistorted output.
            Matrix<double> mat_Optimized = new Matrix<double>(3, 3);
            mat_Optimized[0, 0] = 830.76190186;
            mat_Optimized[0, 1] = 0;
            mat_Optimized[0, 2] = 421.04483508;
            mat_Optimized[1, 0] = 0;
            mat_Optimized[1, 1] = 829.91162109;
            mat_Optimized[1, 2] = 244.62899425;
            mat_Optimized[2, 0] = 0;
            mat_Optimized[2, 1] = 0;
            mat_Optimized[2, 2] = 1;

            Image<Bgr, Byte> img_Input = LoadOriginalImage(filePath);
            // Size of the images
            Size size = img_Input.Size;

            Mat mat_mapx = new Mat();
            Mat mat_mapy = new Mat();
            // Left empty, which OpenCV treats as the identity rotation, so the image is only
            // undistorted and not rectified.
            Mat mat_R = new Mat();
            // Build the undistort map used for all subsequent frames.
            CvInvoke.InitUndistortRectifyMap(mat_Intrinsic, mat_Distortion, mat_R,
                mat_Optimized, size, DepthType.Cv32F, mat_mapx, mat_mapy);

            // Blank target of the same size and type as the input for Remap to fill.
            Image<Bgr, Byte> img_remap = img_Input.CopyBlank();
            // Do the remap operation with certain values to get the
            // undistorted image
            CvInvoke.Remap(img_Input, img_remap, mat_mapx, mat_mapy, Inter.Linear,
            Emgu.CV.CvEnum.BorderType.Constant, default(MCvScalar));

            Bitmap bIm = img_remap.ToBitmap();
            // The crop keeps x 9 to 840 and y 29 to 454, so the remapped image must reach at least
            // that far.
            return (Bitmap)CropImage(bIm, new Rectangle(9, 29, 832, 426));
        }

        /// <summary>
        /// Returns a copy of the given area with the source pixel format; the source bitmap is not
        /// changed.
        /// </summary>
        private static Image CropImage(Bitmap bmpImage, Rectangle cropArea)
        {
            return bmpImage.Clone(cropArea, bmpImage.PixelFormat);
        }

        /// <summary>
        /// Returns false only when ProcessImage finds no rectangle; otherwise it writes and saves
        /// G-code, shows a workspace form, optionally starts the upload and returns true without
        /// waiting for it.
        /// </summary>
        public static bool EdgesToGCode(string filePath, bool run, int widthMm, int heightMm, float power, int feed, bool insideRec = false)
        {
            if (!ProcessImage(filePath, widthMm, heightMm, insideRec)) { return false; }

            // Loaded without rotation because ProcessImage has already saved the rotated, warped
            // image under this path.
            Image<Bgr, Byte> origin = LoadOriginalImage(filePath);

            // blur is the same object as origin, so the median blur below, aperture 9, overwrites
            // the loaded image in place and the Original debug window shows the blurred picture.
            Image<Bgr, Byte> blur = origin;

            CvInvoke.MedianBlur(origin, blur, 9);

            Image<Gray, Byte> gray = ImageToGrayscale(blur);
            Image<Gray, Byte> adjusted = AdjustBrightness(gray);

            // thres refers to the same image as adjusted, so the adaptive threshold writes its
            // result into that image.
            Image<Gray, Byte> thres = adjusted;

            // Each pixel is compared with the Gaussian-weighted mean of its 11 by 11 neighbourhood
            // minus 3: with a local mean of 120, pixels above 117 become 255 and the rest 0.
            CvInvoke.AdaptiveThreshold(adjusted, thres, 255, Emgu.CV.CvEnum.AdaptiveThresholdType.GaussianC, ThresholdType.Binary, 11, 3);

            // On a two-level image, Canny with limits 0 and 255 marks every black-to-white
            // transition as an edge.
            Image<Gray, Byte> edges = thres.Canny(0, 255);

            var structuringElement = CvInvoke.GetStructuringElement(ElementShape.Rectangle, new Size(4, 4), new Point(0, 0));
            // Four passes of a 4 by 4 rectangle anchored at its top-left corner thicken the edge
            // lines so small gaps close and the traced outlines come out closed.
            Image<Gray, Byte> imageMorpho = edges.MorphologyEx(MorphOp.Dilate, structuringElement, new Point(0, 0), 4, BorderType.Reflect101, new MCvScalar(0, 255));

            var dilate = imageMorpho;

            VectorOfVectorOfPoint contours = new VectorOfVectorOfPoint();
            Mat hier = new Mat();

            // Tree retrieval keeps the full nesting, so each row of hier gives a contour's first
            // child and parent for the selection below.
            CvInvoke.FindContours(dilate, contours, hier, Emgu.CV.CvEnum.RetrType.Tree, Emgu.CV.CvEnum.ChainApproxMethod.ChainApproxSimple);

            System.Collections.Generic.List<AreaPoint> pointsAndAreaList = new System.Collections.Generic.List<AreaPoint>();
            int count = 0;
            foreach (System.Drawing.Point[] ctr in contours.ToArrayOfArray())
            {
                var conArea = CvInvoke.ContourArea(contours[count], false);
                AreaPoint areaPoint = new AreaPoint(conArea, ctr);
                pointsAndAreaList.Add(areaPoint);
                count++;
            }

            // Only the count of this area-sorted list is used below; the selection loop indexes
            // contours and hier directly, so its indices stay matched to the hierarchy rows.
            var pointsAndAreaSorted = pointsAndAreaList.OrderByDescending(i => i.Area).ToList();

            var contourToApprox = new System.Collections.Generic.List<System.Drawing.Point[]>();
            var points = new System.Collections.Generic.List<System.Drawing.Point>();

            for (int i = 0; i < pointsAndAreaSorted.Count; i++)
            {
                foreach (var pt in pointsAndAreaSorted[i].Pnt)
                {
                    points.Add(pt);
                }

                contourToApprox.Add(points.ToArray());

                points = new System.Collections.Generic.List<System.Drawing.Point>();
            }

            var contourToApproxArray = contourToApprox.ToArray();

            var contourToApproxVector = new VectorOfVectorOfPoint(contourToApproxArray);

            var shapes = new System.Collections.Generic.List<System.Drawing.Point[]>();

            var quantidadeDeLinhas = contourToApproxArray.Length;
            bool isFirstIteration = true;
            bool forceFind = true;
            int firstLineIndex = -1;

            for (int c = 0; c < quantidadeDeLinhas; c++)
            {
                // Perimeter of the closed contour, used to scale the approximation tolerance to
                // the contour's size.
                var perimeter = CvInvoke.ArcLength(contours[c], true);
                Mat approx = new Mat();

                // Tolerance is 1% of the perimeter; the shapes kept below store the contour's own
                // points, not this approximation.
                CvInvoke.ApproxPolyDP(contours[c], approx, 0.01 * perimeter, true);

                // Each hierarchy row is next, previous, first child, parent, with -1 meaning none;
                // indices 2 and 3 read the first child and the parent.
                int firstChild = int.Parse(hier.GetData(true).GetValue(0, c, 2).ToString());
                int parent = int.Parse(hier.GetData(true).GetValue(0, c, 3).ToString());

                // Only contours that both contain another contour and lie inside one are
                // considered; outermost and innermost contours are skipped.
                if (firstChild != -1 && parent != -1)
                {
                    // The first contour that qualifies is not drawn; its parent index becomes the
                    // reference for all later ones.
                    if (isFirstIteration && forceFind)
                    {
                        //pega o index do 1 elemento ignorando a area
                        firstLineIndex = int.Parse(hier.GetData(true).GetValue(0, c, 3).ToString());
                        isFirstIteration = false;
                        continue;
                    }
                    else if (firstLineIndex < parent)
                    {
                        // Kept when its parent index is above the reference: with firstLineIndex
                        // 2, a contour whose parent is 5 is kept and one whose parent is 2 or 1 is
                        // dropped.
                        shapes.Add(contours[c].ToArray());
                        continue;
                    }
                }
                else
                {
                    continue;
                }
            }

            var shapesArray = shapes.ToArray();

            // Millimetre shifts added after the Y axis is negated in WriteShapesGCode.
            float offsetX = 2f; float offsetY = -2f;
            var gcodeExport = WriteShapesGCode(shapesArray, offsetX, offsetY, power, feed);

            // Header and footer are added around the shape commands through the ref argument.
            GCodeCommon.AppendHeaderFooter(ref gcodeExport);
            var gcodeFilename = Program.FileName;
            // The saved file is named after Program.FileName.
            GCodeCommon.SaveFileInTemp(gcodeFilename, gcodeExport);

            General.CloseFormIfOpen("frmWorkspace");

            frmWorkspace newForm = new frmWorkspace("", true, "");
            newForm.Show();

            if (run)
            {
                // Must be assigned before the task starts, because UploadFileAsync reads this
                // field rather than taking the path as an argument.
                _gcodePath = Path.GetTempPath() + "\\EltaToFiles\\" + gcodeFilename + ".g";
                // Fire-and-forget: EdgesToGCode returns true without waiting for the upload to
                // finish; a failed upload is shown in a message box.
                Task.Factory.StartNew(() => UploadFileAsync(), TaskCreationOptions.None).Unwrap().ContinueWith(t => MessageBox.Show(t.Exception.InnerException.Message), TaskContinuationOptions.OnlyOnFaulted);
            }

            if (_debugEdges)
            {
                CvInvoke.Imshow("Original", origin);
                CvInvoke.Imshow("Blur", blur);
                CvInvoke.Imshow("Gray", gray);
                CvInvoke.Imshow("Adjusted", adjusted);
                CvInvoke.Imshow("Dilate", dilate);
                CvInvoke.Imshow("Thres", thres);
                CvInvoke.Imshow("Edges", edges);
                CvInvoke.Imshow("Edges2", imageMorpho);
            }
            return true;
        }

        /// <summary>
        /// Uploads whatever file _gcodePath names at the moment it runs.
        /// </summary>
        private static async Task UploadFileAsync()
        {
            await EltaToApiEsp32.UploadFileToRemoteUrlAsync(_gcodePath, "", true);
        }

        /// <summary>
        /// Cuts the object inside the given quadrilateral away from its background with GrabCut and
        /// opens three windows showing input, mask and result; on any exception the input image is
        /// returned unchanged.
        /// </summary>
        public static Image<Bgr, Byte> RemoveBackground(Image<Bgr, Byte> img, Mat approxMat)
        {
            // Obtenha as coordenadas mínimas e máximas do retângulo
            try
            {
                // Number of GrabCut refinement iterations.
                int iterCount = 15;
                double[] minVal;
                double[] maxVal;
                Point[] minLoc, maxLoc;
                // For a Mat of points the minimum and maximum are taken per channel, so index 0
                // holds x values and index 1 holds y values.
                approxMat.MinMax(out minVal, out maxVal, out minLoc, out maxLoc);

                // Defina o retângulo em torno do objeto
                int x = (int)minVal[0] - 10;
                // Padding example: with x ranging 50 to 150, x becomes 40 and width 150 - 40 + 20
                // = 130, so the box runs from 40 to 170, 10 pixels before the minimum and 20 past
                // the maximum; y works the same way.
                int y = (int)minVal[1] - 10;
                int width = (int)maxVal[0] - x + 20;
                int height = (int)maxVal[1] - y + 20;
                Rectangle rect = new Rectangle(x, y, width, height);

                // Aplique o algoritmo GrabCut
                Image<Gray, byte> mask = img.GrabCut(rect, iterCount);

                //thres
                mask = mask.ThresholdBinary(new Gray(2), new Gray(255));

                CvInvoke.Imshow("Orig", img);
                CvInvoke.Imshow("Mask", mask);

                Image<Bgr, byte> res = img.Copy(mask);
                CvInvoke.Imshow("Res", res);

                // Pixels where the thresholded mask is zero come out black; only mask values above
                // 2 survive the threshold and are copied.
                return img.Copy(mask);
            }
            catch (Exception)
            {

            }

            return img;
        }

        /// <summary>
        /// Loads the file and rotates it 90 degrees counterclockwise, so the returned image's width
        /// is the file's height and vice versa.
        /// </summary>
        public static Image<Bgr, Byte> LoadOriginalImageRotate(string filename)
        {
            Mat origMat = CvInvoke.Imread(filename, ImreadModes.AnyColor);
            Mat rotated = new Mat(origMat.Height, origMat.Width, DepthType.Cv8U, 3);
            CvInvoke.Rotate(origMat, rotated, RotateFlags.Rotate90CounterClockwise);
            return rotated.ToImage<Bgr, Byte>(false);
        }

        /// <summary>
        /// Loads the file as stored, with no rotation.
        /// </summary>
        public static Image<Bgr, Byte> LoadOriginalImage(string filename)
        {
            Mat origMat = CvInvoke.Imread(filename, ImreadModes.AnyColor);
            return origMat.ToImage<Bgr, Byte>(false);
        }

        /// <summary>
        /// Linear interpolation to the size held in scale; the aspect ratio follows whatever
        /// ScaleAttr computed.
        /// </summary>
        public static Image<Bgr, Byte> ResizeImage(Image<Bgr, Byte> orig, ScaleAttr scale)
        {
            return orig.Resize(scale.ScaledWidth, scale.ScaledHeight, Inter.Linear);
        }

        /// <summary>
        /// Grayscale counterpart of ResizeImage with the same sizing.
        /// </summary>
        public static Image<Gray, Byte> ResizeImageGrayscale(Image<Gray, Byte> orig, ScaleAttr scale)
        {
            return orig.Resize(scale.ScaledWidth, scale.ScaledHeight, Inter.Linear);
        }

        /// <summary>
        /// Converts a copy of the colour image to single-channel gray.
        /// </summary>
        public static Image<Gray, Byte> ImageToGrayscale(Image<Bgr, Byte> origResized)
        { //Convert the image to grayscale
            Image<Bgr, Byte> copy = new Image<Bgr, byte>(origResized.Width, origResized.Height);
            origResized.CopyTo(copy);
            return copy.Convert<Gray, Byte>();
        }

        /// <summary>
        /// Canny with low and high hysteresis limits 50 and 200.
        /// </summary>
        public static Image<Gray, Byte> ApplyCanny(Image<Gray, Byte> gray)
        {
            return gray.Canny(50, 200);
        }

        /// <summary>
        /// Multiplies every pixel by 0.7 with no offset and rounds, darkening the image: 200
        /// becomes 140 and 100 becomes 70.
        /// </summary>
        public static Image<Gray, Byte> AdjustBrightness(Image<Gray, Byte> gray)
        {
            float alpha = 0.7F;
            float beta = 0;

            Mat mat_Adjust = new Mat(gray.Height, gray.Width, DepthType.Cv8U, 3);
            CvInvoke.ConvertScaleAbs(gray, mat_Adjust, alpha, beta);
            return mat_Adjust.ToImage<Gray, byte>(false);
        }

        /// <summary>
        /// Pixels above value become 255 and the rest 0; with the default 120, a pixel of 121 turns
        /// white and one of 120 turns black.
        /// </summary>
        public static Image<Gray, Byte> ApplyThreshold(Image<Gray, Byte> gray, int value = 120)
        {
            return gray.ThresholdBinary(new Gray(value), new Gray(255));
        }

        /// <summary>
        /// The 0 passed as threshold is ignored in Otsu mode; the level Otsu computes is returned
        /// through threshold.
        /// </summary>
        public static Image<Gray, Byte> ApplyOtsuThreshold(Image<Gray, Byte> gray, out double threshold)
        {
            Image<Gray, Byte> threshImage = new Image<Gray, Byte>(gray.Width, gray.Height);
            threshold = CvInvoke.Threshold(gray, threshImage, 0, 255, ThresholdType.Otsu);
            return threshImage;
        }

        /// <summary>
        /// One erosion then one dilation: removes specks smaller than the kernel while keeping
        /// larger areas near their size.
        /// </summary>
        public static Image<Gray, Byte> ErodeDilate(Image<Gray, Byte> thres)
        {
            return thres.Erode(1).Dilate(1);
        }

        /// <summary>
        /// Each extra iteration grows white regions further.
        /// </summary>
        public static Image<Gray, Byte> ApplyDilate(Image<Gray, Byte> thres, int iterations = 1)
        {
            return thres.Dilate(iterations);
        }

        /// <summary>
        /// Looks among the five largest contours for the first one that simplifies to four corners;
        /// returns the resized image with that contour drawn in green, or an all-black image of the
        /// same size when none matches, in which case screenCntMat stays empty.
        /// </summary>
        public static Image<Bgr, Byte> FindRectangleContours(Image<Gray, Byte> thres, Image<Bgr, Byte> origResized, out Mat screenCntMat)
        {
            Image<Bgr, Byte> resultImage = new Image<Bgr, Byte>(origResized.Width, origResized.Height);
            screenCntMat = new Mat(); //To store shape from Approx poly

            // Find contours        
            VectorOfVectorOfPoint contours = new VectorOfVectorOfPoint();
            Mat hier = new Mat();

            // List retrieval ignores nesting, and ChainApproxNone keeps every boundary pixel, so
            // perimeters and areas reflect the full outline.
            CvInvoke.FindContours(thres, contours, hier, Emgu.CV.CvEnum.RetrType.List, Emgu.CV.CvEnum.ChainApproxMethod.ChainApproxNone);

            System.Collections.Generic.List<AreaPoint> listaArea = new System.Collections.Generic.List<AreaPoint>();
            int count = 0;
            foreach (Point[] ctr in contours.ToArrayOfArray())
            {
                var conArea = CvInvoke.ContourArea(contours[count], false);
                AreaPoint areaPoint = new AreaPoint(conArea, ctr);
                listaArea.Add(areaPoint);
                count++;
            }

            var listaAreaSorted = listaArea.OrderByDescending(i => i.Area).ToList();

            var candidateContours = new System.Collections.Generic.List<System.Drawing.Point[]>();
            var points = new System.Collections.Generic.List<System.Drawing.Point>();

            // Caps the candidates at five; with fewer contours all of them are tried.
            int contourLength = listaAreaSorted.Count > 5 ? 5 : listaAreaSorted.Count;

            for (int i = 0; i < contourLength; i++)
            {
                foreach (var pt in listaAreaSorted[i].Pnt)
                {
                    points.Add(pt);
                }

                candidateContours.Add(points.ToArray());

                points = new System.Collections.Generic.List<System.Drawing.Point>();
            }

            var contoursToApprox = new VectorOfVectorOfPoint(candidateContours.ToArray());

            // Find target contour and make it a pointsArray
            int targetContour = -1;

            for (int c = 0; c < contourLength; c++)
            {
                var perimeter = CvInvoke.ArcLength(contoursToApprox[c], true);
                Mat approx = new Mat();

                // Tolerance is 2% of the perimeter: a contour 1000 pixels around may be simplified
                // by up to 20 pixels.
                CvInvoke.ApproxPolyDP(contoursToApprox[c], approx, 0.02 * perimeter, true);

                // ApproxPolyDP returns one point per row, so a height of 4 means four vertices;
                // the largest such contour wins because candidates are in descending area order.
                if (approx.Size.Width == 1 && approx.Size.Height == 4)//rect - 4 points\n
                {
                    screenCntMat = approx;
                    targetContour = c;
                    break;
                }
            }

            if (targetContour == -1)
            {
                Console.WriteLine("Não foi possível encontrar os contornos da área");
                return resultImage;
            }

            var contToApprox = new VectorOfVectorOfPoint(new VectorOfPoint[1] { contoursToApprox[targetContour] });

            // The contour is drawn on a copy of the resized image, 1 pixel wide, so origResized
            // itself is not changed.
            origResized.CopyTo(resultImage);
            CvInvoke.DrawContours(resultImage, contToApprox, -1, new MCvScalar(0, 255, 0), 1);
            return resultImage;
        }

        /// <summary>
        /// Same search as FindRectangleContours but starting at the second largest contour, so at
        /// most four candidates are tried; with one contour or none the result is always the
        /// all-black image and an empty screenCntMat.
        /// </summary>
        public static Image<Bgr, Byte> FindRectangleContoursInside(Image<Gray, Byte> thres, Image<Bgr, Byte> origResized, out Mat screenCntMat)
        {
            Image<Bgr, Byte> resultImage = new Image<Bgr, Byte>(origResized.Width, origResized.Height);
            screenCntMat = new Mat(); //To store shape from Approx poly

            // Find contours        
            VectorOfVectorOfPoint contours = new VectorOfVectorOfPoint();
            Mat hier = new Mat();

            CvInvoke.FindContours(thres, contours, hier, Emgu.CV.CvEnum.RetrType.List, Emgu.CV.CvEnum.ChainApproxMethod.ChainApproxNone);

            System.Collections.Generic.List<AreaPoint> listaArea = new System.Collections.Generic.List<AreaPoint>();
            int count = 0;
            foreach (Point[] ctr in contours.ToArrayOfArray())
            {
                var conArea = CvInvoke.ContourArea(contours[count], false);
                AreaPoint areaPoint = new AreaPoint(conArea, ctr);
                listaArea.Add(areaPoint);
                count++;
            }

            var listaAreaSorted = listaArea.OrderByDescending(i => i.Area).ToList();

            var candidateContours = new System.Collections.Generic.List<System.Drawing.Point[]>();
            var points = new System.Collections.Generic.List<System.Drawing.Point>();

            int contourLength = listaAreaSorted.Count > 5 ? 5 : listaAreaSorted.Count;

            for (int i = 1; i < contourLength; i++)
            {
                foreach (var pt in listaAreaSorted[i].Pnt)
                {
                    points.Add(pt);
                }

                candidateContours.Add(points.ToArray());

                points = new System.Collections.Generic.List<System.Drawing.Point>();
            }

            var contoursToApprox = new VectorOfVectorOfPoint(candidateContours.ToArray());

            // Find target contour and make it a pointsArray
            int targetContour = -1;

            // Bounded by the actual candidate count, which is one less than contourLength because
            // index 0 was skipped.
            for (int c = 0; c < contoursToApprox.Size; c++)
            {
                var perimeter = CvInvoke.ArcLength(contoursToApprox[c], true);
                Mat approx = new Mat();

                CvInvoke.ApproxPolyDP(contoursToApprox[c], approx, 0.02 * perimeter, true);

                if (approx.Size.Width == 1 && approx.Size.Height == 4)//rect - 4 points\n
                {
                    screenCntMat = approx;
                    targetContour = c;
                    break;
                }
            }

            if (targetContour == -1)
            {
                Console.WriteLine("Não foi possível encontrar os contornos da área");
                return resultImage;
            }

            var contToApprox = new VectorOfVectorOfPoint(new VectorOfPoint[1] { contoursToApprox[targetContour] });

            origResized.CopyTo(resultImage);
            CvInvoke.DrawContours(resultImage, contToApprox, -1, new MCvScalar(0, 255, 0), 1);
            return resultImage;
        }

        /// <summary>
        /// Scales the four corners found on the reduced image up to the full-size image,
        /// straightens the enclosed area with a perspective transform and resizes it to the
        /// requested millimetre size in pixels.
        /// </summary>
        public static Image<Bgr, Byte> WarpImage(Image<Bgr, Byte> orig, Mat screenCntMat, ScaleAttr scale, BackgroundDimensions dim)
        {
            //Transform rectangle to rotated rect
            Mat myImgCnt = new Mat();
            // Every corner coordinate is multiplied by Ratio: with Ratio 4, a corner at (100, 50)
            // becomes (400, 200) in orig.
            CvInvoke.Multiply(screenCntMat, new ScalarArray(scale.Ratio), myImgCnt);

            //Warp image
            Image<Bgr, Byte> orig2 = DalreRenUtils.FourPointTransform(orig, myImgCnt).ToImage<Bgr, Byte>(false);

            //Resize image
            int widthPx = DalreRenUtils.MmToPx(dim.WidthMm);
            int heightPx = DalreRenUtils.MmToPx(dim.HeightMm);
            // Final size comes only from the millimetre dimensions, whatever the aspect of the
            // found quadrilateral.
            return orig2.Resize(widthPx, heightPx, Inter.Linear, false);
        }

        /// <summary>
        /// Builds G-code for closed shapes: for each shape the laser is set to 0, moves to the
        /// first point at travel speed, switches to cutting power, follows the points at cutting
        /// speed and returns to the first point.
        /// </summary>
        private static string WriteShapesGCode(Point[][] shapesArray, float offsetX, float offsetY, float laserPower, int feed)
        {            
            //Make decimal separator point as US culture
            CultureInfo customCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            customCulture.NumberFormat.NumberDecimalSeparator = ".";
            // The changed culture stays on the calling thread after this method returns, so later
            // number formatting on that thread also uses a point.
            Thread.CurrentThread.CurrentCulture = customCulture;

            //Smooth edges by averaging nearby vertexes
            var shapesArraySmoothed = SmoothEdges(shapesArray);

            //GCode HEADER
            StringBuilder gcodeExport = new StringBuilder();
            
            float power;
            // Values of 1 and above map to laserPower * 8.9 + 110, smaller values to laserPower *
            // 118.9: 10 gives 199, 0.5 gives 59.45, and both formulas give 118.9 at 1.
            if (laserPower >= 1)
            {
                power = laserPower * 8.9f + 110;
            }
            else
            {
                power = laserPower * 118.9f;
            }

            // Feed 20 gives F1050; feed 100 gives 5050, the same rate firstSpeed uses for travel
            // moves.
            int laserSpeed = feed * 50 + 50;

            //Always cut speed first speed value
            int firstSpeed = 5050;

            string type = "Corte";

            // Laser off before the layer comments and the first move to 0, 0.
            gcodeExport.AppendLine("M3 S0");
            gcodeExport.Append($"\r\n;***** Nome Camada: Shapes *****\r\n");
            gcodeExport.Append($";***** Potencia: {laserPower.ToString()}% | Velocidade: {feed.ToString()}% | Modo: {type} *****\r\n");
            gcodeExport.AppendLine($"M3 S0");

            //Start to always go to 0, 0
            gcodeExport.AppendLine($"G1X{string.Format("{0:0.00}", 0.0F)}Y{string.Format("{0:0.00}", 0.0F)}F{firstSpeed}");

            foreach (PointF[] ptArray in shapesArraySmoothed)
            {
                //Paint closed shape
                for (int j = 0; j < ptArray.Count(); j++)
                {
                    var x = DalreRenUtils.PxFToMm(ptArray[j].X) + offsetX;
                    // Pixels become millimetres and Y is negated, so points further down the image
                    // get more negative Y, then the offsets are added.
                    var y = -DalreRenUtils.PxFToMm(ptArray[j].Y) + offsetY;

                    x *= 1.0F;
                    y *= 1.0F;

                    // The first point of a shape is reached at travel speed with power 0, and
                    // power is switched on only once the head is there.
                    if (j == 0)
                    {
                        //Move without paint
                        gcodeExport.AppendLine($"S{0.ToString()}");
                        gcodeExport.AppendLine($"G1X{string.Format("{0:0.00}", x)}Y{string.Format("{0:0.00}", y)}F{firstSpeed}");
                        gcodeExport.AppendLine($"S{power.ToString()}");
                        continue;
                    }

                    gcodeExport.AppendLine($"G1X{string.Format("{0:0.00}", x)}Y{string.Format("{0:0.00}", y)}F{laserSpeed}");
                }

                //Close shape
                var xc = DalreRenUtils.PxFToMm(ptArray[0].X) + offsetX;
                var yc = -DalreRenUtils.PxFToMm(ptArray[0].Y) + offsetY;

                xc *= 1.0F;
                yc *= 1.0F;

                gcodeExport.AppendLine($"G1X{string.Format("{0:0.00}", xc)}Y{string.Format("{0:0.00}", yc)}F{laserSpeed}");
            }

            return gcodeExport.ToString();
        }

        /// <summary>
        /// Replaces each point with the mean of itself and up to two preceding raw points, then
        /// optionally drops points too close to the one before: raw (0,0), (4,0), (8,3) become
        /// (0,0), (2,0), (4,1).
        /// </summary>
        private static PointF[][] SmoothEdges(Point[][] shapesArray)
        {
            var shapesArrayNew = new System.Collections.Generic.List<PointF[]>();

            var shapesArrayPtfList = new System.Collections.Generic.List<PointF>();

            // firstPt and secPt hold the two previous raw points of the current shape and are
            // reassigned at the start of each shape.
            Point firstPt = new Point(0, 0);
            Point secPt = new Point(0, 0);
            PointF newPt;
            // Last computed point, kept or not; it is reset only by firstMove at the start of each
            // shape.
            PointF prevPtF = new PointF(0, 0);

            foreach (Point[] ptArray in shapesArray)
            {
                bool firstMove = true;
                for (int j = 0; j < ptArray.Count(); j++)
                {
                    if (j == 0)
                    {

                        firstPt = ptArray[j];

                        newPt = new PointF(ptArray[j].X, ptArray[j].Y);
                    }
                    else if (j == 1)
                    {
                        secPt = ptArray[j];
                        float meanX = (firstPt.X + ptArray[j].X) / 2.0F;
                        float meanY = (firstPt.Y + ptArray[j].Y) / 2.0F;

                        newPt = new PointF(meanX, meanY);
                    }
                    else
                    {
                        float meanX = (firstPt.X + secPt.X + ptArray[j].X) / 3.0F;
                        float meanY = (firstPt.Y + secPt.Y + ptArray[j].Y) / 3.0F;

                        newPt = new PointF(meanX, meanY);

                        firstPt = secPt;
                        secPt = ptArray[j];
                    }

                    // The first point of every shape is always kept; with reduction off every
                    // smoothed point is kept.
                    if (firstMove || !_gcodeReduce)
                    {
                        shapesArrayPtfList.Add(newPt);
                    }
                    else
                    {
                        
                        // Distances are compared in millimetres so the limit does not depend on
                        // pixel density.
                        float fromX = DalreRenUtils.PxFToMm(prevPtF.X);
                        float fromY = DalreRenUtils.PxFToMm(prevPtF.Y);

                        float toX = DalreRenUtils.PxFToMm(newPt.X);
                        float toY = DalreRenUtils.PxFToMm(newPt.Y);

                        var pointDist = Math.Sqrt(Math.Pow(toX - fromX, 2) + Math.Pow(toY - fromY, 2));

                        // With the previous point at (0, 0) mm and the new one at (0.3, 0.2) mm
                        // the distance is about 0.36, not above 0.4, so the new point is dropped.
                        if (pointDist > _gcodeReduceVal)
                        {
                            shapesArrayPtfList.Add(newPt);
                        }
                    }

                    // Updated even for dropped points, so each gap is measured from the last
                    // computed point rather than the last kept one, and a run of small steps can
                    // all be dropped.
                    prevPtF = new PointF(newPt.X, newPt.Y);
                    firstMove = false;
                }

                // One output array per input shape, in the same order, starting a fresh list for
                // the next shape.
                shapesArrayNew.Add(shapesArrayPtfList.ToArray());
                shapesArrayPtfList = new System.Collections.Generic.List<PointF>();
            }

            return shapesArrayNew.ToArray();
        }
    }
}
