/*
 * Carries the details of a point-detection failure to the layer above: the step that failed, the
 * ACK reception result, the serial communication result, the package result of a standard ACK
 * frame, and another error cause. All five values come from the constructor. The first four can be
 * changed later through their setters, while the other-error cause stays read-only.
 */
namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 点检异常发生时，通知上层的参数
    /// </summary>
    public class DetectErrResultNotify
    {
        #region < private property >
        /// <summary>
        /// 出错时的步骤
        /// </summary>
        private ErrorStep _curErrorStep = ErrorStep.None;
        /// <summary>
        /// 应答帧数据接收结果
        /// </summary>
        private SyveTra.GigabitSystem.Common.AckResults _ackRes = SyveTra.GigabitSystem.Common.AckResults.ACK_OK;
        /// <summary>
        /// 采用串口通信时接收数据结果
        /// </summary>
        private Nova.IO.Port.CommResults _commRes = Nova.IO.Port.CommResults.Timeout;
        /// <summary>
        /// 发送带ACK的标准数据帧的包操作结果
        /// </summary>
        private Nova.Message.Common.PackageResults _packageRes = Nova.Message.Common.PackageResults.ok;

        /// <summary>
        /// 出错时的异常原因
        /// </summary>
        private OtherDetectErr _otherDTErr = OtherDetectErr.None;
        #endregion

        #region < public property >
        /// <summary>
        /// Identifies the step that was running when the error happened, so a reader knows which of
        /// the result fields below apply.
        /// </summary>
        public ErrorStep CurErrorStep
        {
            get { return _curErrorStep; }
            set { _curErrorStep = value; }
        }

        public SyveTra.GigabitSystem.Common.AckResults AckRes
        {
            get { return _ackRes; }
            set { _ackRes = value; }
        }

        public Nova.IO.Port.CommResults CommRes
        {
            get { return _commRes; }
            set { _commRes = value; }
        }
        /// <summary>
        /// The property keeps its lowercase name, and callers must use that exact spelling.
        /// </summary>
        public Nova.Message.Common.PackageResults packageRes
        {
            get { return _packageRes; }
            set { _packageRes = value; }
        }

        /// <summary>
        /// Has no setter, so only the constructor can set the other-error cause.
        /// </summary>
        public OtherDetectErr OtherDTErr
        {
            get { return _otherDTErr; }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="curErrorStep">出错时的步骤</param>
        /// <param name="ackRes">应答帧数据接收结果</param>
        /// <param name="commRes">采用串口通信时接收数据结果</param>
        /// <param name="packageRes">发送带ACK的标准数据帧的包操作结果</param>
        public DetectErrResultNotify(ErrorStep curErrorStep,
               SyveTra.GigabitSystem.Common.AckResults ackRes,
               Nova.IO.Port.CommResults commRes,
               Nova.Message.Common.PackageResults packageRes,
               OtherDetectErr otherDTErr)
        {
            // Stores each argument unchanged. Enum values are not checked, so any value of each
            // enum type is accepted.
            _curErrorStep = curErrorStep;
            _ackRes = ackRes;
            _commRes = commRes;
            _packageRes = packageRes;
            _otherDTErr = otherDTErr;
        }//end constructed function public DetectErrResultNotify(ErrorStep curErrorStep,
    }
}
