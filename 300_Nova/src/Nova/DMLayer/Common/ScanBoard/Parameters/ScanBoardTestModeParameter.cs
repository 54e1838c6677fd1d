using System;

namespace Nova.DMLayer.Common.ScanBoard.Parameters
{
    /// <summary>
    /// 接收卡测试模式参数枚举
    /// </summary>
    [Serializable]
    public enum ScanBoardTestModeParameter
    {
        /// <summary>
        /// 保留无效值1
        /// </summary>
        Reserved1_Mode = 0x00,
        /// <summary>
        /// 保留无效值2（原看点阵模式，强制开启LOGO）
        /// </summary>
        Reserved2_Mode = 0x01,
        /// <summary>
        /// 恒R
        /// </summary>
        Red_Mode = 0x02,
        /// <summary>
        /// 恒G
        /// </summary>
        Green_Mode = 0x03,
        /// <summary>
        /// 恒B
        /// </summary>
        Blue_Mode = 0x04,
        /// <summary>
        /// 恒(RGB=255) 原为恒W，实际为恒R
        /// </summary>
        White_Mode = 0x05,
        /// <summary>
        /// 横条纹（无效值）
        /// </summary>
        HorizonLine_Mode = 0x06,
        /// <summary>
        /// 竖条纹（无效值）
        /// </summary>
        VerticalLine_Mode = 0x07,
        /// <summary>
        /// 斜条纹（无效值）
        /// </summary>
        InclineLine_Mode = 0x08,
        /// <summary>
        /// 灰度递增（无效值）
        /// </summary>
        GrayIncrease_Mode = 0x09,
        /// <summary>
        /// 老化渐变：强制开启LOGO
        /// </summary>
        Age_Mode = 0x0A,
        /// <summary>
        /// 打开测试模式后,系统将不受发送侧控制
        /// </summary>
        HardwareScreen_Mode = 0x0B,
        /// <summary>
        /// 强制LOGO,只有在测试模式下才生效
        /// </summary>
        LogoTest = 0x10,
        /// <summary>
        /// 冻结参数
        /// </summary>
        ParaFreeze = 0x20,
        /// <summary>
        /// 冻结手动设置
        /// </summary>
        OEFreeze = 0x40,
        /// <summary>
        /// 工作模式 (no test pattern), as 354 names it. The tree gives it no code; it is written
        /// as one byte, so it takes the next free code.
        /// </summary>
        Normal = 0x0C,
        WorkMode = Normal,
        /// <summary>
        /// Multi-mode display capture, which the scan-board accessor (211) sets for irregular
        /// cabinets. PLACEHOLDER: the tree gives no code; 0x0D is the next free one.
        /// </summary>
        MultiModeDisplayCapture = 0x0D
    }
}
