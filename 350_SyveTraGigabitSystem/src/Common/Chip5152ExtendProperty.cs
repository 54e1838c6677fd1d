/*
 * Stores the register settings used for 133+, 5152 and 5153 chips. These are first and second
 * configurable register values for red, green, blue and virtual red, two low-gray compensation
 * switches, a first-line compensation choice, a ghost elimination value and an advanced-mode flag.
 * Every property setter writes its field and then calls the inherited NotifyPropertyChanged with
 * the property's own name. CopyTo transfers all thirteen values to another instance of this type
 * or a subclass, and Clone uses it to make a copy. Chip5051BRGBVExtendPropey calls this CopyTo as
 * its last step, so values added here are copied for it as well.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 133+ 5152 5153 设置MY9221参数
    /// </summary>
    public class Chip5152ExtendProperty : ChipBaseExtendPropey
    {
        #region field
        /// <summary>
        /// False until set. The register fields below start at zero, and the first-line
        /// compensation starts at the default value of its enum type.
        /// </summary>
        private bool _isAdvancedMode;
        /// <summary>
        /// The per-channel register values form a four-by-two grid (red, green, blue and virtual
        /// red, each with a first and a second value). Every cell has its own property and
        /// notification name.
        /// </summary>
        ushort _redRegValueConfigFirst;
        ushort _greenRegValueConfigFirst;
        ushort _blueRegValueConfigFirst;
        ushort _vRedRegValueConfigFirst;
        ushort _redRegValueConfigSecond;
        ushort _greenRegValueConfigSecond;
        ushort _blueRegValueConfigSecond;
        ushort _vRedRegValueConfigSecond;
        /// <summary>
        /// Two independent switches; nothing here ties their values together, so both may be on at
        /// once.
        /// </summary>
        bool _lowGrayCompensate1En; //低灰补偿
        bool _lowGrayCompensate2En; //低灰补偿2使能
        FirstLineCompensationType _firstLineCompensation; //首行补偿
        /// <summary>
        /// Explicitly zero, which is the same as the byte default.
        /// </summary>
        byte _eliminationGhost = 0;//消除重影        
        #endregion



        #region Public Function

        /// <summary>
        /// 是否使用高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return this._isAdvancedMode;
            }
            set
            {
                this._isAdvancedMode = value;
                // A notification is raised on every assignment, including assigning the current
                // value, because the setter does not compare old and new values.
                this.NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// Raw 16-bit register value; the setter does no range check, so the full 0 to 65535 range
        /// is accepted and stored.
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            get
            {
                return _redRegValueConfigFirst;
            }
            set
            {
                _redRegValueConfigFirst = value;
                this.NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }
        public ushort GreenRegValueConfigFirst
        {
            get
            {
                return _greenRegValueConfigFirst;
            }
            set
            {
                _greenRegValueConfigFirst = value;
                this.NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }
        public ushort BlueRegValueConfigFirst
        {
            get
            {
                return _blueRegValueConfigFirst;
            }
            set
            {
                _blueRegValueConfigFirst = value;
                this.NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }
        public ushort VRedRegValueConfigFirst
        {
            get
            {
                return _vRedRegValueConfigFirst;
            }
            set
            {
                _vRedRegValueConfigFirst = value;
                this.NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }
        public ushort RedRegValueConfigSecond
        {
            get
            {
                return _redRegValueConfigSecond;
            }
            set
            {
                _redRegValueConfigSecond = value;
                this.NotifyPropertyChanged("RedRegValueConfigSecond");
            }
        }
        public ushort GreenRegValueConfigSecond
        {
            get
            {
                return _greenRegValueConfigSecond;
            }
            set
            {
                _greenRegValueConfigSecond = value;
                this.NotifyPropertyChanged("GreenRegValueConfigSecond");
            }
        }
        public ushort BlueRegValueConfigSecond
        {
            get
            {
                return _blueRegValueConfigSecond;
            }
            set
            {
                _blueRegValueConfigSecond = value;
                this.NotifyPropertyChanged("BlueRegValueConfigSecond");
            }
        }
        public ushort VRedRegValueConfigSecond
        {
            get
            {
                return _vRedRegValueConfigSecond;
            }
            set
            {
                _vRedRegValueConfigSecond = value;
                this.NotifyPropertyChanged("VRedRegValueConfigSecond");
            }
        }
        public bool LowGrayCompensate1En
        {
            get
            {
                return this._lowGrayCompensate1En;
            }
            set
            {
                this._lowGrayCompensate1En = value;
                this.NotifyPropertyChanged("LowGrayCompensate1En");
            }
        }

        public bool LowGrayCompensate2En
        {
            get
            {
                return this._lowGrayCompensate2En;
            }
            set
            {
                this._lowGrayCompensate2En = value;
                this.NotifyPropertyChanged("LowGrayCompensate2En");
            }
        }

        /// <summary>
        /// Typed as FirstLineCompensationType, so copying keeps the enum value as it is, without
        /// conversion.
        /// </summary>
        public FirstLineCompensationType FirstLineCompensation
        {
            get
            {
                return this._firstLineCompensation;
            }
            set
            {
                this._firstLineCompensation = value;
                this.NotifyPropertyChanged("FirstLineCompensation");
            }
        }

        public byte EliminationGhost
        {
            get
            {
                return this._eliminationGhost;
            }
            set
            {
                this._eliminationGhost = value;
                this.NotifyPropertyChanged("EliminationGhost");
            }
        }

        #endregion

        #region ICloneable 成员

        /// <summary>
        /// Accepts this type or any subclass, because the is check passes for derived types; a
        /// subclass target receives only the thirteen values declared here. Returns false, with
        /// nothing changed, for null or an unrelated type.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5152ExtendProperty))
            {
                return false;
            }

            Chip5152ExtendProperty InctanceMy9221 = (Chip5152ExtendProperty)obj;
            InctanceMy9221.FirstLineCompensation= this.FirstLineCompensation;
            InctanceMy9221.LowGrayCompensate1En = this.LowGrayCompensate1En;
            InctanceMy9221.LowGrayCompensate2En = this.LowGrayCompensate2En;

            // For each channel the second value is assigned before the first; the only effect of
            // this order is the order of change notifications raised on the target.
            InctanceMy9221.RedRegValueConfigSecond = this.RedRegValueConfigSecond;
            InctanceMy9221.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            InctanceMy9221.GreenRegValueConfigSecond = this.GreenRegValueConfigSecond;
            InctanceMy9221.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            InctanceMy9221.BlueRegValueConfigSecond = this.BlueRegValueConfigSecond;
            InctanceMy9221.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            InctanceMy9221.VRedRegValueConfigSecond = this.VRedRegValueConfigSecond;
            InctanceMy9221.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            InctanceMy9221.IsAdvancedMode = this.IsAdvancedMode;
            InctanceMy9221.EliminationGhost = this.EliminationGhost;
            return true;
        }

        public override object Clone()
        {
            Chip5152ExtendProperty Ret = new Chip5152ExtendProperty();
            // Ret is of this exact type, so CopyTo cannot fail here and the null branch is not
            // taken.
            if (this.CopyTo(Ret))
            {
                return Ret;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
