using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// 更新系数中数据信息
    /// </summary>
    public class UpdateCoefParams
    {
        /// <summary>
        /// 通信串口
        /// </summary>
        public string CommPort { get; set; }
        /// <summary>
        /// 显示屏信息
        /// </summary>
        public ILEDDisplayInfo LedInfo { get; set; }
        /// <summary>
        /// 系数信息
        /// </summary>
        public List<WriteCoefficientInfo> WriteCoefInfo { get; set; }
    }
}
