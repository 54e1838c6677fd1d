using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.NewNcpSend
{
    /// <summary>
    /// .nmod
    /// </summary>
    public class MutiModeFileInfo
    {
        /// <summary>
        /// 多模组信息
        /// </summary>
        public List<ModeFile> modeFiles { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public string version { get; set; }
    }

    /// <summary>
    /// One module entry in a multi-module file. Its modeID is the value the comment says a sendmode
    /// command takes first.
    /// </summary>
    public class ModeFile
    {
        /// <summary>
        /// .ncf导入路径
        /// </summary>
        public string modeName { get; set; }
        /// <summary>
        /// modeId,优先sendmode命令下发的modeid。
        /// </summary>
        public byte modeID { get; set; }
        /// <summary>
        /// 模组是否被选中
        /// </summary>
        public bool isSelect { get; set; }
        /// <summary>
        /// 帧率信息
        /// </summary>
        public List<FrameRate> frameRates { get; set; }

        /// <summary>
        /// 模组是否开启亮度补偿
        /// </summary>
        public bool isBrightnessOverDive { get; set; }

        /// <summary>
        /// 开启后拨码值
        /// </summary>
        public int brightnessCorrPre { get; set; }

        /// <summary>
        /// 调节后拨码值
        /// </summary>
        public int brightnessCorrAfter { get; set; }
        /// <summary>
        /// 当前拨码值
        /// </summary>
        public int brightnessCur { get; set; }
    }


    /// <summary>
    /// A named frame rate choice for a module. isSelect marks which entries the user picked.
    /// </summary>
    public class FrameRate
    {
        /// <summary>
        /// 帧的名字
        /// </summary>
        public string frameRateName { get; set; }
        /// <summary>
        /// 选中状态
        /// </summary>
        public bool isSelect { get; set; }
    }
}
