/*
 * Holds the chip's nine register values as a serializable extended property and copies them
 * between instances. CopyTo first pads this instance's array to nine entries. It then gives the
 * target a fresh nine-entry array whenever the target does not already share this one, and copies
 * every entry across. Clone builds a new instance through CopyTo and returns null if that fails.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipCFD304ExtendProperty : ChipBaseExtendPropey
    {
         private const int REG_LENGTH = 9;

        /// <summary>
        /// 寄存器数组，寄存器初始值是按照寄存器顺序配置的，所以该元素的值为ushort即可满足要求。
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[REG_LENGTH];

        public ChipCFD304ExtendProperty()
        {
            ChipType = new ChipType((ushort)ChipTypeEnum.CFD304, false);
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ChipCFD304ExtendProperty))
            {
                return false;
            }

            ChipCFD304ExtendProperty classProp = (ChipCFD304ExtendProperty)obj;
            
            // 扩展属性在下载读回重新解析时，由于AddOnProp的id在读回的过程中会被赋值，此时RegisterArray的长度可能为0
            // 所以这里会进行检测，如果长度异常，强制转成9，因为属性中的这项属性限定长度定义为9，且不可改动
            if(RegisterArray.Length < REG_LENGTH)
            {
                // Existing values are kept at the front and the added slots are left at zero.
                ushort[] temp = RegisterArray;

                RegisterArray = new ushort[REG_LENGTH];

                Array.Copy(temp, RegisterArray, temp.Length);
            }

            // A target holding a different array reference always gets a new one, so copying never
            // leaves two instances sharing an array unless they shared one before.
            if (classProp.RegisterArray == null || classProp.RegisterArray != RegisterArray)
            {
                classProp.RegisterArray = new ushort[REG_LENGTH];
            }

            // BuildReg之前，RegisterArray是无长度的，假如直接copy，会引发异常
            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, classProp.RegisterArray, RegisterArray.Length);
            }
            
            return true;
        }

        public override object Clone()
        {
            ChipCFD304ExtendProperty classProp = new ChipCFD304ExtendProperty();
            
            if (CopyTo(classProp))
            {
                return classProp;
            }

            return null;
        }

        internal void SetRegValue(int index, ushort value)
        {
            // The index must lie within the array, 0 to 8 for a full-length one, or the write
            // throws.
            RegisterArray[index] = value;
        }
    }
}
