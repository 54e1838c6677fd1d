using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 色温表
    /// </summary>
    [Serializable]
    public class ColorTempTable
    {
        /// <summary>
        /// 色温段信息列表
        /// </summary>
        public List<ColorTempSegment> ColorTempSegmentList;
    }

    /// <summary>
    /// 色温段信息
    /// </summary>
    [Serializable]
    public class ColorTempSegment
    {
        /// <summary>
        /// 色温值，如warm3,warm2,warm1,normal,cool1,cool2等
        /// </summary>
        public string ColorTempValue;

        /// <summary>
        /// 亮度段信息列表
        /// </summary>
        public List<ColorTempBrightInfo> ColorTempBrighInfoList;
    }

    /// <summary>
    /// 亮度段信息
    /// </summary>
    [Serializable]
    public class ColorTempBrightInfo
    {
        /// <summary>
        /// 亮度,单位%
        /// </summary>
        public int BrightValue;

        /// <summary>
        /// 红色增益，这里记录的是加8096之后的值
        /// </summary>
        public int RedGain;

        /// <summary>
        /// 绿色增益，这里记录的是加8096之后的值
        /// </summary>
        public int GreenGain;

        /// <summary>
        /// 蓝色增益，这里记录的是加8096之后的值
        /// </summary>
        public int BlueGain;

        /// <summary>
        /// 红色亮度值
        /// </summary>
        public byte RedBright;

        /// <summary>
        /// 绿色亮度值
        /// </summary>
        public byte GreenBright;

        /// <summary>
        /// 蓝色亮度值
        /// </summary>
        public byte BlueBright;

        /// <summary>
        /// 白色亮度值
        /// </summary>
        public byte WhiteBright;

        /// <summary>
        /// 红色亮度值
        /// </summary>
        public byte RedBrightEx;

        /// <summary>
        /// 绿色亮度值
        /// </summary>
        public byte GreenBrightEx;

        /// <summary>
        /// 蓝色亮度值
        /// </summary>
        public byte BlueBrightEx;

        /// <summary>
        /// 白色亮度值
        /// </summary>
        public byte WhiteBrightEx;
        /// <summary>
        /// 是否设置超白卡
        /// </summary>
        public bool IsSupportColorAdjustV2
        {
            get;
            set;
        }
    }
}
