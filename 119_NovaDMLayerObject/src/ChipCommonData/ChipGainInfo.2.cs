using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.ChipCommonData
{
    /// <summary>
    /// 芯片组件Gain配置的数据
    /// </summary>
   public class ChipGainInfo
    {
       /// <summary>
       /// 可设置的Gain总数
       /// </summary> 
       public int TotalStep;
       /// <summary>
       /// 前端芯片光机Gain配置最大值
       /// </summary>
       public int Max;
       /// <summary>
       /// 前端芯片光机Gain配置最小值
       /// </summary>
       public int Min;    
       /// <summary>
       /// R Gain的配置位置
       /// </summary>
       public int RGainRegIndex ;
       /// <summary>
       /// G Gain的配置位置
       /// </summary>
       public int GGainRegIndex ;
       /// <summary>
       /// B Gain的配置位置
       /// </summary> 
       public int BGainRegIndex ;
       /// <summary>
       /// R Gain的配置标志  （若为独立固件， RGainRGBFlag 和 BGainRGBFlag 必须相同. 否则只保存一个值,非独立固件，R Gain值表明是否是特殊设置）
       /// </summary>
       public int RGainRGBFlag = 0;
       /// <summary>
       /// G Gain的配置标志
       /// </summary>
       public int GGainRGBFlag = 0;
       /// <summary>
       /// B Gain的配置标志（若为独立固件， RGainRGBFlag 和 BGainRGBFlag 必须相同. 否则只保存一个值,非独立固件，R Gain值表明是否是特殊设置）
       /// </summary> 
       public int BGainRGBFlag = 0;
       /// <summary>
       /// Gain设置起始位
       /// </summary>
       public byte GainStartBit;
       /// <summary>
       /// Gain设置结束位
       /// </summary>
       public byte GainEndBit;
       /// <summary>
       /// 配置等级与白场的映射关系
       /// </summary>
       public Dictionary<int, string> StepPercentValueMap = new Dictionary<int, string>();
    }
}
