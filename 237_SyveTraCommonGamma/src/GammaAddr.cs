using log4net;

namespace SyveTra.Common.Gamma
{
    /// <summary>
    /// This is a plain holder of write addresses. Nothing here ties the _Ex addresses to HasExAddr
    /// or checks GammaTableAddrLen against a table length.
    /// </summary>
    public class GammaAddr
    {
        #region 成员定义
        /// <summary>
        /// R通道LUT写入地址
        /// </summary>
        public uint R_Addr { get; set; }

        /// <summary>
        /// G通道LUT写入地址
        /// </summary>
        public uint G_Addr { get; set; }

        /// <summary>
        /// B通道LUT写入地址
        /// </summary>
        public uint B_Addr { get; set; }

        /// <summary>
        /// 拓展R通道LUT写入地址
        /// </summary>
        public uint R_Addr_Ex { get; set; }

        /// <summary>
        /// 拓展G通道LUT写入地址
        /// </summary>
        public uint G_Addr_Ex { get; set; }

        /// <summary>
        /// 拓展B通道LUT写入地址
        /// </summary>
        public uint B_Addr_Ex { get; set; }

        /// <summary>
        /// Gamma表写入长度
        /// </summary>
        public int GammaTableAddrLen { get; set; }

        /// <summary>
        /// 是否有拓展通道
        /// </summary>
        public bool HasExAddr { get; set; }
        #endregion
    }
}
