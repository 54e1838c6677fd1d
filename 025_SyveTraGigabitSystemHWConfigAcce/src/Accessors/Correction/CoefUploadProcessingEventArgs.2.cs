/*
 * Event data carrying one CoefProcessingType value for a coefficient upload processing event; the
 * constructor stores it and the property only reads it.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class CoefUploadProcessingEventArgs : System.EventArgs
    {
        private CoefProcessingType _coefProcessingType;

        public CoefProcessingType CoefProcessingType
        {
            get { return _coefProcessingType; }
        }

        public CoefUploadProcessingEventArgs(CoefProcessingType coefProcessingType)
        {
            _coefProcessingType = coefProcessingType;
        }
    }
}
