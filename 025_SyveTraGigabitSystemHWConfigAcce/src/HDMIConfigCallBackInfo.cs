using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取发送卡HDMI配置完成后回调的信息：音频控制、DVI选择、视频源选择、高清使能 (written for
    /// the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class HDMIConfigCallBackInfo : ReadConfigCallBackInfo
    {
        public AudioControlMode AudioControl { get; set; }

        public DviSelectMode DviSelected { get; set; }

        public VedioSelectMode VedioSelect { get; set; }

        public HDEnableMode HDEnableType { get; set; }

        public HDMIConfigCallBackInfo(ReadConfigRes readRes) : base(readRes)
        {
        }
    }
}
