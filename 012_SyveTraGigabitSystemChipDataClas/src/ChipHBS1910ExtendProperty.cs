/*
 * Holds one colour channel's pair of 16-bit register words for the HBS1910 chip and exposes a gain
 * packed into the first word. Gain reads and writes bits inside _regFrist through UShortOperation,
 * so it has no storage of its own. CopyTo copies both words onto another instance of this class,
 * and Clone builds a fresh instance and fills it through CopyTo, so a cloned gain comes across
 * inside RegFirst.
 */
using System;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipHBS1910ExtendProperty : ChipBaseExtendPropey
    {
        private UInt16 _regFrist;
        private UInt16 _regSecond;

        /// <summary>
        /// ChipType is set here rather than copied, so every instance reports Chip_HBS1910 whether
        /// it was built directly or through Clone.
        /// </summary>
        public ChipHBS1910ExtendProperty()
        {
            this.ChipType = SyveTra.GigabitSystem.Common.ChipType.Chip_HBS1910;
        }

        public UInt16 RegFirst
        {
            get 
            {
                return this._regFrist; 
            }
            set 
            {
                this._regFrist = value; 
            }
        }

        public UInt16 RegSecond
        {
            get
            {
                return this._regSecond;
            }
            set
            {
                this._regSecond = value;
            }
        }

        #region IChipExtend 成员
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns false for null or any other type and leaves the target untouched. Otherwise it
        /// copies only the two register words.
        /// </summary>
        public override bool CopyTo( object obj )
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipHBS1910ExtendProperty))
            {
                return false;
            }

            ChipHBS1910ExtendProperty target = (ChipHBS1910ExtendProperty)obj;

            target.RegFirst = this.RegFirst;
            target.RegSecond = this.RegSecond;

            return true;

        }
        #endregion //IChipExtend  成员

        #region ICloneable Members

        public override object Clone()
        {
            // The target is never null and always of this type, so CopyTo succeeds and the null
            // branch is not reached.
            ChipHBS1910ExtendProperty target = new ChipHBS1910ExtendProperty();

            if( this.CopyTo( target ) )
            {
                return target;
            }else
            {
                return null;
            }

        }

        #endregion

        #region Gain
        /// <summary>
        /// Uses the field bounded by bits 6 and 0 of the first word, which fits the 128 gain steps
        /// (0 to 127) built in ChipHBS1910RGBVExtendProperty. Setting it rewrites only that field
        /// of _regFrist.
        /// </summary>
        public ushort Gain
        {
            get
            {
                return UShortOperation.GetBitsValue(this._regFrist, 6, 0);
            }

            set
            {
                this._regFrist =
                    UShortOperation.SetBitsValue(this._regFrist, 6, 0, value);
            }
        }
        #endregion //Gain


        
    }
}
