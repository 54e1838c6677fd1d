/*
 * Hands a finished brightness-coefficient read to handlers as a success flag plus two lists of
 * write-coefficient info, the coefficients read and a reference set. All are supplied once through
 * the constructor and exposed without setters.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 读取调亮度系数完成后引发的事件关联的事件数据类。
    /// </summary>
    public class CompletedAdjustMatrixEventArgs : EventArgs
    {
        private bool _result;
        /// <summary>
        /// Both lists are kept as the same references the caller passed, not copies. Either stays
        /// null when null is passed, so handlers should check before iterating.
        /// </summary>
        private List<WriteCoefficientInfo> _coefsInfoList = null;
        private List<WriteCoefficientInfo> _refCoefsInfoList = null;
        /// <summary>
        /// 读系数的操作结果属性。
        /// </summary>
        public bool Result
        {
            get { return _result; }
        }

        /// <summary>
        /// 得到的系数信息属性
        /// </summary>
        public List<WriteCoefficientInfo> CoefsInfoList
        {
            get { return _coefsInfoList; }
        }

        /// <summary>
        /// 得到的系数参考信息属性。
        /// </summary>
        public List<WriteCoefficientInfo> RefCoefsInfoList
        {
            get { return _refCoefsInfoList; }
        }

        /// <summary>
        /// 初始化 <see cref="CompletedAdjustMatrixEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="result">读取系数的结果。</param>
        /// <param name="coefsInfoList">加载的系数信息。</param>
        public CompletedAdjustMatrixEventArgs(bool result, List<WriteCoefficientInfo> coefsInfoList, List<WriteCoefficientInfo> refCoefsInfoList)
        {
            _result = result;
            _coefsInfoList = coefsInfoList;
            _refCoefsInfoList = refCoefsInfoList;
        }
    }
}
