/*
 * Holds three independent check switches. The public-curve check is off by default; the NMSE and
 * luminance checks are on by default.
 */
namespace Nova.Correct.Application
{
    /// <summary>
    /// 箱体目标亮度配置信息
    /// </summary>
    public class CabinetJudgingInformation
    {
        private bool _isCheckCurveUsePublic = false;

        private bool _isCheckNMSE = true;

        private bool _isCheckLum = true;


        /// <summary>
        /// Each property reads and writes its field directly, so changing a switch has no other
        /// effect inside this class.
        /// </summary>
        public bool IsCheckCurveUsePublic
        {
            get { return _isCheckCurveUsePublic; }
            set { _isCheckCurveUsePublic = value; }
        }

        public bool IsCheckNMSE
        {
            get { return _isCheckNMSE; }
            set { _isCheckNMSE = value; }
        }

        public bool IsCheckLum
        {
            get { return _isCheckLum; }
            set { _isCheckLum = value; }
        }
    }
}
