/*
 * Holds the MBI5034B extended chip setting as one 16-bit register value, FirstRegValue.
 * CurrentGain has no storage of its own: it reads and writes a bit field of that register through
 * UShortOperation with the arguments 5 and 0, so setting the gain changes only those bits. CopyTo
 * copies the register into another instance, and Clone makes a new instance and fills it through
 * CopyTo.
 */
using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipMBI5034BExtendProperty
    /// </summary>
    [Serializable]
    public class ChipMBI5034BExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 构造
        /// </summary>
        public ChipMBI5034BExtendProperty()
        {
            this.ChipType = ChipType.Chip_MBI5034B;
        }

        /// <summary>
        /// 用这个实例扩展属性值到obj
        /// </summary>
        /// <param name="obj">ExtendProperty实例对象</param>
        /// <returns>bool</returns>
        public override bool CopyTo(object obj)
        {
            // A null target, or one that is not a ChipMBI5034BExtendProperty, gives false and is
            // left as it was, so callers test the result instead of catching a cast exception.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMBI5034BExtendProperty))
            {
                return false;
            }
            ChipMBI5034BExtendProperty exPty = (ChipMBI5034BExtendProperty)obj;
            // Only the register is copied, and that is enough: the gain is carried inside those
            // bits.
            exPty.FirstRegValue = this.FirstRegValue;

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆对象</returns>
        public override Object Clone()
        {
            ChipMBI5034BExtendProperty o = new ChipMBI5034BExtendProperty();
            // CopyTo cannot fail here, because the target is a new, non-null instance of the right
            // type, so Clone does not return null in practice.
            if (CopyTo(o))
            {
                return o;
            }
            return null;
        }

        /// <summary>
        /// FirstRegValue
        /// </summary>
        public UInt16 FirstRegValue { get; set; }

        /// <summary>
        /// CurrentGain
        /// </summary>
        public UInt16 CurrentGain { get => UShortOperation.GetBitsValue(FirstRegValue, 5, 0); set => FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 5, 0, value); }
    }
}
