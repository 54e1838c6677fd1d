using System;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 模组扩展信息
    /// </summary>
    public class ModuleExtendInfo : IDisposable
    {
        #region 变量

        /// <summary>
        /// 像素点的值
        /// </summary>
        public double[] DData;

        /// <summary>
        /// 列数
        /// </summary>
        public int NCols;

        /// <summary>
        /// 终止列
        /// </summary>
        public int NEndCol;

        /// <summary>
        /// 终止行
        /// </summary>
        public int NEndRow;

        /// <summary>
        /// 行数
        /// </summary>
        public int NRows;

        /// <summary>
        /// 开始列
        /// </summary>
        public int NStartCol;

        /// <summary>
        /// 开始行
        /// </summary>
        public int NStartRow;

        #endregion

        #region IDisposable 成员
        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // Only the pixel data is released; the row and column bounds keep their values after
            // Dispose.
            DData = null; 
        }

        #endregion
    }
}
