/*
 * Holds a list of per-mode grayscale coefficient sets and copies it. CopyTo copies items only when
 * both lists exist and have equal length, and it places the same item references in the target
 * rather than cloning them. Clone first gives the new instance a list of the source's length, so
 * that condition holds.
 */
using Nova.SampleFrameWork.Common;
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    public class MutiModeCalibrationInfo : IDeepCopyReferenceType<MutiModeCalibrationInfo>, IDeepCloneable<MutiModeCalibrationInfo>
    {

        /// <summary>
        /// Starts as an empty list, but the public setter can replace it with null, which CopyTo
        /// and Clone both check for.
        /// </summary>
        private List<OneMutiModePreciseGrayscaleCoef> _preciseGrayscaleCoefList = new List<OneMutiModePreciseGrayscaleCoef>();

        /// <summary>
        /// 屏体多模式调节集合
        /// </summary>
        public List<OneMutiModePreciseGrayscaleCoef> PreciseGrayscaleCoefsList
        {
            get { return _preciseGrayscaleCoefList; }
            set { _preciseGrayscaleCoefList = value; }
        }

        public bool CopyTo(MutiModeCalibrationInfo obj)
        {
            if (obj == null)
            {
                return false;
            }
            // With a null list or a length mismatch, the target list is left as it was and the
            // call still returns true.
            if (obj.PreciseGrayscaleCoefsList != null
                && PreciseGrayscaleCoefsList != null
                && obj.PreciseGrayscaleCoefsList.Count == PreciseGrayscaleCoefsList.Count)
            {
                for (int i = 0; i < PreciseGrayscaleCoefsList.Count; i++)
                {
                    obj.PreciseGrayscaleCoefsList[i] = PreciseGrayscaleCoefsList[i];
                }
            }
            return true;
        }

        /// <summary>
        /// The new list is sized to the source, so the clone holds the same modes.
        /// </summary>
        public MutiModeCalibrationInfo Clone()
        {
            var sender = new MutiModeCalibrationInfo();
            if (PreciseGrayscaleCoefsList != null) sender.PreciseGrayscaleCoefsList = new List<OneMutiModePreciseGrayscaleCoef>(PreciseGrayscaleCoefsList);
            if (CopyTo(sender) == false) return null;
            return sender;
        }
    }
}
