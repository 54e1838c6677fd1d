/*
 * Holds the chip's register image in ScanPropertyRegister and converts between it and the byte
 * arrays exchanged with hardware. Named properties read and write bit fields of RegisterArray
 * words through the helper methods near the end of the class. The first-group methods pack the
 * scan counts and the auto sub-field value. The special-group methods copy the whole image as
 * low-byte-first word pairs. ToArray and FromArray move board-level values through a parameter
 * table. The scanner capability reads P, M, N, sub-fields, Agent and the exposure fields from this
 * object when it computes timing.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflectAttribute]
    public class ChipICND2270RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISpecialGroupRegistor
    {
        /// <summary>
        /// Size of a first-group packet. GetFirstGroupBytes always builds exactly 8 bytes, and
        /// FromFirstGroupBytes rejects shorter input.
        /// </summary>
        private const int RegistorDataLen = 8;
        private const int ScannerCMDRegistorStartIndex = 0x2000000;
        /// <summary>
        /// Number of 16-bit register words (238) copied by the special group. The setter helpers
        /// reject indexes above this value.
        /// </summary>
        public const int REG_LENGTH = 0xEE;
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        private ChipICND2270Caculator _chipCaculator = new ChipICND2270Caculator();
        //扫描参数
        public ChipICND2270ExtendProperty ScanPropertyRegister = new ChipICND2270ExtendProperty();

        public ChipICND2270RGBVExtendProperty()
        {
            // Uses the same type code that ChipICND2270Info reports.
            ChipType = new ChipType(337);
        }

        /// <summary>
        /// Copies only the register image; a null argument or an object of another type returns
        /// false. Otherwise the result is whatever the register's own CopyTo returns.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND2270RGBVExtendProperty))
            {
                return false;
            }
            ChipICND2270RGBVExtendProperty chipProperty = (ChipICND2270RGBVExtendProperty)obj;
            if (ScanPropertyRegister.CopyTo(chipProperty.ScanPropertyRegister))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null rather than a partial copy when CopyTo fails.
        /// </summary>
        public override object Clone()
        {
            ChipICND2270RGBVExtendProperty chipProperty = new ChipICND2270RGBVExtendProperty();
            if (this.CopyTo(chipProperty))
            {
                return chipProperty;
            }
            else
            {
                return null;
            }
        }

        #region 基本地基类函数
        /// <summary>
        /// Writes board-level values into fixed offsets of a parameter table, low byte first, so
        /// only the low 16 bits of the gamma value and the shift-unit count are kept. For example,
        /// 768 units are written as 0x00 at 0x32 and 0x03 at 0x33.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length <= 130)
            {
                return false;
            }
            int num = _chipCaculator.CaculateShiftUnitNum(scanProperty);

            data[0x5D] = (byte)scanProperty.MaxGammaValue;
            data[0x5E] = (byte)(scanProperty.MaxGammaValue >> 8);

            data[0xEA] = scanProperty.ICNumber;

            data[0x32] = (byte)num;
            data[0x33] = (byte)(num >> 8);

            data[0x8F] = 9;

            // For irregular cabinets, stores the largest row position of any module, truncated to
            // one byte. An empty module list writes 0.
            if (scanProperty.IsIrRegular)
            {
                //找出箱体中最大行数
                int maxRow = 0;
                foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet module in scanProperty.IrCabinetProp.ModuleListInCabinet)
                {
                    if (module.PixelRowInCabinet > maxRow)
                    {
                        maxRow = module.PixelRowInCabinet;
                    }
                }
                data[0x8D] = (byte)maxRow;
            }
            return true;
        }

        /// <summary>
        /// The table must be exactly the maximum parameter-table length. P, M and N come from this
        /// object's register image, not from data; only the gamma value is read from the table, at
        /// the offsets ToArray wrote.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            //GCAK频率信息
            scanProperty.GclkFreqP = this.P;
            scanProperty.GclkFreqM = this.M;
            scanProperty.GclkFreqN = this.N;
            scanProperty.MaxGammaValue = (data[0x5D] | (data[0x5E] << 8));
            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // On failure ScanPropertyRegister keeps its current values.
            if (XM2270FileReadAndWrite.ReadRegisterDataFromFile(ConstValue.COMMONDATA_PATH + "2270.xlsx", out ChipICND2270ExtendProperty register))
            {
                // This replaces the whole register object, so any reference held elsewhere to the
                // previous ScanPropertyRegister no longer sees later changes.
                ScanPropertyRegister = register;
            }
        }
        #endregion

        public byte P
        {
            // P occupies bits 4..0 of word 4, sharing that word with M. The timing calculation
            // treats a P or M of 0 as 1.
            get { return this.GetRegisterArrayValue(0x4, 4, 0); }
            set { this.SetRegisterArrayValue(0x4, 4, 0, value); }
        }

        public byte M
        {
            get { return this.GetRegisterArrayValue(0x4, 15, 12); }
            set { this.SetRegisterArrayValue(0x4, 15, 12, value); }
        }

        public byte N
        {
            // N is the 2-bit field of word 0xF. The timing calculation multiplies frequencies by 2
            // to the power N, which is 1 to 8.
            get { return this.GetRegisterArrayValue(0xF, 1, 0); }
            set { this.SetRegisterArrayValue(0xF, 1, 0, value); }
        }

        /// <summary>
        /// 16细分
        /// </summary>
        public byte SubFieldss
        {
            // Returns the raw field with no one-hot decoding, and the byte cast keeps only its low
            // 8 bits. The scanner capability uses this raw value as the sub-field count.
            get { return (byte)UShortOperation.GetBitsValue(this.ScanPropertyRegister.RegisterArray[0x1], 12, 0); }
        }

        /// <summary>
        /// 细分
        /// </summary>
        public byte SubField
        {
            // Same raw read as SubFieldss, with no decoding.
            get { return (byte)UShortOperation.GetBitsValue(this.ScanPropertyRegister.RegisterArray[0x1], 12, 0); }
        }

        /// <summary>
        /// 细分
        /// </summary>
        public byte SubFields
        {
            get
            {
                // With GclkNumberEn clear, the field holds a one-hot code: for example, a raw 0x20
                // reads back as 4. Values other than the four codes pass through unchanged.
                byte value = (byte)UShortOperation.GetBitsValue(this.ScanPropertyRegister.RegisterArray[0x1], 12, 0);
                if (GclkNumberEn)
                    return value;

                switch (value)
                {
                    case 0x80: return 1;
                    case 0x40: return 2;
                    case 0x20: return 4;
                    case 0x10: return 8;
                    default: return value;
                }
            }
            // The inverse of the getter: with GclkNumberEn set the value is stored raw; otherwise
            // 1, 2, 4 and 8 are stored as one-hot codes and any other value is stored raw.
            set
            {
                if (GclkNumberEn)
                {
                    this.ScanPropertyRegister.RegisterArray[0x1] = UShortOperation.SetBitsValue(this.ScanPropertyRegister.RegisterArray[0x1], 12, 0, value);
                    return;
                }
                if (value == 1)
                {
                    this.ScanPropertyRegister.RegisterArray[0x1] = UShortOperation.SetBitsValue(this.ScanPropertyRegister.RegisterArray[0x1], 12, 0, (ushort)(0x80));
                    return;
                }
                if (value == 2)
                {
                    this.ScanPropertyRegister.RegisterArray[0x1] = UShortOperation.SetBitsValue(this.ScanPropertyRegister.RegisterArray[0x1], 12, 0, (ushort)(0x40));
                    return;
                }
                if (value == 4)
                {
                    this.ScanPropertyRegister.RegisterArray[0x1] = UShortOperation.SetBitsValue(this.ScanPropertyRegister.RegisterArray[0x1], 12, 0, (ushort)(0x20));
                    return;
                }
                if (value == 8)
                {
                    this.ScanPropertyRegister.RegisterArray[0x1] = UShortOperation.SetBitsValue(this.ScanPropertyRegister.RegisterArray[0x1], 12, 0, (ushort)(0x10));
                    return;
                }
                this.ScanPropertyRegister.RegisterArray[0x1] = UShortOperation.SetBitsValue(this.ScanPropertyRegister.RegisterArray[0x1], 12, 0, value);
            }
        }

        /// <summary>
        /// GCLK数量配置使能
        /// </summary>
        public bool GclkNumberEn
        {
            // This is bit 15 of word 0xED. It decides how SubFields encodes its value, so set it
            // before SubFields when changing both.
            get { return this.GetBoolRegisterArrayValue(0xED, 15); }
            set { this.SetBoolRegisterArrayValue(0xED, 15, value); }
        }

        public byte Exp_timeR
        {
            // The exposure fields are the high bytes of words 0x10, 0x20 and 0x30. The timing
            // calculation uses the largest of the three.
            get { return GetRegisterArrayValue(0x10, 15, 8); }
            set { SetRegisterArrayValue(0x10, 15, 8, value); }
        }

        public byte Exp_timeG
        {
            get { return GetRegisterArrayValue(0x20, 15, 8); }
            set { SetRegisterArrayValue(0x20, 15, 8, value); }
        }

        public byte Exp_timeB
        {
            get { return GetRegisterArrayValue(0x30, 15, 8); }
            set { SetRegisterArrayValue(0x30, 15, 8, value); }
        }

        public byte A
        {
            // This is bit 1 of word 0x9B. When it is nonzero the timing calculation multiplies the
            // GCLK count per refresh by 4, otherwise by 1.
            get { return GetRegisterArrayValue(0x9B, 1, 1); }
            set { SetRegisterArrayValue(0x9B, 1, 1, value); }
        }

        public byte OpenHighRef
        {
            // This is bit 14 of word 0xE1. It selects whether the timing calculation writes
            // AgentHigh or Agent.
            get { return GetRegisterArrayValue(0xE1, 14, 14); }
            set { SetRegisterArrayValue(0xE1, 14, 14, value); }
        }

        /// <summary>
        /// 零刷预充电16子场6 ，16子场+dummy数大于变频宽度
        /// </summary>
        public byte SubFieldsAuto
        {
            // Lives in FirstRegArray, not RegisterArray, and travels in the first group rather
            // than the special group. Being a byte, the setter clears bits 12..8 of the field.
            get { return (byte)UShortOperation.GetBitsValue(this.ScanPropertyRegister.FirstRegArray[0x1], 12, 0); }
            set { this.ScanPropertyRegister.FirstRegArray[0x1] = UShortOperation.SetBitsValue(this.ScanPropertyRegister.FirstRegArray[0x1], 12, 0, value); }
        }


        #region 工具函数
        /// <summary>
        /// Reads a bit field of one word, cast to a byte, and passes it through convFunc when one
        /// is given. Unlike the setters, it does no range check on the index.
        /// </summary>
        byte GetRegisterArrayValue(int index, byte maxvalue, byte minvalue, Func<byte, byte> convFunc = null)
        {
            byte value = (byte)UShortOperation.GetBitsValue(this.ScanPropertyRegister.RegisterArray[index], maxvalue, minvalue);
            if (convFunc == null) return value;

            return convFunc(value);
        }

        void SetRegisterArrayValue(int index, byte maxvalue, byte minvalue, ushort value)
        {
            // Out-of-range requests return without changing anything and without reporting an
            // error.
            if (index > REG_LENGTH || maxvalue > 15 || minvalue < 0) return;
            this.ScanPropertyRegister.RegisterArray[index] = UShortOperation.SetBitsValue(this.ScanPropertyRegister.RegisterArray[index], maxvalue, minvalue, value);
        }

        /// <summary>
        /// True when the single bit at position value is set.
        /// </summary>
        bool GetBoolRegisterArrayValue(int index, byte value)
        {
            if (UShortOperation.GetBitsValue(this.ScanPropertyRegister.RegisterArray[index], value, value) > 0)
                return true;

            return false;
        }

        void SetBoolRegisterArrayValue(int index, byte maxvalue, bool value)
        {
            // Ignores out-of-range indexes or bit positions without reporting them.
            if (index > REG_LENGTH || maxvalue > 15) return;

            this.ScanPropertyRegister.RegisterArray[index] = UShortOperation.SetBitsValue(this.ScanPropertyRegister.RegisterArray[index], maxvalue, maxvalue, (ushort)(value ? 1 : 0));
        }
        #endregion


        #region IFirstGroupRegistor 成员

        public byte[] GetFirstGroupBytes()
        {
            // Sum of the three scan counts, sent low byte first at indexes 0 and 1.
            int value = (this.ScanPropertyRegister.ScanNumIC1 + this.ScanPropertyRegister.ScanNumIC2 + this.ScanPropertyRegister.ScanNumIC3);
            // Bytes 2 to 5 are always zero, and SubFieldsAuto goes at index 6. For example, scan
            // counts of 16 + 16 + 16 give 0x30, 0x00 at the start.
            return new byte[8] { (byte)value, (byte)(value >> 8), 0, 0, 0, 0, this.SubFieldsAuto, (byte)(this.SubFieldsAuto >> 8) };
        }

        /// <summary>
        /// Reads back only the auto sub-field value from bytes 6 and 7; the scan-count bytes are
        /// not restored.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            this.SubFieldsAuto = (byte)(data[6] + ((data[7]) << 8));
            return true;
        }

        public ChipDataClass.ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotImplementedException();
        }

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
            get { return 0x94; }
        }

        #endregion

        #region ISpecialGroupRegistor 成员

        public int SpecialDataLen
        {
            // Two bytes for each of the REG_LENGTH words: 2 × 238 = 476.
            get { return 476; }
        }

        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            byte[] dst = new byte[SpecialDataLen];
            // Word i goes to bytes 2i (low) and 2i+1 (high), which is the layout
            // FromSpecialGroupBytes reads back.
            for (int i = 0; i < REG_LENGTH; i++)
            {
                dst[i * 2] = (byte)this.ScanPropertyRegister.RegisterArray[i];
                dst[i * 2 + 1] = (byte)(this.ScanPropertyRegister.RegisterArray[i] >> 8);
            }
            return dst;
        }

        public byte[] GetMySpecialGroupBytes(int index)
        {
            // Repeats a single word four times, low byte first, to fill an 8-byte packet.
            byte[] dst = new byte[8] { (byte)this.ScanPropertyRegister.RegisterArray[index],
                (byte)(this.ScanPropertyRegister.RegisterArray[index] >> 8),
                (byte)(this.ScanPropertyRegister.RegisterArray[index]),
                (byte)(this.ScanPropertyRegister.RegisterArray[index] >> 8),
                (byte)(this.ScanPropertyRegister.RegisterArray[index]),
                (byte)(this.ScanPropertyRegister.RegisterArray[index] >> 8),
                (byte)(this.ScanPropertyRegister.RegisterArray[index]),
                (byte)(this.ScanPropertyRegister.RegisterArray[index] >> 8)};
            return dst;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Input shorter than 476 bytes is rejected before any word changes; bytes beyond that
            // length are ignored.
            if (data == null || data.Length < SpecialDataLen)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                this.ScanPropertyRegister.RegisterArray[i] = (ushort)(data[i * 2] | (data[i * 2 + 1] << 8));
            }
            return true;
        }
        #endregion
    }
}
