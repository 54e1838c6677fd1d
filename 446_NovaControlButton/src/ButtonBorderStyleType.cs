namespace Nova.Control.Button
{
    /// <summary>
    /// PopButton的边框状态
    /// </summary>
    public enum ButtonBorderStyleType
    {
        /// <summary>
        /// 弹起（凸起）
        /// </summary>
        Raise,
        /// <summary>
        /// 按下（凹陷）
        /// </summary>
        Groove,
        /// <summary>
        /// 平面（the ICND2150S page, 208, sets it; PopButton draws it like Raise）
        /// </summary>
        Flat,
        /// <summary>
        /// Second names the ICND2159 page (059) uses for the raised and pressed states.
        /// </summary>
        Raised = Raise,
        Below = Groove,
        /// <summary>
        /// Second names the FM6356 page (017) uses for the pressed and raised states.
        /// </summary>
        Sunken = Groove,
        Bump = Raise,
        /// <summary>
        /// Second name the FM6518 page (132) uses for the raised state.
        /// </summary>
        ThreeD = Raise,
        // Names the ICND3065 page (195) marks its selected mode button with (drawn pressed) and the others (drawn raised); PopButton's click toggles between the two.
        Rectangle = Groove,
        None = Raise,
        // Names the MBI5264 page (371) uses: the unselected buttons raised, the chosen one pressed.
        PixelCount = Raise,
        RectBorder = Raise,
        Orange = Raise,
        BUTTON_BORDER_NORMAL = Raise,
        OnlyBorder = Groove,
        BUTTON_BORDER_SUNKEN = Groove,
        // Names the SM16380 extend page (058) uses: the unselected gamma buttons raised, the chosen one pressed.
        LineBorderWithDropdownShadow = Raise,
        LineBorder = Groove,
        // Name the DP3263 page (091) marks its unselected gamma buttons with (a raised ridge).
        Ridge = Raise,
        // Names the SM16380SH page (289) uses: no border and the default border (raised).
        NONE = Raise,
        DEFAULT_BORDER = Raise,
        // Names the ICND2165 page (311) uses for its extreme-mode buttons: the unselected raised, the chosen one pressed.
        Sharp3DRaised = Raise,
        Sharp3DInset = Groove,
        // Name the SM16259 page (150) gives its unselected gamma buttons (no border of their own).
        Hidden = Flat,
        // Names the FM6353 page (303) uses: the unselected enhanced-mode buttons raised, the chosen one pressed.
        Static = Raise,
        Pop = Groove,
        // Name the XM10486G page (072) marks its chosen gamma button with (drawn pressed).
        Solid = Groove,
        // Name the CX5721 page (084) marks its chosen button with (drawn pressed).
        Pressed = Groove,
        // Names the XM10480G page (151) uses: the unselected gamma buttons raised, the chosen one pressed.
        ButtonBorderStyle_Origin = Raise,
        ButtonBorderStyle_Selected = Groove,
        // Names the XM11202G page (147) uses: the unselected gamma buttons raised (up), the chosen one pressed (down).
        Up = Raise,
        Down = Groove,
        // Name the SM16289 page (263) marks its chosen gamma or self-test button with (the others stay None, raised).
        SkyBlueThickFrame = Groove,
        // Names the SM16169SH page (296) uses: the unselected gamma buttons raised, the chosen one pressed.
        SunkenIn = Raise,
        SunkenOut = Groove,
        // Names the ICND1065 page (381) uses: the unselected gamma buttons raised, the chosen one pressed.
        BUTTONBDS_CHIPLED = Raise,
        BUTTONBDS_RECT = Groove,
        // Names the MBI5759B page (219) uses: the gamma buttons raised (as designed), the chosen one pressed.
        ControlLine = Raise,
        FourBorderButton = Raise,
        HighLight = Groove,
        // Names the MBI5253NewB page (356) gives its gamma buttons: raised (as designed and when reset).
        Webb = Raise,
        Default = Raise,
        // Names the MBI5754 page (173) uses: the unselected gamma buttons raised, the chosen one pressed.
        Normal = Raise,
        ButtonPressed = Groove,
        // Names the irregular-cabinet editor (027) uses: the chosen HUB button pressed, the others and the previous one raised.
        RightButtonBorder = Groove,
        LetfButtonBorder = Raise,
        Thin = Raise,
        // The coloured border the standard screen page of 276 gives its port buttons; no code in the tree (numbered apart).
        Colored = 0x5380,
        // Names the MBI5850 extend page (092) uses: the white-balance buttons as designed and reset (pressed, Sunken), the chosen one raised.
        FadeInType = Groove,
        Escape = Raise,
        // Names the display-adjustment page (030) uses: the unselected colour-temperature and gamut buttons raised, the chosen one pressed;
        // ContourLine, its mark on 不启用 while a gamut preset is on, stands apart (drawn raised): its 不启用 handler reads a press as a
        // choice of 不启用 only where the press is not that mark (UC_MannualAdjust popButtonBoard_Original_PopButtonClick).
        Empty = Raise,
        NoBorder = Raise,
        ContourLine = 0x5381,
        FullBorder = Groove,
    }
}
