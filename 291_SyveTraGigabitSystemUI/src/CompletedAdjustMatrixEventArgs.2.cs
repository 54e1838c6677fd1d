/*
 * Carries the outcome of a matrix adjustment to event handlers: a success flag and two coefficient
 * lists, set once in the constructor and exposed through getter-only properties.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public class CompletedAdjustMatrixEventArgs : EventArgs
    {
        private bool _result;
        public bool Result { get { return _result; } }
        private List<WriteCoefficientInfo> _coefsInfoList = null;
        public List<WriteCoefficientInfo> CoefsInfoList { get { return _coefsInfoList; } }
        
        private List<WriteCoefficientInfo> _refCoefsInfoList = null;
        public List<WriteCoefficientInfo> RefCoefsInfoList { get { return _refCoefsInfoList; } }
               
        /// <summary>
        /// The lists are stored by reference, not copied, so later changes by the raiser show
        /// through; null arguments stay null.
        /// </summary>
        public CompletedAdjustMatrixEventArgs(bool result ,List<WriteCoefficientInfo> coefsInfoList,List<WriteCoefficientInfo> refCoefsInfoList)
        {
            _result = result;
            _coefsInfoList = coefsInfoList;
            _refCoefsInfoList = refCoefsInfoList;
        }
    }


}
