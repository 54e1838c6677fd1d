using Nova.SampleFrameWork.JsParser.JsParser;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 获取Gamma表的相关参数
    /// </summary>
    public class GammaTableParam
    {
        /// <summary>
        /// 当前Gamma模式
        /// Original,
        /// XBit,
        /// FullLowGray,
        /// FullLowGrayToProCompatible,
        /// Reserve
        /// </summary>
        public int GammaMode { get; set; }

        /// <summary>
        /// 强补开关状态
        /// OFF,
        /// None,
        /// LumDecay,
        /// LargeDataWidth
        /// </summary>
        public int Strength { get; set; }

        /// <summary>
        /// 视频源位深
        /// 8,
        /// 10,
        /// 12
        /// </summary>
        public int InputMode { get; set; }

        /// <summary>
        /// 数据通路位深
        /// </summary>
        public int CellScale { get; set; }

        /// <summary>
        /// 显示的灰度级
        /// </summary>
        public int GrayScale { get; set; }

        /// <summary>
        /// 一行时钟数内的组包幅数
        /// </summary>
        public int NGroupNum { get; set; }

        /// <summary>
        /// 一行时钟数内的可用字节数（每幅数据32Bit，每个字节取前10位，后两位不用，
        /// 因甲方回收IC输出的数据只有前10位）
        /// </summary>
        public int NWidthTotal { get; set; }

        /// <summary>
        /// Gamma算法中
        /// 视频源位深(类型）
        /// </summary>
        public int Bit { get; set; }

        /// <summary>
        /// GAMMA参数
        /// </summary>
        public double Gamma { get; set; }

        /// <summary>
        /// 亮度衰减系数
        /// </summary>
        public double LumRatio { get; set; }

        /// <summary>
        /// 低灰斜率系数
        /// </summary>
        public double LowGraySet { get; set; }

        /// <summary>
        /// GetGammaTableParam sets this from the source depth (1, 0.25 or 0.0625).
        /// ConvertToGammaTableParam sets it from its slope argument, which defaults to 1.0. None of
        /// the table-building methods in Gamma read it; it is only carried along.
        /// </summary>
        public double Slope { get; set; }

        /// <summary>
        /// 增益
        /// </summary>
        public double Gain { get; set; }

        /// <summary>
        /// 修正位宽
        /// </summary>
        public double FixLength { get; set; }

        /// <summary>
        /// 低有效开关
        /// </summary>
        public bool LowEffect { get; set; }

        /// <summary>
        /// X-Bit开关
        /// </summary>
        public bool IsXBit { get; set; }

        /// <summary>
        /// 芯片寄存器组包数据
        /// </summary>
        public Nova.DMLayer.Object.RegValue.RegValueGroup[] ChipRegisterGroups { get; set; }




        /// <summary>
        /// 单Vs内的刷新数
        /// </summary>
        public double GammaStep { get; set; }

        /// <summary>
        /// gamma的最大值
        /// </summary>
        public uint MaxGammaValue { get; set; }
        /// <summary>
        /// gamma算法模式
        /// </summary>
        public int GammaAlgorithmMode { get; set; }
        /// <summary>
        /// 低灰补偿值
        /// </summary>
        public int GammaStartValue { get; set; }
    }
}
