namespace Common.Public.Enums
{
    /// <summary>
    /// 频率版本. A chip plug-in declares the version it supports (ChipPluginAttribute.VsFreqVersion)
    /// and a receiver card reports the one it runs (ReceiverCard.FreqVersion); None, NoVersion and
    /// UnSupport mark chips without frequency support.
    /// </summary>
    public enum FreVerionEnum
    {
        None = 0,
        Normal,
        NoVersion,
        UnSupport,
        Special,
        V2,
        V2_5,
        V3,
        V3_00,
        V3_00_M01,
        V3_10,
        V4,
        FreVersion1,
        FreVersion2,
        FreVersion21,
        FREVersion3,
        Freq_Three,
        Third,
        HeiRe,
        VS2P,
        VS2k21Three,
        // The frequency-table generations the chip pages (158) name in Chinese; the tree gives
        // no codes for them, so they are numbered on from here (placeholders), and 无频控
        // ("no frequency control") is a second name of None.
        五代旧,
        五代,
        六代帧,
        无频控 = None,
    }
}
