using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// Api模式硬件点检的入参
    /// </summary>
    public class DetectParams
    {
        /// <summary>
        /// 屏参
        /// </summary>
        public DetectScreenInfo Screen { get; set; }

        /// <summary>
        /// 点检扩展参数
        /// </summary>
        public DetectExtendInfo Extend { get; set; }

        /// <summary>
        /// 点检命令
        /// </summary>
        public List<DetectCmdInfo> CmdBeanList { get; set; }
    }

    /// <summary>
    /// 点检所用屏参
    /// </summary>
    public class DetectScreenInfo
    {
        /// <summary>
        /// 屏名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 设备地址
        /// </summary>
        public int Number { get; set; }
    }

    /// <summary>
    /// 点检扩展参数
    /// </summary>
    public class DetectExtendInfo
    {
        /// <summary>
        /// 驱动类型ID
        /// </summary>
        public int ChipType { get; set; }
        /// <summary>
        /// 是否支持红B类型
        /// </summary>
        public bool IsVRedEnable { get; set; }
        /// <summary>
        /// 是否检测蓝灯
        /// </summary>
        public bool IsDetectBlue { get; set; }
        /// <summary>
        /// 是否使用增益细调
        /// </summary>
        public bool IsUsedGain { get; set; }
        /// <summary>
        /// 点检间隔
        /// </summary>
        public long DelayTime { get; set; }
    }

    /// <summary>
    /// 点检命令
    /// </summary>
    public class DetectCmdInfo
    {
        /// <summary>
        /// 命令扫描卡地址
        /// </summary>
        public int Address { get; set; }
        /// <summary>
        /// 命令类型， 2写，3读
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 命令码
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// 数据长度
        /// </summary>
        public int DataLen { get; set; }
        /// <summary>
        /// 16进制数据
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// 是否是恢复命令
        /// </summary>
        public bool RecoverEnable { get; set; }
        /// <summary>
        /// 下一个命令延时
        /// </summary>
        public long NextDelayTime { get; set; }
    }
}
