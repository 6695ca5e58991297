using CH340DriverFixer;
using TeldeNia.Services;
using TeldeNia.SVGConverter;
using TeldeNia.Utils;
using TeldeNia.Vision.Geometry;
using AreaPoint = TeldeNia.Vision.Geometry.DalreRenAreaPoint;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TeldeNia.Vision
{
    /// <summary>
    /// All members are static, so configuration, calibration, filter and capture state are shared
    /// across the process. The Calibration initializer reads or writes its JSON file on first use
    /// of this class, and an I/O error there surfaces as a TypeInitializationException.
    /// </summary>
    public static class DalreRenV2
    {
        // Configuração de filtro para processamento de imagem
        public static DalreRenV2Configuration Configuration = new DalreRenV2Configuration();

        // Configuração de calibração de imagem
        public static DalreRenV2Calibration Calibration = new DalreRenV2Calibration();

        // Configuração de filtro customizado
        public static DalreRenV2Filter Filter = new DalreRenV2Filter();

        // Objeto para leitura de video
        public static VideoCapture Capture = null;

        // Caminho do arquivo g-code gerado
        private static string _GCodePath;

        // Converte milimetro para pixels
        public static int MilimeterToPX(double Milimeter)
        {
            // The int cast truncates: 10 mm / 0.2645833333 = 37.795..., returned as 37.
            return (int)(Milimeter / 0.2645833333);
        }

        // Converte Pixels em Milimeter
        public static double PixelToMM(int Pixels)
        {
            // Inverse of MilimeterToPX without the truncation: 37 px gives 9.79 mm, not 10.
            return Pixels * 0.2645833333;
        }

        // Retorna o tamanho de um objeto convertido em milimetros
        public static double GetRealSizeMM(float pixelValue)
        {
            // PixelRatioCM is pixels per centimetre: at 40 px/cm, 200 px is 5 cm, returned as 50
            // mm. With PixelRatioCM at 0, as DefaultValues leaves it, the double division yields
            // infinity (NaN for 0 px) instead of throwing.
            return (pixelValue / Calibration.Values.PixelRatioCM) * 10;
        }

        // Retorna o tamanho de um objeto convertido para pixels
        public static int GetPixelSizeFromMM(float mmValue)
        {
            // At 40 px/cm, 550 mm gives 2200 px. Math.Round rounds halves to even. int.Parse
            // throws when the rounded value is NaN, infinite or beyond int range, since its string
            // is then not a plain integer.
            return int.Parse(Math.Round((mmValue * Calibration.Values.PixelRatioCM) / 10).ToString());
        }

        // Aplica a configuração em tempo de execução da aplicação
        public static void ApplyConfiguration(float BrightnessAlpha, float BrightnessBeta, int Threshold, int Erode, int Dilate)
        {
            // Only the in-memory values change; nothing here persists them.
            Configuration.Values.BrightnessAlpha = BrightnessAlpha;
            Configuration.Values.BrightnessBeta = BrightnessBeta;
            Configuration.Values.Threshold = Threshold;
            Configuration.Values.Erode = Erode;
            Configuration.Values.Dilate = Dilate;
        }

        // Gera uma preview da imagem em escala de cinza
        public static System.Drawing.Bitmap PreviewImage(string filePath)
        {
            Image<Bgr, Byte> loadOriginal = LoadOriginalImage(filePath);
            Image<Gray, Byte> grayImage = ImageToGrayscale(loadOriginal);

            return grayImage.ToBitmap();
        }

        // Retorna imagem em baixa resolução
        public static Image<Bgr, Byte> GetImageLowResolution()
        {
            // The path is read only after the capture call returns. Unlike GetImageFromCamera,
            // there is no existence check before the load.
            CameraApi.GetPhotoLow();
            string fileName = CameraApi.CamPhotoFullPath;
            // Carrega a imagem original
            return new Image<Bgr, Byte>(fileName);
        }

        // Função principal de transformação da imagem em g-code
        public static Image<Bgr, Byte> EdgesToGCode(Image<Bgr, Byte> image, float power, int feed, float areaMin, float areaMax, bool run = false, bool OpenWorkspace = false, bool insideRec = false, bool debug = false)
        {
            // Untouched copy that receives the green outlines and is returned to the caller.
            Image<Bgr, Byte> originalImage = image.Clone();

            // median is the same object as image, so the blur writes into the caller's image.
            Image<Bgr, Byte> median = image;
            CvInvoke.MedianBlur(image, median, 1);
            Image<Gray, Byte> grayImage = DalreRen.ImageToGrayscale(median);
            Image<Gray, Byte> adjusted = DalreRen.AdjustBrightness(grayImage);
            // Pixels above Threshold become 255 and the rest 0; FindContours traces the white
            // regions.
            Image<Gray, Byte> threshold = adjusted.ThresholdBinary(new Gray(Configuration.Values.Threshold), new Gray(255));

            VectorOfVectorOfPoint contours = new VectorOfVectorOfPoint();
            Mat hier = new Mat();
            // Tree retrieval fills hier with one [next, previous, first child, parent] entry per
            // contour, with -1 meaning none. ChainApproxSimple keeps only the end points of
            // straight runs.
            CvInvoke.FindContours(threshold, contours, hier, Emgu.CV.CvEnum.RetrType.Tree, Emgu.CV.CvEnum.ChainApproxMethod.ChainApproxSimple);

            // Localiza a area do maior contorno, com isto determinamos o "worksapuce completo"
            List<AreaPoint> ListAreaPoint = new List<AreaPoint>();
            // Kept in step with the foreach so the area is measured on the same contour as curr.
            int index = 0;
            foreach (var curr in contours.ToArrayOfArray())
            {
                double area = CvInvoke.ContourArea(contours[index], false);

                AreaPoint obj = new AreaPoint(area, curr);
                ListAreaPoint.Add(obj);
                index++;
            }

            // Ordena os contornos pela maior area
            var lstAreaSorted = ListAreaPoint.OrderByDescending(i => i.Area).ToList();
            // OrderByDescending is stable, so equal areas keep detection order; mainShape[0] is
            // the largest contour.
            List<System.Drawing.Point[]> lstSorted = new List<System.Drawing.Point[]>();
            List<System.Drawing.Point> lstPoints = new List<System.Drawing.Point>();
            for (int i = 0; i < lstAreaSorted.Count; i++)
            {
                foreach (var point in lstAreaSorted[i].Pnt)
                {
                    lstPoints.Add(point);
                }

                lstSorted.Add(lstPoints.ToArray());

                lstPoints = new List<System.Drawing.Point>();
            }
            var mainShape = lstSorted.ToArray();

            // Desenha os contornos com base no campo de trabalho selecionado
            VectorOfVectorOfPoint v = new VectorOfVectorOfPoint(mainShape);

            for (int i = 0; i < v.Size; i++)
            {
                // MCvScalar is in B, G, R order, so this draws 1 px green outlines.
                CvInvoke.DrawContours(originalImage, v, i, new MCvScalar(0, 255, 0), 1, Emgu.CV.CvEnum.LineType.EightConnected);
            }

            // escreve os contornos localizados
            List<System.Drawing.Point[]> approxContours = new List<System.Drawing.Point[]>();

            // count equals contours.Size, so the loop below walks contours in detection order, not
            // in sorted order.
            int count = mainShape.Length;
            bool isFirst = true;
            bool init = true;
            double firstParent = -2;

            for (int i = 0; i < count; i++)
            {
                double perimeter = CvInvoke.ArcLength(contours[i], true);
                using (VectorOfPoint approx = new VectorOfPoint())
                {
                    CvInvoke.ApproxPolyDP(contours[i], approx, 0.01 * perimeter, true);
                }


                //Verificamos se o contorno possui final e proximo
                int firstChild = int.Parse(hier.GetData(true).GetValue(0, i, 2).ToString());
                // Index 2 of a hierarchy entry is the first child and index 3 the parent, so the
                // test below keeps contours that have both a parent and a child.
                int parent = int.Parse(hier.GetData(true).GetValue(0, i, 3).ToString());

                // Se os contornos forem finalizados, acrecentamos ao retorno da funcao
                if (firstChild != -1 && parent != -1)
                {
                    // init never changes, so isFirst alone decides. The first qualifying contour
                    // only records its parent index in firstParent. Later ones are added only when
                    // their parent index is higher: with firstParent = 3, parent 5 passes and
                    // parent 2 does not.
                    if (isFirst && init)
                    {
                        firstParent = int.Parse(hier.GetData(true).GetValue(0, i, 3).ToString());
                        isFirst = false;
                    }
                    else
                    {
                        if (firstParent < parent)
                        {
                            approxContours.Add(contours[i].ToArray());
                        }
                    }
                }
            }

            // Eliminamos o "workspace" e os "stencil" da listagem de contornos
            approxContours.RemoveAt(0);
            approxContours.RemoveAt(0);

            var shapesArray = approxContours.ToArray();

            // Gera o g-code dos contornos localizados
            string gcode = WriteShapesGCode(shapesArray, 0, 0, power, feed);
            // Header and footer wrap the finished body, so they are added after all shapes are
            // written and before saving.
            GCodeCommon.AppendHeaderFooter(ref gcode);
            string fileName = Program.FileName;
            GCodeCommon.SaveFileInTemp(fileName, gcode);

            if (OpenWorkspace)
            {
                // Any open workspace is closed first, so only the new one stays open.
                Utils.General.CloseFormIfOpen("frmWorkspace");
                frmWorkspace frmws = new frmWorkspace("", true, "");
                frmws.Show();
            }

            if (debug)
            {
                // "Original" and "Blur" show the same image object.
                CvInvoke.Imshow("Original", image);
                CvInvoke.Imshow("Blur", median);
                CvInvoke.Imshow("Gray", grayImage);
                CvInvoke.Imshow("Adjusted", adjusted);
            }

            return originalImage;
        }

        // Função principal de conversão de contornos para Gcode
        public static void GenerateGCodeFromContours(VectorOfVectorOfPoint Contours, float power, int feed, bool OpenWorkspace = false, bool RunDirectly = false)
        {
            // Gera o g-code dos contornos localizados
            string gcode = WriteShapesGCode(Contours.ToArrayOfArray(), 0, 0, power, feed);
            GCodeCommon.AppendHeaderFooter(ref gcode);
            string fileName = Program.FileName;
            GCodeCommon.SaveFileInTemp(fileName, gcode);

            if (OpenWorkspace)
            {
                Utils.General.CloseFormIfOpen("frmWorkspace");
                frmWorkspace frmws = new frmWorkspace("", true, "");
                frmws.Show();
            }

            if (RunDirectly)
            {

                //get caminho temporario do g-code
                _GCodePath = Path.GetTempPath() + "\\EltaToFiles\\" + fileName + ".g";

                //envia g-code no controlador caso existe
                #pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
                Task.Factory.StartNew(UploadFileAsync).Unwrap().ContinueWith(t => MessageBox.Show(t.Exception.InnerException.Message), TaskContinuationOptions.OnlyOnFaulted);
                #pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            }
        }

        // Fazer upload do arquivo para o controlador e inicia execução
        private static async Task UploadFileAsync()
        {
            // Started through Task.Factory.StartNew without await, so the caller never waits for
            // the upload; an exception thrown here is shown by the caller's continuation.
            await EltaToApiEsp32.UploadFileToRemoteUrlAsync(_GCodePath, "", true);
        }

        // Gera o gcode a partir de listagem de formas detectadas
        private static string WriteShapesGCode(System.Drawing.Point[][] shapesArray, float offsetX, float offsetY, float laserPower, int feed)
        {
            // G-code needs '.' decimals; under a culture using ',' the format "{0:0.00}" would
            // write 12,50. The clone keeps the other culture settings, and the change stays on the
            // calling thread after return.
            CultureInfo culture = (CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = culture;

            PointF[][] shapesF = DalreRenUtils.ConvertPointArray(shapesArray);

            List<PointF[]> lstSmoothed = new List<PointF[]>();
            StringBuilder sb = new StringBuilder();
            float Intensity = 0;
            int laserSpeed = 0;

            // Both branches give 118.9 at power 1, so the mapping is continuous: 0.5 gives 59.45
            // and 50 gives 555.
            if (laserPower >= 1)
            {
                Intensity = (laserPower * 8.9f) + 110;
            }
            else
            {
                Intensity = (laserPower * 118.9f);
            }

            // Calcula velocidade em mm/min
            laserSpeed = (feed * 50) + 50;
            // Fixed feed for moves with the laser off. The cutting feed laserSpeed above is
            // feed * 50 + 50, so feed 10 gives 550 mm/min.
            int velocidadeRapida = 5050;
            string Type = "Corte";

            // M3 S0 enables the laser at zero power so that later bare S words set the power; M8
            // and M7 are the standard coolant commands.
            sb.AppendLine("M3 S0");
            sb.AppendLine("M8");
            sb.AppendLine("M7");
            sb.Append("\r\n;***** Nome Camada: Shapes *****\r\n");
            sb.Append(";***** Potencia: " + laserPower.ToString() + "% | Velocidade: " + feed.ToString() + "% | Modo: " + Type + " *****\r\n");
            sb.AppendLine("M3 S" + "0");
            // Start at the origin with the laser off.
            sb.AppendLine("G1X" + string.Format("{0:0.00}", 0f) + "Y" + string.Format("{0:0.00}", 0f) + "F" + velocidadeRapida.ToString());

            foreach (PointF[] points in shapesF)
            {
                float X, Y;

                for (int i = 0; i < points.Count(); i++)
                {
                    // Pixels become millimetres through the calibration. Y is negated because
                    // image rows grow downward. Offsets are in millimetres and are added after
                    // conversion.
                    X = (float)GetRealSizeMM(points[i].X) + offsetX;
                    Y = -(float)GetRealSizeMM(points[i].Y) + offsetY;
                    X = X * 1;
                    Y = Y * 1;

                    //Focalizar no ponto central
                    if (i == 0)
                    {
                        // Power drops to 0 before travelling to a shape's first point and rises
                        // only on arrival, so nothing is burnt between shapes.
                        sb.AppendLine("S" + "0");
                        sb.AppendLine("G1X" + string.Format("{0:0.00}", X) + "Y" + string.Format("{0:0.00}", Y) + "F" + velocidadeRapida.ToString());
                        sb.AppendLine("S" + Intensity.ToString());
                    }
                    else
                    {
                        sb.AppendLine("G1X" + string.Format("{0:0.00}", X) + "Y" + string.Format("{0:0.00}", Y) + "F" + laserSpeed.ToString());
                    }
                }
                // Returning to the first point closes the outline. Each shape needs at least one
                // point, as points[0] throws on an empty array.
                X = (float)GetRealSizeMM(points[0].X) + offsetX;
                Y = -(float)GetRealSizeMM(points[0].Y) + offsetY;
                X = X * 1;
                Y = Y * 1;
                sb.AppendLine("G1X" + string.Format("{0:0.00}", X) + "Y" + string.Format("{0:0.00}", Y) + "F" + laserSpeed.ToString());
            }
            return sb.ToString();
        }

        // Aplica filtro de contorno para uma melhor visualização do circuito
        public static VectorOfVectorOfPoint SmoothContour(VectorOfVectorOfPoint contours, int SmoothCount)
        {
            // Moving average over points i-SmoothCount to i+SmoothCount-1, clipped at both ends
            // with no wrap around the closed contour. With SmoothCount 2, point 5 averages points
            // 3 to 6 and point 0 averages points 0 and 1. Results are truncated to int and the
            // point count is kept. SmoothCount must be at least 1, or the window is empty and n
            // stays 0.
            VectorOfVectorOfPoint newVec = new VectorOfVectorOfPoint();
            for (int j = 0; j < contours.Size; j++)
            {
                Emgu.CV.Util.VectorOfPoint contour = contours[j];
                System.Drawing.Point[] points = contour.ToArray();
                System.Drawing.Point[] smoothed = new System.Drawing.Point[points.Length];
                for (int i = 0; i < points.Length; i++)
                {
                    int start = i - SmoothCount;
                    if (start < 0)
                    {
                        start = 0;
                    }
                    int n = 0;
                    double xsum = 0;
                    double ysum = 0;
                    for (int k = start; k < i + SmoothCount; k++)
                    {
                        if (k >= points.Length)
                        {
                            break;
                        }
                        xsum += points[k].X;
                        ysum += points[k].Y;
                        n++;
                    }
                    smoothed[i] = new System.Drawing.Point((int)(xsum / n), (int)(ysum / n));
                }
                newVec.Push(new VectorOfPoint(smoothed));
            }
            return newVec;
        }

        // Junta os pontos das formas detectadas em uma única lista de pontos
        private static System.Drawing.PointF[][] MergeShapes(System.Drawing.Point[][] shapesArray)
        {

            // All shapes merge into one array, returned as the single element of the outer array,
            // so the boundaries between shapes are lost.
            List<System.Drawing.PointF[]> lst = new List<System.Drawing.PointF[]>();
            List<PointF> lstPointF = new List<PointF>();

            Point? startPoint = new Point(0, 0);
            Point? finalPoint = new Point(0, 0);

            PointF pF = new PointF(0, 0);

            PointF[] pointsFinal;

            foreach (System.Drawing.Point[] points in shapesArray)
            {
                for (int i = 0; i < points.Count(); i++)
                {
                    pF = new PointF(points[i].X, points[i].Y);

                    lstPointF.Add(pF);
                }
            }
            pointsFinal = lstPointF.ToArray();
            lst.Add(pointsFinal);

            lstPointF = new List<PointF>();

            return lst.ToArray();
        }

        // Abre a imagem original sem filtros ou processamentos
        public static Image<Bgr, Byte> LoadOriginalImage(string filename)
        {
            // AnyColor keeps the file's channels; ToImage<Bgr, Byte> then yields three channels
            // either way.
            return CvInvoke.Imread(filename, Emgu.CV.CvEnum.ImreadModes.AnyColor).ToImage<Bgr, Byte>();
        }

        // Redimensiona a imagem original aplicando o fator de conversão
        public static Image<Bgr, Byte> ResizeImage(Image<Bgr, Byte> orig, DalreRenScaleAttr scale)
        {
            return orig.Resize(scale.ScaledWidth, scale.ScaledHeight, Emgu.CV.CvEnum.Inter.Linear);
        }

        // Converte imagem colorida em escala de cinza 
        public static Image<Gray, Byte> ImageToGrayscale(Image<Bgr, Byte> origResized)
        {
            // Works on a copy, so the result shares no data with the input.
            var copy = new Image<Bgr, Byte>(origResized.Width, origResized.Height);
            origResized.CopyTo(copy);
            return copy.Convert<Gray, Byte>();
        }

        // Ajusta o brightness da imagem
        public static Image<Gray, Byte> AdjustBrightness(Image<Gray, Byte> gray, float BrightnessAlpha, float BrightnessBeta)
        {
            Mat mat = new Mat(gray.Height, gray.Width, Emgu.CV.CvEnum.DepthType.Cv8U, 3);
            // ConvertScaleAbs computes |alpha * p + beta| saturated to 0..255: alpha 1.5 and beta
            // -20 turn 100 into 130 and 200 into 255.
            CvInvoke.ConvertScaleAbs(gray, mat, BrightnessAlpha, BrightnessBeta);
            return mat.ToImage<Gray, Byte>();
        }

        // Aplica o threshold da imagem
        public static Image<Gray, Byte> ApplyThreshold(Image<Gray, Byte> gray)
        {
            return gray.ThresholdBinary(new Gray(Configuration.Values.Threshold), new Gray(255));
        }

        // Aplica o erode da imagem
        public static Image<Gray, Byte> ApplyErode(Image<Gray, Byte> img)
        {
            // The argument is an iteration count; each extra pass erodes further.
            return img.Erode(Configuration.Values.Erode);
        }

        // Aplica o dilate da imagem
        public static Image<Gray, Byte> ApplyDilate(Image<Gray, Byte> img)
        {
            // The argument is an iteration count; each extra pass dilates further.
            return img.Dilate(Configuration.Values.Dilate);
        }

        // Aplicação do filtro para a calibração da camera do notebook
        public static Image<Bgr, Byte> CalibrateImage(ref Image<Bgr, Byte> image, bool Rotate = true)
        {
            Image<Bgr, Byte> calibratedImage = image.Clone();
            System.Drawing.Rectangle validPixROI;
            validPixROI = new System.Drawing.Rectangle();

            // Alpha 1 keeps every source pixel, which leaves black borders. validPixROI receives
            // the rectangle holding only valid pixels and is used for the crop below.
            Mat optCamMtx = CvInvoke.GetOptimalNewCameraMatrix(Calibration.Values.CameraMatrix, Calibration.Values.DistCoeffs, image.Size, 1, image.Size, ref validPixROI);
            Mat mapX = new Mat();
            Mat mapY = new Mat();
            Mat recMtx = new Mat();
            // An empty rectification matrix means no rotation, only undistortion into the optimal
            // camera matrix.
            CvInvoke.InitUndistortRectifyMap(Calibration.Values.CameraMatrix, Calibration.Values.DistCoeffs, recMtx, optCamMtx, image.Size, Emgu.CV.CvEnum.DepthType.Cv32F, mapX, mapY);
            CvInvoke.Remap(image, calibratedImage, mapX, mapY, Emgu.CV.CvEnum.Inter.Linear, Emgu.CV.CvEnum.BorderType.Constant, new MCvScalar());

            // Cropa a imagem para remover as bordas pretas
            calibratedImage.ROI = validPixROI;
            // Copy materialises the ROI, so later steps see only the cropped area.
            calibratedImage = calibratedImage.Copy();

            if (Rotate)
            {
                // Rotates by Angle degrees. With crop true the output keeps the input size, and
                // corners that fall outside are lost.
                calibratedImage = calibratedImage.Rotate(Calibration.Values.Angle, new Bgr(), true);
            }

            // Applied only with exactly four points. The bed maps to 550 by 250 mm in pixels, for
            // example 2200 by 1000 px at 40 px/cm.
            if (Calibration.Values.PerspectiveTransform != null && Calibration.Values.PerspectiveTransform.Count == 4)
            {
                calibratedImage = DalreRenUtils.PerspectiveCalibration(calibratedImage, Calibration.Values.PerspectiveTransform.ToArray(), 
                GetPixelSizeFromMM(550), GetPixelSizeFromMM(250));
            }
            return calibratedImage.Copy();
        }
     
        // Captura imagem diretamente de uma camera USB
        public static Image<Bgr, Byte> GetImageFromCamera(bool Rotate)
        {
            //Salva imagem de alta resolução
            CameraApi.GetPhotoHigh();

            //verifica se arquivos foi criado
            string filePath = CameraApi.CamPhotoFullPath;

            // Returns null when no photo file exists, so callers must check for null.
            if (System.IO.File.Exists(filePath))
            {
                //Carrega imagem do disco, aplica calibração e retorna para a tela
                Image<Bgr, Byte> img = new Image<Bgr, Byte>(filePath);
                return CalibrateImage(ref img, Rotate);
            }
            else
            {
                return null;
            }
        }
        
        // Gera a imagem final e salva em uma pasta apartadas
        public static Image<Bgr, Byte> GetImageDone()
        {
            var img = GetImageFromCamera(true);

            if (img != null)
            {
                // Saved to CameraPhotoPath, the file GetLocalLastImage reloads later.
                img.Save(CameraApi.CameraPhotoPath);
                Program.PhotoDownloaded = true;
                // The photo covers the 550 by 250 mm table, as in CalibrateImage and in the trace.
                Program.BackgroundDimensions = new DalreRenBackgroundDimensions(550, 250);
                return img;
            }
            else
            {
                return null;
            }
        }
        
        // Retorna a imagem local
        public static Image<Bgr, Byte> GetLocalLastImage()
        {

            //Carrega imagem do disco e retorna para a tela
            return new Image<Bgr, Byte>(CameraApi.CameraPhotoPath);
        }

        // Retorna a imagem filtrada
        public static Image<Gray, Byte> ApplyFilter(Image<Bgr, Byte> image)
        {

            // Templates run in list order, each on the previous result. A step that throws shows
            // its message and leaves the image as it was before that step, and the loop moves on.
            Image<Gray, Byte> grayImage = image.Convert<Gray, Byte>().Copy();

            foreach (var item in Filter.FilterTemplates)
            {
                switch (item.FilterType)
                {
                    case DalreRenFilterType.Brightness:
                        try
                        {
                            grayImage = AdjustBrightness(grayImage, item.Value1, item.Value2);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                    case DalreRenFilterType.Blur:
                        try
                        {
                            // Value1 and Value2 are truncated to the blur window width and height.
                            grayImage = grayImage.SmoothBlur((int)item.Value1, (int)item.Value2);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                    case DalreRenFilterType.Thresshold:
                        try
                        {
                            // Value1 is the threshold, and Value2 is the value written for pixels
                            // above it.
                            grayImage = grayImage.ThresholdBinary(new Gray(item.Value1), new Gray(item.Value2));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                    case DalreRenFilterType.Dilate:
                        try
                        {
                            grayImage = grayImage.Dilate((int)item.Value1);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                    case DalreRenFilterType.Erode:
                        try
                        {
                            grayImage = grayImage.Erode((int)item.Value1);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                    default:
                        break;
                }
            }

            return grayImage;
        }

        // Localiza os contornos da imagem
        public static VectorOfVectorOfPoint GetContourFromImage(Image<Bgr, Byte> image, bool DrawingCountor, int MinWidth = 0, int MaxWidth = 0, bool RemoveInside = true)
        {
            VectorOfVectorOfPoint contours = new VectorOfVectorOfPoint();
            Mat hier = new Mat();
            // No threshold is applied here, so every non-zero gray pixel counts as foreground.
            CvInvoke.FindContours(image.Convert<Gray, Byte>(), contours, hier, Emgu.CV.CvEnum.RetrType.Tree, Emgu.CV.CvEnum.ChainApproxMethod.ChainApproxSimple);

            // Array contendo os retangulos dos contornos
            List<System.Drawing.Rectangle> lstRec = new List<System.Drawing.Rectangle>();

            // Array de contornos retornados
            List<System.Drawing.Point[]> keptContours = new List<System.Drawing.Point[]>();

            for (int i = 0; i < contours.Size; i++)
            {
                //Verificamos se o parametro de filtros de largura está ativo
                if (MinWidth != 0 && MaxWidth != 0)
                {
                    // The width filter runs only when both limits are non-zero. Bounds are
                    // exclusive and compare the bounding-box width in millimetres.
                    System.Drawing.Rectangle rect = CvInvoke.BoundingRectangle(contours[i]);
                    // converter as dimensoes do retangulo em mm
                    double w = GetRealSizeMM(rect.Width);
                    double h = GetRealSizeMM(rect.Height);

                    //Verificar se o contorno está atende aos limites configurados
                    if (w > MinWidth && w < MaxWidth)
                    {
                        // Contours are checked in FindContours order, and only kept boxes enter
                        // lstRec, so which of two nested boxes survives depends on which one is
                        // found first.
                        if (RemoveInside)
                        {
                            //Validamos se o contorno é interno para descartar
                            if (!IsInside(rect, lstRec))
                            {
                                lstRec.Add(rect);
                                keptContours.Add(contours[i].ToArray());
                            }
                        }
                        else
                        {
                            keptContours.Add(contours[i].ToArray());
                        }
                    }
                }
                else
                {
                    keptContours.Add(contours[i].ToArray());
                }
            }

            VectorOfVectorOfPoint v = new VectorOfVectorOfPoint(keptContours.ToArray());

            //Desenha contorno na imagem
            if (DrawingCountor)
            {
                // Draws onto the caller's image in place. The scalar is B, G, R, so outlines are
                // blue while boxes and labels are red.
                CvInvoke.DrawContours(image, v, -1, new MCvScalar(255, 0, 0), 2, Emgu.CV.CvEnum.LineType.EightConnected);

                for (int i = 0; i < v.Size; i++)
                {
                    System.Drawing.Rectangle rec = CvInvoke.BoundingRectangle(v[i]);
                    string dimensions = string.Format("w:{0:0.00} - h:{1:0.00}", GetRealSizeMM(rec.Width), GetRealSizeMM(rec.Height));
                    CvInvoke.PutText(image, dimensions, new Point(rec.X, rec.Y), Emgu.CV.CvEnum.FontFace.HersheySimplex, 1, new Bgr(Color.Red).MCvScalar);
                    image.Draw(rec, new Bgr(Color.Red), 2);
                }
            }

            // Contorno verificado e com as opções definidas
            return v;
        }

        // Verifica se a forma esta dentro de outra forma
        public static bool IsInside(System.Drawing.Rectangle rec, List<System.Drawing.Rectangle> rectangles)
        {
            // Only the top-left corner is tested, and strictly. A box sharing an edge is not
            // inside, while one that only starts inside counts. An empty list gives false.
            foreach (var rectangle in rectangles)
            {
                var inside = rec.X > rectangle.X  && rec.X < rectangle.X + rectangle.Width &&
                             rec.Y > rectangle.Y  && rec.Y < rectangle.Y + rectangle.Height;
                if (inside)
                    return true;
            }

            return false;
        }
         
        // Exibe a lista de camera disponiveis no computador
        public static List<string> GetCameraList()
        {
            List<string> cams = new List<string>();

            try
            {
                // WMI query over Plug and Play devices. Any failure, including a device without a
                // Caption, returns the names gathered so far.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE (PNPClass = 'Image' OR PNPClass = 'Camera')"))
                {

                    foreach (ManagementObject device in searcher.Get())
                    {
                        cams.Add(device["Caption"].ToString());
                    }
                }
            }
            catch (Exception)
            {
                return cams;
            }

            return cams;
        } 
    }
}
