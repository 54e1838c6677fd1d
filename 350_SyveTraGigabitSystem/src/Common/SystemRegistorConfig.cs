/*
 * Converts register settings for the SM16359 and SM16169S chips between per-colour extend-property
 * objects and byte frames. Each frame puts the chip type in byte 0 and two bytes at indices 1–2
 * whose values each builder picks per register and mode. From index 3 come the red, green, blue
 * and VRed register words, low byte first. For SM16359, the FromBytes* methods store the raw words
 * and unpack their bit fields, and the GetMask* methods merge those fields back over the stored
 * words, so bits no field covers carry over from the last parse or direct assignment. SM16169S
 * leaves the packing of its two registers to its extend-property object.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Every SM16359 frame is sized DATA_LEN_THIRD_REG, and the parsers accept only that exact
    /// length. Each parser compares byte 0 against _configChipType, which SetConfigChipType sets to
    /// Chip_SM16359. Both constructors turn on the second, third and fourth registers.
    /// </summary>
    public class ChipSM16359RegistorConfig : ChipRegistorConfigBase
    {
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }

        /// <summary>
        /// Holds the red, green, blue and VRed properties that every builder and parser reads and
        /// writes. The setter and the second constructor replace the reference, so a null here
        /// makes later register calls throw a NullReferenceException.
        /// </summary>
        private ChipSM16359RGBVExtendProperty _extendProperty = new ChipSM16359RGBVExtendProperty();
        /// <summary>
        /// 芯片寄存器配置属性
        /// </summary>
        public ChipSM16359RGBVExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }
        /// <summary>
        /// (ScanType)0xFF marks the scan type as unset. ToBytes returns null in advanced mode and
        /// GetMask returns false while it holds. The default constructor leaves it set, so ScanType
        /// must be assigned or FromBytes must succeed before register 1 can be packed.
        /// </summary>
        protected ScanType _scanType = (ScanType)0XFF;
        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }
        /// <summary>
        /// 是否需要加点（清鬼影），true：需要；false：不需要
        /// </summary>
        public bool _isStarSwipPoint=false;
        /// <summary>
        /// 是否需要加点（清鬼影），true：需要；false：不需要
        /// </summary>
        public bool IsStarSwipPoint
        {
            get { return _isStarSwipPoint; }
            set { _isStarSwipPoint = value; }
        }

        /// <summary>
        /// 每个参考电压段管理的驱动块数
        /// </summary>
        private int _partNumPerRef = 2;
        /// <summary>
        /// 每个参考电压段管理的驱动块数
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set 
            { 
                // Recomputes the code, so in-between counts round up to the next step: 3 gives
                // code 2, and MutiRateToPartNum reads code 2 back as 4.
                _partNumPerRef = value;
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }
        /// <summary>
        /// Two-bit code that register 1 carries in bits 13–14.
        /// </summary>
        protected byte _mutiRate = 2;
        /// <summary>
        /// 集映射比例
        /// </summary>
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set 
            { 
                // The count comes from MutiRateToPartNum, so code 3 gives 8 and any code above 3
                // gives 2.
                _mutiRate = value;
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        /// <summary>
        /// Enables registers 2–4 only. The scan type keeps its unset value.
        /// </summary>
        public ChipSM16359RegistorConfig()
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseFourRegistor = true;
        }

        public ChipSM16359RegistorConfig(ScanType scanType, bool _isStarSwipPoint, int partNumPerRef, bool isClearGhost, ChipSM16359RGBVExtendProperty extendProperty)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseFourRegistor = true;

            // The parameter named _isStarSwipPoint hides the field of the same name, so this line
            // stores the argument through the property.
            IsStarSwipPoint = _isStarSwipPoint;
            _extendProperty = extendProperty;
            _scanType = scanType;
            // Assigns the field directly rather than through PartNumPerRef, so _mutiRate keeps its
            // initial 2. The register builders do not read it, because they call
            // PartNumToMutiRate(PartNumPerRef) themselves.
            _partNumPerRef = partNumPerRef;
        }

        /// <summary>
        /// Maps a part count to the two-bit code: 1 or 2 give 1, 3 or 4 give 2, 5 to 8 give 3, and
        /// anything above 8 gives 0, which MutiRateToPartNum reads back as 16. Zero and negative
        /// counts fall into the first branch and give 1.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 2;

            if (partNumPerRef <= 2)
            {
                mutiRate = 1;
            }
            else if (partNumPerRef <= 4)
            {
                mutiRate = 2;
            }
            else if (partNumPerRef <= 8)
            {
                mutiRate = 3;
            }
            else
            {
                mutiRate = 0;
            }

            return mutiRate;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate for codes 0–3, which give 16, 2, 4 and 8. Any other code
        /// falls back to 2 parts.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNumPerRef = 2;

            switch (mutiRate)
            {
                case 0:
                    partNumPerRef = 16;
                    break;
                case 1:
                    partNumPerRef = 2;
                    break;
                case 2:
                    partNumPerRef = 4;
                    break;
                case 3:
                    partNumPerRef = 8;
                    break;
                default:
                    partNumPerRef = 2;
                    break;
            }

            return partNumPerRef;
        }

        /// <summary>
        /// 生成第一个寄存器值
        /// [0]：芯片类型
        /// [1]：第1地址数据
        /// [2]：第2地址数据 
        /// [3]：第3地址数据 
        /// [4]：第4地址数据 
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Byte 0 carries the chip type, and bytes 3–10 hold four little-endian 16-bit words in
            // red, green, blue, VRed order.
            byte[] temp = new byte[DATA_LEN_THIRD_REG];
            temp[0] = (byte)_configChipType;

            // Only the red property's IsAdvancedMode picks the layout, and it applies to all four
            // colours.
            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                // Without advanced mode, only the gains are sent: each word keeps the gain's low
                // six bits with zeros above. For example, RedGain 70 becomes 70 & 0x3F = 6, giving
                // bytes 0x06, 0x00.
                temp[1] = 0X3F;
                temp[2] = 0X00;
                UInt16 tempValue = 0;
                tempValue = (UInt16)(RedGain & 0X3F);
                temp[3] = (byte)tempValue;
                temp[4] = (byte)(tempValue >> 8);
                tempValue = (UInt16)(GreenGain & 0X3F);
                temp[5] = (byte)tempValue;
                temp[6] = (byte)(tempValue >> 8);
                tempValue = (UInt16)(BlueGain & 0X3F);
                temp[7] = (byte)tempValue;
                temp[8] = (byte)(tempValue >> 8);
                // A zero VRed word keeps bit 0 clear, which FromBytes reads as advanced mode off.
                temp[9] = 0X00;
                temp[10] = 0X00;
            }
            else
            {
                UInt16 tempValue = 0x00;

                temp[1] = 0XFF;
                temp[2] = 0XFF;

                if (_scanType == (ScanType)0xFF)
                {
                    // Fails before any stored word is changed. Bytes 0–2 have already been set in
                    // the local array, but it is discarded.
                    return null;
                }
                // Rate code at bit 13, then ScanType − 1 at bit 7. For example, PartNumPerRef 4
                // gives code 2, which is 0x4000, and a ScanType of numeric value 16 adds 15 << 7 =
                // 0x0780, giving 0x4780.
                tempValue = (UInt16)(PartNumToMutiRate(PartNumPerRef) << 13);
                UInt16 temp2 = (UInt16)((ushort)_scanType - 1);
                // ~0x0C0 | 0x03F equals ~0x0C0. At this point tempValue only has bits 13–14 set,
                // so the AND leaves it unchanged and only the OR adds the scan field.
                tempValue = (UInt16)((tempValue & (~(0x0C0)|0X03F)) | (temp2 << 7));


                // Clears bits 6–14 before merging, so bits 0–5 and 15 keep their
                // stored value. The merged word is written back to the property, so calling this
                // method also changes RegValueConfigFirst.
                _extendProperty.RedProperty.RegValueConfigFirst = (UInt16)((_extendProperty.RedProperty.RegValueConfigFirst & (~0x7FC0)) | tempValue);
                // Low byte goes first, matching the (data[4] << 8) + data[3] reassembly in
                // FromBytes.
                temp[3] = (byte)_extendProperty.RedProperty.RegValueConfigFirst;
                temp[4] = (byte)(_extendProperty.RedProperty.RegValueConfigFirst >> 8);

                // Green and blue get the same scan and rate bits as red but keep their own bits
                // 0–5 and 15. Their stored words are also overwritten by this call.
                _extendProperty.GreenProperty.RegValueConfigFirst = (UInt16)((_extendProperty.GreenProperty.RegValueConfigFirst & (~0x7FC0)) | tempValue);
                temp[5] = (byte)_extendProperty.GreenProperty.RegValueConfigFirst;
                temp[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigFirst >> 8);

                _extendProperty.BlueProperty.RegValueConfigFirst = (UInt16)((_extendProperty.BlueProperty.RegValueConfigFirst & (~0x7FC0)) | tempValue);
                temp[7] = (byte)_extendProperty.BlueProperty.RegValueConfigFirst;
                temp[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigFirst >> 8);

                // Sets bit 0 of the VRed word, which FromBytes turns into IsAdvancedMode true.
                // VRed's own RegValueConfigFirst is not sent in this mode.
                temp[9] = 0X01;
                temp[10] = 0X00;
            }

            return temp;
        }

        /// <summary>
        /// 解析第一个寄存器数据
        /// </summary>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // A null or wrongly sized frame fails before any state changes.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int temp = data[0];
            // Byte 0 must be a defined chip type and also equal the configured one. The comparison
            // goes through the number's string form and ChipTypeHelper.Parse.
            if (!ChipTypeHelper.IsDefined(temp))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(temp.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 red = 0;
            UInt16 green = 0;
            UInt16 blue = 0;
            UInt16 vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);
            // The raw words are stored before the scan type is checked, so a false return below
            // still leaves all four RegValueConfigFirst values replaced.
            _extendProperty.RedProperty.RegValueConfigFirst = red;
            _extendProperty.GreenProperty.RegValueConfigFirst = green;
            _extendProperty.BlueProperty.RegValueConfigFirst = blue;
            _extendProperty.VRedProperty.RegValueConfigFirst = vred;

            int tempScanType = 0;
            // Reads the six bits 7–12 and adds 1 to undo the − 1 applied when packing. For
            // example, red 0x4780 gives (0x4780 >> 7) & 0x3F = 15, which is ScanType 16.
            tempScanType = (red >> 7) & 0X3F;
            if (!System.Enum.IsDefined(typeof(ScanType), (tempScanType + 1)))
            {
                return false;
            }
            _scanType = (ScanType)System.Enum.Parse(typeof(ScanType), (tempScanType + 1).ToString());
            // Bits 13–14 hold the rate code; 0x4780 gives code 2, so PartNumPerRef becomes 4.
            MutiRate = (byte)((red >> 13) & 0X03);
            // Setting the count through its setter recomputes _mutiRate from it. For codes 0–3
            // that round trip returns the same code.
            PartNumPerRef = MutiRateToPartNum(MutiRate);


            // Each colour's gain is the low six bits of its own word, VRed included.
            byte redGain = (byte)(red & 0X3F);
            byte greenGain = (byte)(green & 0X3F);
            byte blueGain = (byte)(blue & 0X3F);
            byte vredGain = (byte)(vred & 0X3F);
            RedGain = redGain;
            GreenGain = greenGain;
            BlueGain = blueGain;
            VRedGain = vredGain;

            // Only red's bit 15 is read, and green and blue take the same flag. VRed's flag is
            // left as it was.
            _extendProperty.RedProperty.IsShadowsEnable = GetIsShadowsEnable(red);
            _extendProperty.GreenProperty.IsShadowsEnable = _extendProperty.RedProperty.IsShadowsEnable;
            _extendProperty.BlueProperty.IsShadowsEnable = _extendProperty.RedProperty.IsShadowsEnable;
            // The VRed word's bit 0 sets advanced mode for red, green and blue.
            // VRedProperty.IsAdvancedMode is not changed, and the builders only look at red's.
            if ((vred & 0X00001) != 0)
            {
                _extendProperty.RedProperty.IsAdvancedMode = true;
                _extendProperty.GreenProperty.IsAdvancedMode = true;
                _extendProperty.BlueProperty.IsAdvancedMode = true;
            }
            else
            {
                _extendProperty.RedProperty.IsAdvancedMode = false;
                _extendProperty.GreenProperty.IsAdvancedMode = false;
                _extendProperty.BlueProperty.IsAdvancedMode = false;
            }
            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = null;
            // On failure, data stays null and nothing is changed.
            if (_scanType == (ScanType)0xFF)
            {
                return false;
            }
            // Capping the numeric value at 0x40 keeps ScanType − 1 at 63 or less, so it fits the
            // six bits 7–12 that FromBytes reads back.
            if ((ushort)_scanType > 0x40)
            {
                return false;
            }

            UInt16 tempValue = 0x00;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;

            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                // This mode uses header bytes 0xC0, 0xFF, whereas ToBytes writes 0x3F, 0x00 for
                // the same mode.
                data[1] = 0XC0;
                data[2] = 0XFF;

                // Copying red's shadow flag onto green and blue changes those properties as a side
                // effect, so their previous flags are lost.
                _extendProperty.GreenProperty.IsShadowsEnable = _extendProperty.RedProperty.IsShadowsEnable;
                _extendProperty.BlueProperty.IsShadowsEnable = _extendProperty.RedProperty.IsShadowsEnable;

                // GetDataFromExtend returns the merged word without storing it, so
                // RegValueConfigFirst is left untouched in this mode.
                tempValue = GetDataFromExtend(_extendProperty.RedProperty);
                data[3] = (byte)tempValue;
                data[4] = (byte)(tempValue >> 8);

                tempValue = GetDataFromExtend(_extendProperty.GreenProperty);
                data[5] = (byte)tempValue;
                data[6] = (byte)(tempValue >> 8);

                tempValue = GetDataFromExtend(_extendProperty.BlueProperty);
                data[7] = (byte)tempValue;
                data[8] = (byte)(tempValue >> 8);

                // The VRed word stays zero, so reading this frame back leaves advanced mode off.
                data[9] = 0X00;
                data[10] = 0X00;
            }
            else
            {
                data[1] = 0XFF;
                data[2] = 0XFF;


                // Same packing as the advanced branch of ToBytes. The sentinel check was already
                // done at the top of this method, and the stored words are updated here too.
                tempValue = (UInt16)(PartNumToMutiRate(PartNumPerRef) << 13);
                UInt16 temp2 = (UInt16)((ushort)_scanType - 1);
                tempValue = (UInt16)((tempValue & (~(0x0C0) | 0X03F)) | (temp2 << 7));


                _extendProperty.RedProperty.RegValueConfigFirst = (UInt16)((_extendProperty.RedProperty.RegValueConfigFirst & (~0x7FC0)) | tempValue);
                data[3] = (byte)_extendProperty.RedProperty.RegValueConfigFirst;
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigFirst >> 8);

                _extendProperty.GreenProperty.RegValueConfigFirst = (UInt16)((_extendProperty.GreenProperty.RegValueConfigFirst & (~0x7FC0)) | tempValue);
                data[5] = (byte)_extendProperty.GreenProperty.RegValueConfigFirst;
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigFirst >> 8);

                _extendProperty.BlueProperty.RegValueConfigFirst = (UInt16)((_extendProperty.BlueProperty.RegValueConfigFirst & (~0x7FC0)) | tempValue);
                data[7] = (byte)_extendProperty.BlueProperty.RegValueConfigFirst;
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigFirst >> 8);

                data[9] = 0X01;
                data[10] = 0X00;
            }
            return true;
        }

        /// <summary>
        /// Builds one colour's register-1 word from its stored word: bits 0–5 are kept, bits 6–12
        /// get the scan field, bits 13–14 the rate code, and bit 15 the shadow flag. For example,
        /// stored 0x0025 with ScanType 8, PartNumPerRef 8 and shadows on gives 0x0025 | 0x0380 |
        /// 0x6000 | 0x8000 = 0xE3A5.
        /// </summary>
        ushort GetDataFromExtend(ChipSM16359ExtendProperty extend)
        {
            UInt16 temp = extend.RegValueConfigFirst;

            UInt16 mutiRate = (ushort)(((ushort)_scanType - 1));
            // Puts ScanType − 1 into the scan field starting at bit 7, after clearing bits 6–12 of
            // the stored word.
            temp = (UInt16)((temp & (~(0x1FC0) | 0X03F)) | (mutiRate << 7));

            int temp2 = PartNumToMutiRate(PartNumPerRef);
            // ~0xE000 | 0x1FFF equals 0x1FFF, so bits 13–15 are cleared before the rate code goes
            // into bits 13–14.
            temp = (UInt16)((temp & (~(0xE000) | 0X1FFF)) | (temp2 << 13));
            // Bit 15 is set last, so it overrides whatever the stored word held there.
            if(extend.IsShadowsEnable)
            {
                temp = (ushort)(temp & 0x7fff | 0x8000);
            }
            else
            {
                temp &= 0x7fff;
            }
            return temp;
        }



        protected enum RegistorType
        {
            First,
            Second,
            Third,
            Fourth
        }

        public override byte[] ToBytesSecondReg()
        {
            return null;
        }


        /// <summary>
        /// Returns true in both modes, with header bytes 0xFF, 0xFF in each.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;

            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;

            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                data[1] = 0XFF;
                data[2] = 0XFF;
                UInt16 tempValue = 0x00;

                // Red's open-test flag is copied onto all three other colours. Only VRed also
                // takes red's voltage grade; green and blue keep their own.
                _extendProperty.BlueProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;
                _extendProperty.GreenProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;
                _extendProperty.VRedProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;
                _extendProperty.VRedProperty.OpenTestVoltageGrade = _extendProperty.RedProperty.OpenTestVoltageGrade;

                tempValue = GetSecondDataFormExtend(_extendProperty.RedProperty);
                data[3] = (byte)tempValue;
                data[4] = (byte)(tempValue >> 8);

                tempValue = GetSecondDataFormExtend(_extendProperty.GreenProperty);
                data[5] = (byte)tempValue;
                data[6] = (byte)(tempValue >> 8);

                tempValue = GetSecondDataFormExtend(_extendProperty.BlueProperty);
                data[7] = (byte)tempValue;
                data[8] = (byte)(tempValue >> 8);

                tempValue = GetSecondDataFormExtend(_extendProperty.VRedProperty);
                data[9] = (byte)tempValue;
                data[10] = (byte)(tempValue >> 8);
            }
            else
            {
                // In advanced mode, the stored RegValueConfigSecond words are sent as they are,
                // with no fields merged.
                data[1] = 0XFF;
                data[2] = 0XFF;

                data[3] = (byte)_extendProperty.RedProperty.RegValueConfigSecond;
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigSecond >> 8);
                data[5] = (byte)_extendProperty.GreenProperty.RegValueConfigSecond;
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigSecond >> 8);
                data[7] = (byte)_extendProperty.BlueProperty.RegValueConfigSecond;
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigSecond >> 8);

                data[9] = (byte)_extendProperty.VRedProperty.RegValueConfigSecond;
                data[10] = (byte)(_extendProperty.VRedProperty.RegValueConfigSecond >> 8);
            }
            return true;
        }

        /// <summary>
        /// Overlays four fields on the stored register-2 word: bit 11 for open test, bits 4–5 for
        /// the voltage grade, bits 12–14 for LowAshCompensationOne and bits 2–3 for the blanking
        /// mode. Bits 0–1, 6–10 and 15 are kept. For example, a zero word with open test on, grade
        /// 2, compensation 5 and blanking 1 gives 0x0800 | 0x0020 | 0x5000 | 0x0004 = 0x5824.
        /// </summary>
        ushort GetSecondDataFormExtend(ChipSM16359ExtendProperty extend)
        {
            UInt16 temp = extend.RegValueConfigSecond;
            if (extend.IsOpenTest)
            {
                temp = (ushort)(temp & 0xF7FF | 0x0800);
            }
            else
            {
                temp &= 0xF7FF;
            }
            // The mask reduces to 0xFFCF. Masking the grade with 0x03 keeps only its low two bits,
            // so a grade of 6 is written as 2.
            temp = (ushort)((temp & (~(0x0030) | 0XFFCF)) | ((extend.OpenTestVoltageGrade & 0x03) << 4));

            // Only the low three bits of the compensation are used, so it stays within bits 12–14.
            ushort tempLowAshCompensationOne = (ushort)((extend.LowAshCompensationOne & 0x07) << 12);
            temp = (ushort)((temp & (~(0x7000) | 0X8FFF)) | (tempLowAshCompensationOne));

            temp = (ushort)((temp & (~(0x000C) | 0XFFF3)) | ((extend.BlankingMode & 0x03) << 2));
            return temp;
        }



        /// <summary>
        /// Mirrors GetMaskSecondReg for register 3. Red's energy-saving flag is copied onto green
        /// and blue, while VRed keeps its own.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;

            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;

            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                data[1] = 0XFF;
                data[2] = 0XFF;
                UInt16 tempValue = 0x00;


                _extendProperty.GreenProperty.IsEnergySaving = _extendProperty.RedProperty.IsEnergySaving;
                _extendProperty.BlueProperty.IsEnergySaving = _extendProperty.RedProperty.IsEnergySaving;




                tempValue = GetThirdDataFormExtend(_extendProperty.RedProperty, ColorType.Red);
                data[3] = (byte)tempValue;
                data[4] = (byte)(tempValue >> 8);

                tempValue = GetThirdDataFormExtend(_extendProperty.GreenProperty, ColorType.Green);
                data[5] = (byte)tempValue;
                data[6] = (byte)(tempValue >> 8);

                tempValue = GetThirdDataFormExtend(_extendProperty.BlueProperty, ColorType.Blue);
                data[7] = (byte)tempValue;
                data[8] = (byte)(tempValue >> 8);

                tempValue = GetThirdDataFormExtend(_extendProperty.VRedProperty, ColorType.VRed);
                data[9] = (byte)tempValue;
                data[10] = (byte)(tempValue >> 8);
            }
            else
            {
                data[1] = 0XFF;
                data[2] = 0XFF;

                // In advanced mode, the stored RegValueConfigThird words are sent without merging.
                data[3] = (byte)_extendProperty.RedProperty.RegValueConfigThird;
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigThird >> 8);
                data[5] = (byte)_extendProperty.GreenProperty.RegValueConfigThird;
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigThird >> 8);
                data[7] = (byte)_extendProperty.BlueProperty.RegValueConfigThird;
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigThird >> 8);

                data[9] = (byte)_extendProperty.VRedProperty.RegValueConfigThird;
                data[10] = (byte)(_extendProperty.VRedProperty.RegValueConfigThird >> 8);
            }
            return true;
        }



        /// <summary>
        /// Overlays register-3 fields: bit 15 for energy saving, bits 12–14 for ShadowVoltageOne,
        /// bits 4–6 for ShadowVoltageTwo and bit 3 for PWMModle. For example, a zero word with
        /// saving on and values 3, 5 and 1 gives 0x8000 | 0x3000 | 0x0050 | 0x0008 = 0xB058.
        /// </summary>
        ushort GetThirdDataFormExtend(ChipSM16359ExtendProperty extend, ColorType color)
        {
            UInt16 temp = extend.RegValueConfigThird;
            if (extend.IsEnergySaving)
            {
                temp = (ushort)(temp & 0x7FFF | 0x8000);
            }
            else
            {
                temp &= 0x7FFF;
            }

            // The two shadow voltages are shifted in without a mask, so only values 0–7 stay
            // inside their three-bit fields.
            temp = (ushort)((temp & (~(0x7000) | 0X8FFF)) | (extend.ShadowVoltageOne << 12));
            temp = (ushort)((temp & (~(0x0070) | 0XFF8F)) | (extend.ShadowVoltageTwo << 4));
            // Only bit 0 of PWMModle is used.
            temp = (ushort)((temp & (~(0x0008) | 0XFFF7)) | ((extend.PWMModle & 0X01) << 3));
            return temp;
        }

        /// <summary>
        /// Uses the same length and chip-type checks as FromBytes. The raw words become
        /// RegValueConfigSecond before the fields are read.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int temp = data[0];
            if (!ChipTypeHelper.IsDefined(temp))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(temp.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 red = 0;
            UInt16 green = 0;
            UInt16 blue = 0;
            UInt16 vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);
            _extendProperty.RedProperty.RegValueConfigSecond = red;
            _extendProperty.GreenProperty.RegValueConfigSecond = green;
            _extendProperty.BlueProperty.RegValueConfigSecond = blue;
            _extendProperty.VRedProperty.RegValueConfigSecond = vred;

            // Red's bit 11 sets the open-test flag for all four colours.
            _extendProperty.RedProperty.IsOpenTest = GetIsOpenTest(red);
            _extendProperty.GreenProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;
            _extendProperty.BlueProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;
            _extendProperty.VRedProperty.IsOpenTest = _extendProperty.RedProperty.IsOpenTest;

            // The grade from red's bits 4–5 goes to red, green and blue. VRed keeps its grade.
            _extendProperty.RedProperty.OpenTestVoltageGrade = (byte)((red & 0x0030) >> 4);
            _extendProperty.GreenProperty.OpenTestVoltageGrade = _extendProperty.RedProperty.OpenTestVoltageGrade;
            _extendProperty.BlueProperty.OpenTestVoltageGrade = _extendProperty.RedProperty.OpenTestVoltageGrade;

            // Compensation and blanking are read from each colour's own word, bits 12–14 and 2–3
            // respectively.
            _extendProperty.RedProperty.LowAshCompensationOne = (byte)((red & 0x7000) >> 12);
            _extendProperty.GreenProperty.LowAshCompensationOne = (byte)((green & 0x7000) >> 12);
            _extendProperty.BlueProperty.LowAshCompensationOne = (byte)((blue & 0x7000) >> 12);
            _extendProperty.VRedProperty.LowAshCompensationOne = (byte)((vred & 0x7000) >> 12);

            _extendProperty.RedProperty.BlankingMode = (byte)((red & 0x000C) >> 2);
            _extendProperty.GreenProperty.BlankingMode = (byte)((green & 0x000C) >> 2);
            _extendProperty.BlueProperty.BlankingMode = (byte)((blue & 0x000C) >> 2);
            _extendProperty.VRedProperty.BlankingMode = (byte)((vred & 0x000C) >> 2);

            return true;
        }
        public override byte[] ToBytesThirdReg()
        {
            return null;
        }
        /// <summary>
        /// Parses register 3 after the same checks, storing the raw words as RegValueConfigThird.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int temp = data[0];
            if (!ChipTypeHelper.IsDefined(temp))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(temp.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 red = 0;
            UInt16 green = 0;
            UInt16 blue = 0;
            UInt16 vred = 0;
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            _extendProperty.RedProperty.RegValueConfigThird = red;
            _extendProperty.GreenProperty.RegValueConfigThird = green;
            _extendProperty.BlueProperty.RegValueConfigThird = blue;
            _extendProperty.VRedProperty.RegValueConfigThird = vred;

            // Only red's energy-saving flag is read from bit 15. Green and blue take it when
            // GetMaskThirdReg copies red's flag.
            _extendProperty.RedProperty.IsEnergySaving = GetEnergySaving(red);

            // Each colour's own word gives bits 12–14 as voltage one and bits 4–6 as voltage two.
            _extendProperty.RedProperty.ShadowVoltageOne = (byte)((red & 0X7000) >> 12);
            _extendProperty.GreenProperty.ShadowVoltageOne = (byte)((green & 0X7000) >> 12);
            _extendProperty.BlueProperty.ShadowVoltageOne = (byte)((blue & 0X7000) >> 12);
            _extendProperty.VRedProperty.ShadowVoltageOne = (byte)((vred & 0X7000) >> 12);

            _extendProperty.RedProperty.ShadowVoltageTwo = (byte)((red & 0x0070) >> 4);
            _extendProperty.GreenProperty.ShadowVoltageTwo = (byte)((green & 0x0070) >> 4);
            _extendProperty.BlueProperty.ShadowVoltageTwo = (byte)((blue & 0x0070) >> 4);
            _extendProperty.VRedProperty.ShadowVoltageTwo = (byte)((vred & 0x0070) >> 4);

            // Red's bit 3 sets PWMModle for red, green and blue; VRed keeps its value.
            _extendProperty.RedProperty.PWMModle = (byte)((red & 0x0008) >> 3);
            _extendProperty.GreenProperty.PWMModle = _extendProperty.RedProperty.PWMModle;
            _extendProperty.BlueProperty.PWMModle = _extendProperty.RedProperty.PWMModle;

            return true;
        }
        public override byte[] ToBytesFourReg()
        {
            return null;
        }
        /// <summary>
        /// Builds register 4. In non-advanced mode only LowAshCompensationTwo is merged into each
        /// stored word.
        /// </summary>
        public override bool GetMaskFourReg(out byte[] data)
        {
            data = null;

            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;

            if (!_extendProperty.RedProperty.IsAdvancedMode)
            {
                data[1] = 0XFF;
                data[2] = 0XFF;
                UInt16 tempValue = 0x00;


                tempValue = GetFourthDataFormExtend(_extendProperty.RedProperty);
                data[3] = (byte)tempValue;
                data[4] = (byte)(tempValue >> 8);

                tempValue = GetFourthDataFormExtend(_extendProperty.GreenProperty);
                data[5] = (byte)tempValue;
                data[6] = (byte)(tempValue >> 8);

                tempValue = GetFourthDataFormExtend(_extendProperty.BlueProperty);
                data[7] = (byte)tempValue;
                data[8] = (byte)(tempValue >> 8);

                tempValue = GetFourthDataFormExtend(_extendProperty.VRedProperty);
                data[9] = (byte)tempValue;
                data[10] = (byte)(tempValue >> 8);
            }
            else
            {
                data[1] = 0XFF;
                data[2] = 0XFF;

                // In advanced mode, the stored RegValueConfigForth words are sent unchanged.
                data[3] = (byte)_extendProperty.RedProperty.RegValueConfigForth;
                data[4] = (byte)(_extendProperty.RedProperty.RegValueConfigForth >> 8);
                data[5] = (byte)_extendProperty.GreenProperty.RegValueConfigForth;
                data[6] = (byte)(_extendProperty.GreenProperty.RegValueConfigForth >> 8);
                data[7] = (byte)_extendProperty.BlueProperty.RegValueConfigForth;
                data[8] = (byte)(_extendProperty.BlueProperty.RegValueConfigForth >> 8);

                data[9] = (byte)_extendProperty.VRedProperty.RegValueConfigForth;
                data[10] = (byte)(_extendProperty.VRedProperty.RegValueConfigForth >> 8);
            }
            return true;
        }

        public override bool FromBytesFourReg(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int temp = data[0];
            if (!ChipTypeHelper.IsDefined(temp))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(temp.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 red = (ushort)((data[4] << 8) + data[3]);
            UInt16 green = (ushort)((data[6] << 8) + data[5]);
            UInt16 blue = (ushort)((data[8] << 8) + data[7]);
            UInt16 vred = (ushort)((data[10] << 8) + data[9]);

            _extendProperty.RedProperty.RegValueConfigForth = red;
            _extendProperty.GreenProperty.RegValueConfigForth = green;
            _extendProperty.BlueProperty.RegValueConfigForth = blue;
            _extendProperty.VRedProperty.RegValueConfigForth = vred;

            // Bits 13–15 of each colour's word give its compensation; for example, 0xA000 gives 5.
            _extendProperty.RedProperty.LowAshCompensationTwo = (byte)((red & 0xE000) >> 13);
            _extendProperty.GreenProperty.LowAshCompensationTwo = (byte)((green & 0xE000) >> 13);
            _extendProperty.BlueProperty.LowAshCompensationTwo = (byte)((blue & 0xE000) >> 13);
            _extendProperty.VRedProperty.LowAshCompensationTwo = (byte)((vred & 0xE000) >> 13);

            return true;
        }



        /// <summary>
        /// Replaces bits 13–15 and keeps bits 0–12. For example, stored 0x1234 with compensation 5
        /// gives 0x1234 | 0xA000 = 0xB234. Values above 7 do not fit the three-bit field.
        /// </summary>
        ushort GetFourthDataFormExtend(ChipSM16359ExtendProperty extend)
        {
            UInt16 temp = extend.RegValueConfigForth;
            temp = (ushort)((temp & (~(0XE000) | 0X1FFF)) | (extend.LowAshCompensationTwo << 13));
            return temp;
        }


        /// <summary>
        /// 处理寄存器1数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetIsShadowsEnable(UInt16 data)
        {
            // Bit 15 of the register-1 word.
            if ((data & 0X8000) == 0X8000)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Bit 15 of the register-3 word.
        /// </summary>
        private bool GetEnergySaving(UInt16 data)
        {
            if ((data & 0X8000) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Bit 11 of the register-2 word.
        /// </summary>
        private bool GetIsOpenTest(UInt16 data)
        {
            if ((data & 0X0800) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses nothing and reports success.
        /// </summary>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            return true;
        }

        public override bool FormMultiParseDataPer(byte[] firstReg, byte[] secondReg)
        {
            return true;
        }

        /// <summary>
        /// Produces no threshold frame: data is null and the result is false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// The FromBytes* checks compare against this value, and the GetMask* builders write it
        /// into byte 0.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SM16359;
        }
    }

    public class ChipSM16169sRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 芯片寄存器配置属性
        /// </summary>
        private Chip16169sRGBExtendProperty _extendProperty = new Chip16169sRGBExtendProperty();
        /// <summary>
        /// 芯片寄存器配置属性
        /// </summary>
        public Chip16169sRGBExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            // Passes the incoming object to CopyTo with the held instance as target. A null value
            // throws here.
            set { value.CopyTo(_extendProperty); }
        }

        public ChipSM16169sRegistorConfig(ScanType scanType, int subFields, byte grayDepth, Chip16169sRGBExtendProperty extendProperty)
        {
            // Set first, so the gains and fields below start from the caller's property values.
            ExtendProperty = extendProperty;
            _isUseSecondRegistor = true;
            _isSupportGhostClear = true;
            _isUseThreshold = false;

            RedGain = ExtendProperty.RedProperty.Gain;
            GreenGain = ExtendProperty.GreenProperty.Gain;
            BlueGain = ExtendProperty.BlueProperty.Gain;
            // VRedGain is taken from the red property's gain.
            VRedGain = ExtendProperty.RedProperty.Gain;

            // Scan type, sub-fields and gray depth are set on red, green and blue after the copy,
            // overriding what extendProperty carried.
            _extendProperty.RedProperty.ScanType = scanType;
            _extendProperty.GreenProperty.ScanType = scanType;
            _extendProperty.BlueProperty.ScanType = scanType;

            // The cast keeps only the low byte, so 300 becomes 44.
            _extendProperty.RedProperty.SubFields = (byte)subFields;
            _extendProperty.GreenProperty.SubFields = (byte)subFields;
            _extendProperty.BlueProperty.SubFields = (byte)subFields;

            _extendProperty.RedProperty.GrayDepth = grayDepth;
            _extendProperty.GreenProperty.GrayDepth = grayDepth;
            _extendProperty.BlueProperty.GrayDepth = grayDepth;
        }

        /// <summary>
        /// Bytes 0–2 stay zero with no chip type, and the property's default words fill indices
        /// 3–10.
        /// </summary>
        public byte[] GetRGBvRegValueConfigDefault()
        {
            byte[] temp = new byte[DATA_LEN_SECOND_REG];
            Array.Copy(ExtendProperty.GetRGBvRegValueConfigDefault(), 0, temp, 3, 8);
            return temp;
        }

        public override bool FromBytes(byte[] data)
        {
            // Requires DATA_LEN and does not check the chip-type byte, unlike the SM16359 parsers.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            byte[] rgb = new byte[8];
            Array.Copy(data, 3, rgb, 0, 8);
            ExtendProperty.SetRGBvRegValueConfigFirst(rgb);

            // Gains are refreshed from the parsed properties; VRedGain is not updated.
            RedGain = ExtendProperty.RedProperty.Gain;
            GreenGain = ExtendProperty.GreenProperty.Gain;
            BlueGain = ExtendProperty.BlueProperty.Gain;
            return true;
        }

        /// <summary>
        /// 生成第一个寄存器掩码
        /// [0]：芯片类型
        /// [1]：第1地址数据
        /// [2]：第2地址数据 
        /// [3—10]：8个 byte 的第3地址数据 
        /// </summary>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Byte 0 is written from the Chip_SM16169S constant, not from _configChipType.
            data = new byte[DATA_LEN];
            data[0] = (byte)ChipType.Chip_SM16169S;
            data[1] = 0XFF;
            data[2] = 0XFF;
            Array.Copy(ExtendProperty.GetRGBvRegValueConfigFirst(), 0, data, 3, 8);
            return true;
        }

        /// <summary>
        /// 生成第一个寄存器值
        /// [0]：芯片类型
        /// [1]：第1地址数据
        /// [2]：第2地址数据 
        /// [3—10]：8个 byte 的第3地址数据 
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)ChipType.Chip_SM16169S;
            data[1] = 0X3F;
            data[2] = 0X00;
            // The current gains must be pushed into the properties before the words are fetched,
            // otherwise the frame would carry the properties' older gains.
            ExtendProperty.RedProperty.Gain = (byte)RedGain;
            ExtendProperty.GreenProperty.Gain = (byte)GreenGain;
            ExtendProperty.BlueProperty.Gain = (byte)BlueGain;
            Array.Copy(ExtendProperty.GetRGBvRegValueConfigFirst(), 0, data, 3, 8);
            return data;
        }

        /// <summary> 解析第2个寄存器数据
        /// 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Copies indices 3–10 into the second-register words, with no chip-type check.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            byte[] rgb = new byte[8];
            Array.Copy(data, 3, rgb, 0, 8);
            ExtendProperty.SetRGBvRegValueConfigSecond(rgb);

            return true;
        }

        /// <summary>
        /// 生成第2个寄存器值
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Sized DATA_LEN_SECOND_REG, with header bytes 0xFF, 0xFF.
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)ChipType.Chip_SM16169S;
            data[1] = 0XFF;
            data[2] = 0XFF;
            Array.Copy(ExtendProperty.GetRGBvRegValueConfigSecond(), 0, data, 3, 8);
            return data;
        }

        public override bool GetMaskSecondReg(out byte[] data)
        {
            // The mask is the same bytes as the value. It returns false only if ToBytesSecondReg
            // yields null.
            data = ToBytesSecondReg();
            if (data == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Matches _isUseThreshold being set false in the constructor.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// Sets the chip type to Chip_SM16169S.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SM16169S;
        }
    }
}
