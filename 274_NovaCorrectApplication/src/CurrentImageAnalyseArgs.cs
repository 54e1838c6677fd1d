/*
 * Event data for an analysis of the current image. The step parameters and an error code are fixed
 * at construction. CorrectAnalysErrType stays writable so handlers can set the self-check outcome.
 */
using System;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 当前图像分析
    /// </summary>
    public class CurrentImageAnalyseArgs : EventArgs
    {

        private uint _errType;

        /// <summary>
        /// 错误类型
        /// </summary>
        public uint ErrType
        {
            get { return _errType; }
        }

        private StepParamValue _stepParamValue;

        /// <summary>
        /// 步骤参数
        /// </summary>
        public StepParamValue StepParamValue
        {
            get { return _stepParamValue; }
        }

        /// <summary>
        /// Starts as SelfCancel and the constructor does not touch it. A handler that never assigns
        /// it leaves the outcome at cancel.
        /// </summary>
        private CorrectSelfType _correctAnalysErrType = CorrectSelfType.SelfCancel;

        /// <summary>
        /// 校正自检错误类型
        /// </summary>
        public CorrectSelfType CorrectAnalysErrType
        {
            get { return _correctAnalysErrType; }
            set { _correctAnalysErrType = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="stepParamValue">用于参数</param>
        /// <param name="errType">错误码</param>
        public CurrentImageAnalyseArgs(StepParamValue stepParamValue, uint errType)
        {
            _stepParamValue = stepParamValue;
            _errType = errType;
        }
    }
}
