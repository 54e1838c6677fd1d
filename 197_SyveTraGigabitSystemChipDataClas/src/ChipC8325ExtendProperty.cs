/*
 * Stores one colour channel's four 16-bit C8325 control registers and exposes named bit fields
 * over them. Every property getter and setter goes through GetRegValue or SetRegValue, which read
 * or replace a bit range of RegisterArray[index] through UShortOperation, so all properties share
 * that one array. CopyTo and Clone copy the register words into another instance.
 * ChipC8325RGBVExtendProperty keeps four of these objects and serializes their RegisterArray
 * contents.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipC8325ExtendProperty:ChipBaseExtendPropey
    {
        #region field

        /// <summary>
        /// Four registers, indexes 0 to 3, each packing several bit fields; the property regions
        /// below name the register each field lives in. Every index passed to GetRegValue or
        /// SetRegValue must fall inside this array.
        /// </summary>
        public UInt16[] RegisterArray = new UInt16[4];

        #endregion

        #region ctor
        public ChipC8325ExtendProperty()
        {
            base.ChipType = Common.ChipType.C8325;
        }

        #endregion
        
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0x0; }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipC8325ExtendProperty))
            {
                return false;
            }

            var dest = (ChipC8325ExtendProperty) obj;
            // An array shorter than four, which can come from assigning the public field, is
            // widened to four with its existing values kept at the front, so the copy below
            // carries at least four registers.
            if (RegisterArray.Length < 4)
            {
                var cache = RegisterArray;
                RegisterArray = new UInt16[4];
                Array.Copy(cache,RegisterArray,cache.Length);
            }

            // Unless dest already holds this very array, dest gets a newly allocated array, so the
            // two instances do not share storage that later edits would change in both.
            if (dest.RegisterArray == null || dest.RegisterArray != RegisterArray)
            {
                dest.RegisterArray = new UInt16[4];
            }
            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, dest.RegisterArray, RegisterArray.Length);
            }

            return true;
        }

        public override object Clone()
        {
            var ext = new ChipC8325ExtendProperty();
            // The new instance starts with a zeroed four-register array and receives this object's
            // register words through CopyTo; null comes back only if CopyTo reports failure.
            if (!CopyTo(ext))
            {
                return null;
            }

            return ext;
        }

        #region ctrl reg0

        public byte RefreshRate
        {
            // Bits 11..10 of register 0. ChipC8325RGBVExtendProperty reads and writes these same
            // bits as SubField, so setting one changes the other.
            get { return (byte) GetRegValue(0, 11, 10); }
            set { SetRegValue(0, 11, 10, value); }
        }

        public byte LowAshEnhanceUniformity
        {
            get { return (byte) GetRegValue(0, 15, 14); }
            set { SetRegValue(0, 15, 14, value); }
        }

        #endregion

        #region ctrl reg1

        public byte ChangeLineBlankingLevel
        {
            get { return (byte) GetRegValue(1, 15, 13); }
            set { SetRegValue(1, 15, 13, value); }
        }

        public byte CouplingBlankingLevel
        {
            get { return (byte) GetRegValue(1, 12, 10); }
            set { SetRegValue(1, 12, 10, value); }
        }

        public bool OpenProtectEnable
        {
            get { return GetRegValue(1, 4, 4) == 1; }
            // The flag is a one-bit field: true writes 1 and false writes 0.
            set { SetRegValue(1, 4, 4, (ushort) (value ? 1 : 0)); }
        }

        public byte ColumnBlankingInterval
        {
            get { return (byte) GetRegValue(1, 9, 9); }
            set { SetRegValue(1, 9, 9, value); }
        }

        public bool ParityScanningEnable
        {
            get { return GetRegValue(1, 5, 5) == 1; }
            set { SetRegValue(1, 5, 5, (ushort) (value ? 1 : 0)); }
        }

        #endregion

        #region ctrl reg2

        public byte CurrentGear
        {
            get { return (byte) GetRegValue(2, 15, 14); }
            set { SetRegValue(2, 15, 14, value); }
        }

        /// <summary>
        /// 恒流拐点
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get { return (byte) GetRegValue(2, 13, 12); }
            set { SetRegValue(2, 13, 12, value); }
        }

        public byte OpenDetectionVoltage
        {
            get { return (byte) GetRegValue(2, 9, 8); }
            set { SetRegValue(2, 9, 8, value); }
        }

        public byte CouplingOptimizationSetting
        {
            get { return (byte) GetRegValue(2, 1, 0); }
            set { SetRegValue(2, 1, 0, value); }
        }
        #endregion
        
        #region ctrl reg3

        public byte LowGrayCompsentionStrength
        {
            get { return (byte) GetRegValue(3, 10, 8); }
            set { SetRegValue(3, 10, 8, value); }
        }

        public byte LowGrayCompsentionMode
        {
            get { return (byte) GetRegValue(3, 11, 11); }
            set { SetRegValue(3, 11, 11, value); }
        }
        #endregion

        #region special
        /// <summary>
        /// Reads bits highBit down to lowBit of RegisterArray[index] through
        /// UShortOperation.GetBitsValue. Every named property above calls it with a fixed register
        /// and bit range.
        /// </summary>
        internal UInt16 GetRegValue(int index, byte highBit, byte lowBit)
        {
            return UShortOperation.GetBitsValue(RegisterArray[index], highBit, lowBit);
        }

        internal void SetRegValue(int index, byte highBit, byte lowBit, UInt16 value)
        {
            // Passes the current word to UShortOperation.SetBitsValue and stores the returned word
            // back, so each call is a read followed by a write of the whole register.
            RegisterArray[index] = UShortOperation.SetBitsValue(RegisterArray[index], highBit, lowBit, value);
        }

        internal void SetRegValue(int index,  UInt16 value)
        {
            // Overwrites the whole 16-bit register. FromSpecialGroupBytes in the RGBV class uses
            // it to load raw words.
            RegisterArray[index] =  value;
        }
        #endregion

    }
}
