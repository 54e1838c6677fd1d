/*
 * Packs MBI6033 register settings for red, green and blue into three 8-byte groups, places them at
 * fixed offsets in a 256-byte scanner parameter buffer, and parses them back. Each colour is a
 * ChipMBI6033ExtendProperty, and its FirstReg, SecondReg and ThirdReg feed the first, second and
 * third group. ICNumber and GclkUnitCycle are not stored on their own but are bit fields inside
 * the green second and blue third registers, so they must be set before the group bytes are built.
 * ToArray and UpdateParamer derive ICNumber from the scan board's ShiftUnitNum.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI6033RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor
    {
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        /// <summary>
        /// Each channel object is created once here and then updated in place, because CopyTo and
        /// the From*GroupBytes methods write into these instances rather than replacing them.
        /// </summary>
        public ChipMBI6033ExtendProperty RedProperty = new ChipMBI6033ExtendProperty();
        public ChipMBI6033ExtendProperty GreenProperty = new ChipMBI6033ExtendProperty();
        public ChipMBI6033ExtendProperty BlueProperty = new ChipMBI6033ExtendProperty();

        public ChipMBI6033RGBVExtendProperty()
        {
            ChipType = ChipType.MBI6033;
        }

        //根据重写的克隆接口实现克隆功能
        public override object Clone()
        {
            ChipMBI6033RGBVExtendProperty newProp = new ChipMBI6033RGBVExtendProperty();
            if (this.CopyTo(newProp))
            {
                return newProp;
            }
            return null;
        }

        //根据重写的复制接口实现复制功能
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is ChipMBI6033RGBVExtendProperty))
                return false;

            //进行赋值操作
            ChipMBI6033RGBVExtendProperty dest = obj as ChipMBI6033RGBVExtendProperty;

            // Both values live inside the destination's green and blue registers, so the register
            // copies that follow carry these bits again.
            dest.ICNumber = this.ICNumber;
            dest.GclkUnitCycle = this.GclkUnitCycle;

            // Stops at the first channel that fails, leaving any earlier channels already copied.
            if (!RedProperty.CopyTo(dest.RedProperty))
            {
                return false;
            }

            if (!GreenProperty.CopyTo(dest.GreenProperty))
            {
                return false;
            }

            if (!BlueProperty.CopyTo(dest.BlueProperty))
            {
                return false;
            }
            return true;
        }
        #region 第一组寄存器
        /// <summary>
        /// Every group fills 8 bytes, and only the first 6 carry data.
        /// </summary>
        private const int RegistorDataLen = 8;
        private const int ScannerCMDRegistorStartIndex = 0x2000000;
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }
        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }
        public int FirstRegisterAddr
        {
            get { return 0x008D; }
        }
        public byte[] GetFirstGroupBytes()
        {
            /* 放置RGB芯片的寄存器参数
              * {数据格式
              * A0     : R
              * A1     : R
              * A2     : G
              * A3     : G
              * A4     : B
              * A5     : B
              * A6     : Don't care
              * A7     : Don't care
              * }
              */
            byte[] ret = new byte[RegistorDataLen];
            // Each channel is written low byte first: a FirstReg of 0xF300 gives ret[0] = 0x00 and
            // ret[1] = 0xF3, and bytes 6 and 7 stay zero.
            ret[0] = (byte)(RedProperty.FirstReg);
            ret[1] = (byte)(RedProperty.FirstReg >> 8);

            ret[2] = (byte)(GreenProperty.FirstReg);
            ret[3] = (byte)(GreenProperty.FirstReg >> 8);

            ret[4] = (byte)(BlueProperty.FirstReg);
            ret[5] = (byte)(BlueProperty.FirstReg >> 8);

            return ret;
        }
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Only the 6 data bytes are needed; a null or shorter array returns false and leaves
            // every register unchanged.
            if (data == null || data.Length < 6)
                return false;
            // Rebuilds each ushort with the low byte first, the reverse of GetFirstGroupBytes.
            RedProperty.FirstReg = (ushort)(data[0] | (data[1] << 8));
            GreenProperty.FirstReg = (ushort)(data[2] | (data[3] << 8));
            BlueProperty.FirstReg = (ushort)(data[4] | (data[5] << 8));
            return true;
        }
        public RegisterCmdInfo GetFirstGroupCmdInfo() { return null; }
        #endregion


        #region 第二组寄存器
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int SecondRegisterAddr
        {
            get { return 0x00EA; }
        }
        public byte[] GetSecondGroupBytes()
        {
            /* 放置RGB芯片的寄存器参数
              * {数据格式
              * A0     : R
              * A1     : R
              * A2     : G
              * A3     : G
              * A4     : B
              * A5     : B
              * A6     : Don't care
              * A7     : Don't care
              * }
              */
            byte[] ret = new byte[RegistorDataLen];
            ret[0] = (byte)(RedProperty.SecondReg);
            ret[1] = (byte)(RedProperty.SecondReg >> 8);

            ret[2] = (byte)(GreenProperty.SecondReg);
            ret[3] = (byte)(GreenProperty.SecondReg >> 8);

            ret[4] = (byte)(BlueProperty.SecondReg);
            ret[5] = (byte)(BlueProperty.SecondReg >> 8);

            return ret;
        }
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 6)
                return false;
            RedProperty.SecondReg = (ushort)(data[0] | (data[1] << 8));
            GreenProperty.SecondReg = (ushort)(data[2] | (data[3] << 8));
            BlueProperty.SecondReg = (ushort)(data[4] | (data[5] << 8));
            return true;
        }
        public RegisterCmdInfo GetSecondGroupCmdInfo() { return null; }
        #endregion


        #region 第三组寄存器
        /// <summary>
        /// Uses the same 8-byte length and start index as the other two groups, written here as
        /// literals.
        /// </summary>
        public int ThirdDataLen
        {
            get { return 8; }
        }

        public int ThirdDataStartIndex
        {
            get { return 0x2000000; }
        }

        public int ThirdRegisterAddr
        {
            get { return 0x0071; }
        }
        public byte[] GetThirdGroupBytes()
        {
            byte[] ret = new byte[8];
            /* 放置RGB芯片的寄存器参数
              * {数据格式
              * A0     : R
              * A1     : R
              * A2     : G
              * A3     : G
              * A4     : B
              * A5     : B
              * A6     : Don't care
              * A7     : Don't care
              * }
              */
            ret[0] = (byte)(RedProperty.ThirdReg);
            ret[1] = (byte)(RedProperty.ThirdReg >> 8);

            ret[2] = (byte)(GreenProperty.ThirdReg);
            ret[3] = (byte)(GreenProperty.ThirdReg >> 8);

            ret[4] = (byte)(BlueProperty.ThirdReg);
            ret[5] = (byte)(BlueProperty.ThirdReg >> 8);
            return ret;
        }
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 6)
                return false;
            RedProperty.ThirdReg = (ushort)(data[0] | (data[1] << 8));
            GreenProperty.ThirdReg = (ushort)(data[2] | (data[3] << 8));
            BlueProperty.ThirdReg = (ushort)(data[4] | (data[5] << 8));
            return true;
        }
        public RegisterCmdInfo GetThirdGroupCmdInfo() { return null; }
        #endregion
        public ushort ICNumber
        {
            get
            {
                // For example, if the green SecondReg 9..0 field holds 6 and the blue ThirdReg
                // 15..12 field holds 3, the result is (6 << 4 | 3) + 1 = 100. The stored value is
                // always one less than ICNumber.
                return (ushort)(((UShortOperation.GetBitsValue(GreenProperty.SecondReg, 9, 0) << 4) | UShortOperation.GetBitsValue(BlueProperty.ThirdReg, 15, 12)) + 1);
            }
            set
            {
                // Setting 100 stores 99. The value 99 >> 4 = 6 goes into the green field and 99 &
                // 15 = 3 into the blue field, and the other bits of each register are kept.
                GreenProperty.SecondReg = UShortOperation.SetBitsValue(GreenProperty.SecondReg, 9, 0, (ushort)((value - 1) >> 4));
                BlueProperty.ThirdReg = UShortOperation.SetBitsValue(BlueProperty.ThirdReg, 15, 12, (ushort)((value - 1) & 15));
            }
        }
        /// <summary>
        /// Shares BlueProperty.ThirdReg with the low part of ICNumber but uses the separate 10..8
        /// field, so setting one does not disturb the other.
        /// </summary>
        public byte GclkUnitCycle
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.ThirdReg, 10, 8); }
            set { BlueProperty.ThirdReg = UShortOperation.SetBitsValue(BlueProperty.ThirdReg, 10, 8, value); }
        }
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The highest group starts at 0xEA and runs 8 bytes, which stays inside the 256-byte
            // minimum checked here.
            if (data == null || data.Length < 256)
                return false;

            data[0x23] = 0x0F;

            // ICNumber must be set before the groups are built, because it changes the green
            // second and blue third registers. With integer division, a ShiftUnitNum of 1200 gives
            // 1200 / 3 / 4 = 100.
            ICNumber = (ushort)(scanProperty.ShiftUnitNum / 3 / 4);
            byte[] temp = GetFirstGroupBytes();
            if (temp != null && temp.Length > 0)
            {
                // Each 8-byte group, including its two zero bytes, overwrites the buffer at that
                // group's address.
                Array.Copy(temp, 0, data, FirstRegisterAddr, temp.Length);
            }
            temp = GetSecondGroupBytes();
            if (temp != null && temp.Length > 0)
            {
                Array.Copy(temp, 0, data, SecondRegisterAddr, temp.Length);
            }
            temp = GetThirdGroupBytes();
            if (temp != null && temp.Length > 0)
            {
                Array.Copy(temp, 0, data, ThirdRegisterAddr, temp.Length);
            }
            return true;
        }
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 256)
                return false;

            // A fresh 8-byte buffer is filled from each group's offset and then parsed, and
            // scanProperty is left untouched.
            byte[] temp = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, temp, 0, this.FirstDataLen);
            this.FromFirstGroupBytes(temp);
            temp = new byte[RegistorDataLen];
            Array.Copy(data, SecondRegisterAddr, temp, 0, this.FirstDataLen);
            this.FromSecondGroupBytes(temp);
            temp = new byte[RegistorDataLen];
            Array.Copy(data, ThirdRegisterAddr, temp, 0, this.FirstDataLen);
            this.FromThirdGroupBytes(temp);

            return true;
        }

        public override bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            if (null == scanBoardProperty)
            {
                return false;
            }
            // Uses the same ICNumber derivation as ToArray, so the registers match the board
            // before any serialization.
            GclkUnitCycle = scanBoardProperty.GCLKRate;
            ICNumber = (ushort)(scanBoardProperty.ShiftUnitNum / 3 / 4);
            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Only these three registers are reset, and all others keep their values. With
            // SecondReg 0 and ThirdReg 32 (0x0020), ICNumber reads (0 << 4 | 0) + 1 = 1 and
            // GclkUnitCycle reads 0.
            RedProperty.FirstReg = 0xF300;
            GreenProperty.SecondReg = 0;
            BlueProperty.ThirdReg = 32;
        }
    }
}
