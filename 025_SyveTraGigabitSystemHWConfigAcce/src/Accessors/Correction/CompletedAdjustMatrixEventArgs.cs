/*
 * Event data reporting a success flag together with two lists of WriteCoefficientInfo, a main list
 * and a reference list, all fixed by the constructor and exposed without setters.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class CompletedAdjustMatrixEventArgs : EventArgs
    {
        private bool _result;
        private List<WriteCoefficientInfo> _coefsInfoList;
        private List<WriteCoefficientInfo>  _refCoefsInfoList;
        
        public bool Result
        {
            get { return _result; }
        }

        public List<WriteCoefficientInfo> CoefsInfoList
        {
            get { return _coefsInfoList; }
        }

        public List<WriteCoefficientInfo> RefCoefsInfoList
        {
            get { return _refCoefsInfoList; }
        }
        
        /// <summary>
        /// The lists are stored by reference, not copied, so later changes made by the sender or by
        /// handlers show through the properties; null lists are accepted as well.
        /// </summary>
        public CompletedAdjustMatrixEventArgs(bool result,
            List<WriteCoefficientInfo> coefsInfoList,List<WriteCoefficientInfo> refCoefsInfoList)
        {
            _result = result;
            _coefsInfoList = coefsInfoList;
            _refCoefsInfoList = refCoefsInfoList;
        }
    }
}
