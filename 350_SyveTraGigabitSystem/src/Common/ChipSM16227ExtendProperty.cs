/*
 * Holds a driver chip's per-colour integer tuning values, in four red/green/blue groups, plus an
 * advanced-mode switch and four 16-bit register values, and copies them between instances. Each
 * setter stores its value and then raises a change notification under the property's own name.
 * CopyTo moves all seventeen values, and Clone fills a new default instance through it, so the
 * member list in CopyTo must match the properties. This CopyTo writes only the members declared in
 * this class and does not call a base copy.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16227ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Every numeric field starts at 0 and the switch at false. A fresh instance, and any
        /// target property that CopyTo does not set, therefore reads as zero.
        /// </summary>
        private int _rUnderEliminateGhostOne = 0;
        private int _gUnderEliminateGhostOne = 0;
        private int _bUnderEliminateGhostOne = 0;
        private int _rUnderEliminateGhostTwo = 0;
        private int _gUnderEliminateGhostTwo = 0;
        private int _bUnderEliminateGhostTwo = 0;
        private int _rOffsetCompsation = 0;
        private int _gOffsetCompsation = 0;
        private int _bOffsetCompsation = 0;
        private int _rFirstCompsation = 0;
        private int _gFirstCompsation = 0;
        private int _bFirstCompsation = 0;

        private bool _isAdvancedMode = false;

        /// <summary>
        /// These fields have no access modifier, so they are private. A new instance holds zero
        /// register values until something assigns them.
        /// </summary>
        ushort _redRegValueConfigFirst = 0;
        ushort _greenRegValueConfigFirst = 0;
        ushort _blueRegValueConfigFirst = 0;
        ushort _vRedRegValueConfigFirst = 0;

        /// <summary>
        /// There is no range check: negative or large ints are stored unchanged, then the
        /// notification is raised.
        /// </summary>
        public int RUnderEliminateGhostOne
        {
            get { return _rUnderEliminateGhostOne; }
            set
            {
                _rUnderEliminateGhostOne = value;
                NotifyPropertyChanged("RUnderEliminateGhostOne");
            }
        }
        public int GUnderEliminateGhostOne
        {
            get { return _gUnderEliminateGhostOne; }
            set
            {
                _gUnderEliminateGhostOne = value;
                NotifyPropertyChanged("GUnderEliminateGhostOne");
            }
        }
        public int BUnderEliminateGhostOne
        {
            get { return _bUnderEliminateGhostOne; }
            set
            {
                _bUnderEliminateGhostOne = value;
                NotifyPropertyChanged("BUnderEliminateGhostOne");
            }
        }

        public int RUnderEliminateGhostTwo
        {
            get { return _rUnderEliminateGhostTwo; }
            set
            {
                _rUnderEliminateGhostTwo = value;
                NotifyPropertyChanged("RUnderEliminateGhostTwo");
            }
        }
        public int GUnderEliminateGhostTwo
        {
            get { return _gUnderEliminateGhostTwo; }
            set
            {
                _gUnderEliminateGhostTwo = value;
                NotifyPropertyChanged("GUnderEliminateGhostTwo");
            }
        }
        public int BUnderEliminateGhostTwo
        {
            get { return _bUnderEliminateGhostTwo; }
            set
            {
                _bUnderEliminateGhostTwo = value;
                NotifyPropertyChanged("BUnderEliminateGhostTwo");
            }
        }


        /// <summary>
        /// The Offset and First groups follow the same store-then-notify pattern, with one property
        /// per colour.
        /// </summary>
        public int ROffsetCompsation
        {
            get { return _rOffsetCompsation; }
            set
            {
                _rOffsetCompsation = value;
                NotifyPropertyChanged("ROffsetCompsation");
            }
        }
        public int GOffsetCompsation
        {
            get { return _gOffsetCompsation; }
            set
            {
                _gOffsetCompsation = value;
                NotifyPropertyChanged("GOffsetCompsation");
            }
        }
        public int BOffsetCompsation
        {
            get { return _bOffsetCompsation; }
            set
            {
                _bOffsetCompsation = value;
                NotifyPropertyChanged("BOffsetCompsation");
            }
        }


        public int RFirstCompsation
        {
            get { return _rFirstCompsation; }
            set
            {
                _rFirstCompsation = value;
                NotifyPropertyChanged("RFirstCompsation");
            }
        }
        public int GFirstCompsation
        {
            get { return _gFirstCompsation; }
            set
            {
                _gFirstCompsation = value;
                NotifyPropertyChanged("GFirstCompsation");
            }
        }
        public int BFirstCompsation
        {
            get { return _bFirstCompsation; }
            set
            {
                _bFirstCompsation = value;
                NotifyPropertyChanged("BFirstCompsation");
            }
        }

        /// <summary>
        /// CopyTo assigns this property last, after the register values. Listeners reacting to its
        /// notification on the target therefore see every other value already copied.
        /// </summary>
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
        /// A ushort holds 0–65535. Assigning an int needs an explicit cast, which wraps values
        /// above that range outside a checked context.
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

        /// <summary>
        /// Null, or a type that does not match, returns false before any write and leaves the
        /// target untouched. The direct cast below cannot throw because the is test has already
        /// passed. Each assignment raises one notification on the target, so a successful copy
        /// fires seventeen of them in the listed order. All values are value types, so source and
        /// target share no state afterward.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16227ExtendProperty))
            {
                return false;
            }

            ChipSM16227ExtendProperty extendObj = (ChipSM16227ExtendProperty)obj;
            extendObj.RUnderEliminateGhostOne = this.RUnderEliminateGhostOne;
            extendObj.GUnderEliminateGhostOne = this.GUnderEliminateGhostOne;
            extendObj.BUnderEliminateGhostOne = this.BUnderEliminateGhostOne;
            extendObj.RUnderEliminateGhostTwo = this.RUnderEliminateGhostTwo;
            extendObj.GUnderEliminateGhostTwo = this.GUnderEliminateGhostTwo;
            extendObj.BUnderEliminateGhostTwo = this.BUnderEliminateGhostTwo;
            extendObj.ROffsetCompsation = this.ROffsetCompsation;
            extendObj.GOffsetCompsation = this.GOffsetCompsation;
            extendObj.BOffsetCompsation = this.BOffsetCompsation;
            extendObj.RFirstCompsation = this.RFirstCompsation;
            extendObj.GFirstCompsation = this.GFirstCompsation;
            extendObj.BFirstCompsation = this.BFirstCompsation;

            extendObj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            extendObj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            extendObj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            extendObj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            extendObj.IsAdvancedMode = this.IsAdvancedMode;
            return true;
        }

        /// <summary>
        /// A fresh instance passes both checks, so this returns a full copy, not null. Callers
        /// receive object and must cast it.
        /// </summary>
        public override object Clone()
        {
            ChipSM16227ExtendProperty extendObj = new ChipSM16227ExtendProperty();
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
