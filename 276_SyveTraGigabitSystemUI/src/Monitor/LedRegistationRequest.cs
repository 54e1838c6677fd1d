using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏体监控注册请求 (written as register.json of the offline backup)
    /// </summary>
    public class LedRegistationRequest
    {
        public string User { get; set; }

        public string Mac { get; set; }

        public bool IsReregistering { get; set; }

        public List<LedRegistationInfo> RegistationInfos { get; set; }

        public List<RegistationCombinScreenInfo> CombinScreens { get; set; }
    }
}
