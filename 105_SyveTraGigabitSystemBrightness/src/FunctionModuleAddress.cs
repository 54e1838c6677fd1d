namespace SyveTra.GigabitSystem.Brightness
{
    /// <summary>
    /// 接收卡功能模块的高地址（写包的 highAddr）
    /// </summary>
    public enum FunctionModuleAddress : ushort
    {
        /// <summary>
        /// 接收卡常规参数区：高地址 512 (0x0200)，与 HWConfigAccessor 发送屏面参数所用的高地址相同
        /// </summary>
        NormalParameters = 0x0200,
    }
}
