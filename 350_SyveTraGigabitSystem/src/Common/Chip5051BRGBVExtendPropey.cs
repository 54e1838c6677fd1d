/*
 * Extends the 5152 register set with per-channel data for red, green, blue and a virtual red
 * channel. Each channel gets its own Chip5051BExtendPropey object, and the class adds a third
 * configurable register value per channel plus a failure-LED flag. CopyTo writes this class's own
 * values, then the four channel objects, then hands off to the inherited 5152 copy for the first
 * and second register values and the mode flags. One call therefore transfers the whole tree, and
 * Clone relies on that chain to build a separate copy.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5051B RGBV专属参数
    /// </summary>
    public class Chip5051BRGBVExtendPropey : Chip5152ExtendProperty
    {
        #region Public Propety
        /// <summary>
        /// Each instance creates its own channel objects. CopyTo copies into the target's existing
        /// channel objects instead of sharing these references, so a clone does not alias the
        /// source's channel settings.
        /// </summary>
        public Chip5051BExtendPropey RedProperty = new Chip5051BExtendPropey();
        public Chip5051BExtendPropey GreenProperty = new Chip5051BExtendPropey();
        public Chip5051BExtendPropey BlueProperty = new Chip5051BExtendPropey();
        public Chip5051BExtendPropey VRedProperty = new Chip5051BExtendPropey();

        /// <summary>
        /// Third configurable register for the red channel; the first and second red registers live
        /// in the inherited Chip5152ExtendProperty.
        /// </summary>
        private ushort _redRegValueConfigThird;
        /// <summary>
        /// 红色通道可配置寄存器值3 
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            get
            {
                return _redRegValueConfigThird;
            }
            set
            {
                _redRegValueConfigThird = value;
                this.NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }

        private ushort _greenRegValueConfigThird;
        /// <summary>
        /// 绿色通道可配置寄存器值3 
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get
            {
                return _greenRegValueConfigThird;
            }
            set
            {
                _greenRegValueConfigThird = value;
                this.NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }

        private ushort _blueRegValueConfigThird;
        /// <summary>
        /// 蓝色通道可配置寄存器值3 
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get
            {
                return _blueRegValueConfigThird;
            }
            set
            {
                _blueRegValueConfigThird = value;
                this.NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }

        private ushort _vRedRegValueConfigThird;
        /// <summary>
        /// 虚拟红色通道可配置寄存器值3 
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get
            {
                return _vRedRegValueConfigThird;
            }
            set
            {
                _vRedRegValueConfigThird = value;
                this.NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }

        private bool _failureLEDElimination;
        /// <summary>
        /// 故障LED使消除 
        /// </summary>
        public bool FailureLEDElimination
        {
            get
            {
                return _failureLEDElimination;
            }
            set
            {
                _failureLEDElimination = value;
                this.NotifyPropertyChanged("FailureLEDElimination");
            }
        }
        #endregion

        #region ICloneable 成员

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // This check is stricter than the base class check, so once it passes, the later
            // base.CopyTo call accepts the same target as well.
            if (!(obj is Chip5051BRGBVExtendPropey))
            {
                return false;
            }
            Chip5051BRGBVExtendPropey InctanceObj = (Chip5051BRGBVExtendPropey)obj;

            //RGBV
            InctanceObj.RedRegValueConfigThird = this.RedRegValueConfigThird;
            InctanceObj.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            InctanceObj.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            InctanceObj.VRedRegValueConfigThird = this.VRedRegValueConfigThird;
            InctanceObj.FailureLEDElimination = this.FailureLEDElimination;

            // The boolean returned by each channel copy is not used; the method's result comes
            // from the base copy below.
            this.RedProperty.CopyTo(InctanceObj.RedProperty);
            this.GreenProperty.CopyTo(InctanceObj.GreenProperty);
            this.BlueProperty.CopyTo(InctanceObj.BlueProperty);
            this.VRedProperty.CopyTo(InctanceObj.VRedProperty);

            // Calls the Chip5152ExtendProperty version directly, not this override again, so the
            // copy does not recurse. It copies the first and second registers, compensation flags,
            // advanced mode and ghost value, and returns true for a target that passed the type
            // check above.
            return base.CopyTo(obj);
        }

        public override object Clone()
        {
            Chip5051BRGBVExtendPropey Ret = new Chip5051BRGBVExtendPropey();
            // CopyTo returns the base result and Ret is of this type, so the copy succeeds and a
            // fully populated instance is returned.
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
