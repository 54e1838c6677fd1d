namespace Nova.Monitoring.MonitorDataManager
{
    /// <summary>
    /// 屏体注册请求 (written for the build: the tree does not hold this class; its members are
    /// those of known type that 276's DataExportor sets before writing the request as
    /// register.json).
    /// </summary>
    public class LedRegistationRequest
    {
        public string User { get; set; }

        public string Mac { get; set; }

        public bool IsReregistering { get; set; }
    }
}
