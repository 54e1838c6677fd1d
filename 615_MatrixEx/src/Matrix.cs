using System;

namespace MatrixEx
{
    /// <summary>
    /// 矩阵：M行N列的double矩阵，按[行, 列]取值和赋值。
    /// </summary>
    public class Matrix : IDisposable
    {
        private double[,] _data;

        /// <summary>
        /// 空矩阵(0行0列)，供作out参数的初值。
        /// </summary>
        public Matrix()
            : this(0, 0)
        {
        }

        public Matrix(int m, int n)
        {
            _data = new double[m, n];
        }

        /// <summary>
        /// 行数
        /// </summary>
        public int M
        {
            get { return _data.GetLength(0); }
        }

        /// <summary>
        /// 列数
        /// </summary>
        public int N
        {
            get { return _data.GetLength(1); }
        }

        public double this[int row, int col]
        {
            get { return _data[row, col]; }
            set { _data[row, col] = value; }
        }

        public void Dispose()
        {
            _data = new double[0, 0];
        }
    }
}
