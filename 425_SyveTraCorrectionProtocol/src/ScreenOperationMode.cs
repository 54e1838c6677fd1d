namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 屏体使用模式(开启/关闭622模组)
    /// </summary>
    public enum ScreenOperationMode
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 普通模式
        /// </summary>
        Normal,

        /// <summary>
        /// 622模组模式
        /// </summary>
        Module622,

        // Names the screen-area pickers (034) use: None is the unset value and BaseSet the normal (single screen) setting;
        // no codes were found for the others, so they are numbered apart.
        None = Unknown,
        BaseSet = Normal,
        SuperDisplayBaseSet = 100,
        ScreenRectCorrect = 101,
        ScreenConnCorrect = 102,
        // The multi-batch area picker's (291) mode; no code was found, numbered apart.
        Correction = 103,

        // The screen-operation names of 025 (单机/联机): one logic screen, or the combined
        // physical screen whose logic screens are reached together (also in broadcast). No codes
        // were found for them either, so they are numbered apart.
        Single = 110,
        SingleMachine = Single,
        LogicDisplay = Single,
        Comb = 111,
        LianJi = Comb,
        PhysicsDisplay = Comb,
        Boadcast = Comb,
    }
}
