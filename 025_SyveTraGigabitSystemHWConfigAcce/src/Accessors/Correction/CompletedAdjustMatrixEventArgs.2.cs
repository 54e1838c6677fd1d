/*
 * Event data raised when a matrix adjustment of correction coefficients finishes: a success flag,
 * the adjusted coefficient list and the reference screen's coefficient list.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class CompletedAdjustMatrixEventArgs : System.EventArgs
    {
        /// <summary>
        /// 返回批量回读系数完成后的结果
        /// </summary>
        public bool Result
        {
            get { return _result; }
        }
        /// <summary>
        ///调整矩阵后的校正系数集合
        /// </summary>
        public List<WriteCoefficientInfo> CoefsInfoList
        {
            get { return _coefsInfoList; }
        }
        /// <summary>
        /// 参考显示屏的校正系数集合
        /// </summary>
        public List<WriteCoefficientInfo> RefCoefsInfoList
        {
            get { return _refCoefsInfoList; }
        }
        private bool _result;
        private List<WriteCoefficientInfo> _coefsInfoList = null;
        private List<WriteCoefficientInfo> _refCoefsInfoList = null;
        /// <summary>
        /// Both list references are stored as given, without copying or null checks, so subscribers
        /// may receive null or see later changes made through the caller's lists.
        /// </summary>
        public CompletedAdjustMatrixEventArgs(bool result, List<WriteCoefficientInfo> coefsInfoList
            , List<WriteCoefficientInfo> refCoefsInfoList)
        {
            _result = result;
            _coefsInfoList = coefsInfoList;
            _refCoefsInfoList = refCoefsInfoList;
        }
    }
}
