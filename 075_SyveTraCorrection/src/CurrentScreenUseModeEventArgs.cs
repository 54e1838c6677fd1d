/*
 * Reports the screen's current operation mode in a correction event, stored in a private field
 * that one property reads and writes directly.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    public class CurrentScreenUseModeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// This field has no initializer, so it starts at the zero value of ScreenOperationMode
        /// until UseMode is set.
        /// </summary>
        private ScreenOperationMode _mode;
        public ScreenOperationMode UseMode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CurrentScreenUseModeEventArgs"/> class.
        /// </summary>
        public CurrentScreenUseModeEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }
    }
}
