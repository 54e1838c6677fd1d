/*
 * Delivers a finished coefficient read to handlers. The read error code and the manually adjusted
 * coefficient list are fixed at construction, while the low-gray list and the coefficient type are
 * settable properties.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 读取系数完成后引发的事件关联的事件数据类。
    /// </summary>
    public class CompletedCoefsEventArgs : EventArgs
    {
        private ReadCoefsError _result;
        private List<WriteCoefficientInfo> _coefsInfoList = null; //人工调校系数
        /// <summary>
        /// 读系数的操作结果属性。
        /// </summary>
        public ReadCoefsError Result
        {
            get { return _result; }
        }

        /// <summary>
        /// 得到的系数信息属性。
        /// </summary>
        public List<WriteCoefficientInfo> CoefsInfoList
        {
            get { return _coefsInfoList; }
        }
        //低灰信息并不是必须的
        public List<WriteCoefficientInfo> LowLumCoefsInfoList { get; set; } //低灰系数

        /// <summary>
        /// 需要读取的系数类型
        /// </summary>
        public CoefType CoefType { get; set; }

        /// <summary>
        /// 初始化 <see cref="CompletedCoefsEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="result">读取系数的结果。</param>
        /// <param name="coefsInfoList">加载的系数信息。</param>
        public CompletedCoefsEventArgs(ReadCoefsError result, List<WriteCoefficientInfo> coefsInfoList, List<WriteCoefficientInfo> lowlumcoefsInfoList)
        {
            _result = result;
            _coefsInfoList = coefsInfoList;
            // The low-gray list goes through its public setter, so a handler may later replace it.
            // CoefType is not set here and keeps its type's default until someone assigns it.
            LowLumCoefsInfoList = lowlumcoefsInfoList;
        }
    }
}
