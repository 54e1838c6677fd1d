/*
 * Holds one channel's 16-bit DP5125H register value and exposes the current-gain field inside it.
 * Copy and clone move only that register value.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 每路的配置信息
    /// </summary>
    [Serializable]
    public class ChipDP5125HExtendProperty : ChipBaseExtendPropey
    {
        public ChipDP5125HExtendProperty()
        {
            this.ChipType = new ChipType(ChipType.Chip_DP5125H);
        }

        /// <summary>
        /// 寄存器的设定值
        /// </summary>
        public ushort FirstRegValue
        {
            get;
            set;
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipDP5125HExtendProperty))
            {
                return false;
            }

            (obj as ChipDP5125HExtendProperty).FirstRegValue = this.FirstRegValue;
            return true;
        }

        public override object Clone()
        {
            ChipDP5125HExtendProperty newObj = new ChipDP5125HExtendProperty();
            // A freshly built instance of this type never makes CopyTo fail, so null is returned
            // only on the failure path.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }

            return null;
        }
        
        /// <summary>
        /// 该路灯板的当前增益设定
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                // The gain reads and writes the bit field selected by arguments 2 and 0 of
                // FirstRegValue. This is the same value that CopyTo and the group-byte packing
                // carry.
                return this.FirstRegValue.GetBitsValue(2, 0);
            }
            set
            {
                this.FirstRegValue = this.FirstRegValue.SetBitsValue(2, 0, value);
            }
        }

    }
}
