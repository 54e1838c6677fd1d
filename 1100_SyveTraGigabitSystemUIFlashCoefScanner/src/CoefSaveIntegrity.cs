namespace SyveTra.GigabitSystem.UI.FlashCoefScanner
{
    /// <summary>
    /// 系数保存是否完整 / 正确：保存完整或有遗漏（有效性校验），正确与否（正确性校验），
    /// 以及通讯、排布和硬件故障。0 是“未判定”。
    /// </summary>
    public enum CoefSaveIntegrity
    {
        Unknown,
        SaveComplete,
        SaveOmissions,
        CorrectYes,
        CorrectNo,
        CorrectNotSupported,
        CorrectDash,
        SaveCommunicationFault,
        SaveTopologyFault,
        HardwareFault,
    }
}
