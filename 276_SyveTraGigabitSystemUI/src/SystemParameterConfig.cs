using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系统配置文件（*.scfg）内容：written as XML by Form_LEDScreenConfig.SaveSystemConfig.
    /// </summary>
    public class SystemParameterConfig
    {
        /// <summary>截屏帧率</summary>
        public int CaptureScreenFrame { get; set; }

        /// <summary>发送卡冗余信息</summary>
        public List<SenderRedundancyInfo> ReduInfoList { get; set; }

        /// <summary>接收卡参数</summary>
        public ScanBoardProperty SacnBdProp { get; set; }

        /// <summary>屏体配置信息（硬件格式）</summary>
        public byte[] ScreenCfgInfo { get; set; }

        /// <summary>同步视频信息（支持同步的卡）</summary>
        public List<SyncVideoData> SyncVideoData { get; set; }
    }
}
