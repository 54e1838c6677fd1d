/*
 * A serializable TLC5945 extension property with no data of its own: the constructor tags it
 * Chip_TLC5945, CopyTo only checks that the target is the same type and copies nothing, and Clone
 * returns a new instance when that check passes.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;

    /// <summary>
    /// TLC5945附加属性
    /// </summary>
    [Serializable]
    public class ChipTLC5945ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// copy到某个对象
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>result</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ChipTLC5945ExtendProperty))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 克隆自身
        /// </summary>
        /// <returns>result</returns>
        public override object Clone()
        {
            ChipTLC5945ExtendProperty info = new ChipTLC5945ExtendProperty();
            // With this class's CopyTo, a new instance of the same type passes both checks, so the
            // instance itself is returned.
            if (CopyTo(info))
            {
                return info;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTLC5945ExtendProperty()
        {
            ChipType = ChipType.Chip_TLC5945;
        }
    }
}
