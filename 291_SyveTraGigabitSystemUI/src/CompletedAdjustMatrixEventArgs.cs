/*
 * Carries the outcome of a matrix adjustment to event handlers: a success flag plus two
 * coefficient-info lists, one for computed and one for reference coefficients. The constructor
 * sets all three once, and the getter-only properties expose them.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public class CompletedAdjustMatrixEventArgs :EventArgs
    {
        /// <summary>
        /// 校正结果
        /// </summary>
        private bool _result;
        public bool Result
        {
            get { return _result; }
        }
        /// <summary>
        /// 校正系数信息集合
        /// </summary>
        private List<WriteCoefficientInfo> _coefsInfoList;
        /// <summary>
        /// Getter-only only stops the list itself being replaced; handlers can still add, remove or
        /// change its items.
        /// </summary>
        public List<WriteCoefficientInfo> CoefsInfoList
        {
            get { return _coefsInfoList; }
        }
        /// <summary>
        /// 参考系数信息集合
        /// </summary>
        private List<WriteCoefficientInfo> _refCoefsInfoList;
        public List<WriteCoefficientInfo> RefCoefsInfoList
        {
            get { return _refCoefsInfoList; }
        }
        /// <summary>
        /// 带参构造函数
        /// </summary>
        public CompletedAdjustMatrixEventArgs(bool result, List<WriteCoefficientInfo> coefsInfoList, List<WriteCoefficientInfo> refCoefsInfoList)
        {
            _result = result;
            // Lists are kept as passed, not copied, so later changes by the sender show here; null
            // is accepted without a check and returned as null.
            _coefsInfoList = coefsInfoList;
            _refCoefsInfoList = refCoefsInfoList;
        }
    }
}
