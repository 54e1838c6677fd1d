/*
 * Holds the ICN2260 register image and converts it between the scan-board parameter table, an
 * Excel register file and the byte groups sent to the chip. ScanPropertyRegister owns the register
 * words. P, M, N, SubFields and the other bit-field properties read and write fields inside its
 * RegisterArray or FirstRegArray, so they all share that one store. ToArray writes scan-board
 * values into the parameter table, and FromArray reads them back and also copies P, M and N out of
 * the registers. The group methods serialise registers low byte first, and
 * SetChipRegisterDefaultValue swaps in a store loaded from a workbook.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipICN2260RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISpecialGroupRegistor
    {
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// PhaseTwo, DclkUnitCycle and PhaseOne are not carried over by CopyTo or Clone; only
        /// IsOpenICCorrect and the register store are copied.
        /// </summary>
        public int PhaseTwo { get; set; } = 3;
        public int DclkUnitCycle { get; set; } = 2;

        /// <summary>
        /// 移相参数寄存器
        /// </summary>
        public int PhaseOne { get; set; }

        /// <summary>
        /// 是否启用出厂IC
        /// </summary>
        public bool IsOpenICCorrect { get; set; }

        /// <summary>
        /// 芯片库版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        /// <summary>
        /// Eight bytes: the size of the block GetFirstGroupBytes builds and the minimum
        /// FromFirstGroupBytes accepts.
        /// </summary>
        private const int RegistorDataLen = 8;
        private const int ScannerCMDRegistorStartIndex = 0x02000000;
        /// <summary>
        /// Number of 16-bit register words in the special group; its byte length is twice this,
        /// 476.
        /// </summary>
        public const int REG_LENGTH = 238;

        /// <summary>
        /// 扫描板相关属性
        /// </summary>
        public ChipICN2260ExtendProperty ScanPropertyRegister = new ChipICN2260ExtendProperty();

        /// <summary>
        /// Uses the same ChipType value 291 as ChipICN2260Info.
        /// </summary>
        public ChipICN2260RGBVExtendProperty()
        {
            this.ChipType = new ChipType(291, false);
        }

        /// <summary>
        /// 将当前对象中的属性值依次赋值到Object中(Object是ChipBaseExtendPropey的子类实例)
        /// </summary>
        /// <param name="obj">ChipBaseExtendPropey的子类</param>
        /// <returns>Copy操作是否成功:true是;false否</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null) { return false; }

            // Only another ChipICN2260RGBVExtendProperty is accepted; any other type returns false
            // and nothing is written.
            if (!(obj is ChipICN2260RGBVExtendProperty)) { return false; }
            ChipICN2260RGBVExtendProperty extendProperty = (ChipICN2260RGBVExtendProperty)obj;

            extendProperty.IsOpenICCorrect = this.IsOpenICCorrect;
            // The store is copied through its own CopyTo, so the target keeps its own
            // ScanPropertyRegister instance. If that copy fails, false is returned after
            // IsOpenICCorrect has already been written.
            if (!this.ScanPropertyRegister.CopyTo(extendProperty.ScanPropertyRegister))
            {//复制失败
                return false;
            }

            return true;
        }

        /// <summary>
        /// 深度Copy
        /// </summary>
        /// <returns>返回Copy后的新实例(不会对原实例的引用形成任何影响)</returns>
        public override object Clone()
        {
            ChipICN2260RGBVExtendProperty retProp = new ChipICN2260RGBVExtendProperty();
            if (CopyTo(retProp))
            {
                return retProp;
            }

            // Returns null when CopyTo fails, so callers must check the result.
            return null;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // A null table, or one of 130 bytes or fewer, is rejected before anything is written.
            if (data == null || data.Length <= 130)
            {
                return false;
            }

            // 16-bit values are split low byte first: a MaxGammaValue of 0x0FFF stores 0xFF at the
            // Low offset and 0x0F at the High offset.
            data[(int)ParameterTableOffset.MaxGammaValueLow] = (byte)(scanProperty.MaxGammaValue);
            data[(int)ParameterTableOffset.MaxGammaValueHigh] = (byte)(scanProperty.MaxGammaValue >> 8);
            data[(int)ParameterTableOffset.ChipShiftClkLow] = (byte)(scanProperty.ShiftUnitNum);
            data[(int)ParameterTableOffset.ChipShiftClkHigh] = (byte)(scanProperty.ShiftUnitNum >> 8);

            data[(int)ParameterTableOffset.PartNum] = scanProperty.ICNumber;
            data[(int)ParameterTableOffset.ScanRegRefreshNum] = scanProperty.ICNumber;
            // The product is cut to 8 bits: 4 chips on 80 modules gives 320, which is stored as
            // 64.
            data[(int)ParameterTableOffset.SmoothhRefreshDataLen] = (byte)(scanProperty.ICNumber * scanProperty.CaculateConnectModuleNum());
            data[(int)ParameterTableOffset.GetRegisterDataType] = 5; // 读回寄存器的数据类型
            // Precondition: scanProperty.ChipPropey must be a ChipICN2260RGBVExtendProperty, or
            // the as cast yields null and the read throws. The flag is stored as 0x55 when on and
            // 0 when off.
            data[(int)ParameterTableOffset.IsOpenICCorrect] = (byte)((scanProperty.ChipPropey as ChipICN2260RGBVExtendProperty).IsOpenICCorrect ? 0x55 : 0);

            if (scanProperty.IsIrRegular)
            {
                // A missing infrared cabinet setting is replaced by a default one. The largest
                // module pixel row of the cabinet is stored as a single byte.
                if (scanProperty.IrCabinetProp == null)
                {
                    // 触发红外格式校正的时候，如果红外格式校正属性还未设置，需要根据默认情况初始化相关属性值
                    scanProperty.IrCabinetProp = new IrRegularCabinetProperty();
                }

                // Holds the largest PixelRowInCabinet among the cabinet's modules; with no modules
                // it stays 0.
                int verticalRowNum = 0;
                foreach (var module in scanProperty.IrCabinetProp.ModuleListInCabinet)
                {
                    if (module.PixelRowInCabinet > verticalRowNum)
                    {
                        verticalRowNum = module.PixelRowInCabinet;
                    }
                }

                data[(int)ParameterTableOffset.IrVerticalModuleNum] = (byte)verticalRowNum;
            }

            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MAX_PARAMETER_TABLE_LEN bytes is read; a null array throws
            // instead of returning false.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN) { return false; }

            // The GCLK frequency fields come from this instance's register bits, not from data, so
            // they reflect whatever the store currently holds.
            scanProperty.GclkFreqP = this.P;
            scanProperty.GclkFreqM = this.M;
            scanProperty.GclkFreqN = this.N;

            scanProperty.ICNumber = data[(int)ParameterTableOffset.PartNum];
            (scanProperty.ChipPropey as ChipICN2260RGBVExtendProperty).IsOpenICCorrect = (data[(int)ParameterTableOffset.IsOpenICCorrect] == 0x55);

            // Rebuilds the gamma value in the same low-byte-first order that ToArray writes it.
            scanProperty.MaxGammaValue = (ushort)(data[(int)ParameterTableOffset.MaxGammaValueLow] | (data[(int)ParameterTableOffset.MaxGammaValueHigh] << 8));
            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // On failure ScanPropertyRegister keeps its current values.
            if (XM2260FileReadAndWrite.ReadRegisterDataFromFile(ConstValue.COMMONDATA_PATH + "2260s_TTL.xlsx", out ChipICN2260ExtendProperty register))
            {
                // The loaded object replaces the store outright, so any reference held to the old
                // ScanPropertyRegister no longer sees changes.
                ScanPropertyRegister = register;
            }
        }

        public byte P
        {
            // P is bits 4 to 0 of register word 6, M is bits 8 to 5 of the same word, and N is
            // bits 5 to 4 of word 0.
            get { return GetRegisterArrayValue(6, 4, 0); }
            set { SetRegisterArrayValue(6, 4, 0, value); }
        }
        public byte M
        {
            get { return GetRegisterArrayValue(6, 8, 5); }
            set { SetRegisterArrayValue(6, 8, 5, value); }
        }
        public byte N
        {
            get { return GetRegisterArrayValue(0, 5, 4); }
            set { SetRegisterArrayValue(0, 5, 4, value); }
        }

        public byte SubFieldss
        {
            // The field in bits 12 to 0 of word 1, cut to a byte, without the decoding that
            // SubFields applies.
            get { return (byte)(this.ScanPropertyRegister.RegisterArray[1].GetBitsValue(12, 0)); }
        }

        public byte SubFields
        {
            get
            {
                // When GclkNumberEn is set, the field holds a plain count. Otherwise it holds a
                // one-hot code: 0x80 means 1, 0x40 means 2, 0x20 means 4 and 0x10 means 8, and any
                // other code is returned unchanged.
                byte subFields = (byte)(this.ScanPropertyRegister.RegisterArray[1].GetBitsValue(12, 0));

                if (GclkNumberEn)
                {
                    return subFields;
                }

                switch (subFields)
                {
                    case 0x80: return 1;
                    case 0x40: return 2;
                    case 0x20: return 4;
                    case 0x10: return 8;
                }

                return subFields;
            }
            set
            {
                // 做兼容操作，多少个SubField就赋值多少bit
                // 比如：为2，就是给Bit7置1；但是有版本是可以通过配置寄存器得到每行的GclkCount
                if (value == 1)
                {
                    // First writes the one-hot code for 1, 2, 4 or 8 (4 becomes 0x20), or the raw
                    // value otherwise. If GclkNumberEn is set, the raw value then overwrites the
                    // field. GclkNumberEn must therefore be set before SubFields for the count
                    // form to be kept.
                    this.ScanPropertyRegister.RegisterArray[1] = this.ScanPropertyRegister.RegisterArray[1].SetBitsValue(12, 0, 0x0080);
                }
                else if (value == 2)
                {
                    this.ScanPropertyRegister.RegisterArray[1] = this.ScanPropertyRegister.RegisterArray[1].SetBitsValue(12, 0, 0x0040);
                }
                else if (value == 4)
                {
                    this.ScanPropertyRegister.RegisterArray[1] = this.ScanPropertyRegister.RegisterArray[1].SetBitsValue(12, 0, 0x0020);
                }
                else if (value == 8)
                {
                    this.ScanPropertyRegister.RegisterArray[1] = this.ScanPropertyRegister.RegisterArray[1].SetBitsValue(12, 0, 0x0010);
                }
                else
                {
                    this.ScanPropertyRegister.RegisterArray[1] = this.ScanPropertyRegister.RegisterArray[1].SetBitsValue(12, 0, value);
                }

                if (GclkNumberEn)
                {
                    this.ScanPropertyRegister.RegisterArray[1] = this.ScanPropertyRegister.RegisterArray[1].SetBitsValue(12, 0, value);
                }
            }
        }

        public bool GclkNumberEn
        {
            // Bit 15 of word 0 selects which of the two SubFields encodings word 1 uses.
            get { return GetBoolRegisterArrayValue(0, 15); }
            set { SetBoolRegisterArrayValue(0, 15, value); }
        }

        public byte ChannelChoice
        {
            get { return GetRegisterArrayValue(180, 5, 4); }
            set { SetRegisterArrayValue(180, 5, 4, value); }
        }

        public byte Exp_timeR
        {
            // Exp_timeR, Exp_timeG and Exp_timeB read the high byte, bits 15 to 8, of words 35, 51
            // and 67, which are sixteen words apart.
            get { return GetRegisterArrayValue(35, 15, 8); }
            set { SetRegisterArrayValue(35, 15, 8, value); }
        }

        public byte Exp_timeG
        {
            get { return GetRegisterArrayValue(51, 15, 8); }
            set { SetRegisterArrayValue(51, 15, 8, value); }
        }

        public byte Exp_timeB
        {
            get { return GetRegisterArrayValue(67, 15, 8); }
            set { SetRegisterArrayValue(67, 15, 8, value); }
        }

        public byte SubFieldsAuto
        {
            // Lives in FirstRegArray word 3 rather than RegisterArray; it is the field the first
            // group sends and receives.
            get { return (byte)(this.ScanPropertyRegister.FirstRegArray[3].GetBitsValue(12, 0)); }
            set { this.ScanPropertyRegister.FirstRegArray[3] = this.ScanPropertyRegister.FirstRegArray[3].SetBitsValue(12, 0, value); }
        }

        #region(私有函数)

        private byte GetRegisterArrayValue(int index, byte maxvalue, byte minvalue, System.Func<byte, byte> convFunc = null)
        {
            // Fields wider than 8 bits are cut to their low byte by the cast; when convFunc is
            // given, it transforms the extracted value.
            byte value = (byte)(this.ScanPropertyRegister.RegisterArray[index].GetBitsValue(maxvalue, minvalue));
            if (convFunc == null)
            {
                return value;
            }
            else
            {
                return convFunc(value);
            }
        }

        private void SetRegisterArrayValue(int index, byte maxvalue, byte minvalue, ushort value)
        {
            // An index above REG_LENGTH, or a top bit above 15, returns without writing anything.
            if (index > REG_LENGTH)
            {
                return;
            }

            if (maxvalue > 15 || minvalue < 0)
            {
                return;
            }

            this.ScanPropertyRegister.RegisterArray[index] = this.ScanPropertyRegister.RegisterArray[index].SetBitsValue(maxvalue, minvalue, value);
        }

        private bool GetBoolRegisterArrayValue(int index, byte value)
        {
            // A one-bit read: the field from bit value to bit value is true when it is set.
            return this.ScanPropertyRegister.RegisterArray[index].GetBitsValue(value, value) > 0;
        }

        private void SetBoolRegisterArrayValue(int index, byte maxvalue, bool value)
        {
            if (index > REG_LENGTH || maxvalue > 15)
            {
                return;
            }

            this.ScanPropertyRegister.RegisterArray[index] = this.ScanPropertyRegister.RegisterArray[index].SetBitsValue(maxvalue, maxvalue, (ushort)(value ? 1 : 0));
        }
        #endregion

        #region 一级寄存器(IFirstGroupRegistor接口)
        public byte[] GetFirstGroupBytes()
        {
            // The eight bytes hold the sum of ScanNumIC1 and ScanNumIC2 in bytes 0 and 1 and
            // SubFieldsAuto in bytes 6 and 7, low byte first, with zeros in between.
            byte gclkCount = (byte)(this.ScanPropertyRegister.ScanNumIC1 + this.ScanPropertyRegister.ScanNumIC2);
            byte[] bytes = new byte[]
            {
                gclkCount, (byte)(gclkCount >> 8), 0, 0,
                0, 0, SubFieldsAuto, (byte)(SubFieldsAuto >> 8),
            };

            return bytes;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            // Only bytes 6 and 7 are read; the other six bytes are ignored.
            SubFieldsAuto = (byte)(data[6] + (data[7] << 8));

            return true;
        }

        public ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // No command info is supplied for this group; callers receive null.
            return null;
        }
        #endregion

        #region 二级寄存器(SingleICRegister)
        public int FirstDataLen { get { return RegistorDataLen; } }
        public int FirstStartIndex { get { return ScannerCMDRegistorStartIndex; } }
        public int FirstRegisterAddr { get { return 0x8d; } }
        #endregion

        #region 三级寄存器(ChipRegister)
        /// <summary>
        /// 476 bytes, two per register word.
        /// </summary>
        public int SpecialDataLen { get { return REG_LENGTH * 2; } }
        public uint SpecialRegisterAddr { get { return 0x1B000000; } }
        
        public byte[] GetSpecialGroupBytes()
        {
            byte[] bytes = new byte[SpecialDataLen];
            // Each word is written low byte first, so 0x1234 at index 5 lands as 0x34 at byte 10
            // and 0x12 at byte 11.
            for (int index = 0; index < REG_LENGTH; index++)
            {
                bytes[index * 2] = (byte)(this.ScanPropertyRegister.RegisterArray[index]);
                bytes[index * 2 + 1] = (byte)(this.ScanPropertyRegister.RegisterArray[index] >> 8);
            }

            return bytes;
        }

        // 复用寄存器
        public byte[] GetMySpecialGroupBytes(int index)
        {
            // Repeats one register word four times, low byte first, which makes eight bytes.
            return new byte[]
                {
                    (byte)(this.ScanPropertyRegister.RegisterArray[index]),(byte)(this.ScanPropertyRegister.RegisterArray[index] >> 8),
                    (byte)(this.ScanPropertyRegister.RegisterArray[index]),(byte)(this.ScanPropertyRegister.RegisterArray[index] >> 8),
                    (byte)(this.ScanPropertyRegister.RegisterArray[index]),(byte)(this.ScanPropertyRegister.RegisterArray[index] >> 8),
                    (byte)(this.ScanPropertyRegister.RegisterArray[index]),(byte)(this.ScanPropertyRegister.RegisterArray[index] >> 8),
                };
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Data shorter than 476 bytes is rejected before any word changes; bytes beyond 476
            // are ignored.
            if (data == null || data.Length < SpecialDataLen)
            {
                return false;
            }

            for (int index = 0; index < REG_LENGTH; index++)
            {
                // Rebuilds each word in the same order GetSpecialGroupBytes writes it.
                this.ScanPropertyRegister.RegisterArray[index] = (ushort)(data[index * 2] | (data[index * 2 + 1] << 8));
            }
            return true;
        }
        #endregion
    }
}
