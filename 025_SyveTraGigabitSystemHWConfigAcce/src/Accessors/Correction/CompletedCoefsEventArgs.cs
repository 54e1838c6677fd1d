/*
 * Event data pairing a ReadCoefsError result with a coefficient list, both fixed at construction,
 * plus a low-luminance list and a CoefType that stay settable afterward.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class CompletedCoefsEventArgs : EventArgs
    {
        private ReadCoefsError _result;
        private List<WriteCoefficientInfo> _coefsInfoList;

        public ReadCoefsError Result
        {
            get { return _result; }
        }

        public List<WriteCoefficientInfo> CoefsInfoList
        {
            get { return _coefsInfoList; }
        }

        public List<WriteCoefficientInfo> LowLumCoefsInfoList { get; set; }

        /// <summary>
        /// 修正系数类型
        /// </summary>
        public CoefType CoefType { get; set; }

        /// <summary>
        /// CoefType is not a constructor argument, so it keeps its enum default until a caller
        /// assigns it after construction.
        /// </summary>
        public CompletedCoefsEventArgs(ReadCoefsError result, List<WriteCoefficientInfo> coefsInfoList, List<WriteCoefficientInfo> lowlumcoefsInfoList)
        {
            _result = result;
            _coefsInfoList = coefsInfoList;
            LowLumCoefsInfoList = lowlumcoefsInfoList;
        }
    }
}
