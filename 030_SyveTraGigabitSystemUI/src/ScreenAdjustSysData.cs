using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Marked serializable so saved profiles round-trip; renaming public members changes the stored
    /// form.
    /// </summary>
    [System.Serializable]
    public class ScreenAdjustSysData
    {
        /// <summary>
        /// 显示调节配置文件的列表。
        /// </summary>
        public List<ConfigFileInfo> DisplayInfoList = new List<ConfigFileInfo>();
    }
    /// <summary>
    /// 每一个配置文件保存的信息。
    /// </summary>
    [System.Serializable]
    public class ConfigFileInfo
    {
        /// <summary>
        /// gamma校正调节类型。
        /// </summary>
        public GammaAdjustmentType GammaAdjustType = GammaAdjustmentType.FixeledValue;

        /// <summary>
        /// 色温校正调节类型。
        /// </summary>
        public ColorTempAdjustmentType ColorTempAdjustType = ColorTempAdjustmentType.CustomValue;

        /// <summary>
        /// 色温亮度信息。
        /// </summary>
        public ColorTempBrightInfo CorTempBrightInfo = new ColorTempBrightInfo();

        /// <summary>
        /// 已经选择的色温值。
        /// </summary>
        public string SelectedColorTempValue = "";

        /// <summary>
        /// 已经选择的色域值。
        /// </summary>
        public string SelectedColorGamutValue { get; set; } = "";

        /// <summary>
        /// 配置文件保存的gamma值。
        /// </summary>
        public byte GammaValue = 28;

        /// <summary>
        /// 配置文件保存的增强gamma值。
        /// </summary>
        public float Max2053Gamma = 100;

        /// <summary>
        /// 红色gamma表数据。
        /// </summary>
        public byte[] GammaTable = null;
        /// <summary>
        /// 绿色gamma表数据。
        /// </summary>
        public byte[] GreenGammaTable = null;
        /// <summary>
        /// 蓝色gamma表数据。
        /// </summary>
        public byte[] BlueGammaTable = null;

        /// <summary>
        /// 增益是否同步。
        /// </summary>
        public bool GainIsSynchronous = true;

        /// <summary>
        /// 亮度是否同步。
        /// </summary>
        public bool BrightIsSynchronous = true;

        /// <summary>
        /// 是否对比度增强。
        /// </summary>
        public bool IsContrastStrength = false;


        /// <summary>
        /// Resets every colour brightness and gain to 255 and overall brightness to 100, replacing
        /// whatever defaults ColorTempBrightInfo's own constructor set.
        /// </summary>
        public ConfigFileInfo()
        {
            CorTempBrightInfo.BlueBright = 255;
            CorTempBrightInfo.BlueGain = 255;
            CorTempBrightInfo.BrightValue = 100;
            CorTempBrightInfo.RedBright = 255;
            CorTempBrightInfo.RedGain = 255;
            CorTempBrightInfo.GreenBright = 255;
            CorTempBrightInfo.GreenGain = 255;
        }
    }
}
