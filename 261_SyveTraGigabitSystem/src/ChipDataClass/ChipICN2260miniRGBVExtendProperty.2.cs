/*
 * Holds the register image of this LED driver chip in ScanPropertyRegister and moves it between
 * three forms: the scan-board parameter table, named bit fields, and byte blocks sent in two
 * stages. ToArray writes gamma range, shift count, phases and clock cycle into fixed table slots,
 * and FromArray reads part of that back. The named properties read and write bit ranges of
 * RegisterArray words through the private helpers. SetChipRegisterDefaultValue can replace the
 * whole register image from a spreadsheet, so bit fields read afterwards reflect that file. The
 * first-stage bytes carry the scan-IC count and SubFieldsAuto, and the second stage carries all
 * 238 register words low byte first.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipICN2260miniRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor
    {
        /// <summary>
        /// Number of 16-bit register words in the second-stage transfer; SpecialDataLen and the
        /// byte loops derive from it, so 238 words give a 476-byte block.
        /// </summary>
        public const int REG_LENGTH = 238;

        /// <summary>
        /// ToArray uses this calculator for the shift count, which is the same calculation the
        /// scanner capability uses.
        /// </summary>
        private ChipICN2260miniCaculator _chipCaculator = new ChipICN2260miniCaculator();
        public override bool IsUseNewModule => true;
        /// <summary>
        /// PhaseOne and PhaseTwo go to table bytes 145 and 146 as single bytes, so only values 0 to
        /// 255 survive a ToArray and FromArray round trip.
        /// </summary>
        public int PhaseOne { get; set; }
        public int PhaseTwo { get; set; } = 3;

        /// <summary>
        /// Stored in table byte 56 by ToArray and restored from it by FromArray.
        /// </summary>
        public int DclkUnitCycle { get; set; } = 1;

        /// <summary>
        /// Every bit-field property and group-byte method reads or writes this register image.
        /// SetChipRegisterDefaultValue may swap in a new instance, so references to the old one go
        /// stale.
        /// </summary>
        public ChipICN2260miniExtendProperty ScanPropertyRegister = new ChipICN2260miniExtendProperty();

        public override byte ChipLibVersion
        {
            get { return 0; }
        }


        public ChipICN2260miniRGBVExtendProperty()
        {
            this.ChipType = new ChipType(313);
        }

        /// <summary>
        /// Copies only the register image, so the target keeps its own PhaseOne, PhaseTwo and
        /// DclkUnitCycle. Returns false for null, for a different type, or when the register copy
        /// fails.
        /// </summary>
        public override bool CopyTo(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipICN2260miniRGBVExtendProperty))
            {
                return false;
            }

            ChipICN2260miniRGBVExtendProperty descObject = (ChipICN2260miniRGBVExtendProperty)obj;
            if (this.ScanPropertyRegister.CopyTo(descObject.ScanPropertyRegister))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The clone therefore starts with the default phase and clock values, and null is returned
        /// instead of a half-copied object.
        /// </summary>
        public override object Clone()
        {
            ChipICN2260miniRGBVExtendProperty desObj = new ChipICN2260miniRGBVExtendProperty();
            if (CopyTo(desObj))
            {
                return desObj;
            }

            return null;
        }

        /// <summary>
        /// 数据填充
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Tables of 130 bytes or fewer are left untouched and false is returned.
            if (data != null && data.Length > 130)
            {
                // The shift count comes from the module size. A regular 128 × 64 module with scan
                // type 32 gives 8192, which is written as 0x00 at byte 50 and 0x20 at byte 51.
                int shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanProperty); //移位次数                
                // MaxGammaValue is also written back onto scanProperty. GrayDepth 14 gives 16384,
                // so byte 93 = 0x00 and byte 94 = 0x40; only the low 16 bits fit in the two slots.
                scanProperty.MaxGammaValue = (int)Math.Pow(2, scanProperty.GrayDepth);
                data[93] = (byte)(scanProperty.MaxGammaValue);
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

                // The phase and clock values come from scanProperty.ChipPropey, not from this
                // instance. ChipPropey must be a ChipICN2260miniRGBVExtendProperty, or the cast
                // yields null and the access throws.
                data[56] = (byte)(scanProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).DclkUnitCycle;

                ////赋值ic数量
                data[234] = scanProperty.ICNumber;

                //赋值移位次数
                data[50] = (byte)(shiftNumPerSubField);
                data[51] = (byte)(shiftNumPerSubField >> 8);

                data[143] = 9;

                data[145] = (byte)(scanProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).PhaseOne;
                data[146] = (byte)(scanProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).PhaseTwo;
                // For irregular cabinets the largest PixelRowInCabinet goes into byte 141,
                // truncated to a byte. Modules of 32 and 48 rows give 48.
                if (scanProperty.IsIrRegular)
                {
                    int totalPixRow = 0;
                    foreach (var item in scanProperty.IrCabinetProp.ModuleListInCabinet)
                    {
                        if (item.PixelRowInCabinet > totalPixRow)
                        {
                            totalPixRow = item.PixelRowInCabinet;
                        }
                    }
                    data[141] = (byte)totalPixRow;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 数据反填充(包括3阶段Gamma参数，翻转参数等)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly the full parameter length is accepted; any other length
            // changes nothing.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // P, M and N come from this instance's register bits, not from table bytes, so they
            // reflect the current register image.
            scanProperty.GclkFreqP = P;
            scanProperty.GclkFreqM = M;
            scanProperty.GclkFreqN = N;
            // Rebuilds the low-byte-first gamma value that ToArray wrote, so bytes 0x00 and 0x40
            // give 16384.
            scanProperty.MaxGammaValue = (int)(data[93] | (data[94] << 8));
            (scanProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).PhaseOne = data[145];
            (scanProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).PhaseTwo = data[146];
            (scanProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).DclkUnitCycle = data[56];
            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // On failure ScanPropertyRegister keeps its current values.
            var res = XM2260miniFileReadAndWrite.ReadRegisterDataFromFile(ConstValue.COMMONDATA_PATH + "2260s.xlsx", out ChipICN2260miniExtendProperty register);
            if (res)
            {
                ScanPropertyRegister = register;
            }
        }

        #region ChipICN2265direct ic 寄存器属性
        /// <summary>
        /// P is bits 4..0 of register word 6, M is bits 8..5 of the same word, and N is bits 5..4
        /// of word 0. CaculateAllParameters combines the three into its clock divisor.
        /// </summary>
        public byte P
        {
            get
            {
                return GetRegisterArrayValue(6, 4, 0);
            }
            set
            {
                SetRegisterArrayValue(6, 4, 0, value);
            }
        }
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
        public byte N
        {
            get
            {
                return GetRegisterArrayValue(0, 5, 4);
            }
            set
            {
                SetRegisterArrayValue(0, 5, 4, value);
            }
        }
        /// <summary>
        /// Returns bits 12..0 of word 1 with no decoding, cut to the low 8 bits by the byte cast.
        /// CaculateAllParameters uses it as the scan mode.
        /// </summary>
        public byte SubFieldss
        {
            get
            {
                return ((byte)(UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[1], (byte)12, (byte)0)));
            }
        }

        /// <summary>
        /// Decodes the sub-field count. With GclkNumberEn set the raw field is returned. Otherwise
        /// the one-hot codes 0x80, 0x40, 0x20 and 0x10 map to 1, 2, 4 and 8, and any other value
        /// comes back raw.
        /// </summary>
        public byte SubFields
        {
            get
            {
                byte dot = (byte)(UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[1], (byte)12, (byte)0));
                if (GclkNumberEn)
                {
                    return (byte)dot;
                }

                switch (dot)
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
                        return dot;
                }
            }
            // The setter always encodes 1, 2, 4 and 8 as one-hot codes, whatever GclkNumberEn
            // holds. Storing 4 writes 0x20, which reads back as 4 with GclkNumberEn clear but as
            // 32 with it set.
            set
            {
                if (value == 1)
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
                    ScanPropertyRegister.RegisterArray[1] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, (ushort)value);
                }
            }
        }

        /// <summary>
        /// Bit 15 of word 0; it decides whether SubFields is read decoded or raw.
        /// </summary>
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
        /// <summary>
        /// Exp_timeR, Exp_timeG and Exp_timeB are the high bytes of words 35, 51 and 67. The
        /// largest of the three feeds the brightness efficiency.
        /// </summary>
        public byte Exp_timeR
        {
            get
            {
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
        /// <summary>
        /// Kept in FirstRegArray rather than RegisterArray, so it travels with the first-stage
        /// bytes and not with the 238-word block.
        /// </summary>
        public byte SubFieldsAuto
        {
            get
            {
                return ((byte)(UShortOperation.GetBitsValue(ScanPropertyRegister.FirstRegArray[3], (byte)12, (byte)0)));
            }
            set
            {
                ScanPropertyRegister.FirstRegArray[3] = UShortOperation.SetBitsValue(ScanPropertyRegister.FirstRegArray[3], 12, 0, (ushort)value);
            }
        }

        #endregion

        #region 寄存器操作过程
        /// <summary>
        /// Extracts bits maxvalue down to minvalue of one word and, when convFunc is given, passes
        /// the result through it. The byte cast keeps only the low 8 bits of wider fields.
        /// </summary>
        private byte GetRegisterArrayValue(int index, byte maxvalue, byte minvalue, Func<byte, byte> convFunc = null)
        {
            byte value = (byte)(UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[index], maxvalue, minvalue));
            if (convFunc == null)
            {
                return value;
            }
            else
            {
                return convFunc(value);
            }
        }

        /// <summary>
        /// A word index above REG_LENGTH or a top bit above 15 makes the write a silent no-op.
        /// </summary>
        private void SetRegisterArrayValue(int index, byte maxvalue, byte minvalue, ushort value)
        {
            if (index > REG_LENGTH || maxvalue > 15 || minvalue < 0)
                return;
            ScanPropertyRegister.RegisterArray[index] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[index], maxvalue, minvalue, value);
        }
        /// <summary>
        /// Reads the single bit at position value and returns true when it is set.
        /// </summary>
        private bool GetBoolRegisterArrayValue(int index, byte value)
        {
            if (UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[index], value, value) > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Writes one bit as 0 or 1, with the same silent range guard as SetRegisterArrayValue.
        /// </summary>
        private void SetBoolRegisterArrayValue(int index, byte maxvalue, bool value)
        {
            if (index > REG_LENGTH || maxvalue > 15)
                return;
            ScanPropertyRegister.RegisterArray[index] = UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[index], maxvalue, maxvalue, (ushort)(value ? 1 : 0));
        }
        #endregion

        #region 2265第一阶段指令

        /// <summary>
        /// Eight bytes: the sum of ScanNumIC1 and ScanNumIC2 low byte first, four zero bytes, then
        /// SubFieldsAuto low byte first. Counts of 24 and 24 give 48, so the block starts 0x30,
        /// 0x00. The sum is taken as a byte, so totals above 255 wrap.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte subFieldss = (byte)(ScanPropertyRegister.ScanNumIC1 + ScanPropertyRegister.ScanNumIC2);
            byte[] data = new byte[] { subFieldss, (byte)(subFieldss >> 8), 0x00, 0x00, 0x00, 0x00, SubFieldsAuto, (byte)(SubFieldsAuto >> 8) };
            return data;
        }

        /// <summary>
        /// Only bytes 6 and 7 are read back, into SubFieldsAuto, which keeps just their low byte;
        /// the scan-IC counts are not restored.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 8)
            {
                return false;
            }

            SubFieldsAuto = (byte)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotSupportedException();
        }
        public int FirstDataLen => sizeof(ushort) * 2 * 2; // 前一阶段扫描ic及扫描版数量配置命令下发的数据长度为8byte．(2 * 2) 地址和数据，16位

        /// <summary>
        /// Start address 0x02000000 of the scan command frame, taken from
        /// ScannerCMDRegistorStartIndex.
        /// </summary>
        public int FirstStartIndex => ScannerCMDRegistorStartIndex;

        /// <summary>
        /// 第一阶段指令地址
        /// </summary>
        public int FirstRegisterAddr => 148;//0x94

        #endregion

        private const int RegistorDataLen = sizeof(ushort) * 2 * 2; // 扫描ic及扫描版数量配置命令下发的数据长度.(2 * 2) 地址和数据，16位
        private const int ScannerCMDRegistorStartIndex = (0x02) << 24; // 扫描命令帧开始地址,0x02000000

        #region 第二阶段指令

        /// <summary>
        /// 476 bytes, two per register word.
        /// </summary>
        public int SpecialDataLen => REG_LENGTH * 2;

        public uint SpecialRegisterAddr => 0x1B000000;

        /// <summary>
        /// Writes all 238 words low byte first, so word 0x1234 becomes 0x34, 0x12.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[SpecialDataLen];
            for (int i = 0; i < REG_LENGTH; ++i)
            {
                data[i * 2] = (byte)ScanPropertyRegister.RegisterArray[i];
                data[i * 2 + 1] = (byte)(ScanPropertyRegister.RegisterArray[i] >> 8);
            }

            return data;
        }

        /// <summary>
        /// Packs one register word four times into eight bytes, low byte first each time.
        /// </summary>
        public byte[] GetMySpecialGroupBytes(int index)
        {
            byte[] data = new byte[]
            {
                (byte)ScanPropertyRegister.RegisterArray[index],
                (byte)(ScanPropertyRegister.RegisterArray[index]>>8),
                (byte)ScanPropertyRegister.RegisterArray[index],
                (byte)(ScanPropertyRegister.RegisterArray[index]>>8),
                (byte)ScanPropertyRegister.RegisterArray[index],
                (byte)(ScanPropertyRegister.RegisterArray[index]>>8),
                (byte)ScanPropertyRegister.RegisterArray[index],
                (byte)(ScanPropertyRegister.RegisterArray[index]>>8)
            };

            return data;
        }

        /// <summary>
        /// Reverses GetSpecialGroupBytes. It needs at least 476 bytes, ignores any extra bytes and
        /// overwrites every register word.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < REG_LENGTH * 2)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; ++i)
            {
                ScanPropertyRegister.RegisterArray[i] = (ushort)(data[i * 2] | data[i * 2 + 1] << 8);
            }
            return true;
        }

        #endregion
    }
}
