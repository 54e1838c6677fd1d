namespace HardwareFunctionManager.Mode
{
    /// <summary>
    /// Keys of the sending card map in SenderFunctionListInfo. The byte and bit for each flag come
    /// from the parser, not from these implicit sequential values. UnKnow (0xFFFF) is seeded false
    /// and never written.
    /// </summary>
    public enum SendFunction
    {
        /// <summary>
        /// ABL
        /// </summary>
        ABL,
        /// <summary>
        /// Pixel修改亮度
        /// </summary>
        ITMO,
        /// <summary>
        /// 全局校正
        /// </summary>
        EDE,
        /// <summary>
        /// 点对点速度优化
        /// </summary>
        FreeRoute,
        /// <summary>
        /// 虚拟
        /// </summary>
        VirtualPixel,
        /// <summary>
        /// 大重量
        /// </summary>
        BiggerLoad,
        /// <summary>
        /// 支持发送卡参数出厂初始化
        /// </summary>
        ReturnFactory,
        /// <summary>
        /// 支持发送卡点对点
        /// </summary>
        ResolutionRatio,
        /// <summary>
        /// 支持发送卡因子授权
        /// </summary>
        Authorize,
        /// <summary>
        /// 支持HDR10-Gamma
        /// </summary>
        SupportScanHDR10BitGamma,
        /// <summary>
        /// 只存在发送卡模式
        /// </summary>
        OnlySenderMode,
        /// <summary>
        /// 未知
        /// </summary>
        UnKnow = 0xFFFF

    }
}
