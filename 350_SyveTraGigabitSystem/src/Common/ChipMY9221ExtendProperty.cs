/*
 * Holds one driver chip's settings, a speed choice and five on/off flags, and copies them between
 * instances. Clone builds a fresh instance and fills it through CopyTo, so the two must cover the
 * same properties. A property added without a line in CopyTo would come back at its default in
 * every clone.
 */
using System;

using System.Collections.Generic;


using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common.Screen;

using SyveTra.GigabitSystem.Common.LedChip;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMY9221ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// A new instance starts at T12 with all five flags true. A target keeps these values for
        /// any property that CopyTo does not assign.
        /// </summary>
        private DriverCurrentSpeedType _driverSpeed = DriverCurrentSpeedType.T12;

        private bool _isCurrentBreakUp = true;

        private bool _isInternalOscillator = true;

        private bool _isDriverLED = true;

        private bool _isAutoRefreshPicture = true;

        private bool _isPictureRepeat = true;

        /// <summary>
        /// These are plain get/set pairs with no checks and no change notification, so anything
        /// bound to them is not told when a value changes.
        /// </summary>
        public DriverCurrentSpeedType DriverSpeed
        {
            get { return _driverSpeed; }
            set { _driverSpeed = value; }
        }

        public bool IsCurrentBreakUp
        {
            get { return _isCurrentBreakUp; }

            set { _isCurrentBreakUp = value; }
        }

        public bool IsInternalOscillator
        {

            get { return _isInternalOscillator; }

            set { _isInternalOscillator = value; }
        }

        public bool IsDriverLED
        {

            get { return _isDriverLED; }

            set { _isDriverLED = value; }
        }

        public bool IsAutoRefreshPicture
        {

            get { return _isAutoRefreshPicture; }

            set { _isAutoRefreshPicture = value; }
        }

        public bool IsPictrueRepeat
        {

            get { return _isPictureRepeat; }

            set { _isPictureRepeat = value; }
        }

        /// <summary>
        /// Null, or an object that is not this type, returns false and changes nothing; a subclass
        /// instance passes the is test. Otherwise all six properties of the target are overwritten
        /// and the method returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMY9221ExtendProperty))
            {
                return false;
            }
            ChipMY9221ExtendProperty extendObj = obj as ChipMY9221ExtendProperty;
            extendObj.DriverSpeed = this.DriverSpeed;
            extendObj.IsAutoRefreshPicture = this.IsAutoRefreshPicture;
            extendObj.IsCurrentBreakUp = this.IsCurrentBreakUp;
            extendObj.IsDriverLED = this.IsDriverLED;
            extendObj.IsInternalOscillator = this.IsInternalOscillator;
            extendObj.IsPictrueRepeat = this.IsPictrueRepeat;
            return true;
        }

        /// <summary>
        /// The fresh target always passes CopyTo's checks, so a full copy comes back. Callers
        /// receive object and must cast it.
        /// </summary>
        public override object Clone()
        {
            ChipMY9221ExtendProperty extendObj = new ChipMY9221ExtendProperty();
            if(this.CopyTo(extendObj))
            {
                return extendObj;
            }
            else
            {
                return null;
            }
        }
    }
}
