namespace ChipCommon.Attributes
{
    /// <summary>
    /// Kind of control FrequencyMVVM.SetProperty builds for a FrequencyAttribute property.
    /// Number (the default branch) gives a NovaNumberField. CheakBox and Text are the names the
    /// older builder (FrequencyMVVM.9) uses for CheckBox and TextBlock.
    /// </summary>
    public enum ParamTypeEnum
    {
        Number,
        Option,
        TextBlock,
        CheckBox,
        TextBox,
        Button,
        Array,
        Text = TextBlock,
        CheakBox = CheckBox,
    }
}

namespace Nova.PDLayer.Plugins.ChipCommon
{
    /// <summary>
    /// Group of a frequency-page parameter. The singular members are what a FrequencyAttribute
    /// carries; the plural members (Globals, RowDecodings, PerformanceParams,
    /// DecodeChipPeformaces) name the FrequencyMVVM control lists that
    /// ExpandHelper.FindFrequencyControl searches. Numbering is in order of writing.
    /// </summary>
    public enum FreqyencyGroupEnum
    {
        Global,
        Globals,
        RowDecoding,
        RowDecodings,
        ReceiveChipPerformace,
        OtherChipPerformace,
        DecodeChipPerformace,
        DecodeChipPeformace,
        DecodeChipPeformaces,
        PerformanceParam,
        PerformanceParams,
        PerformanceArg,
        CommonFrequency,
        DLAParams,
        COM,
        Fre2,
        Three,
        Gclk,
        Grayscale,
        NotDivideFreq,
        WorkMode,
        // Groups the chip plug-ins (003, 004, 005) put their parameters in.
        Advance,
        FinallyCommon,
        PartNumPerRef,
    }
}
