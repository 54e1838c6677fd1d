namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 默认Gamma类型(芯片扩展页记下的颜色校正类型)
    /// </summary>
    public enum DefaultGammaType
    {
        // The MBI5754B page (050) starts with this type; no code for it was found in the tree, so it is
        // numbered apart (block 0x1400).
        BrightWithoutBlur = 0x1400,
        // The MBI5264 page's (371) four preset tables (buttons A to D) and the unset state, with the codes
        // that 276's DefaultGammaType, the same choice, gives them (GammaA-GammaD 0-3, Default 4).
        DEFAULT = 0,
        LINE = 1,
        CUSTOM = 2,
        GRAY = 3,
        D = 4,
        // Names the DP3263 page (091) uses: its three preset tables (A to C) and the hand-set table, none of the presets.
        TypeA = DEFAULT,
        TypeB = LINE,
        TypeC = CUSTOM,
        Manually = D,
        // The MBI5251 page's (285) starting gamma type; no code for it in the tree (0x2F00 block).
        Gamma255 = 0x2F00,
        // The RT5965 page's (334) starting type: the unset state.
        Default = D,
        // Names the XM10486G page (072) uses: its four preset tables (buttons A to D: advanced, normal, low gray,
        // super low gray) and the hand-set table.
        Advanced = DEFAULT,
        Normal = LINE,
        Lowgray = CUSTOM,
        SuperLowGray = GRAY,
        CustomDefinition = D,
        // Name the XM10480G page (151) uses for the fourth preset (D); its hand-set table is Custom below.
        TypeD = GRAY,
        // Names the XM11202G page (147) uses for its four preset tables (A to D).
        DefaultGammaTableA = DEFAULT,
        DefaultGammaTableB = LINE,
        DefaultGammaTableC = CUSTOM,
        DefaultGammaTableD = GRAY,
        CustomerGamma = D,
        // Names the ICND1065S page (368) uses for its four preset tables (A to D) and the hand-set table.
        AType_HighBrightness = DEFAULT,
        BType_MiddleBrightness = LINE,
        CType_Normal = CUSTOM,
        DType_LowBrightness = GRAY,
        Custom = D,
        // Names the ICND1065 page (381) uses for its four preset tables (A to D) and no preset.
        DefaultGammaType_A = DEFAULT,
        DefaultGammaType_B = LINE,
        DefaultGammaType_C = CUSTOM,
        DefaultGammaType_D = GRAY,
        DefaultGammaType_None = D,
        // Names the MBI5759B page (219) uses for its four preset tables (A to D) and the hand-set table.
        GetGammaTypeA = DEFAULT,
        GetGammaTypeB = LINE,
        GetGammaTypeC = CUSTOM,
        GetGammaTypeD = GRAY,
        CUSTOM_TYPE = D,
        // Names the MBI5253NewB page (356) uses for its four preset tables (A to D: linear, gamma 2.2, 2.4, 2.6) and the hand-set table.
        线性模式 = DEFAULT,
        伽玛2_2模式 = LINE,
        伽玛2_4模式 = CUSTOM,
        伽玛2_6模式 = GRAY,
        ManuallySet = D,
    }
}
