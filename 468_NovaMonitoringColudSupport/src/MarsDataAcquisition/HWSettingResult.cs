namespace Nova.Monitoring.MarsDataAcquisition
{
    /// <summary>
    /// 硬件设置结果 (written for the build; the tree gives no numbers: 0x3630 on). It stands here,
    /// below 391, because the reader base (157) returns it too.
    /// </summary>
    public enum HWSettingResult
    {
        RESULT_SUCCESS = 0x3630,
        RESULT_FAILED = 0x3631,
        RESULT_NO_REGIST = 0x3632,
        RESULT_SCREEN_NOTFOUND = 0x3633
    }
}
