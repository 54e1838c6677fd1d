namespace Nova.Monitoring.ColudSupport
{
    /// <summary>
    /// 配置文件更新结果类型 (written for the build; numbered from 0x3610).
    /// </summary>
    public enum UpdateCfgFileResType
    {
        UPDATECFGFILERES_SUCCESSED = 0x3610
    }
}
