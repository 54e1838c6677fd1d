/*
 * Holds the extended settings for the MBI5850B chip: the new-module flag, a library byte, and six
 * register values. The constructor stamps the chip type onto the base, and Clone builds a fresh
 * instance and then fills it through CopyTo.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipMBI5850B 扩展属性
    /// </summary>
    [Serializable]
    public class ChipMBI5850BExtendProperty : ChipBaseExtendPropey
    {
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }

        /// <summary>
        /// CopyTo copies these six values element by element, so a copy keeps its own array instead
        /// of sharing this one.
        /// </summary>
        public ushort[] RegisterArray = new ushort[6];

        public ChipMBI5850BExtendProperty()
        {
            base.ChipType = ChipType.Chip_MBI5850B;
        }

        // <summary>
        /// 拷贝到目标对象
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>成功: true; 失败: false</returns>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipMBI5850BExtendProperty))
            {
                return false;
            }

            ChipMBI5850BExtendProperty aimObj = (ChipMBI5850BExtendProperty)obj;

            // Only the register values are copied; the target's chip type comes from its own
            // constructor.
            if (null != this.RegisterArray)
            {
                Array.Copy(this.RegisterArray, aimObj.RegisterArray, this.RegisterArray.Length);
            }

            return true;
        }
        /// <summary>
        /// clone
        /// </summary>
        /// <returns>clone之后的对象</returns>
        public override object Clone()
        {
            // A new instance passes both type checks in CopyTo, so it receives this object's
            // register values.
            ChipMBI5850BExtendProperty clone = new ChipMBI5850BExtendProperty();

            if (this.CopyTo(clone))
            {
                return clone;
            }

            return null;
        }
    }
}
