using System;

namespace MatrixLibrary
{
    /// <summary>
    /// Replacement for the matrix library the correction code uses (not served by NuGet): a dense
    /// matrix of doubles with the calls the program makes, element access, product and inverse.
    /// </summary>
    public class Matrix
    {
        private readonly double[,] _values;

        public Matrix(int noRows, int noCols)
        {
            _values = new double[noRows, noCols];
        }

        public int NoRows
        {
            get { return _values.GetLength(0); }
        }

        public int NoCols
        {
            get { return _values.GetLength(1); }
        }

        public double this[int row, int col]
        {
            get { return _values[row, col]; }
            set { _values[row, col] = value; }
        }

        /// <summary>The product a × b; a's column count must equal b's row count.</summary>
        public static Matrix Multiply(Matrix a, Matrix b)
        {
            if (a.NoCols != b.NoRows)
            {
                throw new ArgumentException("Matrix dimensions do not agree for multiplication.");
            }
            Matrix result = new Matrix(a.NoRows, b.NoCols);
            for (int i = 0; i < a.NoRows; i++)
            {
                for (int j = 0; j < b.NoCols; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < a.NoCols; k++)
                    {
                        sum += a[i, k] * b[k, j];
                    }
                    result[i, j] = sum;
                }
            }
            return result;
        }

        /// <summary>
        /// The inverse of a square matrix by Gauss-Jordan elimination with partial pivoting.
        /// Throws when the matrix is not square or is singular.
        /// </summary>
        public static Matrix Inverse(Matrix m)
        {
            int n = m.NoRows;
            if (n != m.NoCols)
            {
                throw new ArgumentException("Only a square matrix can be inverted.");
            }

            double[,] work = new double[n, 2 * n];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    work[i, j] = m[i, j];
                }
                work[i, n + i] = 1;
            }

            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                {
                    if (Math.Abs(work[r, col]) > Math.Abs(work[pivot, col]))
                    {
                        pivot = r;
                    }
                }
                if (Math.Abs(work[pivot, col]) < 1e-12)
                {
                    throw new InvalidOperationException("The matrix is singular and has no inverse.");
                }
                if (pivot != col)
                {
                    for (int j = 0; j < 2 * n; j++)
                    {
                        double t = work[col, j];
                        work[col, j] = work[pivot, j];
                        work[pivot, j] = t;
                    }
                }
                double p = work[col, col];
                for (int j = 0; j < 2 * n; j++)
                {
                    work[col, j] /= p;
                }
                for (int r = 0; r < n; r++)
                {
                    if (r == col || work[r, col] == 0)
                    {
                        continue;
                    }
                    double f = work[r, col];
                    for (int j = 0; j < 2 * n; j++)
                    {
                        work[r, j] -= f * work[col, j];
                    }
                }
            }

            Matrix result = new Matrix(n, n);
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    result[i, j] = work[i, n + j];
                }
            }
            return result;
        }
    }
}
