/*
 * Event data holding one CoefProcessingType value, captured in the constructor and only readable
 * afterward, so every handler receives the reported processing type unchanged.
 */
using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class CoefUploadProcessingEventArgs : EventArgs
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
