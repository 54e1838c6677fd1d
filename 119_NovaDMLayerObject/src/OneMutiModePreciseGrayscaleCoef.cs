/*
 * Pairs a mode name with a list of precise grayscale coefficient sets and copies both. CopyTo
 * always copies the name, but copies list items only when both lists exist and match in length,
 * and it places the same item references in the target. Clone prepares a list of matching length
 * first, so the clone shares the source's items.
 */
using Nova.SampleFrameWork.Common;
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    public class OneMutiModePreciseGrayscaleCoef : IDeepCopyReferenceType<OneMutiModePreciseGrayscaleCoef>, IDeepCloneable<OneMutiModePreciseGrayscaleCoef>
    {
        private string _modeName;
        /// <summary>
        ///模式名
        /// </summary>
        public string ModeName
        {
            get { return _modeName; }
            set { _modeName = value; }
        }
        /// <summary>
        /// Initialized empty; the setter accepts null, which CopyTo and Clone check for.
        /// </summary>
        private List<PreciseGrayscaleCoef> _preciseGrayscaleCoefs = new List<PreciseGrayscaleCoef>();
        /// <summary>
        /// 精准调节集合
        /// </summary>
        public List<PreciseGrayscaleCoef> PreciseGrayscaleCoefsList
        {
            get { return _preciseGrayscaleCoefs; }
            set { _preciseGrayscaleCoefs = value; }
        }

        public bool CopyTo(OneMutiModePreciseGrayscaleCoef obj)
        {
            if (obj == null)
            {
                return false;
            }
            OneMutiModePreciseGrayscaleCoef desObj = obj;

            desObj.ModeName = ModeName;
            // On a null list or a length mismatch only ModeName is copied, and the result is still
            // true. Example: a target with 2 items and a source with 3 keeps its own 2.
            if (desObj.PreciseGrayscaleCoefsList != null
                 && PreciseGrayscaleCoefsList != null
                 && desObj.PreciseGrayscaleCoefsList.Count == PreciseGrayscaleCoefsList.Count)
            {
                for (int i = 0; i < PreciseGrayscaleCoefsList.Count; i++)
                {
                    desObj.PreciseGrayscaleCoefsList[i] = PreciseGrayscaleCoefsList[i];
                }
            }
            return true;
        }

        /// <summary>
        /// The fresh instance's list is sized to match the source list before its items are copied,
        /// so mode lists carry over.
        /// </summary>
        public OneMutiModePreciseGrayscaleCoef Clone()
        {
            var sender = new OneMutiModePreciseGrayscaleCoef();
            if (PreciseGrayscaleCoefsList != null)
            {
                sender.PreciseGrayscaleCoefsList = new List<PreciseGrayscaleCoef>(PreciseGrayscaleCoefsList);
            }
            if (CopyTo(sender) == false) return null;
            return sender;
        }
    }
}
