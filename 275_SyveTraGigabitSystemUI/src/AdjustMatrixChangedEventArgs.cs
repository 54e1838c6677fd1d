using MatrixLibrary;

using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 颜色矩阵关联的事件数据类。
    /// </summary>
    public class AdjustMatrixChangedEventArgs : EventArgs
    {
        private Matrix _matrix;

        /// <summary>
        /// 颜色参数矩阵属性
        /// </summary>
        public Matrix Matrix
        {
            get { return _matrix; }
        }

        /// <summary>
        /// 初始化 <see cref="AdjustMatrixChangedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="matrix">调亮度所使用的颜色矩阵。</param>
        public AdjustMatrixChangedEventArgs(Matrix matrix)
        {
            // The matrix is stored as passed, possibly null. There is no setter, so handlers
            // cannot swap in another matrix.
            _matrix = matrix;
        }
    }
}
