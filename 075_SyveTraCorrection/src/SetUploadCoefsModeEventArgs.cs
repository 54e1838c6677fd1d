namespace SyveTra.Correction
{
    using System;
    using SyveTra.CorrectionProtocol;
    
    /// <summary>
    /// ModeType starts at 0. Any int is accepted here, because the setter does no range check.
    /// </summary>
    public class SetUploadCoefsModeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// modeType
        /// </summary>
        private Int32 _modeType = 0;
        /// <summary>
        /// modeType
        /// </summary>
        public int ModeType
        {
            get { return _modeType; }
            set { _modeType = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetUploadCoefsModeEventArgs"/> class.
        /// </summary>
        public SetUploadCoefsModeEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        {
        }
    }
}
