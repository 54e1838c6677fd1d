/*
 * Event data for the end of a coefficient readback: a ReadCoefsError result, the read coefficient
 * list, a separate low-grey coefficient list and a settable coefficient type.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// 回读系数完成事件的参数
    /// </summary>
    public class CompletedCoefsEventArgs : System.EventArgs
    {
        /// <summary>
        /// 返回批量回读系数完成后的结果
        /// </summary>
        public ReadCoefsError Result
        {
            get { return _result; }
        }
        /// <summary>
        /// 返回回读到的数据集合
        /// </summary>
        public List<WriteCoefficientInfo> CoefsInfoList
        {
            get { return _coefsInfoList; }
        }
        /// <summary>
        /// 返回回读到的数据集合  低灰校正系数
        /// </summary>
        public List<WriteCoefficientInfo> LowLumCoefsInfoList { get; set; }
        /// <summary>
        /// 系数类型
        /// </summary>
        public CoefType CoefType { get; set; }
        /// <summary>
        /// Result and CoefsInfoList are read-only after construction, unlike LowLumCoefsInfoList,
        /// which any handler can replace.
        /// </summary>
        private ReadCoefsError _result;
        private List<WriteCoefficientInfo> _coefsInfoList = null;

        /// <summary>
        /// List references are stored unchanged; CoefType is not set here, so it keeps its enum
        /// default until assigned after construction.
        /// </summary>
        public CompletedCoefsEventArgs(
            ReadCoefsError result,
            List<WriteCoefficientInfo> coefsInfoList,
            List<WriteCoefficientInfo> lowlumcoefsInfoList
            )
        {
            _result = result;
            _coefsInfoList = coefsInfoList;
            LowLumCoefsInfoList = lowlumcoefsInfoList;
        }
    }
}
