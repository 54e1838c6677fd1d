using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The coefficients that the correction pages hand on to each other: the colour manager
    /// publishes the adjusted coefficients, and the save and upload pages take them (with the
    /// areas selected) as their destination list.
    /// </summary>
    public static class UC_CoefMananger
    {
        private static List<WriteCoefficientInfo> _coefficientInfoList = new List<WriteCoefficientInfo>();

        /// <summary>
        /// 调整后的系数列表
        /// </summary>
        public static List<WriteCoefficientInfo> CoefficientInfoList
        {
            get { return _coefficientInfoList; }
            set { _coefficientInfoList = value; }
        }

        /// <summary>
        /// 要保存或发送的系数列表：即调整后的系数列表
        /// </summary>
        public static List<WriteCoefficientInfo> DestCoefficientInfoList
        {
            get { return _coefficientInfoList; }
            set { _coefficientInfoList = value; }
        }

        /// <summary>
        /// 当前选择的区域
        /// </summary>
        public static List<ScanBoardSelectedAreaInfo> CurSelAreaInfoList { get; set; }
    }
}
