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
        // The states the chip pages (158's ChipAbstract2) switch on by their Chinese names, numbered
        // on in order of writing: first-time set-up, parameter page refresh, UI data needing
        // update, preset switched, preset modified, value modified.
        初始化,
        更新参数界面,
        UI见面数据需要更新,
        预装机切换,
        修改预装机,
        数值修改,
        Normal,
    }
}
