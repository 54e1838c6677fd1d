using System;
using System.Collections.Generic;
using Monitor.HWAccesser.Common.SmartBright;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 自动调亮设置：环境亮度到屏体亮度的映射、计算方式、使用的光探头和探头失效时的亮度。
    /// </summary>
    [Serializable]
    public class AutoBrightExtendData : ICopy, ICloneable
    {
        /// <summary>
        /// 环境亮度与屏体亮度的映射表
        /// </summary>
        public List<DisplayAutoBrightMapping> AutoBrightMappingList { get; set; }

        /// <summary>
        /// 自动亮度的计算方式
        /// </summary>
        public AutoBrightCalcType CalcType { get; set; }

        /// <summary>
        /// 使用的光探头
        /// </summary>
        public List<PeripheralsLocation> UseLightSensorList { get; set; }

        /// <summary>
        /// 光探头失效设置
        /// </summary>
        public OpticalProbeFailureInfo OpticalFailureInfo { get; set; }

        /// <summary>
        /// 写入硬件的自动亮度数据
        /// </summary>
        public SetBrightData SetBrightData { get; set; }

        /// <summary>
        /// Lists and entries are copied, so the target shares no entry with this object; a null
        /// member stays null.
        /// </summary>
        public bool CopyTo(object obj)
        {
            AutoBrightExtendData dest = obj as AutoBrightExtendData;
            if (dest == null)
            {
                return false;
            }
            dest.CalcType = this.CalcType;
            if (this.AutoBrightMappingList == null)
            {
                dest.AutoBrightMappingList = null;
            }
            else
            {
                dest.AutoBrightMappingList = new List<DisplayAutoBrightMapping>();
                foreach (DisplayAutoBrightMapping mapping in this.AutoBrightMappingList)
                {
                    dest.AutoBrightMappingList.Add(mapping == null ? null : (DisplayAutoBrightMapping)mapping.Clone());
                }
            }
            if (this.UseLightSensorList == null)
            {
                dest.UseLightSensorList = null;
            }
            else
            {
                dest.UseLightSensorList = new List<PeripheralsLocation>();
                foreach (PeripheralsLocation sensor in this.UseLightSensorList)
                {
                    dest.UseLightSensorList.Add(sensor == null ? null : (PeripheralsLocation)sensor.Clone());
                }
            }
            dest.OpticalFailureInfo = this.OpticalFailureInfo == null ? null : (OpticalProbeFailureInfo)this.OpticalFailureInfo.Clone();
            dest.SetBrightData = this.SetBrightData == null ? null : (SetBrightData)this.SetBrightData.Clone();
            return true;
        }

        public object Clone()
        {
            AutoBrightExtendData newObj = new AutoBrightExtendData();
            if (!this.CopyTo(newObj))
            {
                return null;
            }
            return newObj;
        }
    }
}
