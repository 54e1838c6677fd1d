using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    #region 自由测试结构体参数定义
    /// <summary>
    /// 自由测试参数
    /// </summary>
    public struct structParamAxs6018
    {
        /// <summary>
        /// 源时钟频率
        /// </summary>
        public float fSrcFreq;
        /// <summary>
        /// 系统时钟频率
        /// </summary>
        public int nSysClkFreq;
        /// <summary>
        /// SHIFT时钟频率分频比
        /// </summary>
        public int nDclkDiv;
        /// <summary>
        /// 扫描数
        /// </summary>
        public int nScanCount;
        /// <summary>
        /// 象素数据位数
        /// </summary>
        public int nBitsCount;
        /// <summary>
        /// 充电时间
        /// </summary>
        public int nTcharge;

        /// <summary>
        /// 放电时间
        /// </summary>
        public int nTdischarge;

        /// <summary>
        /// 行消隐偏移量时间(单位ns)
        /// </summary>
        public int nLineBlank;

        /// <summary>
        /// 相对阴阳板 0深，1浅，恒流链发送数据配置， 有效位bit0和bit1
        /// </summary>
        public int nDarkerParam;

        /// <summary>
        /// 是否使能multi 插黑功能， 比如 multi=5 时，每 5 场插 1 场黑场 0禁止
        /// </summary>
        public int nEnMultiI;

        /// <summary>
        /// 插几场黑场，由应用刷场加黑帧来实现该功能，考虑编码效率无法实现 64 灰扫描而发送时嵌入黑帧的
        /// </summary>
        public int nExtFrames;

        /// <summary>
        /// 权重值
        /// </summary>
        public IntPtr pBitsWeight;
    }
    #endregion
}
