namespace LCT.Global.Global
{
    /// <summary>
    /// 当前带载工作模式：普通的320万像素模式，以及各种两百万/大带载发送模式。
    /// </summary>
    public enum CurWorkMode
    {
        /// <summary>
        /// 普通模式（PC发送）
        /// </summary>
        Work_320_pc = 0,
        /// <summary>
        /// 220万模式：不通讯、不保存模组、不发大数据
        /// </summary>
        Work_220_nocom_nosavemodule_nobigdata,
        /// <summary>
        /// 两百万模式
        /// </summary>
        IsTwoMillionMode,
        /// <summary>
        /// 双两百万模式
        /// </summary>
        DoubleMillion,
        /// <summary>
        /// 2048×1080模式
        /// </summary>
        Mode_2048_1080,
        /// <summary>
        /// 超级两百万模式
        /// </summary>
        SuperFiTwoMillion,
    }
}
