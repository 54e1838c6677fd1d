using System;
using System.Collections.Generic;

using Nova.SampleFrameWork.Utilities.PrimitiveTypeOperation;

namespace Nova.DMLayer.Object.ChipCommonData
{
    /// <summary>
    /// 芯片增益信息
    /// </summary>
    public class ChipGainInfo
    {

        /// <summary>
        /// 增益总步数
        /// </summary>
        public int TotalStep;
        /// <summary>
        /// 增益最大值
        /// </summary>
        public int Max;
        /// <summary>
        /// 增益最小值
        /// </summary>
        public int Min;

        /// <summary>
        /// 增益R通道的寄存器索引
        /// </summary>
        public int RGainRegIndex;
        /// <summary>
        /// 增益G通道的寄存器索引
        /// </summary>
        public int GGainRegIndex;
        /// <summary>
        /// 增益B通道的寄存器索引
        /// </summary>
        public int BGainRegIndex;

        /// <summary>
        /// 控制R通道增益的标志位
        /// </summary>
        public int RGainRGBFlag = 0;
        /// <summary>
        /// 控制G通道增益的标志位
        /// </summary>
        public int GGainRGBFlag = 0;
        /// <summary>
        /// 控制B通道增益的标志位
        /// </summary>
        public int BGainRGBFlag = 0;

        /// <summary>
        /// R通道增益开始的位数
        /// </summary>
        public byte GainStartBit;
        /// <summary>
        /// R通道增益结束的位数
        /// </summary>
        public byte GainEndBit;

        /// <summary>
        /// 步数对应的百分比与寄存器值的映射
        /// </summary>
        public Dictionary<int, string> StepPercentValueMap = new Dictionary<int, string>();
    }


    /// <summary>
    /// 步数对应的百分比与寄存器值的映射
    /// </summary>
    public class StepPercentValueMap
    {
        /// <summary>
        /// Same shape as RegistorGainMapping. ChipGainInfo.StepPercentValueMap has the same name
        /// but is a Dictionary&lt;int, string&gt; and does not use this type.
        /// </summary>
        public float CurrentGain;
        public int RegistorValue;
    }

}
