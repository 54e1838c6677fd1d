/*
 * Transforms grids of 2D coordinates, each a Vector<double>[,] whose cells hold (x, y), where a
 * cell equal to (-1, -1) marks an empty slot that the shift, rotate and mirror steps pass through
 * unchanged. The public rotate and mirror entry points convert degrees to radians and, when asked,
 * shift each cell by a location offset through GetRelativeCoordinate. They then run the per-cell
 * math twice, returning one unrounded grid and one grid rounded to whole numbers.
 * CalcScannerRunLineTable packs equal-sized grids into a little-endian byte table of linear
 * indices. The remaining helpers find a grid's bounding box and convert grids to and from nested
 * dictionaries of System.Drawing.Point.
 */
using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Nova.SampleFrameWork.Utilities.Helper
{
    /// <summary>
    /// Holds no fields, so every static method depends only on its arguments and calls can be made
    /// in any order.
    /// </summary>
    public class ConcreteOperate
    {
        #region  coord rotate

        /// <summary>
        /// 角度转弧度
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        public static double DegreeToRadian(double degree)
        {
            // Divides before multiplying by π, so 90 gives 0.5 × π ≈ 1.5708. Negative degrees stay
            // negative, and the rotate path reads that sign as its direction flag.
            return degree / 180 * Math.PI;
        }

        /// <summary>
        /// 计算旋转信息
        /// </summary>
        /// <param name="inputCoordinate">输入坐标</param>
        /// <param name="isInputCoordinateAbsolute">是否为绝对坐标</param>
        /// <param name="locationCoordinate">定位坐标（用于转化为相对坐标）</param>
        /// <param name="rotateReferenceCoordinate">旋转参考坐标</param>
        /// <param name="rotateTheta">旋转角度</param>
        /// <returns>返回输出坐标和矩阵型输出坐标</returns>
        public static Tuple<Vector<double>[,], Vector<double>[,]> CoordinateRotate(Vector<double>[,] inputCoordinate, bool isInputCoordinateAbsolute, Vector<double> locationCoordinate, Vector<double> rotateReferenceCoordinate, double rotateTheta)
        {
            // Only a null grid is rejected here. A grid with zero rows or columns passes through
            // and yields two empty grids.
            if (inputCoordinate == null)
            {
                return null;
            }
            rotateTheta = DegreeToRadian(rotateTheta);
            Vector<double>[,] inputCoordinateForMatrix = null;
            // When isInputCoordinateAbsolute is true, every non-(-1, -1) cell is shifted by adding
            // locationCoordinate; otherwise the caller's grid is used as is. This call sits before
            // the try, so an exception raised here propagates instead of producing null, for
            // example from a null cell or an offset whose length differs from the cells.
            inputCoordinateForMatrix = !isInputCoordinateAbsolute ? inputCoordinate : GetRelativeCoordinate(inputCoordinate, locationCoordinate);
            try
            {
                // The angle is signed here. Its sign becomes the anticlockwise flag and
                // GetRotateCoordinate uses only its magnitude. Item1 is the unrounded grid and
                // Item2 is the rounded grid.
                Vector<double>[,] coordinateForMatrix = GetRotateCoordinateForMatrix2(inputCoordinateForMatrix, rotateReferenceCoordinate, rotateTheta, rotateTheta < 0);
                Vector<double>[,] outputCoordinate = GetRotateCoordinateForMatrix(inputCoordinateForMatrix, rotateReferenceCoordinate, rotateTheta, rotateTheta < 0);
                return new Tuple<Vector<double>[,], Vector<double>[,]>(coordinateForMatrix, outputCoordinate);
            }
            catch (Exception ex)
            {
                // Any failure during rotation is reported as a null result rather than an
                // exception, such as a null cell or a reference vector whose length differs from
                // the cells.
                return null;
            }
        }

        /// <summary>
        /// 多区域输出坐标矩阵
        /// </summary>
        /// <param name="inputCoordinate"></param>
        /// <param name="isInputCoordinateAbsolute"></param>
        /// <param name="locationCoordinate"></param>
        /// <param name="rotateReferenceCoordinate"></param>
        /// <param name="rotateTheta"></param>
        /// <returns></returns>
        public static Tuple<List<Vector<double>[,]>, List<Vector<double>[,]>> CoordinateRotate(List<Vector<double>[,]> inputCoordinate, bool isInputCoordinateAbsolute/*是否转换为相对坐标*/, Vector<double> locationCoordinate/*相对定位点配置时，该定位点在table文件中为0点*/, Vector<double> rotateReferenceCoordinate/*旋转定位点*/, double rotateTheta)
        {
            // Unlike the single-grid overload, an empty list is also rejected with null.
            if (inputCoordinate == null || inputCoordinate.Count == 0)
            {
                return null;
            }
            rotateTheta = DegreeToRadian(rotateTheta);
            List<Vector<double>[,]> inputCoordinateForMatrix = null;
            // Each grid is shifted into a new list. As in the single-grid overload, this loop is
            // outside the try, so its exceptions reach the caller.
            if (isInputCoordinateAbsolute)
            {
                inputCoordinateForMatrix = new List<Vector<double>[,]>();
                for (int i = 0; i < inputCoordinate.Count; i++)
                {
                    var voutputCoordinate = GetRelativeCoordinate(inputCoordinate[i], locationCoordinate);
                    inputCoordinateForMatrix.Add(voutputCoordinate);
                }
            }
            else
            {
                inputCoordinateForMatrix = inputCoordinate;
            }
            try
            {
                List<Vector<double>[,]> outputCoordinate = new List<Vector<double>[,]>();
                List<Vector<double>[,]> coordinateForMatrix = new List<Vector<double>[,]>();
                // Both outputs come from the same shifted grid, so each rounded grid equals its
                // unrounded partner rounded cell by cell.
                for (int i = 0; i < inputCoordinateForMatrix.Count; i++)
                {
                    Vector<double>[,] voutputCoordinate = new Vector<double>[inputCoordinateForMatrix[i].GetLength(0), inputCoordinateForMatrix[i].GetLength(1)];
                    coordinateForMatrix.Add(GetRotateCoordinateForMatrix(inputCoordinateForMatrix[i], rotateReferenceCoordinate, rotateTheta, rotateTheta < 0));
                    outputCoordinate.Add(GetRotateCoordinateForMatrix2(inputCoordinateForMatrix[i], rotateReferenceCoordinate, rotateTheta, rotateTheta < 0));
                }
                // The tuple is built as (outputCoordinate, coordinateForMatrix), so Item1 holds
                // the unrounded grids and Item2 the rounded ones, matching the single-grid
                // overload. Each output grid keeps its input grid's dimensions.
                return new Tuple<List<Vector<double>[,]>, List<Vector<double>[,]>>(outputCoordinate, coordinateForMatrix);
            }
            catch (Exception ex)
            {

                return null;
            }

        }

        /// <summary>
        /// Allocates a new grid of the same shape, keeps (-1, -1) cells, and rotates every other
        /// cell through GetRotateCoordinate before rounding. Every cell must be a non-null vector
        /// with at least two entries, because both entries are read for the empty-slot check.
        /// </summary>
        private static Vector<double>[,] GetRotateCoordinateForMatrix(Vector<double>[,] coordinateForMatrix, Vector<double> rotateReferenceCoordinate, double theta, bool anticlockwise = true)
        {
            Vector<double>[,] rotatedCoordinateForMatrix = new Vector<double>[coordinateForMatrix.GetLength(0), coordinateForMatrix.GetLength(1)];
            for (int i = 0; i < coordinateForMatrix.GetLength(0); i++)
            {
                for (int j = 0; j < coordinateForMatrix.GetLength(1); j++)
                {
                    if (coordinateForMatrix[i, j][0] == -1 && coordinateForMatrix[i, j][1] == -1)
                    {
                        rotatedCoordinateForMatrix[i, j] = Vector<double>.Build.DenseOfArray(new double[] { -1, -1 });
                        continue;
                    }
                    var tmpV = GetRotateCoordinate(coordinateForMatrix[i, j], rotateReferenceCoordinate, theta, anticlockwise);
                    // Each component is rounded half away from zero, cast to int, then stored back
                    // as double. For example, 2.5 becomes 3, -2.5 becomes -3, and 2.4999 becomes
                    // 2.
                    rotatedCoordinateForMatrix[i, j] = Vector<double>.Build.DenseOfArray(new double[] { (int)Math.Round(tmpV[0], MidpointRounding.AwayFromZero), (int)Math.Round(tmpV[1], MidpointRounding.AwayFromZero) });
                }
            }
            return rotatedCoordinateForMatrix;
        }

        /// <summary>
        /// Walks the grid the same way as GetRotateCoordinateForMatrix but stores the vector from
        /// GetRotateCoordinate without rounding, so values such as 0.7071 stay fractional.
        /// </summary>
        private static Vector<double>[,] GetRotateCoordinateForMatrix2(Vector<double>[,] coordinateForMatrix, Vector<double> rotateReferenceCoordinate, double theta, bool anticlockwise = true)
        {
            Vector<double>[,] rotatedCoordinateForMatrix = new Vector<double>[coordinateForMatrix.GetLength(0), coordinateForMatrix.GetLength(1)];
            for (int i = 0; i < coordinateForMatrix.GetLength(0); i++)
            {
                for (int j = 0; j < coordinateForMatrix.GetLength(1); j++)
                {
                    if (coordinateForMatrix[i, j][0] == -1 && coordinateForMatrix[i, j][1] == -1)
                    {
                        rotatedCoordinateForMatrix[i, j] = Vector<double>.Build.DenseOfArray(new double[] { -1, -1 });
                        continue;
                    }
                    rotatedCoordinateForMatrix[i, j] = GetRotateCoordinate(coordinateForMatrix[i, j], rotateReferenceCoordinate, theta, anticlockwise);
                }
            }
            return rotatedCoordinateForMatrix;
        }

        private static Vector<double> GetRotateCoordinate(Vector<double> inputCoordinate, Vector<double> rotateReferenceCoordinate, double theta, bool anticlockwise = true)
        {
            // anticlockwise is passed as theta < 0; the flag picks the direction and the angle's
            // magnitude picks the amount. For example, 90 degrees sends (2, 0) to (0, 2) about
            // the origin and -90 degrees sends it to (0, -2).
            theta = Math.Abs(theta);
            // The point is moved so the reference becomes the origin, rotated, then moved back.
            // For a positive angle, A1 = 1 and A2 = -1, and LeftMultiply treats the offset as a
            // row vector, giving (x·cos − y·sin, x·sin + y·cos). For a negative angle both sine
            // terms flip, which, combined with the magnitude of theta, equals that same formula
            // applied to the signed angle.
            int A1 = anticlockwise ? -1 : 1;
            int A2 = anticlockwise ? 1 : -1;

            //左乘法,
            var rotatedV = Matrix<double>.Build.DenseOfArray(new double[,] { { Math.Cos(theta), A1 * Math.Sin(theta) }, { A2 * Math.Sin(theta), Math.Cos(theta) } }).LeftMultiply(inputCoordinate - rotateReferenceCoordinate) + rotateReferenceCoordinate;
            return rotatedV;
        }

        #endregion

        #region coord mirror

        /// <summary>
        /// Keeps (-1, -1) cells, reflects every other cell with GetMirrorCoordinate, and rounds
        /// each component half away from zero to a whole number, as the rotate counterpart does.
        /// </summary>
        private static Vector<double>[,] GetMirrorCoordinateForMatrix(Vector<double>[,] coordinateForMatrix, Vector<double> mirrorReferenceCoordinate, double theta)
        {
            Vector<double>[,] mirroredCoordinateForMatrix = new Vector<double>[coordinateForMatrix.GetLength(0), coordinateForMatrix.GetLength(1)];
            for (int i = 0; i < coordinateForMatrix.GetLength(0); i++)
            {
                for (int j = 0; j < coordinateForMatrix.GetLength(1); j++)
                {
                    if (coordinateForMatrix[i, j][0] == -1 && coordinateForMatrix[i, j][1] == -1)
                    {
                        mirroredCoordinateForMatrix[i, j] = Vector<double>.Build.DenseOfArray(new double[] { -1, -1 });
                        continue;
                    }
                    var tmp = GetMirrorCoordinate(coordinateForMatrix[i, j], mirrorReferenceCoordinate, theta);
                    mirroredCoordinateForMatrix[i, j] = Vector<double>.Build.DenseOfArray(new double[] { (int)Math.Round(tmp[0], MidpointRounding.AwayFromZero), (int)Math.Round(tmp[1], MidpointRounding.AwayFromZero) });
                }
            }
            return mirroredCoordinateForMatrix;
        }

        /// <summary>
        /// Unrounded counterpart of GetMirrorCoordinateForMatrix: each non-empty cell keeps its
        /// exact reflected value.
        /// </summary>
        private static Vector<double>[,] GetMirrorCoordinateForMatrix2(Vector<double>[,] coordinateForMatrix, Vector<double> mirrorReferenceCoordinate, double theta)
        {
            Vector<double>[,] mirroredCoordinateForMatrix = new Vector<double>[coordinateForMatrix.GetLength(0), coordinateForMatrix.GetLength(1)];
            for (int i = 0; i < coordinateForMatrix.GetLength(0); i++)
            {
                for (int j = 0; j < coordinateForMatrix.GetLength(1); j++)
                {
                    if (coordinateForMatrix[i, j][0] == -1 && coordinateForMatrix[i, j][1] == -1)
                    {
                        mirroredCoordinateForMatrix[i, j] = Vector<double>.Build.DenseOfArray(new double[] { -1, -1 });
                        continue;
                    }
                    mirroredCoordinateForMatrix[i, j] = GetMirrorCoordinate(coordinateForMatrix[i, j], mirrorReferenceCoordinate, theta);
                }
            }
            return mirroredCoordinateForMatrix;
        }

        /// <summary>
        /// The product mMat × nMat is [[cos 2θ, −sin 2θ], [−sin 2θ, −cos 2θ]], a symmetric
        /// reflection matrix, so an offset (x, y) from the reference becomes (x·cos 2θ − y·sin 2θ,
        /// −x·sin 2θ − y·cos 2θ). With θ = 0 and the reference at the origin, (3, 4) maps to (3,
        /// −4). Applying the reflection twice returns the original point.
        /// </summary>
        private static Vector<double> GetMirrorCoordinate(Vector<double> inputCoordinate, Vector<double> mirrorReferenceCoordinate, double theta)
        {
            //左乘法,
            var mMat = Matrix<double>.Build.DenseOfArray(new double[,] { { Math.Cos(theta), Math.Sin(theta) }, { -Math.Sin(theta), Math.Cos(theta) } });
            var nMat = Matrix<double>.Build.DenseOfArray(new double[,] { { Math.Cos(theta), -Math.Sin(theta) }, { -Math.Sin(theta), -Math.Cos(theta) } });
            var mirroredV = (mMat * nMat).LeftMultiply(inputCoordinate - mirrorReferenceCoordinate) + mirrorReferenceCoordinate;
            return mirroredV;
        }

        #endregion

        #region coord relative-absolute converter

        //=================================================================/
        //  函数名称：GetRelativeCoordinate
        //	功能描述：获得相对坐标
        //	参数说明：
        //		inputCoordinate：输入坐标
        //		locationCoordinate：定位坐标
        //	返回值：相对坐标
        //=================================================================/
        public static Vector<double>[,] GetRelativeCoordinate(Vector<double>[,] inputCoordinate, Vector<double> locationCoordinate)
        {
            // Adds locationCoordinate to every cell except (-1, -1) cells, which go into the
            // result as the same vector objects rather than copies. With location (10, 20), the
            // cell (1, 2) becomes (11, 22).
            Vector<double>[,] relativeCoordinateForMatrix = new Vector<double>[inputCoordinate.GetLength(0), inputCoordinate.GetLength(1)];
            for (int i = 0; i < relativeCoordinateForMatrix.GetLength(0); i++)
            {
                for (int j = 0; j < relativeCoordinateForMatrix.GetLength(1); j++)
                {
                    if (inputCoordinate[i, j][0].Equals(-1) && inputCoordinate[i, j][1].Equals(-1))
                    {
                        relativeCoordinateForMatrix[i, j] = inputCoordinate[i, j];
                    }
                    else
                    {
                        // MathNet vector addition returns a new vector and throws if
                        // locationCoordinate's length differs from the cell's length.
                        relativeCoordinateForMatrix[i, j] = inputCoordinate[i, j] + locationCoordinate;
                    }
                }
            }
            return relativeCoordinateForMatrix;
        }

        //=================================================================/
        //  函数名称：GetAbsoluteCoordinate
        //	功能描述：获得绝对坐标
        //	参数说明：
        //		inputCoordinate：相对坐标
        //		locationCoordinate：定位坐标
        //	返回值：绝对坐标
        //=================================================================/
        public static Vector<double>[,] GetAbsoluteCoordinate(Vector<double>[,] inputCoordinate, Vector<double> locationCoordinate)
        {
            // Walks the grid like GetRelativeCoordinate but subtracts locationCoordinate, so with
            // location (10, 20) the cell (11, 22) becomes (1, 2). Cells equal to (-1, -1) are
            // passed through by reference.
            Vector<double>[,] absoluteCoordinateForMatrix = new Vector<double>[inputCoordinate.GetLength(0), inputCoordinate.GetLength(1)];
            for (int i = 0; i < inputCoordinate.GetLength(0); i++)
            {
                for (int j = 0; j < inputCoordinate.GetLength(1); j++)
                {
                    if (inputCoordinate[i, j][0].Equals(-1) && inputCoordinate[i, j][1].Equals(-1))
                    {
                        absoluteCoordinateForMatrix[i, j] = inputCoordinate[i, j];
                    }
                    else
                    {
                        absoluteCoordinateForMatrix[i, j] = inputCoordinate[i, j] - locationCoordinate;
                    }
                }
            }
            return absoluteCoordinateForMatrix;
        }

        #endregion

        #region mirror

        public static Tuple<Vector<double>[,], Vector<double>[,]> CoordinateMirror(Vector<double>[,] inputCoordinate, bool isInputCoordinateAbsolute, Vector<double> locationCoordinate, Vector<double> mirrorReferenceCoordinate, double mirrorTheta)
        {
            // Only null is rejected here. The optional conversion below sits before the try, so
            // its exceptions propagate rather than becoming null.
            if (inputCoordinate == null)
            {
                return null;
            }
            // Only twice the angle enters the reflection matrix, so θ and θ + 180° describe the
            // same mirror line. For example, 90 and 270 both map an offset (3, 4) to (−3, 4).
            mirrorTheta = DegreeToRadian(mirrorTheta);
            Vector<double>[,] inputCoordinateForMatrix = null;
            inputCoordinateForMatrix = !isInputCoordinateAbsolute ? inputCoordinate : GetRelativeCoordinate(inputCoordinate, locationCoordinate);
            try
            {
                // The signed angle is passed straight through, as in the list overload. Item1 is
                // unrounded and Item2 is rounded.
                Vector<double>[,] outputCoordinateForMatrix = GetMirrorCoordinateForMatrix2(inputCoordinateForMatrix, mirrorReferenceCoordinate, mirrorTheta);
                Vector<double>[,] coordinateForMatrix = GetMirrorCoordinateForMatrix(inputCoordinateForMatrix, mirrorReferenceCoordinate, mirrorTheta);
                return new Tuple<Vector<double>[,], Vector<double>[,]>(outputCoordinateForMatrix, coordinateForMatrix);
            }
            catch (Exception ex)
            {

                return null;
            }

        }

        /// <summary>
        /// 移动旋转坐标矩阵
        /// </summary>
        /// <param name="inputCoordinate">mirrorTheta</param>
        /// <param name="isInputCoordinateAbsolute"></param>
        /// <param name="locationCoordinate"></param>
        /// <param name="mirrorReferenceCoordinate"></param>
        /// <param name="mirrorTheta"></param>
        /// <returns></returns>
        public static Tuple<List<Vector<double>[,]>, List<Vector<double>[,]>> CoordinateMirror(List<Vector<double>[,]> inputCoordinate, bool isInputCoordinateAbsolute/*是否转换为相对坐标*/, Vector<double> locationCoordinate/*相对定位点配置时，该定位点在table文件中为0点*/, Vector<double> mirrorReferenceCoordinate/*旋转定位点*/, double mirrorTheta)
        {
            // An empty list is rejected as well as null, matching the list rotate overload.
            if (inputCoordinate == null || inputCoordinate.Count == 0)
            {
                return null;
            }
            mirrorTheta = DegreeToRadian(mirrorTheta);
            List<Vector<double>[,]> inputCoordinateForMatrix = null;
            // When conversion is requested, each grid is shifted into a new list; otherwise the
            // caller's list is used directly. This loop sits outside the try, so its exceptions
            // reach the caller.
            if (isInputCoordinateAbsolute)
            {
                inputCoordinateForMatrix = new List<Vector<double>[,]>();
                for (int i = 0; i < inputCoordinate.Count; i++)
                {
                    var voutputCoordinate = GetRelativeCoordinate(inputCoordinate[i], locationCoordinate);
                    inputCoordinateForMatrix.Add(voutputCoordinate);
                }
            }
            else
            {
                inputCoordinateForMatrix = inputCoordinate;
            }
            try
            {
                List<Vector<double>[,]> outputCoordinateForMatrix = new List<Vector<double>[,]>();
                List<Vector<double>[,]> coordinateForMatrix = new List<Vector<double>[,]>();
                for (int i = 0; i < inputCoordinateForMatrix.Count; i++)
                {
                    Vector<double>[,] voutputCoordinate = new Vector<double>[inputCoordinateForMatrix[i].GetLength(0), inputCoordinateForMatrix[i].GetLength(1)];
                    // As in the single-grid overload, the signed angle is passed straight through
                    // here. Item1 is unrounded and Item2 is rounded to whole pixels.
                    coordinateForMatrix.Add(GetMirrorCoordinateForMatrix(inputCoordinateForMatrix[i], mirrorReferenceCoordinate, mirrorTheta));
                    outputCoordinateForMatrix.Add(GetMirrorCoordinateForMatrix2(inputCoordinateForMatrix[i], mirrorReferenceCoordinate, mirrorTheta));
                }
                // Each list holds one result grid per input grid, in input order.
                return new Tuple<List<Vector<double>[,]>, List<Vector<double>[,]>>(outputCoordinateForMatrix, coordinateForMatrix);
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        #endregion

        #region

        /// <summary>
        /// 计算 扫描线 表
        /// </summary>
        /// <returns></returns>
        public static byte[] CalcScannerRunLineTable(List<Vector<double>[,]> scannerCoordinateInfo, bool isLargePayload = true)
        {
            // Every grid is assumed to have the first grid's dimensions. A smaller grid raises
            // IndexOutOfRangeException and a larger one is only partly read. An empty list fails
            // here on index 0.
            int rectWidth = scannerCoordinateInfo[0].GetLength(1);
            int rectHeight = scannerCoordinateInfo[0].GetLength(0);
            // In this overload, the row stride of the linear index is the grid's own column count.
            int maxValue = rectWidth;
            // Entry width is 4 bytes when isLargePayload is true and 2 bytes otherwise.
            int eachDataByteNum = Marshal.SizeOf(isLargePayload ? typeof(Int32) : typeof(Int16));
            // Table size is width × height × grid count × entry width. For example, two 3×2 grids
            // with 4-byte entries need 3 × 2 × 2 × 4 = 48 bytes.
            var rst = new byte[rectWidth * scannerCoordinateInfo.Count * rectHeight * eachDataByteNum];
            int cnt = 0;
            // The loop order interleaves the grids: for each row, then each column, the entries of
            // all grids for that cell are written back to back. So grid k of cell (i, j) starts at
            // byte ((i × width + j) × count + k) × entry width.
            for (int i = 0; i < rectHeight; i++)
            {
                for (int j = 0; j < rectWidth; j++)
                {
                    for (int k = 0; k < scannerCoordinateInfo.Count; k++)
                    {
                        // A (-1, -1) cell is written as the fixed value 0x50FFFFFF. Any other cell
                        // becomes y × width + x after truncating both coordinates toward zero, so
                        // with width 4 the cell (3, 2) gives 2 × 4 + 3 = 11.
                        int tmp = (scannerCoordinateInfo[k][i, j][0] == -1 && scannerCoordinateInfo[k][i, j][1] == -1) ? 0x50FFFFFF : (int)scannerCoordinateInfo[k][i, j][1] * maxValue + (int)scannerCoordinateInfo[k][i, j][0];
                        for (int m = 0; m < eachDataByteNum; m++)
                        {
                            // Bytes are written least significant first: byte m is (tmp >> 8m) &
                            // 0xFF, because Marshal.SizeOf(typeof(byte)) is 1. The value 11 is
                            // written as 0B 00 00 00, or as 0B 00 with 2-byte entries, where only
                            // the low 16 bits of tmp are kept.
                            rst[cnt++] = (byte)(((tmp & (0xFF << (m * 8 * Marshal.SizeOf(typeof(byte)))))) >> (m * 8 * Marshal.SizeOf(typeof(byte))));
                        }
                    }
                }
            }
            return rst;
        }

        /// <summary>
        /// 计算 扫描线 表
        /// </summary>
        /// <returns></returns>
        public static byte[] CalcScannerRunLineTable(List<Vector<double>[,]> scannerCoordinateInfo, int cabinetWidth, bool isLargePayload = true)
        {
            // Uses the same layout as the other overload, but the row stride comes from
            // cabinetWidth instead of the grid's column count.
            int rectWidth = scannerCoordinateInfo[0].GetLength(1);
            int rectHeight = scannerCoordinateInfo[0].GetLength(0);
            int eachDataByteNum = Marshal.SizeOf(isLargePayload ? typeof(Int32) : typeof(Int16));
            var rst = new byte[rectWidth * scannerCoordinateInfo.Count * rectHeight * eachDataByteNum];
            int cnt = 0;
            for (int i = 0; i < rectHeight; i++)
            {
                for (int j = 0; j < rectWidth; j++)
                {
                    for (int k = 0; k < scannerCoordinateInfo.Count; k++)
                    {
                        // With cabinetWidth 128, the cell (5, 1) gives 1 × 128 + 5 = 133, written
                        // as 85 00 00 00 in 4-byte mode.
                        int tmp = (scannerCoordinateInfo[k][i, j][0] == -1 && scannerCoordinateInfo[k][i, j][1] == -1) ? 0x50FFFFFF : (int)scannerCoordinateInfo[k][i, j][1] * cabinetWidth + (int)scannerCoordinateInfo[k][i, j][0];

                        for (int m = 0; m < eachDataByteNum; m++)
                        {
                            rst[cnt++] = (byte)(((tmp & (0xFF << (m * 8 * Marshal.SizeOf(typeof(byte)))))) >> (m * 8 * Marshal.SizeOf(typeof(byte))));
                        }
                    }
                }
            }
            return rst;
        }

        #endregion

        /// <summary>
        /// Returns (minX, minY) as Item1 and (maxX, maxY) as Item2, taken over the non-empty cells.
        /// X and Y extremes are tracked independently, so the corners need not be cells of the
        /// grid: cells (2, 5) and (7, 1) give (2, 1) and (7, 5).
        /// </summary>
        public static Tuple<Vector<double>, Vector<double>> GetAreaOutterRectangleInfo(Vector<double>[,] coordinateInfo)
        {

            double minX = double.MaxValue;
            double maxX = double.MinValue;

            double minY = double.MaxValue;
            double maxY = double.MinValue;
            for (int yy = 0; yy < coordinateInfo.GetLength(0); yy++)
            {
                for (int xx = 0; xx < coordinateInfo.GetLength(1); xx++)
                {
                    // A cell is skipped only when both coordinates are -1. If
                    // every cell is skipped, the result keeps the starting values, so min is
                    // double.MaxValue and max is double.MinValue.
                    if (coordinateInfo[yy, xx][0] == -1 && coordinateInfo[yy, xx][1] == -1)
                    {
                        continue;
                    }

                    if (coordinateInfo[yy, xx][0] >= maxX)
                    {
                        maxX = coordinateInfo[yy, xx][0];
                    }
                    if (coordinateInfo[yy, xx][0] <= minX)
                    {
                        minX = coordinateInfo[yy, xx][0];
                    }

                    if (coordinateInfo[yy, xx][1] >= maxY)
                    {
                        maxY = coordinateInfo[yy, xx][1];
                    }
                    if (coordinateInfo[yy, xx][1] <= minY)
                    {
                        minY = coordinateInfo[yy, xx][1];
                    }
                }
            }
            return new Tuple<Vector<double>, Vector<double>>(Vector<double>.Build.DenseOfArray(new double[] { minX, minY }), Vector<double>.Build.DenseOfArray(new double[] { maxX, maxY }));
        }

        public static Vector<double> PointToVector(System.Drawing.Point point)
        {
            return Vector<double>.Build.DenseOfArray(new double[] { point.X, point.Y });
        }

        /// <summary>
        /// With isRoundUpAndDown true, each component is rounded half away from zero; otherwise the
        /// cast truncates toward zero. So 2.5 gives 3 or 2, and -2.5 gives -3 or -2.
        /// </summary>
        public static System.Drawing.Point VectorToPoint(Vector<double> vectorPoint, bool isRoundUpAndDown)
        {
            return new System.Drawing.Point() { X = isRoundUpAndDown ? (int)Math.Round(vectorPoint[0], MidpointRounding.AwayFromZero) : (int)vectorPoint[0], Y = isRoundUpAndDown ? (int)Math.Round(vectorPoint[1], MidpointRounding.AwayFromZero) : (int)vectorPoint[1] };
        }

        /// <summary>
        /// 扫描运行表构建坐标转换
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static List<Vector<double>[,]> CoordinateConstructTransform(Dictionary<int, Dictionary<int, List<System.Drawing.Point>>> input)
        {
            // Outer keys are read as 0 through Count − 1, so the dictionary must use exactly those
            // keys or a KeyNotFoundException is thrown. List position k holds the grid for key k.
            List<Vector<double>[,]> rst = new List<Vector<double>[,]>(input.Count);
            for (int k = 0; k < input.Count; k++)
            {
                // Rows come from the inner dictionary's count and columns from the length of
                // whichever list Values yields first. Inner keys are likewise read as 0 through
                // rows − 1, and every row list needs at least that many points.
                Vector<double>[,] tmp = new Vector<double>[input[k].Count, input[k].Values.ElementAt(0).Count];

                for (int i = 0; i < tmp.GetLength(0); i++)
                {
                    for (int j = 0; j < tmp.GetLength(1); j++)
                    {
                        // Point.X goes to entry 0 and Point.Y to entry 1, so grid cell [i, j] is
                        // the j-th point of row key i.
                        tmp[i, j] = PointToVector(input[k][i][j]);
                    }
                }
                rst.Add(tmp);
            }
            return rst;
        }

        /// <summary>
        /// 扫描运行表坐标反向转换
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static Dictionary<int, Dictionary<int, List<System.Drawing.Point>>> CoordinateConstructTransform(List<Vector<double>[,]> input, bool isRoundUpAndDown)
        {
            // Reverses the other overload: grid k becomes outer key k, row i becomes inner key i,
            // and each row is a list of points in column order. Grids of whole numbers round-trip
            // exactly, while fractional cells are rounded or truncated according to
            // isRoundUpAndDown.
            var output = new Dictionary<int, Dictionary<int, List<System.Drawing.Point>>>();
            for (int k = 0; k < input.Count; k++)
            {
                Dictionary<int, List<System.Drawing.Point>> ops = new Dictionary<int, List<System.Drawing.Point>>();
                for (int i = 0; i < input[k].GetLength(0); i++)
                {
                    List<System.Drawing.Point> opsl = new List<System.Drawing.Point>(input[k].GetLength(1));
                    for (int j = 0; j < input[k].GetLength(1); j++)
                    {
                        opsl.Add(VectorToPoint(input[k][i, j], isRoundUpAndDown));
                    }
                    ops.Add(i, opsl);
                }
                output.Add(k, ops);
            }
            return output;
        }
    }
}
