namespace Nova.Control.PopButtonPannel
{
    /// <summary>
    /// The quick-wiring directions the pop button panel offers (the order a chain of cabinets is
    /// wired in); None when no direction is chosen.
    /// </summary>
    public enum FastLineType
    {
        None = 0x3B11,
        TopLeftRight = 0x3B12,
        BottomLeft2Right = 0x3B13,
        BottomRight2Left = 0x3B14,
        LeftTop2Bottom = 0x3B15,
        RightTop2Bottom = 0x3B16,
        LeftBottom2Top = 0x3B17,
        RightBottom2Top = 0x3B18,
    }
}
