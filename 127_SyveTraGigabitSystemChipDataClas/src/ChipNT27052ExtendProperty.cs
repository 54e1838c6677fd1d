/*
 * Keeps the register image of one chip type as two ushort arrays and exposes named bit fields
 * inside the main array as properties. Each property passes a register index and a high and low
 * bit position to UShortOperation, so reading or writing it changes only that slice of one
 * register word. CopyTo deep-copies both arrays into another instance of the same class, first
 * growing the source arrays to full length if they are short. Clone builds a fresh instance and
 * fills it through CopyTo. The property setters index RegValue directly, up to index 33, so the
 * array must hold at least REGLENTH words before they are used.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipNT27052ExtendProperty : ChipBaseExtendPropey
    {
        //------------------------------------------------ Const ------------------------------------------------
        public const int REGLENTH = 34;
        /// <summary>
        /// Length of RemoveBadPointsRegValue; no property here reads this array, so only CopyTo
        /// handles it.
        /// </summary>
        public const int REMOVEBADPOINTSREGLENGTH = 6;
        #region ------------------------------------------------ Fields ------------------------------------------
        /// <summary>
        /// Register values
        /// </summary>
        public ushort[] RegValue = new ushort[REGLENTH];
        /// <summary>
        /// 坏点删除参数
        /// </summary>
        public ushort[] RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
        #endregion ------------------------------------------------ Fields --------------------------------------

        #region ---------------------------------------- Constructors -----------------------------------------
        /// <summary>
        /// constructor
        /// </summary>
        public ChipNT27052ExtendProperty()
        {
            // Every new instance is tagged with chip type 310; CopyTo does not copy ChipType, so a
            // clone gets this tag from the constructor rather than from the source.
            this.ChipType = new ChipType(310, false);
        }
        #endregion ---------------------------------------- Constructors --------------------------------------

        #region -------------------------------------- Properties ---------------------------------------------
        /// <summary>
        /// Fixed answer for this class, independent of any register content.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// Constant 0 for every instance.
        /// </summary>
        public override byte ChipLibVersion { get { return 0; } }
        #endregion ---------------------------------------- Properties ------------------------------------------


        #region ------------------------------------------ Functions ------------------------------------------
        /// <returns>
        /// 成功,失败
        /// </returns>
        public override bool CopyTo(object obj)
        {
            // A null argument also fails this type test, so the method returns false without
            // changing either object.
            if (!(obj is ChipNT27052ExtendProperty))
            {
                return false;
            }
            ChipNT27052ExtendProperty chip = obj as ChipNT27052ExtendProperty;

            // A short register array is grown to REGLENTH in place, and the old values are kept at
            // the front; for example, a 30-word array becomes 34 words with indices 30 to 33 set
            // to zero. This changes the source object as a side effect of copying.
            if (RegValue.Length < REGLENTH)
            {
                ushort[] dest = RegValue;
                RegValue = new ushort[REGLENTH];
                Array.Copy(dest, RegValue, dest.Length);
            }
            // The comparison is by reference, so the target gets a fresh array unless it already
            // holds the very same array instance as the source; after the copy the two objects do
            // not share storage.
            if (chip.RegValue == null || chip.RegValue != RegValue)
            {
                chip.RegValue = new ushort[REGLENTH];
            }
            if (RegValue != null)
            {
                // Copies values element by element, so later edits to either object's registers do
                // not show up in the other.
                Array.Copy(RegValue, chip.RegValue, RegValue.Length);
            }
            // Same padding step as for RegValue, applied to the bad-point array with its own
            // length.
            if (RemoveBadPointsRegValue.Length < REMOVEBADPOINTSREGLENGTH)
            {
                ushort[] dest = RemoveBadPointsRegValue;
                RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
                Array.Copy(dest, RemoveBadPointsRegValue, dest.Length);
            }
            if (chip.RemoveBadPointsRegValue == null || chip.RemoveBadPointsRegValue != RemoveBadPointsRegValue)
            {
                chip.RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
            }
            if (RemoveBadPointsRegValue != null)
            {
                Array.Copy(RemoveBadPointsRegValue, chip.RemoveBadPointsRegValue, RemoveBadPointsRegValue.Length);
            }
            return true;
        }


        /// <returns>
        /// null 失败
        /// </returns>
        public override object Clone()
        {
            // The constructor supplies the chip type tag and correctly sized arrays; CopyTo then
            // overwrites the register contents.
            ChipNT27052ExtendProperty cloneObj = new ChipNT27052ExtendProperty();
            if (!this.CopyTo(cloneObj))
            {
                return null;
            }
            return cloneObj;
        }
        #endregion ------------------------------------------ Functions ------------------------------------------

        #region ------------------------------------ Chip Properties --------------------------------------------
        //index = 2
        public bool SavePowerA
        {
            // Register 2 is shared: SavePowerA uses bit 0, SavePowerB bit 1,
            // OpenCircuitCheckEnable bit 5 and OpenRodeBlack bit 7. Each setter rewrites only its
            // own bit.
            get { return UShortOperation.GetBitsValue(RegValue[2], 0, 0) == 1; }
            set { RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 0, 0, (ushort)(value ? 1 : 0)); }
        }
        public bool OpenRodeBlack
        {
            get { return UShortOperation.GetBitsValue(RegValue[2], 7, 7) == 1; }
            set { RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 7, 7, (ushort)(value ? 1 : 0)); }
        }

        public bool AUTO_RUN_EN
        {
            // Single flag in bit 6 of register 4; no other property here uses register 4.
            get { return UShortOperation.GetBitsValue(RegValue[4], 6, 6) == 1; }
            set { RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 6, 6, (ushort)(value ? 1 : 0)); }
        }

        //index = 2
        public bool OpenCircuitCheckEnable
        {
            get { return UShortOperation.GetBitsValue(RegValue[2], 5, 5) == 1; }
            set { RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 5, 5, (ushort)(value ? 1 : 0)); }
        }

        //index 32
        public bool SleepMode
        {
            // Uses the whole 16-bit register 32. The getter is true only for exactly 0x3003, so
            // any other value, including 0, reads as false. Setting false writes 0x3000, not 0.
            get { return UShortOperation.GetBitsValue(RegValue[32], 15, 0) == 0x3003; }
            set { RegValue[32] = UShortOperation.SetBitsValue(RegValue[32], 15, 0, (ushort)(value ? 0x3003 : 0x3000)); }
        }

        //index 33
        public bool SoftRest
        {
            // Whole-word flag on register 33. It reads true only for 0x3223, and setting false
            // writes 0x1F00.
            get { return UShortOperation.GetBitsValue(RegValue[33], 15, 0) == 0x3223; }
            set { RegValue[33] = UShortOperation.SetBitsValue(RegValue[33], 15, 0, (ushort)(value ? 0x3223 : 0x1F00)); }
        }

        #region 控制保存 register == 2
        public bool SavePowerB
        {
            get { return UShortOperation.GetBitsValue(RegValue[2], 1, 1) == 1; }
            set { RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        #endregion
        #region 低灰优化等级 register == 5
        public byte LowGrayOptiomize1
        {
            // Register 5 is split into three fields: bits 7..5 here (0 to 7), CurrentGain1 in bits
            // 4..3 and CloseTime in bits 2..0.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[5], 7, 5); }
            set { RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 5, value); }
        }
        #endregion
        #region 面板关断后 register == 5
        public byte CloseTime
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[5], 2, 0); }
            set { RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 2, 0, value); }
        }
        #endregion
        #region 膝点值 register == 7
        public byte PointKnee
        {
            // Bits 6..5 of register 7 give 0 to 3. The same register holds the low bit of
            // CurrentGain2 in bit 7 and LowGrayOptiomize2 in bits 1..0.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 6, 5); }
            set { RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 6, 5, value); } 
        }
        #endregion
        #region 低灰优化 register == 7
        public byte LowGrayOptiomize2
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 1, 0); }
            set { RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 1, 0, value); }
        }
        #endregion
        #region 低灰亮度 register == 9
        public byte LowGrayColour1
        {
            // Register 9 is shared by LowGrayColour1 (bits 7..6), LowGrayColour2 (bits 5..3) and
            // VOC (bits 2..1); no property here uses bit 0.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 7, 6); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 7, 6, value); }
        }
        #endregion
        #region 低灰优化 register == 9
        public byte LowGrayColour2
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 5, 3); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 5, 3, value); }
        }
        #endregion
        #region 放电电压 register == 9
        public byte VOC
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 2, 1); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 2, 1, value); }
        }
        #endregion
        #region 鬼影消除时间 register == 11
        public byte PhaEliTime
        {
            // Six-bit field (0 to 63) in bits 7..2 of register 11. PRE_Ghost reads the same bits
            // and derives its value from them.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[11], 7, 2); }
            set { RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 7, 2, value); }
        }
        #endregion
        #region 防凸起时间 register == 12
        public byte BeforeTime
        {
            // Six-bit field in bits 7..2 of register 12, also read by PRE_CHARGE.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[12], 7, 2); }
            set { RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 7, 2, value); }
        }
        #endregion
        #region 防凸起电压 register == 14
        public byte BeforeVolt
        {
            // Five-bit field (0 to 31) in bits 7..3 of register 14, next to LowGrayOptim3 in bits
            // 2..0.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[14], 7, 3); }
            set { RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 7, 3, value); }
        }
        #endregion

        #region 低灰优化负伽马 register == 14
        public byte LowGrayOptim3
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[14], 2, 0); }
            set { RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 2, 0, value); }
        }
        #endregion

        #region 拖尾消除等级2  register == 16
        public byte VanishLevel2
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[16], 7, 4); }
            set { RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 7, 4, value); }
        }
        #endregion

        #region 拖尾消除等级1  register == 13
        public byte VanishLevel1
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[13], 7, 4); }
            set { RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 7, 4, value); }
        }
        #endregion
        #region 低灰优化正伽马1 register == 17
        public byte LowGrayOptim1
        {
            // Register 17 splits into a five-bit field at 7..3 and HighGrayOptim1 at 2..0;
            // register 18 uses the same layout for the "2" pair.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[17], 7, 3); }
            set { RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 7, 3, value); }
        }
        #endregion
        #region 高灰优化正伽马1 register == 17
        public byte HighGrayOptim1
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[17], 2, 0); }
            set { RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 2, 0, value); }
        }
        #endregion
        #region 低灰优化正伽马2 register == 18
        public byte LowGrayOptim2
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[18], 7, 3); }
            set { RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 7, 3, value); }
        }
        #endregion
        #region 高灰优化正伽马2 register == 18
        public byte HighGrayOptim2
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[18], 2, 0); }
            set { RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 2, 0, value); }
        }
        #endregion
        #region 电流增益 register == 6,7
        /// <summary>
        /// Plain stored value, not backed by RegValue. CopyTo does not copy it, so a clone always
        /// starts at 0.
        /// </summary>
        public ushort CurrentGain { get; set; }

        public ushort CurrentGain2
        {
            // Nine-bit value built from two registers: the low byte of register 6 is the upper
            // eight bits and bit 7 of register 7 is the lowest bit. For example, 0x80 in register
            // 6 with bit 7 of register 7 set gives 128*2+1 = 257.
            get { return (ushort)((UShortOperation.GetBitsValue(RegValue[6], 7, 0) << 1) + UShortOperation.GetBitsValue(RegValue[7], 7, 7)); }
            set
            {
                // The setter reverses the split: value>>1 goes into register 6 and value&1 into
                // bit 7 of register 7, so 257 writes 128 and 1.
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, (ushort)(value>>1));
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 7, 7, (ushort)(value&1));
            }
        }

        public byte CurrentGain1
        {
            // Bits 4..3 of register 5, range 0 to 3.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[5], 4, 3); }
            set { RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 4, 3, value); }
        }
        #endregion

        public byte PRE_CHARGE
        {
            // Read-only value derived from the BeforeTime bits as (field+1)*4; for example, a
            // field value of 0 gives 4 and 10 gives 44. The byte cast keeps only the low eight
            // bits of the product.
            get { return (byte)((UShortOperation.GetBitsValue(RegValue[12], 7, 2)+1)*4); }
        }

        public byte PRE_Ghost
        {
            // Same formula applied to the PhaEliTime bits of register 11; for example, 5 gives
            // (5+1)*4 = 24.
            get { return (byte)((UShortOperation.GetBitsValue(RegValue[11], 7, 2) + 1) * 4); }
        }

        #endregion ------------------------------------ Chip Properties --------------------------------------------
    }
}
