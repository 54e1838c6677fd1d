using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 更新校正系数的参数
    /// </summary>
    public class UpdateCoefParams
    {
        /// <summary>
        /// 控制器通讯端口
        /// </summary>
        public string CommPort { get; set; }
        /// <summary>
        /// led屏信息类
        /// </summary>
        public ILEDDisplayInfo LedInfo { get; set; }
        /// <summary>
        /// 亮度参数集合
        /// </summary>
        public List<WriteCoefficientInfo> WriteCoefInfo { get; set; }
    }
}
