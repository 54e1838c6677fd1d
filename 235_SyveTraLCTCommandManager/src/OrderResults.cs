using System;

namespace SyveTra.LCTCommandManager
{
    /// <summary>
    /// LCT命令结果
    /// </summary>
    public enum OrderResults
    {
        /// <summary>
        /// Zero is the default value of this enum, so an unassigned or uninitialised result reads
        /// as Unknow. Exception uses 255 and stands apart from the failure codes 1 to 6.
        /// </summary>
        Unknow = 0,
        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,
        /// <summary>
        /// 没有屏体节点信息
        /// </summary>
        NoScreenInfo = 2,
        /// <summary>
        /// 屏体编号无效
        /// </summary>
        InvalidScreenSN = 3,
        /// <summary>
        /// 扩展屏首级扫描无效
        /// </summary>
        InvalidFirstScanner = 4,
        /// <summary>
        /// 服务器无效
        /// </summary>
        InvalidSever = 5,
        /// <summary>
        /// 失败
        /// </summary>
        Fail = 6,
        /// <summary>
        /// 异常
        /// </summary>
        Exception = 255
    }
}
