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

        // The screen-operation names of 025 and 275 (单机/联机): one logic screen, the mode the pickers (034),
        // UC_CoefManagement and the light-spot tool (184) call Normal/BaseSet, or the combined physical screen
        // whose logic screens are reached together (also in broadcast), their SuperDisplayBaseSet.
        Single = Normal,
        SingleMachine = Single,
        LogicDisplay = Single,
        Comb = SuperDisplayBaseSet,
        LianJi = Comb,
        PhysicsDisplay = Comb,
        Boadcast = Comb,
        // Modes the correction UI (275) tells apart: asynchronous and ZigBee systems, screen segments, whole-screen and
        // grid selection, the card-synchronous double screen, multi-layer, quick online maintenance, selection by module
        // or by pixel and point-to-point mode; no codes were found for them, so they are numbered apart (0x4300 block).
        Asynchronous = 0x4310,
        Zigbee = 0x4311,
        MODE_SCREENSEG = 0x4312,
        WholeScreenSelect = 0x4313,
        GridScreenSelect = 0x4314,
        CardSynDoubleScreen = 0x4315,
        MultiLayerMode = 0x4316,
        QuickMaintenanceOnline = 0x4317,
        ModeByModule = 0x4318,
        ModeByPixel = 0x4319,
        InPointMode = 0x431A,
        // The light-spot correction tool (184) works on the one specified logic screen.
        SpecifiedMode = Single,
    }
}
