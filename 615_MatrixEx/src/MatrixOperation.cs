using System;

namespace MatrixEx
{
    /// <summary>
    /// 矩阵运算：乘法、转置、行列式和逆矩阵。
    /// </summary>
    public class MatrixOperation
    {
        /// <summary>
        /// 矩阵相乘 a×b，a的列数须等于b的行数。
        /// </summary>
        public Matrix Multiply(Matrix a, Matrix b)
        {
            if (a.N != b.M)
            {
                throw new ArgumentException("矩阵a的列数与矩阵b的行数不等");
            }
            Matrix result = new Matrix(a.M, b.N);
            for (int i = 0; i < a.M; i++)
            {
                for (int j = 0; j < b.N; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < a.N; k++)
                    {
                        sum += a[i, k] * b[k, j];
                    }
                    result[i, j] = sum;
                }
            }
            return result;
        }

        /// <summary>
        /// 转置矩阵
        /// </summary>
        public Matrix GetTransportMartrix(Matrix matrix)
        {
            Matrix result = new Matrix(matrix.N, matrix.M);
            for (int i = 0; i < matrix.M; i++)
            {
                for (int j = 0; j < matrix.N; j++)
                {
                    result[j, i] = matrix[i, j];
                }
            }
            return result;
        }

        /// <summary>
        /// 方阵的行列式(按列主元消元)。
        /// </summary>
        public double GetDeterminantMartrix(Matrix matrix)
        {
            int n = CheckSquare(matrix);
            double[,] a = Copy(matrix);
            double det = 1;
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < n; row++)
                {
                    if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col]))
                    {
                        pivot = row;
                    }
                }
                if (a[pivot, col] == 0)
                {
                    return 0;
                }
                if (pivot != col)
                {
                    SwapRows(a, pivot, col, n);
                    det = -det;
                }
                det *= a[col, col];
                for (int row = col + 1; row < n; row++)
                {
                    double factor = a[row, col] / a[col, col];
                    for (int k = col; k < n; k++)
                    {
                        a[row, k] -= factor * a[col, k];
                    }
                }
            }
            return det;
        }

        /// <summary>
        /// 逆矩阵(高斯-约当消元)；奇异矩阵抛出异常。
        /// </summary>
        public Matrix GetInverseMartrix(Matrix matrix)
        {
            int n = CheckSquare(matrix);
            double[,] a = Copy(matrix);
            double[,] inv = new double[n, n];
            for (int i = 0; i < n; i++)
            {
                inv[i, i] = 1;
            }
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < n; row++)
                {
                    if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col]))
                    {
                        pivot = row;
                    }
                }
                if (a[pivot, col] == 0)
                {
                    throw new InvalidOperationException("矩阵不可逆");
                }
                SwapRows(a, pivot, col, n);
                SwapRows(inv, pivot, col, n);
                double p = a[col, col];
                for (int k = 0; k < n; k++)
                {
                    a[col, k] /= p;
                    inv[col, k] /= p;
                }
                for (int row = 0; row < n; row++)
                {
                    if (row == col)
                    {
                        continue;
                    }
                    double factor = a[row, col];
                    for (int k = 0; k < n; k++)
                    {
                        a[row, k] -= factor * a[col, k];
                        inv[row, k] -= factor * inv[col, k];
                    }
                }
            }
            Matrix result = new Matrix(n, n);
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    result[i, j] = inv[i, j];
                }
            }
            return result;
        }

        private static int CheckSquare(Matrix matrix)
        {
            if (matrix.M != matrix.N)
            {
                throw new ArgumentException("矩阵不是方阵");
            }
            return matrix.M;
        }

        private static double[,] Copy(Matrix matrix)
        {
            double[,] a = new double[matrix.M, matrix.N];
            for (int i = 0; i < matrix.M; i++)
            {
                for (int j = 0; j < matrix.N; j++)
                {
                    a[i, j] = matrix[i, j];
                }
            }
            return a;
        }

        private static void SwapRows(double[,] a, int r1, int r2, int n)
        {
            if (r1 == r2)
            {
                return;
            }
            for (int k = 0; k < n; k++)
            {
                double t = a[r1, k];
                a[r1, k] = a[r2, k];
                a[r2, k] = t;
            }
        }
    }
}
