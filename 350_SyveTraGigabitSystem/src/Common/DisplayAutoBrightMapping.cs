using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 自动调亮映射：一个环境亮度对应的屏体亮度。
    /// </summary>
    [Serializable]
    public class DisplayAutoBrightMapping : ICopy, ICloneable
    {
        /// <summary>
        /// 环境亮度
        /// </summary>
        public int EnvironmentBright { get; set; }

        /// <summary>
        /// 屏体亮度
        /// </summary>
        public int DisplayBright { get; set; }

        public bool CopyTo(object obj)
        {
            DisplayAutoBrightMapping dest = obj as DisplayAutoBrightMapping;
            if (dest == null)
            {
                return false;
            }
            dest.EnvironmentBright = this.EnvironmentBright;
            dest.DisplayBright = this.DisplayBright;
            return true;
        }

        public object Clone()
        {
            DisplayAutoBrightMapping newObj = new DisplayAutoBrightMapping();
            if (!this.CopyTo(newObj))
            {
                return null;
            }
            return newObj;
        }
    }
}
