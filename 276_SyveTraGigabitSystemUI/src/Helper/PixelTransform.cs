/*
 * Recomputes a display module's cabinet coordinates after mirroring or rotation. A
 * DragRectGridInfo carries its points as JSON; MirrorTransform and TransformAngle parse it, let
 * ConcreteOperate transform it, take the bounding box of the valid points with
 * GetAreaOutterRectangleInfo, shift every point so that box starts at zero, and write region,
 * point list, JSON and size back into the object. CalculateMirrorNegative and
 * CalculateTranformNegative run the same transforms without saving them and only fold the lowest
 * coordinates below -1 into XMin and YMin, state shared through the static GetInstance object. A
 * coordinate of -1 marks an empty cell throughout.
 */
using log4net;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using Newtonsoft.Json;
using Nova.ComplexControl;
using SyveTra.GigabitSystem.UI.Custom;
using Nova.SampleFrameWork.Utilities.Helper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace SyveTra.GigabitSystem.UI.Helper
{
    public class PixelTransform
    {
        /// <summary>
        /// 获取矩阵变换类的实例，内部使用此实例
        /// </summary>
        public static PixelTransform GetInstance = new PixelTransform();
        /// <summary>
        /// Running minimum of the coordinates below -1 gathered by the two Negative methods; starts
        /// at 0 and is shared by every caller of the single instance.
        /// </summary>
        public double XMin = 0;
        public double YMin = 0;
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Private, so the static GetInstance field is the only instance created here and its
        /// XMin/YMin are common state.
        /// </summary>
        private PixelTransform() { }
        /// <summary>
        /// 获取构成异形屏面板的最外围矩形的左上角和右下角坐标
        /// </summary>
        /// <param name="coordinateInfo"></param>
        /// <returns></returns>
        public Tuple<Vector<double>, Vector<double>> GetAreaOutterRectangleInfo(Vector<double>[,] coordinateInfo)
        {
            // Seeds are the opposite extremes so the first valid point sets all four; if no point
            // is valid or the array is empty, the result stays (MaxValue, MaxValue) to (MinValue,
            // MinValue).
            double minX = double.MaxValue;
            double maxX = double.MinValue;
            double minY = double.MaxValue;
            double maxY = double.MinValue;
            for (int i = 0; i < coordinateInfo.GetLength(0); i++)
            {
                for (int j = 0; j < coordinateInfo.GetLength(1); j++)
                {
                    Vector<double> temp = coordinateInfo[i, j];
                    // -1 in either coordinate marks a cell with no point, and such cells are left
                    // out of the box.
                    if (temp[0] != -1 && temp[1] != -1)
                    {
                        if (temp[0] >= maxX)
                        {
                            maxX = temp[0];
                        }
                        if (temp[0] <= minX)
                        {
                            minX = temp[0];
                        }
                        if (temp[1] >= maxY)
                        {
                            maxY = temp[1];
                        }
                        if (temp[1] <= minY)
                        {
                            minY = temp[1];
                        }
                    }
                }
            }
            // Item1 is the top-left corner and Item2 the bottom-right: points (3,8), (10,2) and
            // (-1,-1) give (3,2) and (10,8).
            return new Tuple<Vector<double>, Vector<double>>(DenseVector.OfArray(new[] { minX, minY }),
                 DenseVector.OfArray(new[] { maxX, maxY }));
        }

        /// <summary>
        /// 取消镜像
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="type"></param>
        /// <param name="centerPoint"></param>
        /// <param name="isOrigin">是否源模组变换，目前该功能主要是用于 源模组变换的时候传入源模组中心点的偏移量</param>
        /// <returns></returns>
        public string CalculateMirrorNegative(DragRectGridInfo rec, MirrorType type, Point? centerPoint = null, bool isOrigin = false)
        {
            // RightLeftMirror is passed to CoordinateMirror as 90, any other MirrorType as 0.
            double calcAngle = (type == MirrorType.RightLeftMirror) ? Convert.ToDouble(90) : 0;
            // Without centerPoint the pivot is the region's centre using integer division: X 10
            // and width 25 give 22.
            int calcX = centerPoint == null ? rec.Region.X + rec.Region.Width / 2 : centerPoint.Value.X;
            int calcY = centerPoint == null ? rec.Region.Y + rec.Region.Height / 2 : centerPoint.Value.Y;
            // The cabinet JSON is parsed into nested dictionaries of point lists, converted to
            // matrices and mirrored, with the region's origin and the pivot passed as vectors; the
            // matrices in Item1 are what the loops below read.
            var calculatedRec = ConcreteOperate.CoordinateMirror(ConcreteOperate.CoordinateConstructTransform(JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, List<Point>>>>(rec.CoordinateForCabinetJsonStr)),
                true, DenseVector.OfArray(new[] { (double)rec.Region.X, rec.Region.Y }), DenseVector.OfArray(new[] { (double)calcX, calcY }),
                 calcAngle);
            // A null result is reported as a non-empty message; success returns an empty string,
            // the same convention as the other transform methods.
            if (calculatedRec == null)
            {
                return "配置文件有问题";
            }
            else
            {
                foreach (var matrix in calculatedRec.Item1)
                {
                    var rows = matrix.GetLength(0);
                    var columns = matrix.GetLength(1);

                    for (int i = 0; i < rows; i++)
                    {
                        for (int j = 0; j < columns; j++)
                        {
                            // Only coordinates below -1 count, so -1 placeholders and values from
                            // -1 upward leave XMin/YMin unchanged; nothing in this class resets
                            // them, so they keep the lowest value across calls. E.g. XMin 0 with
                            // points at x -3 and -7.5 ends at -7.5.
                            if (matrix[i, j][0] < -1)
                            {
                                XMin = matrix[i, j][0] < XMin ? matrix[i, j][0] : XMin;
                            }
                            if (matrix[i, j][1] < -1)
                            {
                                YMin = matrix[i, j][1] < YMin ? matrix[i, j][1] : YMin;
                            }
                        }
                    }
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// 取消旋转
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="type"></param>
        /// <param name="angle"></param>
        /// <param name="centerPoint"></param>
        /// <param name="isOrigin">是否源模组变换，目前该功能主要是用于 源模组变换的时候传入源模组中心点的偏移量</param>
        /// <returns></returns>
        public string CalculateTranformNegative(DragRectGridInfo rec, TransformType type, double angle, Point? centerPoint = null, bool isOrigin = false)
        {
            // Pivot and parsing as in CalculateMirrorNegative; the matrices come from
            // CoordinateRotate by angle instead of a mirror.
            int calcX = centerPoint == null ? rec.Region.X + rec.Region.Width / 2 : centerPoint.Value.X;
            int calcY = centerPoint == null ? rec.Region.Y + rec.Region.Height / 2 : centerPoint.Value.Y;
            var calculatedRec = ConcreteOperate.CoordinateRotate(ConcreteOperate.CoordinateConstructTransform(JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, List<Point>>>>(rec.CoordinateForCabinetJsonStr)),
                true, DenseVector.OfArray(new[] { (double)rec.Region.X, rec.Region.Y }), DenseVector.OfArray(new[] { (double)calcX, calcY }),
                 angle);
            if (calculatedRec == null)
            {
                return "配置文件有问题";
            }
            else
            {
                foreach (var matrix in calculatedRec.Item1)
                {
                    var rows = matrix.GetLength(0);
                    var columns = matrix.GetLength(1);

                    for (int i = 0; i < rows; i++)
                    {
                        for (int j = 0; j < columns; j++)
                        {
                            // Same running minimum as in CalculateMirrorNegative.
                            if (matrix[i, j][0] < -1)
                            {
                                XMin = matrix[i, j][0] < XMin ? matrix[i, j][0] : XMin;
                            }
                            if (matrix[i, j][1] < -1)
                            {
                                YMin = matrix[i, j][1] < YMin ? matrix[i, j][1] : YMin;
                            }
                        }
                    }
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// 移动XY坐标,主要是由于LedPointGrid导致的坐标偏移，所以需要更改配置盒的坐标
        /// </summary>
        /// <param name="rec"></param>
        public void MoveXYValue(DragRectGridInfo rec, double x, double y)
        {
            // Adds twice the offset and truncates toward zero: X 10 with x 3 gives 16, with x
            // -1.25 gives (int)7.5 = 7.
            rec.Region.X = (int)(rec.Region.X + x * 2);
            rec.Region.Y = (int)(rec.Region.Y + y * 2);
        }

        /// <summary>
        /// 复原XY坐标,主要是由于LedPointGrid导致的坐标偏移，所以需要更改配置盒的坐标
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void ResumeXYValue(DragRectGridInfo rec, double x, double y)
        {
            // Subtracts half the offset and truncates toward zero: X 10 with x 3 gives (int)8.5 =
            // 8.
            rec.Region.X = (int)(rec.Region.X - x / 2);
            rec.Region.Y = (int)(rec.Region.Y - y / 2);
        }

        /// <summary>
        /// 直接变上下游索引 的过程
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="type"></param>
        /// <param name="centerPoint"></param>
        /// <param name="isOrigin">是否源模组变换，目前该功能主要是用于 源模组变换的时候传入源模组中心点的偏移量</param>
        /// <returns></returns>
        public string MirrorTransform(DragRectGridInfo rec, MirrorType type, Point? centerPoint = null, bool isOrigin = false)
        {
            // Steps up to the null check match CalculateMirrorNegative; here the transformed
            // matrices are then written back into rec.
            double calcAngle = (type == MirrorType.RightLeftMirror) ? Convert.ToDouble(90) : 0;
            int calcX = centerPoint == null ? rec.Region.X + rec.Region.Width / 2 : centerPoint.Value.X;
            int calcY = centerPoint == null ? rec.Region.Y + rec.Region.Height / 2 : centerPoint.Value.Y;
            var calculatedRec = ConcreteOperate.CoordinateMirror(ConcreteOperate.CoordinateConstructTransform(JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, List<Point>>>>(rec.CoordinateForCabinetJsonStr)),
                true, DenseVector.OfArray(new[] { (double)rec.Region.X, rec.Region.Y }), DenseVector.OfArray(new[] { (double)calcX, calcY }),
                 calcAngle);
            if (calculatedRec == null)
            {
                return "配置文件有问题";
            }
            else
            {
                // Stacks all matrices vertically into one grid sized by the first: three 4×5
                // matrices give 12×5. The list must be non-empty and every matrix needs at least
                // the first one's rows and columns, or indexing throws; extra rows or columns are
                // not copied and do not affect the bounding box. The cells hold the same vector
                // objects as the matrices.
                Vector<double>[,] temp = new Vector<double>[calculatedRec.Item1.ElementAt(0).GetLength(0) * calculatedRec.Item1.Count,
                    calculatedRec.Item1.ElementAt(0).GetLength(1)]; // 先塑形  然后循环 赋值
                for (int i = 0; i < calculatedRec.Item1.Count; i++)
                {
                    for (int j = 0; j < calculatedRec.Item1.ElementAt(0).GetLength(0); j++)
                    {
                        for (int k = 0; k < calculatedRec.Item1.ElementAt(0).GetLength(1); k++)
                        {
                            temp[i * calculatedRec.Item1.ElementAt(0).GetLength(0) + j, k] = calculatedRec.Item1[i][j, k]; //这个是拼装成完整的屏幕矩阵
                        }
                    }
                }
                // Bounding box of all valid points, ignoring -1 cells.
                Tuple<Vector<double>, Vector<double>> cornerPoints = this.GetAreaOutterRectangleInfo(temp);
                // Corners are rounded half away from zero: min x -3.5 becomes -4 and max x 12.5
                // becomes 13, so Width is |-4 - 13| + 1 = 18, counting both edge pixels.
                double ScreenX = (int)Math.Round(cornerPoints.Item1[0], MidpointRounding.AwayFromZero);
                double ScreenY = (int)Math.Round(cornerPoints.Item1[1], MidpointRounding.AwayFromZero);
                double ScreenX1 = (int)Math.Round(cornerPoints.Item2[0], MidpointRounding.AwayFromZero);
                double ScreenY1 = (int)Math.Round(cornerPoints.Item2[1], MidpointRounding.AwayFromZero);
                rec.Region.Width = (int)(Math.Abs(ScreenX - ScreenX1) + 1);
                rec.Region.Height = (int)(Math.Abs(ScreenY - ScreenY1) + 1);
                var vector = calculatedRec.Item1;
                var lst = new List<Point>();
                foreach (var matrix in vector)
                {
                    var rows = matrix.GetLength(0);
                    var columns = matrix.GetLength(1);

                    for (int i = 0; i < rows; i++)
                    {
                        for (int j = 0; j < columns; j++)
                        {
                            // Valid points are changed in place to be relative to the rounded
                            // top-left; Abs keeps a point just left of a rounded-up corner
                            // positive (2.6 with corner 3 becomes 0.4). -1 cells are untouched, so
                            // they still mark empty cells when serialized.
                            if (matrix[i, j][0] != -1 && matrix[i, j][1] != -1)
                            {
                                matrix[i, j][0] = Math.Abs(matrix[i, j][0] - ScreenX);
                                matrix[i, j][1] = Math.Abs(matrix[i, j][1] - ScreenY);
                                // Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5
                                // becomes 4; the list follows matrix order, then row, then column.
                                lst.Add(new Point(Convert.ToInt32(matrix[i, j][0]), Convert.ToInt32(matrix[i, j][1])));
                            }
                        }
                    }
                }
                // The region moves to the rounded corner, and the shifted matrices are turned back
                // into the dictionary form and written as JSON to both rec and its
                // ScanBoardProperty, together with the new size.
                rec.Region.X = (int)ScreenX;
                rec.Region.Y = (int)ScreenY;
                rec.ScreenVectorList = lst;
                var dicValue = ConcreteOperate.CoordinateConstructTransform(vector, true);
                rec.CoordinateForCabinetJsonStr = rec.ScanBoardProperty.CoordinateForCabinetJsonStr =
                    JsonConvert.SerializeObject(dicValue);
                rec.ScanBoardProperty.Width = rec.Region.Width;
                rec.ScanBoardProperty.Height = rec.Region.Height;
            }
            return String.Empty;
        }

        /// <summary>
        /// 旋转角度
        /// </summary>
        public string TransformAngle(DragRectGridInfo rec, TransformType type, double angle, Point? centerPoint = null, bool isOrigin = false)
        {
            // Same as MirrorTransform except the matrices come from CoordinateRotate with the
            // given angle; everything after the null check is identical.
            int calcX = centerPoint == null ? rec.Region.X + rec.Region.Width / 2 : centerPoint.Value.X;
            int calcY = centerPoint == null ? rec.Region.Y + rec.Region.Height / 2 : centerPoint.Value.Y;
            var calculatedRec = ConcreteOperate.CoordinateRotate(ConcreteOperate.CoordinateConstructTransform(JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, List<Point>>>>(rec.CoordinateForCabinetJsonStr)),
                true, DenseVector.OfArray(new[] { (double)rec.Region.X, rec.Region.Y }), DenseVector.OfArray(new[] { (double)calcX, calcY }),
                angle);
            if (calculatedRec == null)
            {
                return "配置文件有问题";
            }
            else
            {
                Vector<double>[,] temp = new Vector<double>[calculatedRec.Item1.ElementAt(0).GetLength(0) * calculatedRec.Item1.Count,
                    calculatedRec.Item1.ElementAt(0).GetLength(1)]; // 先塑形  然后循环 赋值
                for (int i = 0; i < calculatedRec.Item1.Count; i++)
                {
                    for (int j = 0; j < calculatedRec.Item1.ElementAt(0).GetLength(0); j++)
                    {
                        for (int k = 0; k < calculatedRec.Item1.ElementAt(0).GetLength(1); k++)
                        {
                            temp[i * calculatedRec.Item1.ElementAt(0).GetLength(0) + j, k] = calculatedRec.Item1[i][j, k]; //这个是拼装成完整的屏幕矩阵
                        }
                    }
                }
                Tuple<Vector<double>, Vector<double>> cornerPoints = this.GetAreaOutterRectangleInfo(temp);
                double ScreenX = (int)Math.Round(cornerPoints.Item1[0], MidpointRounding.AwayFromZero);
                double ScreenY = (int)Math.Round(cornerPoints.Item1[1], MidpointRounding.AwayFromZero);
                double ScreenX1 = (int)Math.Round(cornerPoints.Item2[0], MidpointRounding.AwayFromZero);
                double ScreenY1 = (int)Math.Round(cornerPoints.Item2[1], MidpointRounding.AwayFromZero);
                rec.Region.Width = (int)(Math.Abs(ScreenX - ScreenX1) + 1);
                rec.Region.Height = (int)(Math.Abs(ScreenY - ScreenY1) + 1);

                var vector = calculatedRec.Item1;
                var lst = new List<Point>();
                foreach (var matrix in vector)
                {
                    var rows = matrix.GetLength(0);
                    var columns = matrix.GetLength(1);

                    for (int i = 0; i < rows; i++)
                    {
                        for (int j = 0; j < columns; j++)
                        {
                            if (matrix[i, j][0] != -1 && matrix[i, j][1] != -1)
                            {
                                matrix[i, j][0] = Math.Abs(matrix[i, j][0] - ScreenX);
                                matrix[i, j][1] = Math.Abs(matrix[i, j][1] - ScreenY);
                                lst.Add(new Point(Convert.ToInt32(matrix[i, j][0]), Convert.ToInt32(matrix[i, j][1])));
                            }
                        }
                    }
                }
                rec.Region.X = (int)ScreenX;
                rec.Region.Y = (int)ScreenY;
                rec.ScreenVectorList = lst;
                var dicValue = ConcreteOperate.CoordinateConstructTransform(vector, true);
                rec.CoordinateForCabinetJsonStr = rec.ScanBoardProperty.CoordinateForCabinetJsonStr =
                    JsonConvert.SerializeObject(dicValue);
                rec.ScanBoardProperty.Width = rec.Region.Width;
                rec.ScanBoardProperty.Height = rec.Region.Height;
            }
            return String.Empty;
        }

        /// <summary>
        /// Joins sender, port and connection indices with '-' and appends width and height, e.g.
        /// 1-2-3 followed by 64 and 32; SenderIndex defaults to 1.
        /// </summary>
        private string GetName(byte PortIndex, UInt16 ConnectIndex, int Width, int Height, byte SenderIndex = 1)
        {
            string str = SenderIndex.ToString() + "-" + PortIndex.ToString() + "-" + ConnectIndex.ToString()
                + ",宽度：" + Width.ToString() + ",高度：" + Height.ToString();
            return str;
        }
    }

    /// <summary>
    /// Holds a screen's position, size and points; ScreenPointList starts as an empty list rather
    /// than null.
    /// </summary>
    public class ScreenDataInfo
    {
        public int ScreenHeight
        {
            set;get;
        }

        public int ScreenWidth
        {
            set;get;
        }

        public int ScreenX
        {
            set;get;
        }
        public int ScreenY
        {
            set;get;
        }
        public List<Point> ScreenPointList
        {
            set;get;
        }=new List<Point>();
    }
}
