/*
 * Holds one driver chip's settings: two switches, a PWM display mode number, per-colour open and
 * short check voltages, two further check values, per-colour global brightness, and two sets of
 * four 16-bit register values. Each setter stores its value and then raises a change notification
 * named after the property. CopyTo writes all twenty-two properties onto a target of this type.
 * Clone creates a default instance and fills it through CopyTo, so a property added later needs a
 * CopyTo line or clones lose it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipTLC5948AExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// By default advanced mode is off, repeat display is on, PWM display mode is 1, and every
        /// other number is 0.
        /// </summary>
        private bool _isAdvancedMode = false;

        private bool _repeatDisplayMode = true;

        /// <summary>
        /// Any int is accepted with no range check. The default of 1 is the only value this class
        /// sets for it itself.
        /// </summary>
        private int _PWMDisplayMode = 1;

        private int _openCheckVoltageRed = 0;
        private int _openCheckVoltageGreen = 0;
        private int _openCheckVoltageBlue = 0;
        private int _shortCheckVoltageRed = 0;
        private int _shortCheckVoltageGreen = 0;
        private int _shortCheckVoltageBlue = 0;
        private int _hiddenCheck = 0;
        private int _checkLostGain = 0;
        private int _globalBrightRed = 0;
        private int _globalBrightGreen = 0;
        private int _globalBrightBlue = 0;

        /// <summary>
        /// The First and Second groups each hold four values (red, green, blue, VRed), are private
        /// by default and start at 0. They are separate fields, so setting one group never changes
        /// the other.
        /// </summary>
        ushort _redRegValueConfigFirst = 0;
        ushort _greenRegValueConfigFirst = 0;
        ushort _blueRegValueConfigFirst = 0;
        ushort _vRedRegValueConfigFirst = 0;

        ushort _redRegValueConfigSecond = 0;
        ushort _greenRegValueConfigSecond = 0;
        ushort _blueRegValueConfigSecond = 0;
        ushort _vRedRegValueConfigSecond = 0;

        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// A clone carries whatever the source holds here, not this default of true.
        /// </summary>
        public bool RepeatDisplayMode
        {
            get { return _repeatDisplayMode; }
            set
            {
                _repeatDisplayMode = value;
                NotifyPropertyChanged("RepeatDisplayMode");
            }
        }

        public int PWMDisplayMode
        {
            get { return _PWMDisplayMode; }
            set
            {
                _PWMDisplayMode = value;
                NotifyPropertyChanged("PWMDisplayMode");
            }
        }

        /// <summary>
        /// Open-check and short-check voltages have one property per colour. Like every int here,
        /// they take any value unchecked and notify after storing.
        /// </summary>
        public int OpenCheckVoltageRed
        {
            get { return _openCheckVoltageRed; }
            set
            {
                _openCheckVoltageRed = value;
                NotifyPropertyChanged("OpenCheckVoltageRed");
            }
        }
        public int OpenCheckVoltageGreen
        {
            get { return _openCheckVoltageGreen; }
            set
            {
                _openCheckVoltageGreen = value;
                NotifyPropertyChanged("OpenCheckVoltageGreen");
            }
        }
        public int OpenCheckVoltageBlue
        {
            get { return _openCheckVoltageBlue; }
            set
            {
                _openCheckVoltageBlue = value;
                NotifyPropertyChanged("OpenCheckVoltageBlue");
            }
        }
        public int ShortCheckVoltageRed
        {
            get { return _shortCheckVoltageRed; }
            set
            {
                _shortCheckVoltageRed = value;
                NotifyPropertyChanged("ShortCheckVoltageRed");
            }
        }
        public int ShortCheckVoltageGreen
        {
            get { return _shortCheckVoltageGreen; }
            set
            {
                _shortCheckVoltageGreen = value;
                NotifyPropertyChanged("ShortCheckVoltageGreen");
            }
        }
        public int ShortCheckVoltageBlue
        {
            get { return _shortCheckVoltageBlue; }
            set
            {
                _shortCheckVoltageBlue = value;
                NotifyPropertyChanged("ShortCheckVoltageBlue");
            }
        }
        /// <summary>
        /// HiddenCheck and CheckLostGain have no per-colour split, unlike the groups around them.
        /// </summary>
        public int HiddenCheck
        {
            get { return _hiddenCheck; }
            set
            {
                _hiddenCheck = value;
                NotifyPropertyChanged("HiddenCheck");
            }
        }
        public int CheckLostGain
        {
            get { return _checkLostGain; }
            set
            {
                _checkLostGain = value;
                NotifyPropertyChanged("CheckLostGain");
            }
        }
        /// <summary>
        /// Global brightness is stored per colour as a plain int from a default of 0, with no
        /// scaling or limit applied here.
        /// </summary>
        public int GlobalBrightRed
        {
            get { return _globalBrightRed; }
            set
            {
                _globalBrightRed = value;
                NotifyPropertyChanged("GlobalBrightRed");
            }
        }
        public int GlobalBrightGreen
        {
            get { return _globalBrightGreen; }
            set
            {
                _globalBrightGreen = value;
                NotifyPropertyChanged("GlobalBrightGreen");
            }
        }
        public int GlobalBrightBlue
        {
            get { return _globalBrightBlue; }
            set
            {
                _globalBrightBlue = value;
                NotifyPropertyChanged("GlobalBrightBlue");
            }
        }

        /// <summary>
        /// A ushort holds 0–65535. Assigning an int needs an explicit cast, which wraps silently
        /// above that range unless it is checked.
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            get { return _redRegValueConfigFirst; }
            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }
        public ushort GreenRegValueConfigFirst
        {
            get { return _greenRegValueConfigFirst; }
            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }
        public ushort BlueRegValueConfigFirst
        {
            get { return _blueRegValueConfigFirst; }
            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }

        public ushort VRedRegValueConfigFirst
        {
            get { return _vRedRegValueConfigFirst; }
            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }
        public ushort RedRegValueConfigSecond
        {
            get { return _redRegValueConfigSecond; }
            set
            {
                _redRegValueConfigSecond = value;
                NotifyPropertyChanged("RedRegValueConfigSecond");
            }
        }
        public ushort GreenRegValueConfigSecond
        {
            get { return _greenRegValueConfigSecond; }
            set
            {
                _greenRegValueConfigSecond = value;
                NotifyPropertyChanged("GreenRegValueConfigSecond");
            }
        }
        public ushort BlueRegValueConfigSecond
        {
            get { return _blueRegValueConfigSecond; }
            set
            {
                _blueRegValueConfigSecond = value;
                NotifyPropertyChanged("BlueRegValueConfigSecond");
            }
        }

        public ushort VRedRegValueConfigSecond
        {
            get { return _vRedRegValueConfigSecond; }
            set
            {
                _vRedRegValueConfigSecond = value;
                NotifyPropertyChanged("VRedRegValueConfigSecond");
            }
        }
        /// <summary>
        /// Returns false and writes nothing for null, or for an object that is neither this type
        /// nor a subclass of it. After the cast, twenty-two assignments run in declaration order,
        /// each raising a notification on the target. IsAdvancedMode is set first, so its listeners
        /// still see the target's other values unchanged.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipTLC5948AExtendProperty))
            {
                return false;
            }

            // The cast cannot fail here, because the is test has already passed.
            ChipTLC5948AExtendProperty extendObj = (ChipTLC5948AExtendProperty)obj;

            extendObj.IsAdvancedMode = this.IsAdvancedMode;
            extendObj.RepeatDisplayMode = this.RepeatDisplayMode;
            extendObj.PWMDisplayMode = this.PWMDisplayMode;
            extendObj.OpenCheckVoltageRed = this.OpenCheckVoltageRed;
            extendObj.OpenCheckVoltageGreen = this.OpenCheckVoltageGreen;
            extendObj.OpenCheckVoltageBlue = this.OpenCheckVoltageBlue;
            extendObj.ShortCheckVoltageRed = this.ShortCheckVoltageRed;
            extendObj.ShortCheckVoltageGreen = this.ShortCheckVoltageGreen;
            extendObj.ShortCheckVoltageBlue = this.ShortCheckVoltageBlue;
            extendObj.HiddenCheck = this.HiddenCheck;
            extendObj.CheckLostGain = this.CheckLostGain;
            extendObj.GlobalBrightRed = this.GlobalBrightRed;
            extendObj.GlobalBrightGreen = this.GlobalBrightGreen;
            extendObj.GlobalBrightBlue = this.GlobalBrightBlue;

            extendObj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            extendObj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            extendObj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            extendObj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;

            // The second register group is copied after the first, and both are needed for the
            // target to match the source.
            extendObj.RedRegValueConfigSecond = this.RedRegValueConfigSecond;
            extendObj.GreenRegValueConfigSecond = this.GreenRegValueConfigSecond;
            extendObj.BlueRegValueConfigSecond = this.BlueRegValueConfigSecond;
            extendObj.VRedRegValueConfigSecond = this.VRedRegValueConfigSecond;
            return true;
        }

        /// <summary>
        /// A fresh instance always passes CopyTo's checks, so a populated copy is returned as
        /// object for the caller to cast.
        /// </summary>
        public object Clone()
        {
            ChipTLC5948AExtendProperty extendObj = new ChipTLC5948AExtendProperty();
            if (this.CopyTo(extendObj))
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
