using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 光探头失效设置：启用时，探头失效后屏体使用给定的亮度。
    /// </summary>
    [Serializable]
    public class OpticalProbeFailureInfo : ICopy, ICloneable
    {
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsEnable { get; set; }

        /// <summary>
        /// 探头失效时的亮度
        /// </summary>
        public int BrightnessValue { get; set; }

        public bool CopyTo(object obj)
        {
            OpticalProbeFailureInfo dest = obj as OpticalProbeFailureInfo;
            if (dest == null)
            {
                return false;
            }
            dest.IsEnable = this.IsEnable;
            dest.BrightnessValue = this.BrightnessValue;
            return true;
        }

        public object Clone()
        {
            OpticalProbeFailureInfo newObj = new OpticalProbeFailureInfo();
            if (!this.CopyTo(newObj))
            {
                return null;
            }
            return newObj;
        }
    }
}
