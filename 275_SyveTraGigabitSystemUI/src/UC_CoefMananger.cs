using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系数管理页之间共享的系数与选区：颜色管理/区域调整写入，上传与保存页读取。
    /// </summary>
    public class UC_CoefMananger
    {
        /// <summary>
        /// 颜色管理页生成的、待下发的区域系数
        /// </summary>
        public static List<WriteCoefficientInfo> CoefficientInfoList = new List<WriteCoefficientInfo>();

        /// <summary>
        /// 调整后的目标区域系数（上传与保存用）
        /// </summary>
        public static List<WriteCoefficientInfo> DestCoefficientInfoList = new List<WriteCoefficientInfo>();

        /// <summary>
        /// 当前选中的扫描板区域
        /// </summary>
        public static List<ScanBoardSelectedAreaInfo> CurSelAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
    }
}
