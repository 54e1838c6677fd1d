using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 多模式文件信息
    /// </summary>
    public class MutiModeFileInfo
    {
        /// <summary>
        /// 多模式文件
        /// </summary>
        public List<ModeFile> modeFiles { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public string version { get; set; }
    }
    /// <summary>
    /// 模式文件
    /// </summary>
    public class ModeFile
    {
        /// <summary>
        /// 模式名称
        /// </summary>
        public string modeName { get; set; }
        /// <summary>
        /// 模式ID
        /// </summary>
        public byte modeID { get; set; }
        /// <summary>
        /// 模式选中项
        /// </summary>
        public bool isSelect { get; set; }
        /// <summary>
        /// 亮度过压
        /// </summary>
        public bool isBrightnessOverDive { get; set; }
        /// <summary>
        /// 校正前亮度
        /// </summary>
        public int brightnessCorrPre { get; set; }
        /// <summary>
        /// 校正后亮度
        /// </summary>
        public int brightnessCorrAfter { get; set; }
        /// <summary>
        /// 当前亮度
        /// </summary>
        public int brightnessCur { get; set; }

    }
}
