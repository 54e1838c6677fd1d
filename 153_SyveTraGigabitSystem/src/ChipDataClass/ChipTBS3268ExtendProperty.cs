using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片额外属性
    /// </summary>
    [Serializable]
    public class ChipTBS3268ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 所有寄存器数组长度
        /// </summary>
        public const int REG_LENGTH = 40;

        /// <summary>
        /// 所有寄存器数组长度  SetOriRAM GetOriRAM
        /// </summary>
        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        /// <summary>
        /// 坏点保存值(第0个为该模组Manu???芯片修饰自动坏点保存值,第1个为该模组Manu3芯片修饰自动坏点保存值,第2个为该模组Manu4芯片修饰自动坏点保存值)
        /// </summary>
        public ushort[] BadPointRegValue { get; set; } = new ushort[3];
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTBS3268ExtendProperty()
        {
            ChipType = new ChipType(265);
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipTBS3268ExtendProperty))
            {
                return false;
            }

            var target = (ChipTBS3268ExtendProperty)obj;

            //寄存器数组容错
            if (RegisterArray.Length < REG_LENGTH)
            {
                // Short arrays are padded with zeros to REG_LENGTH, e.g. 32 saved values become
                // 40, so the copy fills the whole target.
                ushort[] arry = RegisterArray;
                RegisterArray = new ushort[REG_LENGTH];
                Array.Copy(arry, RegisterArray, arry.Length);
            }

            // The target array is replaced unless the target is this object, so the copy below
            // never writes into an array shared with another object.
            if (target != this)
            {
                target.RegisterArray = new ushort[REG_LENGTH];
            }

            //坏点保存值
            if (BadPointRegValue != null)
            {
                // Copies the array, so later edits to either object's bad-point values stay
                // separate.
                target.BadPointRegValue = (ushort[])BadPointRegValue.Clone();
            }

            //寄存器数组
            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, target.RegisterArray, RegisterArray.Length);
            }

            return true;
        }

        public override object Clone()
        {
            var cloneObj = new ChipTBS3268ExtendProperty();
            // Returns null only if CopyTo fails, which a fresh instance of this type never causes.
            if (this.CopyTo(cloneObj))
            {
                return cloneObj;
            }
            return null;
        }
    }
}
