using Emgu.CV.Structure;
using Emgu.CV;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Emgu.CV.CvEnum;

namespace TeldeNia.Vision
{
        /// <summary>
        /// PointF + Bitmap 데이터 타입 세트
        /// </summary>
        public class DalreRenGeometry
        {
            
            /// <summary>
            /// 스케일 속성
            /// https://namu.wiki/w/%EB%A0%88%EC%9D%B4%EC%96%B4(%EB%B9%84%EC%A3%BC%EC%96%BC%20%ED%94%84%EB%A0%88%EC%9E%84%EC%9B%8C%ED%81%AC)?uuid=62b318c8-8ca7-412d-b56c-91c87e202219#s-5.2
            /// FHD(1920 x 1080) =>HD(1280 x 720) 비율은 1.5 이다. 그럼 스케일된 비율은 1/1.5=0.666667 이다.
            /// 원본사이즈/스케일비율=기대하는 스케일 사이즈
            /// 예: 아두이노 원본   width=1280, height=720 으로 읽어옴 => width=1280/0.66666=1919.97  height=720/0.66666=1079.982 
            /// </summary>
            public class ScaleAttr
            {


                public int OrigWidth { get; set; }
                public int OrigHeight { get; set; }
                public double OrigRatio { get; set; }
                public double Ratio { get; set; }
                public int ScaledWidth { get; set; }
                public int ScaledHeight { get; set; }

                /// <summary>
                /// Worked example: 1920x1080 with newHeight 720 gives OrigRatio 1.7778, Ratio 1.5,
                /// ScaledWidth (int)(720*1.7778)=1280 and ScaledHeight 720.
                /// </summary>
                public ScaleAttr(int origWidth, int origHeight, int newHeight)
                {
                    OrigWidth = origWidth;
                    OrigHeight = origHeight;
                    OrigRatio = origWidth / (double)origHeight;
                    // A double division, so a newHeight of 0 makes Ratio Infinity (NaN if
                    // origHeight is also 0) and ScaledWidth 0.
                    Ratio = origHeight / (double)newHeight;
                    ScaledWidth = (int)(newHeight * OrigRatio);
                    ScaledHeight = newHeight;
                }
            }
        }

        public static class DalreRenUtils
        {
            /// <summary>
            /// Point 좌표 값을 가져옴
            /// </summary>
            /// <param name="array">배열 데이터 object</param>
            /// <param name="idx">값이 들어있는 배열 인덱스 번호</param>
            /// <param name="x_or_y">배열 의 데이터 타입이 X 인지 Y 인지 Point(x, y)</param>
            /// <returns></returns>
            public static float GetFloatValueArray(System.Array array, int idx, int x_or_y)
            {
                // The array must be three-dimensional and shaped [point, 0, x/y], like the N x 1 x
                // 2 layout of contour point data. The value is converted through its string form.
                return float.Parse(array.GetValue(idx, 0, x_or_y).ToString());
            }

            /// <summary>
            /// The jagged shape is kept: each row gets exactly as many PointF entries as the source
            /// row.
            /// </summary>
            public static PointF[][] ConvertPointArray(Point[][] points)
            {
                PointF[][] conv_pointfs = new PointF[points.Length][];

                for (int row = 0; row < points.Length; row++)
                {
                    conv_pointfs[row] = new PointF[points[row].Length];
                    for (int col = 0; col < points[row].Length; col++)
                    {
                        conv_pointfs[row][col] = new PointF(points[row][col].X, points[row][col].Y);
                    }
                }
                return conv_pointfs;
            }

            /// <summary>
            /// 좌표를 맵핑함
            /// </summary>
            /// <param name="pts"></param>
            /// <returns></returns>
            public static List<PointF> OrderPoints(Mat pts)
            {
                //plus containers
                List<float> plus_containers = new List<float>();
                List<float> minus_containers = new List<float>();
                var data = pts.GetData(true);
                //창고당 X+Y, X-Y 통해 꼭지점을 구함
                for (int i = 0; i < 4; i++)
                {
                    // x+y is smallest at the top-left corner and largest at the bottom-right. y-x
                    // is smallest at the top-right and largest at the bottom-left. Only the first
                    // four points are read.
                    var val = GetFloatValueArray(data, i, 0) + GetFloatValueArray(data, i, 1);
                    plus_containers.Add(val);

                    var val2 = GetFloatValueArray(data, i, 1) - GetFloatValueArray(data, i, 0);
                    minus_containers.Add(val2);
                }
                // IndexOf returns the first match on a tie, so for a square turned 45 degrees two
                // corners can resolve to the same index.
                var tl = plus_containers.IndexOf(plus_containers.Min());
                var br = plus_containers.IndexOf(plus_containers.Max());

                // Example: for (0,0),(10,0),(10,5),(0,5), y-x gives 0,-10,-5,5, so tr is index 1
                // and bl is index 3.
                var tr = minus_containers.IndexOf(minus_containers.Min());
                var bl = minus_containers.IndexOf(minus_containers.Max());

                var order_points = new List<PointF>();
                // TL
                var p1 = new PointF(GetFloatValueArray(data, tl, 0), GetFloatValueArray(data, tl, 1));
                order_points.Add(p1);

                // TR
                var p2 = new PointF(GetFloatValueArray(data, tr, 0), GetFloatValueArray(data, tr, 1));
                order_points.Add(p2);

                // BR
                var p3 = new PointF(GetFloatValueArray(data, br, 0), GetFloatValueArray(data, br, 1));
                order_points.Add(p3);

                // BL
                var p4 = new PointF(GetFloatValueArray(data, bl, 0), GetFloatValueArray(data, bl, 1));
                order_points.Add(p4);

                return order_points;
            }

            /// <summary>
            /// 바운딩 Top, Left부터 시계방향 순서대로 PointF 4개로 구성된 바운딩 박스를 Mat 타입으로 변환해서 던짐
            /// </summary>
            /// <param name="image"></param>
            /// <param name="pts"></param>
            /// <returns></returns>
            public static Mat FourPointTransform(Image<Bgr, byte> image, Mat pts)
            {
                // The result is TL, TR, BR, BL, which must match the order of dst_points for the
                // transform below.
                var order_points = OrderPoints(pts).ToArray();
                PointF tl = order_points[0];
                PointF bl = order_points[3];
                PointF br = order_points[2];
                PointF tr = order_points[1];

                //compute the width of the new iamge
                double width0 = (float)Math.Sqrt(Math.Pow((br.X - bl.X),2)+Math.Pow((br.Y-bl.Y),2));
                double width1 = (float)Math.Sqrt(Math.Pow((tr.X - tl.X), 2) + Math.Pow((tr.Y - tl.Y), 2));
                // Taking the longer of the two opposite edges keeps a skewed region from being
                // squeezed. Edges of 99.6 and 100.2 give 100.2, and the output width becomes 100.
                var max_width = Math.Max(width0, width1);

                //compute the height of the new image
                double height0 = (float)Math.Sqrt(Math.Pow((tr.X - br.X),2)+Math.Pow((tr.Y-br.Y),2));
                double height1 = (float)Math.Sqrt(Math.Pow((tl.X - bl.X), 2) + Math.Pow((tl.Y - bl.Y), 2));
                var max_height = Math.Max(height0, height1);

                //construct Point set of the new image
                List<PointF> dst_points = new List<PointF>();

                PointF p1 = new PointF(0, 0);
                dst_points.Add(p1);
                // Corners sit at size-1 so the last pixel index still lies inside the output
                // image.
                PointF p2 = new PointF((float)max_width - 1, 0);
                dst_points.Add(p2);
                PointF p3 = new PointF((float)max_width - 1, (float)max_height - 1);
                dst_points.Add(p3);
                PointF p4 = new PointF(0, (float)max_height - 1);
                dst_points.Add(p4);

                //get the perspective transformation matrix
                Mat matrix = CvInvoke.GetPerspectiveTransform(order_points, dst_points.ToArray());

                //Apply Matrix
                Mat result = new Mat();
                // Output pixels that map from outside the source image are filled with black.
                CvInvoke.WarpPerspective(image, result, matrix, new Size((int)max_width, (int)max_height), Inter.Linear, Warp.Default, BorderType.Constant, new MCvScalar(0, 0, 0));
                matrix.Dispose();

                return result;
            }
                
        /// <summary>
        /// 투시변환 행렬로 원근각도 변환
        /// https://stackoverflow.com/questions/60974157/opencv-perspective-utilities
        /// </summary>
        /// <param name="src"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Image<Bgr, byte> PerspectiveCalibration(Image<Bgr, byte> image, PointF[] src, int width, int height)
        {
            // src must hold four points in TL, TR, BR, BL order to pair with dst_points.
            var res_img = new Image<Bgr, byte>(width, height);

            var dst_points = new PointF[4];

            dst_points[0] = new PointF(0, 0);
            dst_points[1] = new PointF(width - 1, 0);
            dst_points[2] = new PointF(width - 1, height - 1);
            dst_points[3] = new PointF(0, height - 1);

            Mat matrix = CvInvoke.GetPerspectiveTransform(src, dst_points);
            CvInvoke.WarpPerspective(image, res_img, matrix, new Size(width, height), Inter.Linear, Warp.Default, BorderType.Constant, new MCvScalar(0, 0, 0));

            return res_img;
        }

        /// <summary>
        /// 픽셀에서 밀리미터로 변환
        /// </summary>
        /// <param name="px"></param>
        /// <returns></returns>
        public static float PxToMm(int px) => px * 0.26458332f;
        /// <summary>
        /// 0.26458332 equals 25.4/96, which is millimetres per pixel at 96 DPI. 100 px gives 26.458
        /// mm.
        /// </summary>
        public static float PxFToMm(float pxf) => pxf * 0.26458332f;
        /// <summary>
        /// 3.7795277 equals 96/25.4. The cast truncates, so 10 mm gives 37 px, not 37.795.
        /// </summary>
        public static int MmToPx(int mm) => (int)(mm * 3.7795277f);
    }
}
