namespace Nova.Correct.Algorithm
{
    /// <summary>
    /// 调节滑杆 (written for the build: the tree does not hold the correction algorithm library).
    /// Names the bar that moved: a primary's R, G or B drive (RedR ... BlueB), white's R, G or B
    /// drive (WhiteR ... WhiteB), a primary's hue, saturation or intensity (RedH ... BlueI), and
    /// on the manual matching page a primary's R, G or B drive again (RP, RZ, RW for red, then
    /// green and blue), the order in which that page passes them.
    /// </summary>
    public enum RodFlag
    {
        RedR,
        RedG,
        RedB,
        GreenR,
        GreenG,
        GreenB,
        BlueR,
        BlueG,
        BlueB,
        WhiteR,
        WhiteG,
        WhiteB,
        RedH,
        RedS,
        RedI,
        GreenH,
        GreenS,
        GreenI,
        BlueH,
        BlueS,
        BlueI,
        RP,
        RZ,
        RW,
        GP,
        GZ,
        GW,
        BP,
        BZ,
        BW,
    }
}
