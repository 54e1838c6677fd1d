using System;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 智能设置过程中的临时数据：带载区域的宽、高（像素）
    /// </summary>
    [Serializable]
    public class TempParameterData
    {
        /// <summary>
        /// 带载宽度（模组像素列数×模组列数）
        /// </summary>
        public int ControlWidth { get; set; }

        /// <summary>
        /// 带载高度（模组像素行数×模组行数）
        /// </summary>
        public int ControlHeight { get; set; }

        /// <summary>
        /// 复制一份
        /// </summary>
        public TempParameterData GetClone()
        {
            return (TempParameterData)MemberwiseClone();
        }
    }
}
