/*
 * Carries the hardware display parameters to apply, held in a HWDisplayParameterTemp object, on a
 * correction event.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    public class SetHWDisplayScreenEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// This is null until HWParameter is set, so code that reads it must handle a missing
        /// value.
        /// </summary>
        private HWDisplayParameterTemp _hwParameter = null;
        public SetHWDisplayScreenEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes)
        { 
        }
        public HWDisplayParameterTemp HWParameter
        {
            get { return _hwParameter; }
            set { _hwParameter = value; }
        }
    }
}
