namespace ChipCommon.Enums
{
    /// <summary>
    /// Why a chip's parameters are being (re)built or moved: the state that InitParam and the
    /// chip factory are given. The tree gives no codes, so they are numbered in order.
    /// </summary>
    public enum TransferState
    {
        Default,
        /// <summary>
        /// 新建：one default frequency
        /// </summary>
        Init,
        /// <summary>
        /// 更新：rebind the register controls to the existing lists
        /// </summary>
        Update,
        SaveData,
        LoadChipParamToUIForDistribute,
        AddFre,
        CopyFreq,
        /// <summary>
        /// 不做格式转换：a chip created while reading parameters from the scan board
        /// </summary>
        NotTransferFormat,
        Display,
        FirstRead,
        FreqChanged,
        From,
        ImportFile,
        LedAssistant,
        Load,
        LoadFreq,
        Local,
        LocalToSaveCore,
        OpenFile,
        Output,
        Read,
        Save,
        SynDecode,
        TalreRexTuning,
        To,
        UI,
        Words,
        Write,
    }
}
