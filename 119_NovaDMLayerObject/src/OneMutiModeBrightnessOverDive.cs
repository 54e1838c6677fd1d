using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// One named mode together with its overdrive settings. MutiModeBrightnessOverDive holds a list
    /// of these.
    /// </summary>
    public class OneMutiModeBrightnessOverDive : IDeepCopyReferenceType<OneMutiModeBrightnessOverDive>,
            IDeepCloneable<OneMutiModeBrightnessOverDive>
    {
        private string _modeName;
        public string ModeName
        {
            get => _modeName;
            set { _modeName = value; }
        }

        /// <summary>
        /// Starts non-null, so CopyTo's null check passes on a freshly built target.
        /// </summary>
        private BrightnessOverDive _BrightnessOverDive=new BrightnessOverDive();
        public BrightnessOverDive BrightnessOverDive
        {
            get
            {
                return _BrightnessOverDive;
            }
            set
            {
                _BrightnessOverDive = value;
            }
        }

        #region IDeepCopyReferenceType
        /// <summary>
        /// ModeName is copied. The BrightnessOverDive values are copied into the target's own
        /// instance, so later edits on either side stay apart. Nothing is copied if either side's
        /// value is null.
        /// </summary>
        public bool CopyTo(OneMutiModeBrightnessOverDive obj)
        {
            if (obj == null)
                return false;

            obj.ModeName = this.ModeName;
            if (obj.BrightnessOverDive != null && this.BrightnessOverDive != null)
            {
                this.BrightnessOverDive.CopyTo(obj.BrightnessOverDive);
            }
            return true;
        }
        #endregion

        #region IDeepCloneable
        /// <summary>
        /// The clone has this object's ModeName and its own copy of this object's BrightnessOverDive.
        /// </summary>
        public OneMutiModeBrightnessOverDive Clone()
        {
            var obj = new OneMutiModeBrightnessOverDive();

            if (!this.CopyTo(obj))
                return null;
            return obj;
        }
        #endregion
    }
}
