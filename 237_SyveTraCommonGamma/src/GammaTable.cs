using log4net;

namespace SyveTra.Common.Gamma
{
    /// <summary>
    /// 表示系列Gamma表
    /// </summary>
    public class GammaTable
    {
        #region 成员定义
        /// <summary>
        /// R通道gamma表
        /// </summary>
        public int[] R_GammaTable { get; set; }

        /// <summary>
        /// G通道gamma表
        /// </summary>
        public int[] G_GammaTable { get; set; }

        /// <summary>
        /// B通道gamma表
        /// </summary>
        public int[] B_GammaTable { get; set; }
        #endregion
    }
}
