/*
 * Holds the ICN2260 register image and moves it between the object model and the byte blocks sent
 * to a scan board. ScanPropertyRegister carries REG_LENGTH 16-bit registers plus a first-register
 * array. The properties below read or write bit fields inside these through private helpers that
 * take a register index, a high bit and a low bit. ToArray and FromArray exchange a few values
 * with the display-effect gamma table, the special-group methods copy every register as a
 * little-endian pair, and the first-group methods carry the scan IC count and the automatic
 * sub-field count. SetChipRegisterDefaultValue replaces the whole register image, so any field set
 * before it is lost.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// icn2260的寄存器
    /// </summary>
    [Common.ChipCommon.Reflection.NeedReflectAttribute]
    public class ChipICN2260RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, IFirstGroupRegistor
    {
        /// <summary>
        /// Length in bytes of the first register group: GetFirstGroupBytes builds a block of this
        /// size and FromFirstGroupBytes requires at least this many bytes.
        /// </summary>
        private const int RegistorDataLen = 8;
        private const int ScannerCMDRegistorStartIndex = 33554432;//扫描前命令寄存器开始地址
        /// <summary>
        /// 是否使用新模组
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Register image read by every bit-field property. SetChipRegisterDefaultValue swaps in a
        /// new object, so references to the old one stop following this chip.
        /// </summary>
        public ChipICN2260ExtendProperty ScanPropertyRegister = new ChipICN2260ExtendProperty();

        /// <summary>
        /// CopyTo does not copy PhaseOne, PhaseTwo or DclkUnitCycle, so a clone gets 0, 3 and 2 for
        /// them.
        /// </summary>
        public int PhaseOne { get; set; }
        public int PhaseTwo { get; set; } = 3;
        public int DclkUnitCycle { get; set; } = 2;
        public bool IsOpenICCorrect { get; set; }
        /// <summary>
        /// Number of 16-bit registers in the special group, which is twice this many bytes, 476.
        /// </summary>
        public const int REG_LENGTH = 238;
        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }
        public ChipICN2260RGBVExtendProperty()
        {
            this.ChipType = new ChipType(EnumChip.CHIP_ICN2260);
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is ChipICN2260RGBVExtendProperty))
                return false;

            ChipICN2260RGBVExtendProperty chipProperty = (ChipICN2260RGBVExtendProperty)obj;
            // Only IsOpenICCorrect and the register image are copied, and a false result from the
            // register copy is passed on.
            chipProperty.IsOpenICCorrect = this.IsOpenICCorrect;
            if (this.ScanPropertyRegister.CopyTo(chipProperty.ScanPropertyRegister) == false)
                return false;
            return true;
        }

        public override Object Clone()
        {
            ChipICN2260RGBVExtendProperty chipProperty = new ChipICN2260RGBVExtendProperty();
            // A failed copy yields null rather than a partly filled clone.
            if (this.CopyTo(chipProperty) == false)
                return null;
            return chipProperty;
        }

        /// <summary>
        /// 将高效扩展属性的特有数据放到控制卡下载显示效果伽玛表相应位置
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <param name="data">下发到扫描板的显示效果伽玛表中等待覆盖的数据</param>
        /// <returns>不需要裁剪当前数据集合则返回true,完成裁剪返回false</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The table must be non-null and longer than 130 bytes. Otherwise nothing is written
            // and the method returns false.
            if (data != null && data.Length > 130)
            {
                // The last two entries of the red gamma table land in bytes 93 and 94. FromArray
                // reads them back as the low and high byte of MaxGammaValue, so the table needs at
                // least 512 entries.
                data[93] = scanProperty.RedGammaTable[510]; //红色通道的G值
                data[94] = scanProperty.RedGammaTable[511];

                // The IC count is written twice, at 234 and at 261, so the two copies always
                // match.
                data[234] = scanProperty.ICNumber;
                data[261] = scanProperty.ICNumber;
                // Read from the chip object attached to scanProperty rather than from this
                // instance. 0x55 marks IC correction as on, which is the value FromArray tests
                // for. A chip object of another type makes the cast null and the access throws.
                data[236] = (byte)((scanProperty.ChipPropey as ChipICN2260RGBVExtendProperty).IsOpenICCorrect ? 0x55 : 0x00);
                if (scanProperty.IsIrRegular)
                {
                    int maxPixelRowInCabinet = 0;
                    // Only irregular cabinets set byte 141. It gets the largest module row offset
                    // truncated to a byte (300 becomes 44), or 0 when the cabinet has no modules.
                    foreach (var module in scanProperty.IrCabinetProp.ModuleListInCabinet)
                    {
                        if (module.PixelRowInCabinet > maxPixelRowInCabinet)
                        {
                            maxPixelRowInCabinet = module.PixelRowInCabinet;
                        }
                    }
                    data[141] = (byte)maxPixelRowInCabinet;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据下发的显示效果伽玛表判断哪些数据是高效扩展属性的相关数据
        /// </summary>
        /// <param name="data">下发到扫描板的显示效果伽玛表</param>
        /// <param name="scanProperty">扫描板属性</param>
        /// <returns>成功返回true,料到的数据集合不合理返回false</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // data must not be null. Any length other than MAX_PARAMETER_TABLE_LEN rejects the
            // table before the board property is touched.
            if (data.Length != Common.MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // The GCLK P, M and N values come from this object's registers, not from data.
            scanProperty.GclkFreqP = P;
            scanProperty.GclkFreqM = M;
            scanProperty.GclkFreqN = N;

            //获取芯片属性信息

            ChipICN2260RGBVExtendProperty chipProperty = scanProperty.ChipPropey as ChipICN2260RGBVExtendProperty;
            // Only the exact byte 0x55 turns IC correction on. Bytes 93 and 94 rebuild
            // MaxGammaValue low byte first, so 0x34 and 0x12 give 0x1234.
            chipProperty.IsOpenICCorrect = data[236] == 0x55 ? true : false;
            scanProperty.MaxGammaValue = (ushort)(data[93] + (data[94] << 8));
            return true;
        }
        /// <summary>
        /// 从xlsx 读取数据
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // The reader assigns a new register object even when it fails, so a missing or short
            // file leaves default or partly filled registers. Its bool result is ignored here.
            XM2260FileReadAndWrite.ReadRegisterDataFromFile(Common.ConstValue.COMMONDATA_PATH + "2260s_TTL.xlsx",out this.ScanPropertyRegister);
        }
        //c
        public byte P
        {
            get
            {
                // P and M share register 6, with P in bits 4..0 and M in bits 8..5.
                return GetRegisterArrayValue(6, 4, 0);
            }
            set
            {
                SetRegisterArrayValue(6, 4, 0, value);
            }
        }
        //d
        public byte M
        {
            get
            {
                return GetRegisterArrayValue(6, 8, 5);
            }
            set
            {
                SetRegisterArrayValue(6, 8, 5, value);
            }
        }
        //n
        public byte N
        {
            get
            {
                // N sits in bits 5..4 of register 0. CaculateAllParameters uses it as the exponent
                // in 2^N.
                return GetRegisterArrayValue(0, 5, 4);
            }
            set
            {
                SetRegisterArrayValue(0, 5, 4, value);
            }
        }
        /// <summary>
        /// 总子场 SUB_FIELDS
        /// </summary>
        public byte SubFieldss
        {
            get
            {
                // Raw 13-bit field (bits 12..0) of register 1, without the one-hot decoding that
                // SubFields does. The byte cast keeps only the low eight bits, so 0x100 reads as
                // 0.
                return (byte)UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0);
            }
        }
        /// <summary>
        /// 扫描子场数
        /// </summary>
        public byte SubFields
        {
            get
            {
                byte temp = (byte)UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0);
                // When GclkNumberEn (register 0, bit 15) is set, the field is a plain count.
                // Otherwise one-hot codes map back to counts (0x20 gives 4), and any other code is
                // returned unchanged.
                if (GclkNumberEn)
                {
                    return temp;
                }
                else
                {
                    switch (temp)
                    {
                        case 0x80:
                            return 1;
                        case 0x40:
                            return 2;
                        case 0x20:
                            return 4;
                        case 0x10:
                            return 8;
                        default:
                            return temp;
                    }
                }
            }
            set
            {
                // With GCLK number mode on the count is stored as is; otherwise 1, 2, 4 and 8
                // are encoded as one-hot codes.
                if (GclkNumberEn)
                {
                    ScanPropertyRegister.RegisterArray[1] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, value);
                }
                else if (value == 1)
                {
                    ScanPropertyRegister.RegisterArray[1] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, 0x80);
                }
                else if (value == 2)
                {
                    ScanPropertyRegister.RegisterArray[1] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, 0x40);
                }
                else if (value == 4)
                {
                    ScanPropertyRegister.RegisterArray[1] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, 0x20);
                }
                else if (value == 8)
                {
                    ScanPropertyRegister.RegisterArray[1] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, 0x10);
                }
                else
                {
                    // Counts other than 1, 2, 4 and 8 are stored raw, so writing 3 here reads back
                    // as 3.
                    ScanPropertyRegister.RegisterArray[1] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, value);
                }
            }
        }
        public bool GclkNumberEn
        {
            get
            {
                return GetBoolRegisterArrayValue(0, 15);
            }
            set
            {
                SetBoolRegisterArrayValue(0, 15, value);
            }
        }
        public byte Exp_timeR
        {
            get
            {
                // The exposure-time fields sit in the high byte (bits 15..8) of registers 35, 51
                // and 67, sixteen registers apart.
                return GetRegisterArrayValue(35, 15, 8);
            }
            set
            {
                SetRegisterArrayValue(35, 15, 8, value);
            }
        }
        public byte Exp_timeG
        {
            get
            {
                return GetRegisterArrayValue(51, 15, 8);
            }
            set
            {
                SetRegisterArrayValue(51, 15, 8, value);
            }
        }
        public byte Exp_timeB
        {
            get
            {
                return GetRegisterArrayValue(67, 15, 8);
            }
            set
            {
                SetRegisterArrayValue(67, 15, 8, value);
            }
        }
        public byte SubFieldsAuto
        {
            get
            {

                // Kept in FirstRegArray rather than RegisterArray, so it travels in the first
                // group and not in the special group.
                return (byte)UShortOperation.GetBitsValue(ScanPropertyRegister.FirstRegArray[3], 12, 0);
            }
            set
            {
                ScanPropertyRegister.FirstRegArray[3] = UShortOperation.SetBitsValue(ScanPropertyRegister.FirstRegArray[3], 12, 0, value);
            }
        }

        /// <summary>
        /// 获取一个寄存器特定的字段
        /// </summary>
        /// <param name="index">寄存器序号</param>
        /// <param name="maxvalue">字段结束</param>
        /// <param name="minvalue">字段起始</param>
        /// <param name="convFunc"></param>
        /// <returns></returns>
        private byte GetRegisterArrayValue(int index, byte maxvalue,byte minvalue, Func<byte,byte> convFunc=null)
        {
            // Unlike the setter, this does no range check, and the index goes straight to the
            // array. When convFunc is given, it maps the extracted byte before the return.
            byte temp = (byte)UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[index], maxvalue, minvalue);
            if (convFunc == null)
                return temp;
            else
                return convFunc(temp);
        }
        private void SetRegisterArrayValue(int index, byte maxvalue, byte minvalue, ushort value)
        {
            // Writes outside these limits are dropped silently, and the caller gets no error.
            if (index > REG_LENGTH || maxvalue > 15 || minvalue < 0)
                return;
                
            ScanPropertyRegister.RegisterArray[index] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[index], maxvalue, minvalue, value);
        }
        private bool GetBoolRegisterArrayValue(int index, byte value)
        {
            // Reads one bit by passing the same bit as both ends of the field, and any non-zero
            // result means true.
            if (UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[index], value, value) > 0)
                return true;
            else
                return false;
        }
        private void SetBoolRegisterArrayValue(int index, byte maxvalue, bool value)
        {
            if (index > REG_LENGTH || maxvalue > 15)
                return;

            // Writes 1 or 0 into the single bit named by maxvalue.
            ScanPropertyRegister.RegisterArray[index] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[index], maxvalue, maxvalue, (ushort)(value ? 1 : 0));
        }

        /// <summary>
        /// 配置第一组数
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Sum of both scan IC counts wrapped to a byte (200 + 100 gives 44). Layout: bytes 0-1
            // hold the count, 2-5 are zero and 6-7 hold SubFieldsAuto, low byte first. Both values
            // are bytes, so bytes 1 and 7 are always 0.
            byte ScanNumIc=(byte)(ScanPropertyRegister.ScanNumIC1 + ScanPropertyRegister.ScanNumIC2);
            return new byte[8] {
                ScanNumIc,
                (byte)(ScanNumIc >> 8),
                0,
                0,
                0,
                0,
                SubFieldsAuto,
                (byte)(SubFieldsAuto >> 8)
            };
        }

        /// <summary>
        /// 第一组数  解析  只解子场
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
                return false;
            // The byte cast keeps only data[6], so data[7] has no effect on the stored value.
            this.SubFieldsAuto = (byte)(data[6] + (data[7] << 8));//subsField
            return true;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // No command description exists for this group, and every call throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }
        /// <summary>
        /// 扫描命令配置起始地址
        /// </summary>
        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }
        /// <summary>
        /// 扫描命令第一行配置寄存器的地址
        /// </summary>
        public int FirstRegisterAddr
        {
            get
            {
                return 141;
            }
        }
        public int SpecialDataLen
        {
            get
            {
                return REG_LENGTH * 2;
            }
        }
        public uint SpecialRegisterAddr
        {
            get { return (uint)452984832; }
        }
        /// <summary>
        /// 第二区数值计算
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[SpecialDataLen];
            // Each register goes out low byte first, so 0x1234 becomes 0x34, 0x12. RegisterArray
            // must hold at least REG_LENGTH entries.
            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i * 2] = (byte)ScanPropertyRegister.RegisterArray[i];
                data[i * 2 + 1] = (byte)(ScanPropertyRegister.RegisterArray[i] >> 8);
            }
            return data;
        }
        /// <summary>
        /// 获得固定的两个字节组合成数组
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public byte[] GetMySpecialGroupBytes(int index)
        {
            // Eight bytes that hold the one register at index four times over, each copy low byte
            // first.
            byte[] data = new byte[8];
            data[0] = (byte)ScanPropertyRegister.RegisterArray[index];
            data[1] = (byte)(ScanPropertyRegister.RegisterArray[index] >> 8);
            data[2] = (byte)ScanPropertyRegister.RegisterArray[index];
            data[3] = (byte)(ScanPropertyRegister.RegisterArray[index] >> 8);
            data[4] = (byte)ScanPropertyRegister.RegisterArray[index];
            data[5] = (byte)(ScanPropertyRegister.RegisterArray[index] >> 8);
            data[6] = (byte)ScanPropertyRegister.RegisterArray[index];
            data[7] = (byte)(ScanPropertyRegister.RegisterArray[index] >> 8);
            return data;
        }
        /// <summary>
        /// 配置寄存器数值转换到数组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Exact inverse of GetSpecialGroupBytes. Longer arrays are accepted, and bytes past
            // index 475 are ignored.
            if (data == null || data.Length < SpecialDataLen)
                return false;
            for (int i = 0; i < REG_LENGTH; i++)
            {
                ScanPropertyRegister.RegisterArray[i] = (ushort)(data[i * 2] + (data[i * 2 + 1] << 8));
            }
            return true;
        }

    }
}
