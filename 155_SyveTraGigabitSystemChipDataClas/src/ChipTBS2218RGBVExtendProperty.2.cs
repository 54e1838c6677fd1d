/*
 * Combines four ChipTBS2218ExtendProperty register images, one each for red, green, blue and VRed,
 * into one chip configuration. The UI-facing properties read from BlueProperty and write the same
 * field into red, green and blue, which keeps those three in step; IsAdvancedMode lives alone in
 * bit 0 of VRedProperty's first word. GetSpecialGroupBytes and FromSpecialGroupBytes move all four
 * main register arrays to and from one interleaved 392-byte block. CopyTo and Clone delegate to
 * the per-color copies, ToArray stamps fixed bytes and the maximum gamma value into a scan board
 * buffer, and SetChipRegisterDefaultValue loads defaults into the red, green and blue images.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipTBS2218RGBVExtendProperty :
        ChipBaseExtendPropey,
        ISpecialGroupRegistor
    {
        /// <summary>
        /// The byte-packing loops index every per-color RegValue from 0 to REGLENGTH-1, so
        /// REGLENGTH must not exceed the per-color array length of 49.
        /// </summary>
        public const int REGLENGTH = 49;
        public const int REGREMOVEBADPOINTSLENGTH = 6;

        public ChipTBS2218RGBVExtendProperty()
        {
            // Uses the same chip type 304 as each of the per-color objects it holds.
            ChipType = new Common.ChipType(304);
        }

        #region ISpecialGroupRegistor Members

        public uint SpecialRegisterAddr
        {
            // 27 * 0x100 * 0x10000 = 0x1B000000, which places 27 in the top byte of the 32-bit
            // address.
            get { return 27 * 0x100 * 0x10000; }//注册注意地址
        }

        #endregion

        /// <summary>
        /// ALWAYS TRUE
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// ALWAYS 0
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        #region 配置字段
        /// <summary>
        /// 常规寄存器只读
        /// </summary>
        public ChipTBS2218ExtendProperty RedProperty = new ChipTBS2218ExtendProperty();

        /// <summary>
        /// 常规寄存器只读
        /// </summary>
        public ChipTBS2218ExtendProperty GreenProperty = new ChipTBS2218ExtendProperty();

        /// <summary>
        /// 常规寄存器只读
        /// </summary>
        public ChipTBS2218ExtendProperty BlueProperty = new ChipTBS2218ExtendProperty();
        /// <summary>
        /// 常规寄存器只读
        /// </summary>
        public ChipTBS2218ExtendProperty VRedProperty = new ChipTBS2218ExtendProperty();
        #endregion

        #region 界面显示参数

        /// <summary>
        /// 扫描类型
        /// </summary>
        public byte ScanType
        {
            // Stored as the count minus one in bits 6..0 of register 8. The default 0x003F holds
            // 63 and reads as 64, and writing 32 stores 31. Because of the minus one, meaningful
            // values start at 1.
            get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[8], 6, 0) + 1); }
            set
            {
                BlueProperty.RegValue[8] = UShortOperation.SetBitsValue(BlueProperty.RegValue[8], 6, 0, (ushort)(value - 1));
                GreenProperty.RegValue[8] = UShortOperation.SetBitsValue(GreenProperty.RegValue[8], 6, 0, (ushort)(value - 1));
                RedProperty.RegValue[8] = UShortOperation.SetBitsValue(RedProperty.RegValue[8], 6, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 像素灰度深度
        /// </summary>
        public byte RefNumPerVs
        {
            // Register 0 packs four UI fields: RefNumPerVs in bits 3..0, GrayDepth in 6..4,
            // Subfield in 9..8 and DisTime in 15..10. The default 0x0020 reads as RefNumPerVs 0,
            // GrayDepth 2, Subfield 0 and DisTime 0.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 3, 0); }
            set
            {
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 3, 0, (ushort)value);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 3, 0, (ushort)value);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 3, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 子场控制
        /// </summary>
        public byte Subfield
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 9, 8); }
            set
            {
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 9, 8, (ushort)value);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 9, 8, (ushort)value);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 9, 8, (ushort)value);
            }
        }

        /// <summary>
        /// 消隐时间
        /// </summary>
        public byte SepTime
        {
            // Register 12's low byte, whose default of 0x0010 reads as 16. Like the other setters
            // here, it leaves VRedProperty untouched.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[12], 7, 0); }
            set
            {
                BlueProperty.RegValue[12] = UShortOperation.SetBitsValue(BlueProperty.RegValue[12], 7, 0, value);
                GreenProperty.RegValue[12] = UShortOperation.SetBitsValue(GreenProperty.RegValue[12], 7, 0, value);
                RedProperty.RegValue[12] = UShortOperation.SetBitsValue(RedProperty.RegValue[12], 7, 0, value);
            }
        }

        /// <summary>
        /// 0扫响应时间
        /// </summary>
        public byte ChnDegTime
        {
            // Register 13's low byte, whose default of 0x0000 reads as 0.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[13], 7, 0); }
            set
            {
                BlueProperty.RegValue[13] = UShortOperation.SetBitsValue(BlueProperty.RegValue[13], 7, 0, value);
                GreenProperty.RegValue[13] = UShortOperation.SetBitsValue(GreenProperty.RegValue[13], 7, 0, value);
                RedProperty.RegValue[13] = UShortOperation.SetBitsValue(RedProperty.RegValue[13], 7, 0, value);
            }
        }

        /// <summary>
        /// 预驱动时间 
        /// </summary>
        public byte ChnPreDrv
        {
            // Register 16's low byte, whose default of 0x0000 reads as 0.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[16], 7, 0); }
            set
            {
                BlueProperty.RegValue[16] = UShortOperation.SetBitsValue(BlueProperty.RegValue[16], 7, 0, (ushort)value);
                GreenProperty.RegValue[16] = UShortOperation.SetBitsValue(GreenProperty.RegValue[16], 7, 0, (ushort)value);
                RedProperty.RegValue[16] = UShortOperation.SetBitsValue(RedProperty.RegValue[16], 7, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 写INDEX时间
        /// </summary>
        public byte DisTime
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 15, 10); }
            set
            {
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 15, 10, (ushort)value);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 15, 10, (ushort)value);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 15, 10, (ushort)value);
            }
        }
        
        /// <summary>
        /// 刷新率N
        /// </summary>
        public byte GclkFreqN
        {
            // Register 27 packs GclkFreqN in bits 3..0, GclkFreqP in 7..4 and GclkFreqM in 14..8,
            // each stored minus one. The default 0x6394 gives N = 4+1 = 5, P = 9+1 = 10 and M =
            // 0x63+1 = 100.
            get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[27], 3, 0) + 1); }
            set
            {
                // Blue, red and green are written in turn. Each color's word is updated on its
                // own, so the order does not change the result.
                BlueProperty.RegValue[27] = UShortOperation.SetBitsValue(BlueProperty.RegValue[27], 3, 0, (ushort)(value - 1));
                RedProperty.RegValue[27] = UShortOperation.SetBitsValue(RedProperty.RegValue[27], 3, 0, (ushort)(value - 1));
                GreenProperty.RegValue[27] = UShortOperation.SetBitsValue(GreenProperty.RegValue[27], 3, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 刷新率M
        /// </summary>
        public byte GclkFreqM
        {
            get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[27], 14, 8) + 1); }
            set
            {
                BlueProperty.RegValue[27] = UShortOperation.SetBitsValue(BlueProperty.RegValue[27], 14, 8, (ushort)(value - 1));
                RedProperty.RegValue[27] = UShortOperation.SetBitsValue(RedProperty.RegValue[27], 14, 8, (ushort)(value - 1));
                GreenProperty.RegValue[27] = UShortOperation.SetBitsValue(GreenProperty.RegValue[27], 14, 8, (ushort)(value - 1));
            }
        }
        
        /// <summary>
        /// 刷新率P
        /// </summary>
        public byte GclkFreqP
        {
            get { return (byte)(UShortOperation.GetBitsValue(BlueProperty.RegValue[27], 7, 4) + 1); }
            set 
            {
                BlueProperty.RegValue[27] = UShortOperation.SetBitsValue(BlueProperty.RegValue[27], 7, 4, (ushort)(value - 1));
                RedProperty.RegValue[27] = UShortOperation.SetBitsValue(RedProperty.RegValue[27], 7, 4, (ushort)(value - 1));
                GreenProperty.RegValue[27] = UShortOperation.SetBitsValue(GreenProperty.RegValue[27], 7, 4, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 灰度深度
        /// </summary>
        public byte GrayDepth
        {
            // Register 0 bits 6..4 are stored without an offset, unlike ScanType and the GclkFreq
            // fields.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0], 6, 4); }
            set
            {
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 6, 4, value);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 6, 4, value);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 6, 4, value);
            }
        }

        /// <summary>
        /// 子场启动前dummy时间
        /// </summary>
        public byte DummyTime
        {
            // Register 11's low byte, whose default of 0x0010 reads as 16.
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[11], 7, 0); }
            set
            {
                BlueProperty.RegValue[11] = UShortOperation.SetBitsValue(BlueProperty.RegValue[11], 7, 0, value);
                RedProperty.RegValue[11] = UShortOperation.SetBitsValue(RedProperty.RegValue[11], 7, 0, value);
                GreenProperty.RegValue[11] = UShortOperation.SetBitsValue(GreenProperty.RegValue[11], 7, 0, value);
            }
        }

        /// <summary>
        /// 是否是高级调节模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // This flag is kept only in VRedProperty, which SetChipRegisterDefaultValue does not
            // touch, so a default reset leaves it as it was. VRedProperty's CopyTo and the special
            // group bytes still carry it.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0)); }
        }

        #endregion

        #region IChipProperty 成员

        public int SpecialDataLen//除了特殊寄存器外，额外需要长度
        {
            // 4 * 98 = 392 bytes, exactly the 49 registers times four colors times two bytes that
            // GetSpecialGroupBytes writes.
            get { return 4 * 98; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Register i occupies bytes i*8 to i*8+7 as little-endian words, in the order red,
            // green, blue, VRed. For example, the default 0x6394 in register 27 lands at offsets
            // 216 and 217 as 0x94 then 0x63, repeated at 218-219 for green and 220-221 for blue.
            // The RemoveBadPointsRegValue arrays are not part of this block.
            byte[] data = new byte[SpecialDataLen];
            for (int i = 0; i < REGLENGTH; i++)
            {
                data[i * 8] = (byte)RedProperty.RegValue[i];
                data[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                data[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                data[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                data[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                data[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                data[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                data[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }
            return data;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Rejects null or short input with false before writing anything. Bytes beyond the
            // first 392 are ignored.
            if (data == null || data.Length < SpecialDataLen) return false;
            for (int i = 0; i < REGLENGTH; i++)
            {
                // Shift binds tighter than |, so each pair decodes as low byte plus high byte
                // shifted by 8, mirroring GetSpecialGroupBytes.
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | data[i * 8 + 1] << 8);
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }
            return true;
        }

        public override bool CopyTo(object obj)
        {
            // Returns false when obj is another type. Each per-color copy returns false only when
            // its target is not a ChipTBS2218ExtendProperty, for example null. A failure stops the
            // sequence, leaving the colors before it already copied.
            if (!(obj is ChipTBS2218RGBVExtendProperty)) return false;
            ChipTBS2218RGBVExtendProperty dest = (ChipTBS2218RGBVExtendProperty)obj;
            dest.IsAdvancedMode = IsAdvancedMode;
            dest.ScanType = ScanType;
            if (!RedProperty.CopyTo(dest.RedProperty)) return false;
            if (!GreenProperty.CopyTo(dest.GreenProperty)) return false;
            if (!BlueProperty.CopyTo(dest.BlueProperty)) return false;
            if (!VRedProperty.CopyTo(dest.VRedProperty)) return false;
            return true;
        }

        public override object Clone()
        {
            ChipTBS2218RGBVExtendProperty newProperty = new ChipTBS2218RGBVExtendProperty();
            // Returns null only when CopyTo reports a failure.
            if (!CopyTo(newProperty))
                return null;
            return newProperty;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Needs a buffer of more than 0x100 (256) bytes. Each loop below writes three two-byte
            // pairs, six bytes from its start address: for example, 141 to 146 all hold 1,0 pairs.
            if (data == null || data.Length <= 0x0100) return false;

            int address = 141;
            for (int i = 0; i < 3; i++)
            {
                data[address++] = 1;
                data[address++] = 0;
            }

            address = 0xEA;
            for (int i = 0; i < 3; i++)
            {
                data[address++] = 0xAA;
                data[address++] = 1;
            }

            address = 0xF5;
            for (int i = 0; i < 3; i++)
            {
                data[address++] = 0x55;
                data[address++] = 0x00;
            }

            address = 344;
            for (int i = 0; i < 3; i++)
            {
                data[address++] = 0x55;
                data[address++] = 0x01;
            }

            // MaxGammaValue is stored little-endian, with the low byte at 93 and the high byte at
            // 94. None of the register arrays are written into this buffer.
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            return true;
        }
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Accepts any buffer longer than 0x100 bytes and returns true without reading it or
            // changing scanProperty.
            if (data == null || data.Length <= 0x0100) return false;
            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Fills word indices 0 to 48 of red, green and blue with the same value, while
            // VRedProperty keeps whatever it held.
            SetRegDefaultValue(0, 0x0020);
            SetRegDefaultValue(1, 0x0011);
            SetRegDefaultValue(2, 0x0008);
            SetRegDefaultValue(3, 0x0000);
            SetRegDefaultValue(4, 0x0000);
            SetRegDefaultValue(5, 0x0000);
            SetRegDefaultValue(6, 0x0000);
            SetRegDefaultValue(7, 0x0000);
            SetRegDefaultValue(8, 0x003F);
            SetRegDefaultValue(9, 0x0000);
            SetRegDefaultValue(10, 0xFF00);
            SetRegDefaultValue(11, 0x0010);
            SetRegDefaultValue(12, 0x0010);
            SetRegDefaultValue(13, 0x0000);
            SetRegDefaultValue(14, 0x0404);
            SetRegDefaultValue(15, 0x0008);
            SetRegDefaultValue(16, 0x0000);
            SetRegDefaultValue(17, 0x0100);
            SetRegDefaultValue(18, 0x0000);
            SetRegDefaultValue(19, 0x0009);
            SetRegDefaultValue(20, 0x0020);
            SetRegDefaultValue(21, 0x0002);
            SetRegDefaultValue(22, 0x0000);
            SetRegDefaultValue(23, 0x0020);
            SetRegDefaultValue(24, 0x00A4);
            SetRegDefaultValue(25, 0x0008);
            SetRegDefaultValue(26, 0x0605);
            SetRegDefaultValue(27, 0x6394);
            SetRegDefaultValue(28, 0x0001);
            SetRegDefaultValue(29, 0x0000);
            SetRegDefaultValue(30, 0x0000);
            SetRegDefaultValue(31, 0x0010);
            SetRegDefaultValue(32, 0x0020);
            SetRegDefaultValue(33, 0x0001);
            SetRegDefaultValue(34, 0x0000);
            SetRegDefaultValue(35, 0x0000);
            SetRegDefaultValue(36, 0x0000);
            SetRegDefaultValue(37, 0x0000);
            SetRegDefaultValue(38, 0x0000);
            SetRegDefaultValue(39, 0x0000);
            SetRegDefaultValue(40, 0x1010);
            SetRegDefaultValue(41, 0x0000);
            SetRegDefaultValue(42, 0x0000);
            SetRegDefaultValue(43, 0x0000);
            SetRegDefaultValue(44, 0x0000);
            SetRegDefaultValue(45, 0x0000);
            SetRegDefaultValue(46, 0x0000);
            SetRegDefaultValue(47, 0x0000);
            SetRegDefaultValue(48, 0x0000);

            // Every bad-point entry is the same for all three colors except index 3, where red and
            // green get 0x1400 and blue gets 0x1408 through the four-argument overload. 0x00155
            // equals 0x0155.
            SetRemoveBadPointsRegDefaultValue(0, 0x00AA);
            SetRemoveBadPointsRegDefaultValue(1, 0x01AA);
            SetRemoveBadPointsRegDefaultValue(2, 0x1640);
            SetRemoveBadPointsRegDefaultValue(3, 0x1400, 0x1400, 0x1408);
            SetRemoveBadPointsRegDefaultValue(4, 0x0055);
            SetRemoveBadPointsRegDefaultValue(5, 0x00155);
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="val"></param>
        private void SetRegDefaultValue(int index, ushort val)
        {
            // Index must be below 49, the per-color RegValue length, or the write throws.
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }

        /// <summary>
        /// 设置RemoveBadPoints默认值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="val"></param>
        private void SetRemoveBadPointsRegDefaultValue(int index, ushort val)
        {
            // Index must be below 6, the per-color RemoveBadPointsRegValue length.
            RedProperty.RemoveBadPointsRegValue[index] = val;
            GreenProperty.RemoveBadPointsRegValue[index] = val;
            BlueProperty.RemoveBadPointsRegValue[index] = val;
        }
        /// <summary>
        /// Per-color variant of SetRegDefaultValue that writes a separate value to each of red,
        /// green and blue.
        /// </summary>
        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
        }
        
        /// <summary>
        /// 设置RemoveBadPoints默认值
        /// </summary>
        /// <param name="index"></param>
        private void SetRemoveBadPointsRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RemoveBadPointsRegValue[index] = redRegValue;
            GreenProperty.RemoveBadPointsRegValue[index] = greenRegValue;
            BlueProperty.RemoveBadPointsRegValue[index] = blueRegValue;
        }

        #endregion

    }
}
