/*
 * Carries the screen operation mode to set, with Normal as the default, on a correction event.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    public class SetCurrentScreenUseModeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// This field starts as Normal, while CurrentScreenUseModeEventArgs leaves its mode at the
        /// enum's zero value, so the two can differ when neither is set.
        /// </summary>
        private ScreenOperationMode _screenOperationMode = ScreenOperationMode.Normal;
        public ScreenOperationMode ScreenOperationModeValue
        {
            get { return _screenOperationMode; }
            set { _screenOperationMode = value; }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SetCurrentScreenUseModeEventArgs"/> class.
        /// </summary>
        public SetCurrentScreenUseModeEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }
    }
}
