namespace ChipCommon.Helper
{
    /// <summary>
    /// Which receiving-card parameter a chip page changed, as sent with CapParamChangeComplete and
    /// passed to UpdateGlobalParam. The tree gives no codes; the names are the ones the chip pages
    /// (158, 003, 005) use, numbered in order of writing.
    /// </summary>
    public enum ReceiverParamEnum
    {
        Global,
        KT,
        CLK,
        Clock,
        Gain,
        Clock_Gain,
        DclkFreq,
        RefreshRate,
        RefNumPerVs,
        BrightEfficiency,
        BlankTime,
        BlankTimeEnum,
        BalnkStartTime,
        BlankStartTimeEnum,
        RowCtrlEnd,
        RowChangPointEnd,
        OpenCtrlEndPoint,
        MDelayBasevalue,
        ShieldLength,
        TRowCompensationType,
        TShieldCompensationType,
        RECEIVER_STATUS_DECODE_MODE,
    }
}
