/*
 * Holds one SM16318 register set as seven 16-bit words plus a separate first-register value, and
 * copies it into another instance of the same type. The RGBV extend property keeps four of these
 * sets.
 */
using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipSM16318ExtendProperty : ChipBaseExtendPropey
    {
        public const int REG_LENGTH = 7;

        public ChipSM16318ExtendProperty()
        {
            ChipType = new ChipType(279);
        }

        public ushort FirstRegValue { get; set; }

        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        #region ICloneable<IChipExtendProperty<ChipBaseInfo>> 成员

        public override bool CopyTo(Object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipSM16318ExtendProperty)) return false;

            ChipSM16318ExtendProperty expObj = (ChipSM16318ExtendProperty)obj;

            // A short array is grown to seven words before copying, with the new tail zero-filled,
            // so the target always receives a full set; this also replaces this object's own
            // array.
            if (RegisterArray.Length < REG_LENGTH)
            {
                ushort[] buffer = RegisterArray;
                RegisterArray = new ushort[REG_LENGTH];
                Array.Copy(buffer, RegisterArray, buffer.Length);
            }

            // Unless both objects already share one array, the target gets a fresh array, so later
            // edits on either side do not reach the other.
            if (expObj.RegisterArray == null || !(expObj.RegisterArray == RegisterArray))
            {
                expObj.RegisterArray = new ushort[REG_LENGTH];
            }


            expObj.FirstRegValue = this.FirstRegValue;

            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, expObj.RegisterArray, RegisterArray.Length);
            }
            return true;
        }

        public override Object Clone()
        {
            ChipSM16318ExtendProperty expObj = new ChipSM16318ExtendProperty();
            if (CopyTo(expObj)) return expObj;
            else return null;
        }

        #endregion


    }
}
